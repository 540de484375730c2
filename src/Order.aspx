<%@ Page Title="Order" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.Order" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Order</h2>
    <table>
        <tr>
            <td><asp:Label ID="Label4" runat="server" Text="Order No" /></td>
            <td><asp:Label ID="lblOrderID" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label6" runat="server" Text="Customer ID" /></td>
            <td><asp:TextBox ID="txtCustomerID" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label7" runat="server" Text="Customer Name" /></td>
            <td><asp:TextBox ID="txtCustomerName" runat="server" /></td>
        </tr>
        <tr>
            <td>Category</td>
            <td><asp:DropDownList ID="ddlCategorylist" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                OnSelectedIndexChanged="ddlCategorylist_SelectedIndexChanged" /></td>
        </tr>
    </table>
    <asp:Label ID="Label1" runat="server" Text="Products" />
    <asp:GridView ID="gvProducs" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" AutoPostBack="true" OnCheckedChanged="chkSelect_CheckedChanged" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="PurchaseOrderNo" HeaderText="Purchase Order No" />
            <asp:BoundField DataField="ProductName" HeaderText="Product Name" />
            <asp:BoundField DataField="ProductCode" HeaderText="Product Code" />
            <asp:BoundField DataField="StockQuantity" HeaderText="Stock" />
            <asp:BoundField DataField="Price" HeaderText="Price" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="Label2" runat="server" Text="Selected Products" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="Purchase Order No">
                <ItemTemplate><asp:Label ID="lblPurchaseOrderNo" runat="server" Text='<%# Eval("PurchaseOrderNo") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Product Name">
                <ItemTemplate><asp:Label ID="lblProductName" runat="server" Text='<%# Eval("ProductName") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Product Code">
                <ItemTemplate><asp:Label ID="lblProductCode" runat="server" Text='<%# Eval("ProductCode") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Available Qty">
                <ItemTemplate><asp:Label ID="lblAvailableQty" runat="server" Text='<%# Eval("AvlQty") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Price">
                <ItemTemplate><asp:Label ID="lblPrice" runat="server" Text='<%# Eval("Price") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Required Qty">
                <ItemTemplate><asp:TextBox ID="txtReqQty" runat="server" Text='<%# Eval("SelQty") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Discount">
                <ItemTemplate><asp:TextBox ID="txtDisQty" runat="server" Text='<%# Eval("DisQty") %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnOrder" runat="server" Text="Place Order" OnClick="btnOrder_Click" />
    <asp:Label ID="lblShowMsg" runat="server" />
    <h3>Orders</h3>
    <asp:Label ID="lblCustomersMsg" runat="server" />
    <asp:GridView ID="gvCustomers" runat="server" AllowPaging="true" PageSize="10" OnPageIndexChanging="gvCustomers_PageIndexChanging" />
</asp:Content>
