<%@ Page Title="Customers" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.Customer" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" EnablePartialRendering="false" />
    <h2>Customers</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table>
                <tr>
                    <td><asp:Label ID="lblCompanyName" runat="server" Text="Company Name" /></td>
                    <td><asp:TextBox ID="txtCompanyName" runat="server" />
                        <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtCompanyName" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAddress" runat="server" Text="Address" /></td>
                    <td><asp:TextBox ID="txtAddress" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtAddress" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td>City</td>
                    <td><asp:DropDownList ID="ddlCity" runat="server" AppendDataBoundItems="true" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlCity" ErrorMessage="*" ForeColor="Red" />
                        <input type="text" id="newCity" placeholder="New city" />
                        <input type="button" value="Add City" onclick="callPageMethod('ProcessCity', { newCity: document.getElementById('newCity').value })" /></td>
                </tr>
                <tr>
                    <td>Country</td>
                    <td><asp:DropDownList ID="ddlCountry" runat="server" AppendDataBoundItems="true" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="ddlCountry" ErrorMessage="*" ForeColor="Red" />
                        <input type="text" id="newCountry" placeholder="New country" />
                        <input type="button" value="Add Country" onclick="callPageMethod('ProcessCountry', { newCountry: document.getElementById('newCountry').value })" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblContactPerson" runat="server" Text="Contact Person" /></td>
                    <td><asp:TextBox ID="txtContactPerson" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtContactPerson" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblMobileNo" runat="server" Text="Mobile No" /></td>
                    <td><asp:TextBox ID="txtMobileNo" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtMobileNo" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEmail" runat="server" Text="Email" /></td>
                    <td><asp:TextBox ID="txtEmail" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEmail" ErrorMessage="*" ForeColor="Red" /></td>
                </tr>
            </table>
            <asp:Button ID="btnCustomerSubmit" runat="server" Text="Save Customer" OnClick="btnCustomerSubmit_Click" />
            <asp:Label ID="lblCustomerMsg" runat="server" />
            <h3>Customers List</h3>
            <asp:Label ID="lblCustomerListMsg" runat="server" />
            <asp:GridView ID="gvCustomersList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                DataKeyNames="CustomerID" OnPageIndexChanging="gvCustomersList_PageIndexChanging"
                OnRowEditing="gvCustomersList_RowEditing" OnRowCancelingEdit="gvCustomersList_RowCancelingEdit"
                OnRowUpdating="gvCustomersList_RowUpdating" OnRowDeleting="gvCustomersList_RowDeleting">
                <Columns>
                    <asp:TemplateField HeaderText="ID">
                        <ItemTemplate><asp:Label ID="lblCustomerID" runat="server" Text='<%# Eval("CustomerID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Company Name">
                        <ItemTemplate><%# Eval("CompanyName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtCompanyName" runat="server" Text='<%# Bind("CompanyName") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Address">
                        <ItemTemplate><%# Eval("Address") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtAddress" runat="server" Text='<%# Bind("Address") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="City">
                        <ItemTemplate><%# Eval("CityName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtCityName" runat="server" Text='<%# Bind("CityName") %>' ReadOnly="true" /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Country">
                        <ItemTemplate><%# Eval("CountryName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtCountryName" runat="server" Text='<%# Bind("CountryName") %>' ReadOnly="true" /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Contact Person">
                        <ItemTemplate><%# Eval("ContactPersonName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtContactPersonName" runat="server" Text='<%# Bind("ContactPersonName") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Mobile No">
                        <ItemTemplate><%# Eval("MobileNo") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtMobileNo" runat="server" Text='<%# Bind("MobileNo") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Email">
                        <ItemTemplate><%# Eval("Email") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtEmail" runat="server" Text='<%# Bind("Email") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Entry By">
                        <ItemTemplate><%# Eval("EntryBy") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtEntryBy" runat="server" Text='<%# Bind("EntryBy") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Entry Date">
                        <ItemTemplate><%# Eval("EntryDate") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="txtEntryDate" runat="server" Text='<%# Bind("EntryDate") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
