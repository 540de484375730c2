<%@ Page Title="Bill Report" Language="C#" MasterPageFile="~/Site.Master" Inherits="POS.BillReport" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <h2>Bill Report</h2>
    <p>
        <asp:DropDownList ID="ddlOrderlist" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
            OnSelectedIndexChanged="ddlOrderlist_SelectedIndexChanged" />
        <asp:Label ID="Label7" runat="server" Text="Order No" />
        <asp:TextBox ID="txtOrderNo" runat="server" />
        <asp:Button ID="btnShowReport" runat="server" Text="Show Bill" OnClick="btnShowReport_Click" />
        <asp:Label ID="lblShowReportMsg" runat="server" />
    </p>
    <h2><asp:Label ID="Label3" runat="server" Text="All Customers" /></h2>
    <p>
        <asp:Label ID="Label1" runat="server" Text="From (MM/dd/yyyy)" />
        <input type="text" id="startDate" name="startDate" placeholder="01/01/2000" />
        <asp:Label ID="Label2" runat="server" Text="To (MM/dd/yyyy)" />
        <input type="text" id="endDate" name="endDate" placeholder="today" />
        <asp:Button ID="btnAllCustomersReport" runat="server" Text="Show Customers" OnClick="btnAllCustomersReport_Click" />
    </p>
    <h2>Company Information</h2>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:DropDownList ID="ddlCompanyName" runat="server" />
            <asp:Button ID="btnShowCustomerInfo" runat="server" Text="Show Company" OnClick="btnShowCustomerInfo_Click" />
            <asp:Label ID="lblErrorMsg" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
