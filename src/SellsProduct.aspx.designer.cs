namespace POS
{
    public partial class SellsProduct
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlCategorylist;
        protected global::System.Web.UI.WebControls.DropDownList ddlProductlist;
        protected global::System.Web.UI.WebControls.DropDownList ddlProductCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlPOID;
        protected global::System.Web.UI.WebControls.Label lblSupplierName;
        protected global::System.Web.UI.WebControls.TextBox txtSupplierName;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label lblQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtAlreadyReceiveQty;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtRequiredQuantity;
        protected global::System.Web.UI.WebControls.Label lblPrice;
        protected global::System.Web.UI.WebControls.TextBox txtPrice;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtProfitPercentage;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtSellsPrice;
        protected global::System.Web.UI.WebControls.TextBox txtSellPrice;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtVatAndTax;
        protected global::System.Web.UI.WebControls.Button btnSellsProductSubmit;
        protected global::System.Web.UI.WebControls.Label lblSellsProductMsg;
        protected global::System.Web.UI.WebControls.Label lblSellsProductListMsg;
        protected global::System.Web.UI.WebControls.GridView gvSellsProduct;
    }
}
