<%@ Page Language="C#" Inherits="POS.ShowBillReport" %>
<%@ Register TagPrefix="CR" Namespace="CrystalDecisions.Web" Assembly="CrystalDecisions.Stand-in" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>POS - Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="BillReport.aspx">Back to reports</a>
        <CR:CrystalReportViewer ID="CRPViewerBill" runat="server" />
    </form>
</body>
</html>
