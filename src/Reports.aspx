<%@ Page Title="Sales Product Report" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.Reports" %>
<%@ Register TagPrefix="CR" Namespace="CrystalDecisions.Web" Assembly="CrystalDecisions.Stand-in" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <CR:CrystalReportViewer ID="CrystalReportViewerSalesProduct" runat="server" />
</asp:Content>
