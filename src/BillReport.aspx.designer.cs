namespace POS
{
    public partial class BillReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrderlist;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtOrderNo;
        protected global::System.Web.UI.WebControls.Button btnShowReport;
        protected global::System.Web.UI.WebControls.Label lblShowReportMsg;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button btnAllCustomersReport;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompanyName;
        protected global::System.Web.UI.WebControls.Button btnShowCustomerInfo;
        protected global::System.Web.UI.WebControls.Label lblErrorMsg;
    }
}
