<%@ Page Title="User" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.User" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>User</h2>
</asp:Content>
