/*
 * Runs the customer order page: a form that records an order against a customer chosen from a
 * list, and a paged grid of existing orders. On the first request, Page_Load shows the next order
 * number, fills the company, layer and unit lists and binds the grid. Later requests rely on the
 * event handlers. The order number shown in lblOrderID is the one that gets saved. After a
 * successful save, the stored counter is advanced and read again so the label moves on. A static
 * page method lets client script add new layers.
 */
namespace POS
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using POS.BLL;
    using POS.DLL.BO;
    
    
    public class CustomersOrder : System.Web.UI.Page
    {
        
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        protected global::System.Web.UI.WebControls.Label lblOrderNo;
        
        protected global::System.Web.UI.WebControls.Label lblOrderID;
        
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlCompanyName;
        
        protected global::System.Web.UI.WebControls.Label lblProductName;
        
        protected global::System.Web.UI.WebControls.TextBox txtProductName;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqName;
        
        protected global::System.Web.UI.WebControls.Label lblThickness;
        
        protected global::System.Web.UI.WebControls.TextBox txtThickness;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlLayerName;
        
        protected global::System.Web.UI.WebControls.Label lblOrderQty;
        
        protected global::System.Web.UI.WebControls.TextBox txtOrderQty;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlUnit;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        
        protected global::System.Web.UI.WebControls.Label lblCylinderNO;
        
        protected global::System.Web.UI.WebControls.TextBox txtCylinderNO;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        
        protected global::System.Web.UI.WebControls.Label lblColorCombination;
        
        protected global::System.Web.UI.WebControls.TextBox txtColorCombination;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        
        protected global::System.Web.UI.WebControls.Label lblFactoryName;
        
        protected global::System.Web.UI.WebControls.TextBox txtFactoryName;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        
        protected global::System.Web.UI.WebControls.Label lblFactoryRate;
        
        protected global::System.Web.UI.WebControls.TextBox txtFactoryRate;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        
        protected global::System.Web.UI.WebControls.Button btnCustomersOrder;
        
        protected global::System.Web.UI.WebControls.Label lblCustomersOrderMsg;
        
        protected global::System.Web.UI.WebControls.Label lblCustomersOrderListMsg;
        
        protected global::System.Web.UI.WebControls.GridView gvCustomersOrderList;

        /// <summary>
        /// The helpers and objCustomers are recreated with each page instance. objCustomers carries
        /// the order fields to SetCustomersOrderInfo.
        /// </summary>
        private POS.BLL.DropDownListAll blDropDownListAll = new POS.BLL.DropDownListAll();
        private POS.BLL.GridViewListAll blGridViewAll = new POS.BLL.GridViewListAll();
        POS.BLL.CustomersAccess blCustomersAccess = new POS.BLL.CustomersAccess();
        POS.BLL.OrdersAccess blOrdersAccess = new POS.BLL.OrdersAccess();
        POS.DLL.BO.Customers objCustomers = new POS.DLL.BO.Customers();
        

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Role id "0", from Convert.ToString(0), counts as signed out. The redirect's
                // ThreadAbortException passes the catch filter untouched.
                if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }
                if (!IsPostBack)
                {
                    // GetAutoOrderID runs first, so the order number is already in place even if a
                    // later list fill throws into the catch.
                    GetAutoOrderID();
                    GetDDLCompanyName();
                    GetDDLLayerName();
                    GetDDLUnitName();
                    BindGVCustomersOrder();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                lblCustomersOrderMsg.Text = "Some Error occured.";
                lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        /// <summary>
        /// A static page method for client script. It cannot touch page controls, so it makes its
        /// own CustomersAccess. EnableSession gives it session state for the role check.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string ProcessLayer(string newLayer)
        {
            if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                throw new UnauthorizedAccessException("Please sign in.");
            POS.BLL.CustomersAccess blCustomersAccess = new POS.BLL.CustomersAccess();
            int myResult;
            string myResultString = "";
            myResult = blCustomersAccess.CreateNewLayer(newLayer);
            // A result of 1 means the layer was added. Anything else is reported as already
            // existing.
            if (myResult == 1)
            {
                myResultString = "New Layer " + newLayer + " save successfully.";
            }
            else
            {
                myResultString = "Layer " + newLayer + " already exist.";
            }
            return myResultString;
        }

        protected void GetDDLCompanyName()
        {
            blDropDownListAll.GetCompanyNameInfo(ddlCompanyName);
        }
        protected void GetDDLLayerName()
        {
            blDropDownListAll.GetLayerNameInfo(ddlLayerName);
        }
        protected void GetDDLUnitName()
        {
            blDropDownListAll.GetUnitInfo(ddlUnit);
        }
        /// <summary>
        /// Calls SetNewOrderID. btnCustomersOrder_Click runs this only after a save returns 1, just
        /// before GetAutoOrderID.
        /// </summary>
        protected void CreateAutoOrderID()
        {
            blOrdersAccess.SetNewOrderID();
        }
        /// <summary>
        /// Reads OrderID from the first row and shows one more than it, so a stored 41 displays as
        /// 42. With no rows, the label keeps whatever text it had. A value that is not an integer
        /// throws.
        /// </summary>
        protected void GetAutoOrderID()
        {
            DataTable dt = blOrdersAccess.GetNewOrderID();
            if (dt.Rows.Count > 0)
            {
                int orderID = Convert.ToInt32(dt.Rows[0]["OrderID"].ToString());
                lblOrderID.Text = (orderID + 1).ToString();
            }
        }
        /// <summary>
        /// Reloads the order grid on every call, so PageIndex must already be set.
        /// </summary>
        protected void BindGVCustomersOrder()
        {
            try
            {
                DataSet dataset = new DataSet();
                lblCustomersOrderListMsg.Text = string.Empty;
                dataset = blGridViewAll.FillCustomersOrderInfo(gvCustomersOrderList);
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    gvCustomersOrderList.DataSource = dataset;
                    gvCustomersOrderList.DataBind();
                }
                else
                {
                    // An empty result gets one blank row so the grid still draws its columns, plus
                    // a red "No data found" message.
                    dataset.Tables[0].Rows.Add(dataset.Tables[0].NewRow());
                    gvCustomersOrderList.DataSource = dataset;
                    gvCustomersOrderList.DataBind();
                    lblCustomersOrderListMsg.Text = " No data found !!!";
                    lblCustomersOrderListMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lblCustomersOrderMsg.Text = "Some Error occured.";
                lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }

        }
        /// <summary>
        /// Builds the order from the form and saves it. The parse steps run in form order, so the
        /// first bad field among company, layer, quantity, unit and rate stops the save. It stops
        /// either with a placeholder message or through the catch.
        /// </summary>
        protected void btnCustomersOrder_Click(object sender, EventArgs e)
        {
            int result = 0;
            try
            {
                string uname = POS.DLL.BO.SessionManager.UserName;
                // The order number is the label's text, which keeps its value across the postback,
                // so it is the number the user saw.
                objCustomers.OrderNo = lblOrderID.Text;
                // There is no placeholder check here. A non-numeric company value makes int.Parse
                // throw, and the catch shows "Some Error occured.".
                objCustomers.CustomerID = int.Parse(ddlCompanyName.SelectedValue);
                objCustomers.ProductName = txtProductName.Text;
                objCustomers.Thickness = txtThickness.Text;
                if (ddlLayerName.SelectedValue == "Select Layer Name")
                {
                    lblCustomersOrderMsg.Text = "Please Select Layer Name";
                    lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Green;
                    return;
                }
                else
                {
                    objCustomers.LayerID = int.Parse(ddlLayerName.SelectedValue);
                }
                // Convert.ToInt32 throws on empty or non-integer text, and the catch reports it.
                // This runs after the layer check, so a missing layer is reported first.
                objCustomers.OrderQty = Convert.ToInt32(txtOrderQty.Text);
                if (ddlUnit.SelectedValue == "Select Unit")
                {
                    lblCustomersOrderMsg.Text = "Please Select Unit Name";
                    lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Green;
                    return;
                }
                else
                {
                    objCustomers.UnitID = int.Parse(ddlUnit.SelectedValue);
                }
                objCustomers.CylinderNo = txtCylinderNO.Text;
                objCustomers.ColorCombination = txtColorCombination.Text;
                objCustomers.FactoryName = txtFactoryName.Text;
                // The rate is parsed with the current culture's decimal separator.
                objCustomers.FactoryRate = Convert.ToDecimal(txtFactoryRate.Text);
                objCustomers.EntryBy = uname;
                result = blCustomersAccess.SetCustomersOrderInfo(objCustomers);
                if (result == 1)
                {
                    // Order matters here: the counter is advanced before it is read again, so the
                    // label shows the next number. Then the grid is rebound and the text boxes are
                    // cleared, while the three lists keep their selections.
                    CreateAutoOrderID();
                    GetAutoOrderID();
                    BindGVCustomersOrder();
                    lblCustomersOrderMsg.Text = "New Customers Order save successfully";
                    lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Green;
                    txtProductName.Text = "";                    
                    txtOrderQty.Text = "";
                    txtCylinderNO.Text = "";
                    txtColorCombination.Text = "";
                    txtFactoryName.Text = "";
                    txtFactoryRate.Text = "";                    
                    txtThickness.Text = "";
                }
                else
                {
                    // Any result other than 1 is shown as a duplicate. The order number is not
                    // advanced, so a retry reuses the same number.
                    lblCustomersOrderMsg.Text = "Customers Order already exist";
                    lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lblCustomersOrderMsg.Text = "Some Error occured.";
                lblCustomersOrderMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
        protected void gvCustomersOrderList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Set the new page before rebinding, or the grid would redraw the old page.
            gvCustomersOrderList.PageIndex = e.NewPageIndex;
            BindGVCustomersOrder();
        }
    }
}
