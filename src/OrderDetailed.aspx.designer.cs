namespace POS
{
    public partial class OrderDetailed
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblOrderNo;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrderNo;
        protected global::System.Web.UI.WebControls.Label lblOrderQty;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txOrderQty;
        protected global::System.Web.UI.WebControls.Label lblUnit;
        protected global::System.Web.UI.WebControls.Label lblFinishedProductQty;
        protected global::System.Web.UI.WebControls.Label lblUnit2;
        protected global::System.Web.UI.WebControls.Label lblFactoryRate;
        protected global::System.Web.UI.WebControls.Label lblFactoryPayableAmount;
        protected global::System.Web.UI.WebControls.Label lblMAFRate;
        protected global::System.Web.UI.WebControls.Label lblMAFAmount;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtReceivedAmount;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtBillStatus;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtRemarks;
        protected global::System.Web.UI.WebControls.Button btnOrderDetailed;
        protected global::System.Web.UI.WebControls.Label lblOrderDetailedMsg;
        protected global::System.Web.UI.WebControls.Label lblOrderDetailedListMsg;
        protected global::System.Web.UI.WebControls.GridView gvOrderDetailedList;
    }
}
