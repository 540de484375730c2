<%@ Page Title="Sells Product" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.SellsProduct" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Sells Product</h2>
    <table>
        <tr>
            <td>Category</td>
            <td><asp:DropDownList ID="ddlCategorylist" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                OnSelectedIndexChanged="ddlCategorylist_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>Product</td>
            <td><asp:DropDownList ID="ddlProductlist" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                OnSelectedIndexChanged="ddlProductlist_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>Product Code</td>
            <td><asp:DropDownList ID="ddlProductCode" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                OnSelectedIndexChanged="ddlProductCode_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>Purchase Order No</td>
            <td><asp:DropDownList ID="ddlPOID" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                OnSelectedIndexChanged="ddlPOID_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblSupplierName" runat="server" Text="Supplier Name" /></td>
            <td><asp:TextBox ID="txtSupplierName" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDescription" runat="server" Text="Description" /></td>
            <td><asp:TextBox ID="txtDescription" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblQuantity" runat="server" Text="Stock Quantity" /></td>
            <td><asp:TextBox ID="txtQuantity" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" Text="Already Sold Quantity" /></td>
            <td><asp:TextBox ID="txtAlreadyReceiveQty" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label5" runat="server" Text="Required Quantity" /></td>
            <td><asp:TextBox ID="txtRequiredQuantity" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPrice" runat="server" Text="Price" /></td>
            <td><asp:TextBox ID="txtPrice" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="Profit Percentage" /></td>
            <td><asp:TextBox ID="txtProfitPercentage" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label3" runat="server" Text="Sells Price" /></td>
            <td><asp:TextBox ID="txtSellsPrice" runat="server" /><asp:TextBox ID="txtSellPrice" runat="server" Visible="false" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label4" runat="server" Text="Vat And Tax" /></td>
            <td><asp:TextBox ID="txtVatAndTax" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnSellsProductSubmit" runat="server" Text="Save Sale" OnClick="btnSellsProductSubmit_Click" />
    <asp:Label ID="lblSellsProductMsg" runat="server" />
    <h3>Sold Products</h3>
    <asp:Label ID="lblSellsProductListMsg" runat="server" />
    <asp:GridView ID="gvSellsProduct" runat="server" />
</asp:Content>
