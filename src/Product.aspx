<%@ Page Title="Product" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.Product" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" EnablePartialRendering="false" />
    <h2>Categories</h2>
    <asp:Label ID="lblCategoryMsg" runat="server" />
    <asp:GridView ID="gvCategory" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="CategoryID"
        OnRowCommand="gvCategory_RowCommand" OnRowEditing="gvCategory_RowEditing" OnRowUpdating="gvCategory_RowUpdating"
        OnRowDeleting="gvCategory_RowDeleting" OnRowCancelingEdit="gvCategory_RowCancelingEdit">
        <Columns>
            <asp:TemplateField HeaderText="ID">
                <ItemTemplate><asp:Label ID="lblCategoryID" runat="server" Text='<%# Eval("CategoryID") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Category Name">
                <ItemTemplate><asp:Label ID="lblCategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtCategoryName" runat="server" Text='<%# Bind("CategoryName") %>' /></EditItemTemplate>
                <FooterTemplate>
                    <asp:TextBox ID="newCategoryName" runat="server" />
                    <asp:Button ID="btnAddCategory" runat="server" Text="Add" CommandName="Add" />
                </FooterTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
        </Columns>
    </asp:GridView>

    <h2>Product Purchase</h2>
    <table>
        <tr>
            <td><asp:Label ID="Label3" runat="server" Text="Purchase Order No" /></td>
            <td><asp:Label ID="lblPurchaseOrder" runat="server" /></td>
        </tr>
        <tr>
            <td>Category</td>
            <td><asp:DropDownList ID="ddlCategorylist" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                    OnSelectedIndexChanged="ddlCategorylist_SelectedIndexChanged" />
                <asp:TextBox ID="txtCategoryID" runat="server" ReadOnly="true" Width="40" /></td>
        </tr>
        <tr>
            <td>Product</td>
            <td><asp:DropDownList ID="ddlProductslist" runat="server" AppendDataBoundItems="true" />
                <input type="text" id="newProduct" placeholder="New product name" />
                <input type="button" value="Add Product" onclick="callPageMethod('ProcessIT', { newProduct: document.getElementById('newProduct').value, categoryID: document.getElementById('<%= txtCategoryID.ClientID %>').value })" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" Text="Product Code" /></td>
            <td><asp:TextBox ID="txtProductCode" runat="server" /></td>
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
            <td><asp:Label ID="lblQuantity" runat="server" Text="Quantity" /></td>
            <td><asp:TextBox ID="txtQuantity" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPrice" runat="server" Text="Price" /></td>
            <td><asp:TextBox ID="txtPrice" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="Product Image" /></td>
            <td><input type="file" id="UploadProductsImage" runat="server" />
                <asp:Image ID="ProductsImage" runat="server" Visible="false" /></td>
        </tr>
    </table>
    <asp:Button ID="btnConfirm" runat="server" Text="Save Product" OnClick="OnConfirm" OnClientClick="Confirm()" />
    <asp:Label ID="lblProductMsg" runat="server" />

    <h2>Products</h2>
    <asp:Label ID="lblProductListMsg" runat="server" />
    <asp:GridView ID="gvProduct" runat="server" AutoGenerateColumns="false" DataKeyNames="ProductDetailID"
        OnRowEditing="gvProduct_RowEditing" OnRowUpdating="gvProduct_RowUpdating"
        OnRowCancelingEdit="gvProduct_RowCancelingEdit" OnRowDeleting="gvProduct_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="ID">
                <ItemTemplate><asp:Label ID="lblProductDetailID" runat="server" Text='<%# Eval("ProductDetailID") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Category">
                <ItemTemplate><%# Eval("CategoryName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtCategoryName" runat="server" Text='<%# Bind("CategoryName") %>' ReadOnly="true" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Product">
                <ItemTemplate><%# Eval("ProductsName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtProductsName" runat="server" Text='<%# Bind("ProductsName") %>' ReadOnly="true" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Purchase Order No">
                <ItemTemplate><%# Eval("PurchaseOrderNo") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtPurchaseOrderNo" runat="server" Text='<%# Bind("PurchaseOrderNo") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Product Code">
                <ItemTemplate><%# Eval("ProductCode") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtProductCode" runat="server" Text='<%# Bind("ProductCode") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Supplier">
                <ItemTemplate><%# Eval("SupplierName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtSupplierName" runat="server" Text='<%# Bind("SupplierName") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Description">
                <ItemTemplate><%# Eval("Description") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtDescription" runat="server" Text='<%# Bind("Description") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Stock">
                <ItemTemplate><%# Eval("StockQuantity") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtStockQuantity" runat="server" Text='<%# Bind("StockQuantity") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Price">
                <ItemTemplate><%# Eval("Price") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtPrice" runat="server" Text='<%# Bind("Price") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
        </Columns>
    </asp:GridView>
    <script type="text/javascript">
        // Asks before saving; OnConfirm reads the answer from confirm_value.
        function Confirm() {
            var answer = document.createElement("input");
            answer.type = "hidden";
            answer.name = "confirm_value";
            answer.value = confirm("Do you want to save this product?") ? "Yes" : "No";
            document.forms[0].appendChild(answer);
        }
    </script>
</asp:Content>
