namespace POS.UI
{
    public partial class OrdersReport
    {
        protected global::System.Web.UI.WebControls.Button btnShowReport;
    }
}
