/*
 * Drives an order entry page. On the first request it redirects users without a role, then fills
 * the customer grid, the category list and a proposed order number. Choosing a category fills the
 * product grid, and ticking product checkboxes builds a selection table that is kept in ViewState
 * under "GetRecords" and shown in GridView1. The order button reads the quantities typed into
 * GridView1 and writes one detail row per product through SqlHelper inside a transaction. It then
 * saves the order header through OrdersAccess, commits, shows a success message and clears the
 * selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using POS.BLL;
using POS.DLL.BO;
using POS.DLL.DAL;
using System.Drawing;
using System.Collections;

namespace POS
{
    public partial class Order : System.Web.UI.Page
    {
        /// <summary>
        /// A new page instance is built for each request, so these helpers are recreated every time
        /// and hold no state between postbacks.
        /// </summary>
        GridViewListAll blGridViewAll = new GridViewListAll();
        DropDownListAll blDropDownListAll = new DropDownListAll();
        OrdersAccess blOrdersAccess = new OrdersAccess();
        Orders objOrders = new Orders();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The role getter returns "0" when the session has none. Response.Redirect ends
                // the response by throwing ThreadAbortException, which the catch filter below lets
                // pass instead of reporting it as an error.
                if (SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }

                // Binding happens only on the first request; postbacks keep grid and list contents
                // through control ViewState.
                if (!IsPostBack)
                {
                    BindCustomersForOrder();
                    blDropDownListAll.GetCategoryddlInfo(ddlCategorylist);
                    GetAutoOrderID();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void CreateAutoOrderID()
        {
            // The number returned by SetNewOrderID replaces the proposed one, and btnOrder_Click
            // uses it for every detail row and for the header.
            lblOrderID.Text = blOrdersAccess.SetNewOrderID().ToString();
        }

        protected void GetAutoOrderID()
        {
            DataTable sdt = blOrdersAccess.GetNewOrderID();
            if (sdt.Rows.Count > 0)
            {
                // If the first row's OrderID is 41, the label shows 42. With no rows the label
                // keeps its current text.
                int orderID = Convert.ToInt32(sdt.Rows[0]["OrderID"].ToString());
                lblOrderID.Text = (orderID + 1).ToString();
            }
        }

        protected void BindCustomersForOrder()
        {
            try
            {
                DataSet dsOrders = new DataSet();
                lblCustomersMsg.Text = string.Empty;

                dsOrders = blGridViewAll.FillOrderInfo(gvCustomers);

                if (dsOrders.Tables[0].Rows.Count > 0)
                {
                    gvCustomers.DataSource = dsOrders;
                    gvCustomers.DataBind();
                }
                else
                {
                    // Adding one blank row lets the grid still render a row with its columns, and
                    // the red message explains that there is no data.
                    dsOrders.Tables[0].Rows.Add(dsOrders.Tables[0].NewRow());
                    gvCustomers.DataSource = dsOrders;
                    gvCustomers.DataBind();

                    lblCustomersMsg.Text = " No data found !!!";
                    lblCustomersMsg.ForeColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCustomers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // GridView paging needs the new page index to be set and the data to be rebound, or
            // the old page stays on screen.
            gvCustomers.PageIndex = e.NewPageIndex;
            BindCustomersForOrder();
        }

        protected void ddlCategorylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric selected value throws here and is reported as an alert by the
                // catch.
                int categoryID = Convert.ToInt32(ddlCategorylist.SelectedValue.ToString());

                DataSet dsCategory = new DataSet();

                dsCategory = blGridViewAll.FillGVCategoryInfo(gvProducs, categoryID);

                gvProducs.DataSource = dsCategory;
                gvProducs.DataBind();

            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
             // selectRow must update the ViewState table before GridView1 is rebound from it, or
             // the grid would show the previous selection.
             selectRow();
            BindAmountCalculate();
        }


        private void RemovePreviousRecords()
        {
            // After the ViewState entry is cleared, dt reads back as null, so both grids bind to
            // nothing and render empty.
            this.ViewState["GetRecords"] = null;
            DataTable dt = (DataTable)(this.ViewState["GetRecords"]);
            this.GridView1.DataSource = dt;
            this.GridView1.DataBind();

            gvProducs.DataSource = dt;
            gvProducs.DataBind();

        }

        private void BindAmountCalculate()
        {
            DataTable dt = (DataTable)(this.ViewState["GetRecords"]);
            this.GridView1.DataSource = dt;
            this.GridView1.DataBind();
        }

        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();

            // Columns added without a type default to string, so every value in this table is held
            // as text.
            dt.Columns.Add("PurchaseOrderNo");
            dt.Columns.Add("ProductName");
            dt.Columns.Add("ProductCode");
            dt.Columns.Add("AvlQty");
            dt.Columns.Add("SelQty");
            dt.Columns.Add("DisQty");
            dt.Columns.Add("Price");
            dt.AcceptChanges();

            return dt;
        }

        private DataTable addrow(GridViewRow gvrow, DataTable dt)
        {
            // PurchaseOrderNo is the lookup key, so a product that is already selected is not
            // added again and its existing row keeps its values.
            DataRow[] drr = dt.Select("PurchaseOrderNo='" + gvrow.Cells[1].Text + "'");
            if (drr.Length == 0)
            {
                dt.Rows.Add();
                string originalAvailableFoodQuantity = gvrow.Cells[3].Text;
                ViewState["OriginalStockQuantity"] = originalAvailableFoodQuantity;
                int i = dt.Rows.Count - 1;
                // Grid cells 1 to 5 fill the columns, because cell 0 holds the checkbox.
                dt.Rows[i]["PurchaseOrderNo"] = gvrow.Cells[1].Text;
                dt.Rows[i]["ProductName"] = gvrow.Cells[2].Text;
                dt.Rows[i]["ProductCode"] = gvrow.Cells[3].Text;
                dt.Rows[i]["AvlQty"] = gvrow.Cells[4].Text;
                // A new selection starts with a selected quantity of 1 and a discount of 0.
                dt.Rows[i]["SelQty"] = "1";
                dt.Rows[i]["DisQty"] = "0";
                dt.Rows[i]["Price"] = gvrow.Cells[5].Text;
                dt.AcceptChanges();
            }

            return dt;
        }

        private DataTable remove(GridViewRow gvrow, DataTable dt)
        {
            // Only products in the current product grid can be removed this way, so selections
            // made under another category stay in the table.
            DataRow[] drr = dt.Select("PurchaseOrderNo='" + gvrow.Cells[1].Text + "'");
            if (drr.Length > 0)
            {
                dt.Rows.Remove(drr[0]);
                dt.AcceptChanges();
            }

            return dt;
        }

        private void selectRow()
        {
            DataTable dt;
            if (this.ViewState["GetRecords"] != null)
            {
                dt = (DataTable)(this.ViewState["GetRecords"]);
            }
            else
            {
                dt = this.CreateTable();
            }
            // Only the rows of the grid page currently shown are checked; rows on other pages are
            // neither added nor removed.
            for (int i = 0; i < gvProducs.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)gvProducs.Rows[i].Cells[0].FindControl("chkSelect");
                if (chk.Checked == true)
                {
                    dt = addrow(this.gvProducs.Rows[i], dt);
                }
                else
                {
                    dt = remove(this.gvProducs.Rows[i], dt);
                }
            }

            // The updated table is written back so it survives to the next postback.
            this.ViewState["GetRecords"] = dt;
        }

        protected void btnOrder_Click(object sender, EventArgs e)
        {
            Orders bo = new Orders();
            SqlHelper dao = new SqlHelper();
            int orderInsertedRowNo = 0;
            decimal totalAmount = 0;
            decimal discountAmount = 0;
            try
            {
                // Cleared first so the success message after the try block appears only when the
                // commit path sets this entry again.
                ViewState["OrderNo"] = null;
                // The final order number is fixed before any detail row is written.
                CreateAutoOrderID();
                dao.BeginTransaction();
                foreach (GridViewRow gvrow in GridView1.Rows)
                {
                    string productName = ((Label)(gvrow.FindControl("lblProductName"))).Text;
                    string productCode = ((Label)(gvrow.FindControl("lblProductCode"))).Text;
                    string availableQty = ((Label)(gvrow.FindControl("lblAvailableQty"))).Text;
                    string price = ((Label)(gvrow.FindControl("lblPrice"))).Text;
                    string reqQty = ((TextBox)(gvrow.FindControl("txtReqQty"))).Text;
                    string disQty = ((TextBox)(gvrow.FindControl("txtDisQty"))).Text;
                    string purchaseOrderNo = ((Label)(gvrow.FindControl("lblPurchaseOrderNo"))).Text;


                    // If price is "12.50", reqQty "3" and disQty "5", the net price is 37.50, that
                    // amount is added to the total, and 5 is added to the discount, giving a grand
                    // total of 32.50 for a one-line order.
                    decimal netPrice = (Convert.ToDecimal(price) * Convert.ToDecimal(reqQty));
                    totalAmount += netPrice;
                    discountAmount += Convert.ToDecimal(disQty);

                    Hashtable htProducts = new Hashtable();

                    htProducts.Add("OrderNo", Convert.ToInt32(lblOrderID.Text));
                    htProducts.Add("ProductName", productName);
                    htProducts.Add("ProductCode", productCode);
                    // The stock value sent is the available quantity minus the requested one, for
                    // example 10 - 3 = 7.
                    htProducts.Add("StockQuantity", Convert.ToInt32(availableQty) - Convert.ToInt32(reqQty));
                    // Price and RequiredQty go in as strings, so their parameters are sent as text
                    // and converted by the server.
                    htProducts.Add("Price", price);
                    htProducts.Add("RequiredQty", reqQty);
                    htProducts.Add("Netprice", netPrice);
                    htProducts.Add("DiscountAmount", Convert.ToDecimal(disQty));
                    htProducts.Add("PurchaseOrderNo", Convert.ToInt32(purchaseOrderNo));

                    // Each call overwrites the count, so the check below sees only the last detail
                    // row's result. With an empty GridView1 the count stays 0.
                    orderInsertedRowNo = dao.ExecuteNonQueryR("sp_SetOrderDetailList", htProducts);
                }

                // The header is saved and the transaction committed only when the last detail call
                // reported 1 or 2 rows. Any other count, including -1 under SET NOCOUNT ON, skips
                // both steps, and Dispose then rolls back the detail rows.
                if ((orderInsertedRowNo == 1) || (orderInsertedRowNo == 2))
                {
                    try
                    {
                        string userName = SessionManager.UserName;
                        bo.OrderNo = Convert.ToInt32(lblOrderID.Text);

                        if (string.IsNullOrEmpty(txtCustomerID.Text))
                        {
                            // An empty customer id is saved as 0, and an empty name is saved as a
                            // single space.
                            bo.CustomerID = 0;
                        }
                        else
                        {
                            bo.CustomerID = Convert.ToInt32(txtCustomerID.Text);
                        }

                        if (string.IsNullOrEmpty(txtCustomerName.Text))
                        {
                            bo.CustomerName = " ";
                        }
                        else
                        {
                            bo.CustomerName = txtCustomerName.Text;
                        }

                        bo.TotalAmount = totalAmount;
                        bo.DiscountAmount = discountAmount;
                        bo.GrandTotalAmount = totalAmount - discountAmount;
                        bo.EntryBy = userName;

                        // The header is saved before CommitTransaction, so a failure here leaves
                        // the detail rows uncommitted.
                        orderInsertedRowNo = blOrdersAccess.SetOdersInfo(bo);
                        dao.CommitTransaction();

                        ViewState["OrderNo"] = lblOrderID.Text;

                        // Shows the next proposed number once this order is stored.
                        GetAutoOrderID();

                    }
                    catch (Exception ex)
                    {
                         // Reaching this catch means the commit did not run, so disposing in
                         // finally rolls the detail rows back.
                         Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
                    }
                }
            }
            catch (Exception ex)
            {
                 Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
            finally
            {
                // Runs on every path, which closes the connection and rolls back any uncommitted
                // transaction.
                dao.Dispose();
            }
            // Set only after a successful commit, so the message and the reset happen only for
            // saved orders.
            if (ViewState["OrderNo"] != null)
            {
                string id = string.Empty;
                if (ViewState["OrderNo"] != null)
                {
                    id = ViewState["OrderNo"].ToString();
                }

                lblShowMsg.Text = "Order No : " + id + " is save successfully.";
                lblShowMsg.ForeColor = Color.Green;

                RemovePreviousRecords();
            }
           
        }
    }
}
