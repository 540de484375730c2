namespace POS
{
    public partial class ShowBillReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::CrystalDecisions.Web.CrystalReportViewer CRPViewerBill;
    }
}
