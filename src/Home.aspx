<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.Home" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Welcome to POS</h2>
    <p>Choose a page from the menu above.</p>
</asp:Content>
