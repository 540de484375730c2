namespace POS
{
    public partial class Product
    {
        protected global::System.Web.UI.WebControls.Label lblCategoryMsg;
        protected global::System.Web.UI.WebControls.GridView gvCategory;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label lblPurchaseOrder;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategorylist;
        protected global::System.Web.UI.WebControls.TextBox txtCategoryID;
        protected global::System.Web.UI.WebControls.DropDownList ddlProductslist;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtProductCode;
        protected global::System.Web.UI.WebControls.Label lblSupplierName;
        protected global::System.Web.UI.WebControls.TextBox txtSupplierName;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label lblQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label lblPrice;
        protected global::System.Web.UI.WebControls.TextBox txtPrice;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile UploadProductsImage;
        protected global::System.Web.UI.WebControls.Image ProductsImage;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::System.Web.UI.WebControls.Label lblProductMsg;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblProductListMsg;
        protected global::System.Web.UI.WebControls.GridView gvProduct;
    }
}
