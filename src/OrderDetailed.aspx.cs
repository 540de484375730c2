/*
 * Lets a signed-in user record production and payment details against a customer order, edit them
 * in a paged grid, and fetch every stored detail row as JSON through a script-callable web
 * service. On first load the page fills the order-number list and binds the grid. Choosing an
 * order copies its quantity, unit and factory rate into the form. The save button builds an
 * OrdersDetailed object from server controls and raw posted fields and hands it to OrdersAccess;
 * grid edits fill the same object and rebind the grid afterwards. Both the page and the service
 * refuse callers whose session role id is "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.Services;

using POS.BLL;
using POS.DLL.BO;

namespace POS
{
    public partial class OrderDetailed : System.Web.UI.Page
    {
        /// <summary>
        /// Helpers and the business object are created with each page instance, so nothing here
        /// survives between requests; boOrderDetailed is filled by whichever handler runs and then
        /// passed to OrdersAccess.
        /// </summary>
        GridViewListAll blGridViewAll = new GridViewListAll();
        DropDownListAll blDropDownListAll = new DropDownListAll();
        OrdersDetailed boOrderDetailed = new OrdersDetailed();
        OrdersAccess blOrdersAccess = new OrdersAccess();

        /// <summary>
        /// Holds the chosen order's factory rate for the current request only; as a plain property
        /// it is not kept in view state and is empty on any request where the order selection
        /// handler did not run.
        /// </summary>
        protected string InputValue { get; set; }


        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A role id of "0" is treated as not signed in; Response.Redirect ends the request
                // by throwing ThreadAbortException, which the filter below lets through so the
                // redirect is not reported as an error.
                if (SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }

                // Lists and grid are filled only on the first request; postbacks rely on view
                // state so a user's selection is not reset before its event handler runs.
                if (!IsPostBack)
                {
                    GetDDLOrderNo();
                    BindGVOrderDetailed();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                // The exception message is HTML-encoded before it is placed inside the alert call.
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        private void GetDDLOrderNo()
        {
            blDropDownListAll.GetDetailedOrderNoInfo(ddlOrderNo);
        }

        protected void BindGVOrderDetailed()
        {
            try
            {
                DataSet ds = new DataSet();
                // Clearing the label first stops an older message from staying after a successful
                // bind.
                lblOrderDetailedListMsg.Text = string.Empty;
                ds = blGridViewAll.FillOrderDetailedInfo(gvOrderDetailedList);
                // When the query returns no rows, one blank row is added so the grid still binds
                // and shows its columns, and the message label reports the empty result instead.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.gvOrderDetailedList.DataSource = ds;
                    this.gvOrderDetailedList.DataBind();
                }
                else
                {
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                    this.gvOrderDetailedList.DataSource = ds;
                    this.gvOrderDetailedList.DataBind();
                    lblOrderDetailedListMsg.Text = " No data found !!!";
                    lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void ddlOrderNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem.ToString() gives the item's display text, which is what the order
            // lookup receives, while the save handler uses SelectedValue as the order id.
            string OrderNo = ddlOrderNo.SelectedItem.ToString();
            DataTable dt = blOrdersAccess.GetOrderDetailedInfo(OrderNo);
            // With no matching row, the quantity box, both unit labels and the rate keep whatever
            // they held before.
            if (dt.Rows.Count > 0)
            {
                txOrderQty.Value = dt.Rows[0]["OrderQty"].ToString();
                lblUnit.Text = dt.Rows[0]["UnitName"].ToString();
                // The same unit name is shown beside both the ordered and the finished quantity.
                lblUnit2.Text = dt.Rows[0]["UnitName"].ToString();

                InputValue = dt.Rows[0]["FactoryRate"].ToString();
            }
        }

        protected void btnOrderDetailed_Click(object sender, EventArgs e)
        {
            int myResult = 0;
            try
            {
                // "Select OrderNo" is the list's placeholder value; leaving it selected stops the
                // save before any parsing.
                if (ddlOrderNo.SelectedValue == "Select OrderNo")
                {
                    lblOrderDetailedMsg.Text = "Please Select OrderNo";
                    lblOrderDetailedMsg.ForeColor = System.Drawing.Color.Red;
                    return;
                }

                boOrderDetailed.CustomersOrderID = Convert.ToInt32(ddlOrderNo.SelectedValue);
                // The order quantity comes from the HTML input filled by the order selection
                // handler; a blank or non-numeric value makes Convert.ToInt32 throw and the catch
                // shows the generic error.
                boOrderDetailed.OrderQty = Convert.ToInt32(txOrderQty.Value);

                // These fields are read straight from Request.Form by name rather than through
                // server controls; if a field is absent, ToString on the null entry throws and the
                // generic error path is taken.
                if (string.IsNullOrEmpty(Request.Form["txtFinishedProductQty"].ToString()))
                {
                    lblOrderDetailedMsg.Text = "Please Enter your Finished Product Qty";
                    lblOrderDetailedMsg.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                boOrderDetailed.FinishedProductQty = Convert.ToDecimal(Request.Form["txtFinishedProductQty"].ToString());
                // Factory rate and payable amount are not checked for blank input, so an empty
                // string makes Convert.ToDecimal throw a FormatException that ends in the catch.
                boOrderDetailed.FactoryRate = Convert.ToDecimal(Request.Form["txtFactoryRate"].ToString());
                boOrderDetailed.FactoryPayableAmount = Convert.ToDecimal(Request.Form["txtFactoryPayableAmount"].ToString());

                if (string.IsNullOrEmpty(Request.Form["txtMAFRate"].ToString()))
                {
                    lblOrderDetailedMsg.Text = "Please Enter your MAF Rate!";
                    lblOrderDetailedMsg.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                boOrderDetailed.MAFRate = Convert.ToDecimal(Request.Form["txtMAFRate"].ToString());
                boOrderDetailed.MAFAmount = Convert.ToDecimal(Request.Form["txtMAFAmount"].ToString());
                // The entry is stamped with the signed-in user's name from the session.
                boOrderDetailed.EntryBy = POS.DLL.BO.SessionManager.UserName;
                // Received amount is parsed as a whole number, so a value such as 12.50 fails to
                // convert and goes to the catch.
                boOrderDetailed.ReceivedAmount = Convert.ToInt64(txtReceivedAmount.Text);
                boOrderDetailed.BillStatus = txtBillStatus.Text;
                boOrderDetailed.Remarks = txtRemarks.Text;

                // CHECK FOR EXISTING ORDERS
                myResult = blOrdersAccess.SetOderDetailedInfo(boOrderDetailed);

                // A result of 1 means the row was saved; any other value is reported as the order
                // already existing. Only on success is the grid rebound so the new row appears.
                if (myResult == 1)
                {

                    BindGVOrderDetailed();
                    lblOrderDetailedMsg.Text = "New Order detailed save successfully";
                    lblOrderDetailedMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblOrderDetailedMsg.Text = "Customers Order already exist";
                }

            }
            catch (Exception ex)
            {
                // Failures here are reported on the list label, not on the form label used by the
                // checks above.
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvOrderDetailedList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid is bound by hand, so a page change only takes effect after rebinding.
            gvOrderDetailedList.PageIndex = e.NewPageIndex;
            BindGVOrderDetailed();
        }

        protected void gvOrderDetailedList_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Setting EditIndex to -1 leaves edit mode; the rebind redraws the row read-only.
                gvOrderDetailedList.EditIndex = -1;
                BindGVOrderDetailed();
            }
            catch (Exception ex)
            {
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvOrderDetailedList_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // The grid only renders the row's edit template after rebinding with the new
                // EditIndex.
                gvOrderDetailedList.EditIndex = e.NewEditIndex;
                BindGVOrderDetailed();
            }
            catch (Exception ex)
            {
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvOrderDetailedList_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                int myResult = 0;

                // The row's key comes from DataKeys and the editable values from controls inside
                // that row's edit template; a missing control makes FindControl return null, and
                // the later Text read throws into the catch.
                int orderDetailedID = Convert.ToInt32(gvOrderDetailedList.DataKeys[e.RowIndex].Value.ToString());
                TextBox txtFinishedProductQty = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtFinishedProductQty");
                TextBox txtMAFRate = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtMAFRate");
                TextBox txtMAFAmount = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtMAFAmount");
                // These locals share names with the page's own form controls and hide them inside
                // this method, so the values below come from the grid row, not the entry form.
                TextBox txtReceivedAmount = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtReceivedAmount");
                TextBox txtBillStatus = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtBillStatus");
                TextBox txtRemarks = (TextBox)gvOrderDetailedList.Rows[e.RowIndex].FindControl("txtRemarks");


                // Only the fields editable in the grid are set; the rest keep the defaults of the
                // object created with this page instance.
                boOrderDetailed.OrderDetailedID = orderDetailedID;
                boOrderDetailed.FinishedProductQty = Convert.ToDecimal(txtFinishedProductQty.Text);
                boOrderDetailed.MAFRate = Convert.ToDecimal(txtMAFRate.Text);
                boOrderDetailed.MAFAmount = Convert.ToDecimal(txtMAFAmount.Text);
                boOrderDetailed.ReceivedAmount = Convert.ToInt64(txtReceivedAmount.Text);
                boOrderDetailed.BillStatus = txtBillStatus.Text;
                boOrderDetailed.Remarks = txtRemarks.Text;

                myResult = blOrdersAccess.UpdateOrderDetailedInfo(boOrderDetailed);

                // On success the grid leaves edit mode and rebinds; on failure the row stays in
                // edit mode so the user can correct it and retry.
                if (myResult == 1)
                {
                    gvOrderDetailedList.EditIndex = -1;
                    BindGVOrderDetailed();
                    lblOrderDetailedListMsg.Text = "Order Detailed information has been updated successfully!";
                    lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblOrderDetailedListMsg.Text = "Error while updating Order Detailed information";
                    lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lblOrderDetailedListMsg.Text = "Some Error occured.";
                lblOrderDetailedListMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

       

    }


    /// <summary>
    /// Script-callable ASMX service, separate from the page, that returns every detail row as JSON;
    /// it shares none of the page's fields.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class OrdersDetailService : System.Web.Services.WebService
    {
        /// <summary>
        /// EnableSession turns on session state for the call so the same sign-in check as the pages
        /// can run; a caller who is not signed in gets an UnauthorizedAccessException instead of
        /// data.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void GetAllOrders()
        {
            if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                throw new UnauthorizedAccessException("Please sign in.");
            List<POS.DLL.BO.OrdersDetailed> OrderDetails = new List<POS.DLL.BO.OrdersDetailed>();
            string constr = ConfigurationManager.ConnectionStrings["POS_DBConnectionString"].ConnectionString;
            // The using block closes the connection once all rows are read, and the reader is
            // closed with it.
            using (SqlConnection con = new SqlConnection(constr))
            {
                SqlCommand cmd = new SqlCommand("Select * from OrderDetailed", con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Each row is mapped column by column; a NULL in any of these columns makes
                // Convert throw on DBNull, and the call ends without output.
                while (sdr.Read())
                {
                    POS.DLL.BO.OrdersDetailed OrderInfo = new POS.DLL.BO.OrdersDetailed();
                    OrderInfo.OrderDetailedID = Convert.ToInt32(sdr["OrderDetailedID"]);
                    OrderInfo.CustomersOrderID = Convert.ToInt32(sdr["CustomersOrderID"]);
                    OrderInfo.OrderQty = Convert.ToInt32(sdr["OrderQty"]);
                    OrderInfo.FinishedProductQty = Convert.ToDecimal(sdr["FinishedProductQty"]);
                    OrderInfo.FactoryRate = Convert.ToDecimal(sdr["FactoryRate"]);
                    OrderInfo.FactoryPayableAmount = Convert.ToDecimal(sdr["FactoryPayableAmount"]);
                    OrderInfo.MAFRate = Convert.ToDecimal(sdr["MAFRate"]);
                    OrderInfo.MAFAmount = Convert.ToDecimal(sdr["MAFAmount"]);
                    OrderDetails.Add(OrderInfo);
                }
            }
            // The method returns void and writes the serialized list straight to the response, so
            // a caller receives a JSON array whose objects carry every public property of
            // OrdersDetailed, with unread ones at their defaults.
            System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            Context.Response.Write(jsSerializer.Serialize(OrderDetails));
            
        }
    }
}
