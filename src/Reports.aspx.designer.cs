namespace POS
{
    public partial class Reports
    {
        protected global::CrystalDecisions.Web.CrystalReportViewer CrystalReportViewerSalesProduct;
    }
}
