<%@ Page Title="Sales Product Report" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.UI.OrdersReport" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Sales Product Report</h2>
    <asp:Button ID="btnShowReport" runat="server" Text="Show Report" OnClick="btnShowReport_Click" />
</asp:Content>
