<%@ Page Title="Customers Order" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.CustomersOrder" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" EnablePartialRendering="false" />
    <h2>Customers Order</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table>
                <tr>
                    <td><asp:Label ID="lblOrderNo" runat="server" Text="Order No" /></td>
                    <td><asp:Label ID="lblOrderID" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCompanyName" runat="server" Text="Company Name" /></td>
                    <td><asp:DropDownList ID="ddlCompanyName" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblProductName" runat="server" Text="Product Name" /></td>
                    <td><asp:TextBox ID="txtProductName" runat="server" />
                        <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtProductName" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblThickness" runat="server" Text="Thickness" /></td>
                    <td><asp:TextBox ID="txtThickness" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtThickness" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td>Layer</td>
                    <td><asp:DropDownList ID="ddlLayerName" runat="server" AppendDataBoundItems="true" />
                        <input type="text" id="newLayer" placeholder="New layer" />
                        <input type="button" value="Add Layer" onclick="callPageMethod('ProcessLayer', { newLayer: document.getElementById('newLayer').value })" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOrderQty" runat="server" Text="Order Qty" /></td>
                    <td><asp:TextBox ID="txtOrderQty" runat="server" />
                        <asp:DropDownList ID="ddlUnit" runat="server" AppendDataBoundItems="true" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtOrderQty" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCylinderNO" runat="server" Text="Cylinder No" /></td>
                    <td><asp:TextBox ID="txtCylinderNO" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtCylinderNO" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblColorCombination" runat="server" Text="Color Combination" /></td>
                    <td><asp:TextBox ID="txtColorCombination" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtColorCombination" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFactoryName" runat="server" Text="Factory Name" /></td>
                    <td><asp:TextBox ID="txtFactoryName" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtFactoryName" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFactoryRate" runat="server" Text="Factory Rate" /></td>
                    <td><asp:TextBox ID="txtFactoryRate" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtFactoryRate" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
            </table>
            <asp:Button ID="btnCustomersOrder" runat="server" Text="Save Order" OnClick="btnCustomersOrder_Click" />
            <asp:Label ID="lblCustomersOrderMsg" runat="server" />
            <h3>Customers Orders</h3>
            <asp:Label ID="lblCustomersOrderListMsg" runat="server" />
            <asp:GridView ID="gvCustomersOrderList" runat="server" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="gvCustomersOrderList_PageIndexChanging" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
