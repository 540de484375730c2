/*
 * Records a sale against a purchase order through cascading drop-downs. Category fills products,
 * product fills product codes, product code fills PO numbers, and a PO number fills supplier,
 * description, stock, price and already-received quantity. The PO lookup stores the stock quantity
 * in ViewState so the submit handler can read it on a later postback. Submit builds a Products
 * object from the form and saves it only while already-received plus required quantity stays
 * within stock. It then clears the detail boxes and rebinds the list grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using POS.BLL;
using POS.DLL.BO;

namespace POS
{
    public partial class SellsProduct : System.Web.UI.Page
    {
        /// <summary>
        /// These business-layer helpers are created again with each page instance, so they keep no
        /// state between requests.
        /// </summary>
        DropDownListAll blDropDownListAll = new DropDownListAll();
        GridViewListAll blGridViewAll = new GridViewListAll();
        SellsProductAccess blSellsProductAccess = new SellsProductAccess();
        Products objProducts = new Products();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToString(0) is "0", so a role id of "0" sends the user to login; the
                // filter on the catch keeps the redirect's thread abort from being reported as an
                // error.
                if (SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }

                // The lists and grid are filled only on the first request, so postbacks keep the
                // user's current selections instead of rebinding them.
                if (!IsPostBack)
                {
                    GetDDLCategory();
                    BindSellsProductInfo();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        //Get information for DropDownList Category ID-//

        protected void GetDDLCategory()
        {
            blDropDownListAll.GetCategoryInfo(ddlCategorylist);
        }//End GetCategory

        //Get information for DropDownList Products Info-//

        protected void ddlCategorylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 triggers no lookup, so the product list keeps whatever it held.
                if (ddlCategorylist.SelectedIndex > 0)
                {
                    blDropDownListAll.GetCategoryWiseProducts(ddlProductlist, int.Parse(ddlCategorylist.SelectedValue));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }// End GetProducts.

        //Get information for DropDownList Products Info-//

        protected void ddlProductlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ddlProductlist.SelectedIndex > 0)
                {

                    blDropDownListAll.GetProductsWiseProductCode(ddlProductCode, int.Parse(ddlProductlist.SelectedValue));


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }// End GetProducts.

        //Get information for DropDownList Products Info-//

        protected void ddlProductCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ddlProductCode.SelectedIndex > 0)
                {
                    // The PO list is looked up by the product code's display text, not by its
                    // value.
                    blDropDownListAll.GetProductCodeWisePOOrder(ddlPOID, ddlProductCode.SelectedItem.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }// End GetProducts.

        //Get information Product based PO Number DropDownList Products Info-//

        protected void ddlPOID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable DBSellsProduct = new DataTable();
                DataTable DBAlreadyReceiveQty = new DataTable();

                // At index 0 both tables stay empty, so the detail boxes are left as they were and
                // already-received shows 0.
                if (ddlPOID.SelectedIndex > 0)
                {

                    DBSellsProduct = blSellsProductAccess.GetProductDetaisInfo(int.Parse(ddlPOID.SelectedValue));
                    DBAlreadyReceiveQty = blSellsProductAccess.GetSellsProductAlreadyReceiveQty(int.Parse(ddlPOID.SelectedValue));

                }

                if (DBSellsProduct.Rows.Count > 0)
                {
                    txtSupplierName.Text = DBSellsProduct.Rows[0]["SupplierName"].ToString();
                    txtDescription.Text = DBSellsProduct.Rows[0]["Description"].ToString();
                    txtQuantity.Text = Convert.ToInt32(DBSellsProduct.Rows[0]["StockQuantity"]).ToString();
                    txtPrice.Text = Convert.ToDecimal(DBSellsProduct.Rows[0]["Price"]).ToString();
                    // Stored in ViewState because the submit postback needs the stock figure, and
                    // this value survives round trips with the page.
                    ViewState["StockQty"] = Convert.ToInt32(DBSellsProduct.Rows[0]["StockQuantity"]).ToString();
                }
                if (DBAlreadyReceiveQty.Rows.Count > 0)
                {
                    // Only the first row's StockQuantity column is read as the received total.
                    txtAlreadyReceiveQty.Text = Convert.ToInt32(DBAlreadyReceiveQty.Rows[0]["StockQuantity"]).ToString();
                }
                else
                {
                    txtAlreadyReceiveQty.Text = "0";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }// end ddlPOID_SelectedIndexChanged

        // Event for Submit Button Update Sells Products //

        protected void btnSellsProductSubmit_Click(object sender, EventArgs e)
        {
            int result = 0;

            try
            {
                string userName = SessionManager.UserName;

                objProducts.CategoryID = Convert.ToInt32(ddlCategorylist.SelectedItem.Value.ToString());
                objProducts.ProductsID = Convert.ToInt32(ddlProductlist.SelectedItem.Value.ToString());
                objProducts.ProductCode = ddlProductCode.SelectedItem.ToString();
                objProducts.PurchaseOrderNo = Convert.ToInt32(ddlPOID.SelectedItem.Value.ToString());
                objProducts.SupplierName = txtSupplierName.Text;
                objProducts.Description = txtDescription.Text;
                // The sold quantity comes from the required-quantity box, not from the stock box
                // filled by the PO lookup; empty or non-numeric text throws here and ends in the
                // alert below.
                objProducts.StockQuantity = Convert.ToInt32(txtRequiredQuantity.Text);
                objProducts.Price = Convert.ToDecimal(txtPrice.Text);
                objProducts.ProfitPercentage = Convert.ToInt32(txtProfitPercentage.Text);
                objProducts.SellsPrice = Convert.ToDecimal(txtSellsPrice.Text);
                objProducts.VatAndTax = Convert.ToDecimal(txtVatAndTax.Text);
                objProducts.EntryBy = userName;

                // ViewState holds no StockQty until a PO has been looked up, and the ToString call
                // then throws, which the catch reports.
                int stockQty = Convert.ToInt32(ViewState["StockQty"].ToString());
                int alreadyReceiveQty = Convert.ToInt32(txtAlreadyReceiveQty.Text);
                int requiredQty = objProducts.StockQuantity;

                // Example: stock 100 and already received 60. Requiring 30 gives 90, which is
                // saved; requiring 50 gives 110, which is refused without a database call.
                if(stockQty >= (alreadyReceiveQty+requiredQty))
                {
                    result = blSellsProductAccess.SetSellsProducsInfo(objProducts);

                    // Any result other than 1 is reported as an existing record. On 1 the
                    // already-received box rises by the saved quantity, so a second submit is
                    // checked against the new total.
                    if (result == 1)
                    {
                        txtAlreadyReceiveQty.Text = (alreadyReceiveQty + requiredQty).ToString();
                        lblSellsProductMsg.Text = "New Sells product save successfully";
                        lblSellsProductMsg.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblSellsProductMsg.Text = "Sells product already exist";
                        lblSellsProductMsg.ForeColor = System.Drawing.Color.Red;
                    } 
                }
                else
                {
                    lblSellsProductMsg.Text = "Required quantity doesn't exceeds purchase quantity.";
                    lblSellsProductMsg.ForeColor = System.Drawing.Color.Red;
                }
                
                

                // This runs whatever the outcome, so the detail boxes empty even after a refused
                // request while the drop-down selections stay.
                ClearAll();
                BindSellsProductInfo();

            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }

        }// end btnSellsProductSubmit_Click

        // Clear methode to clear up all textbox//

        protected void ClearAll()
        {
            // The already-received and required-quantity boxes are not cleared, so their values
            // stay for the next submit.
            txtSupplierName.Text = "";
            txtDescription.Text = "";
            txtQuantity.Text = "";
            txtPrice.Text = "";
            txtProfitPercentage.Text = "";
            txtSellsPrice.Text = "";
            txtVatAndTax.Text = "";
        } // End ClearAll.

        //show Already PO list In list View Information-//

        protected void BindSellsProductInfo()
        {
            try
            {
                DataSet dsSellsProduct = new DataSet();
                lblSellsProductListMsg.Text = string.Empty;
                // The grid is passed to the fill call, and the first table of the returned DataSet
                // is then bound here.
                dsSellsProduct = blGridViewAll.FillSellsProductInfo(gvSellsProduct);

                if (dsSellsProduct.Tables[0].Rows.Count > 0)
                {
                    gvSellsProduct.DataSource = dsSellsProduct;
                    gvSellsProduct.DataBind();
                }
                else
                {
                    // An empty table gets one blank row so the grid still binds and renders a row,
                    // while the label tells the user nothing was found.
                    dsSellsProduct.Tables[0].Rows.Add(dsSellsProduct.Tables[0].NewRow());
                    gvSellsProduct.DataSource = dsSellsProduct;
                    gvSellsProduct.DataBind();

                    lblSellsProductListMsg.Text = " No data found !!!";
                }

            }
            catch (Exception ex)
            {
                // The message is HTML-encoded before it goes into the alert script.
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }// End BindSellsProductInfo

    }
}
