<%@ Page Title="Order Detailed" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.OrderDetailed" %>
<%@ Register TagPrefix="html5" Namespace="System.Web.UI.HtmlControls" Assembly="HtmlInputGenericControl" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <h2>Order Detailed</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table>
                <tr>
                    <td><asp:Label ID="lblOrderNo" runat="server" Text="Order No" /></td>
                    <td><asp:DropDownList ID="ddlOrderNo" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                        OnSelectedIndexChanged="ddlOrderNo_SelectedIndexChanged" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblOrderQty" runat="server" Text="Order Qty" /></td>
                    <td><html5:HtmlInputGenericControl ID="txOrderQty" runat="server" /> <asp:Label ID="lblUnit" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFinishedProductQty" runat="server" Text="Finished Product Qty" /></td>
                    <td><input type="number" step="any" id="txtFinishedProductQty" name="txtFinishedProductQty" oninput="calculate()" />
                        <asp:Label ID="lblUnit2" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFactoryRate" runat="server" Text="Factory Rate" /></td>
                    <td><input type="text" id="txtFactoryRate" name="txtFactoryRate" value="<%= InputValue %>" oninput="calculate()" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFactoryPayableAmount" runat="server" Text="Factory Payable Amount" /></td>
                    <td><input type="text" id="txtFactoryPayableAmount" name="txtFactoryPayableAmount" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblMAFRate" runat="server" Text="MAF Rate" /></td>
                    <td><input type="text" id="txtMAFRate" name="txtMAFRate" oninput="calculate()" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblMAFAmount" runat="server" Text="MAF Amount" /></td>
                    <td><input type="text" id="txtMAFAmount" name="txtMAFAmount" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label2" runat="server" Text="Received Amount" /></td>
                    <td><asp:TextBox ID="txtReceivedAmount" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtReceivedAmount" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label3" runat="server" Text="Bill Status" /></td>
                    <td><asp:TextBox ID="txtBillStatus" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBillStatus" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label1" runat="server" Text="Remarks" /></td>
                    <td><asp:TextBox ID="txtRemarks" runat="server" /></td>
                </tr>
            </table>
            <asp:Button ID="btnOrderDetailed" runat="server" Text="Save Order Detailed" OnClick="btnOrderDetailed_Click" />
            <asp:Label ID="lblOrderDetailedMsg" runat="server" />
            <h3>Order Details</h3>
            <asp:Label ID="lblOrderDetailedListMsg" runat="server" />
            <asp:GridView ID="gvOrderDetailedList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                DataKeyNames="OrderDetailedID" OnPageIndexChanging="gvOrderDetailedList_PageIndexChanging"
                OnRowEditing="gvOrderDetailedList_RowEditing" OnRowCancelingEdit="gvOrderDetailedList_RowCancelingEdit"
                OnRowUpdating="gvOrderDetailedList_RowUpdating">
                <Columns>
                    <asp:BoundField DataField="OrderNo" HeaderText="Order No" ReadOnly="true" />
                    <asp:BoundField DataField="OrderQty" HeaderText="Order Qty" ReadOnly="true" />
                    <asp:TemplateField HeaderText="Finished Product Qty">
                        <ItemTemplate><%# Eval("FinishedProductQty") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtFinishedProductQty" runat="server" Text='<%# Bind("FinishedProductQty") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="FactoryRate" HeaderText="Factory Rate" ReadOnly="true" />
                    <asp:BoundField DataField="FactoryPayableAmount" HeaderText="Factory Payable Amount" ReadOnly="true" />
                    <asp:TemplateField HeaderText="MAF Rate">
                        <ItemTemplate><%# Eval("MAFRate") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtMAFRate" runat="server" Text='<%# Bind("MAFRate") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="MAF Amount">
                        <ItemTemplate><%# Eval("MAFAmount") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtMAFAmount" runat="server" Text='<%# Bind("MAFAmount") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Received Amount">
                        <ItemTemplate><%# Eval("ReceivedAmount") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtReceivedAmount" runat="server" Text='<%# Bind("ReceivedAmount") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Bill Status">
                        <ItemTemplate><%# Eval("BillStatus") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtBillStatus" runat="server" Text='<%# Bind("BillStatus") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Remarks">
                        <ItemTemplate><%# Eval("Remarks") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtRemarks" runat="server" Text='<%# Bind("Remarks") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <script type="text/javascript">
        // Payable amount and MAF amount follow the finished quantity and the two rates.
        function calculate() {
            var qty = parseFloat(document.getElementById('txtFinishedProductQty').value) || 0;
            var factoryRate = parseFloat(document.getElementById('txtFactoryRate').value) || 0;
            var mafRate = parseFloat(document.getElementById('txtMAFRate').value) || 0;
            document.getElementById('txtFactoryPayableAmount').value = Math.round(qty * factoryRate * 100) / 100;
            document.getElementById('txtMAFAmount').value = Math.round(qty * mafRate * 100) / 100;
        }
    </script>
</asp:Content>
