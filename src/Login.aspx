<%@ Page Language="C#" Inherits="POS.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>POS - Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Sign in</h2>
        <p>
            <asp:Label ID="lblUserName" runat="server" AssociatedControlID="txtUserName" Text="User name" />
            <asp:TextBox ID="txtUserName" runat="server" />
        </p>
        <p>
            <asp:Label ID="lblPassword" runat="server" AssociatedControlID="txtPassword" Text="Password" />
            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        </p>
        <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
        <asp:Label ID="lblLoginMsg" runat="server" ForeColor="Red" />
    </form>
</body>
</html>
