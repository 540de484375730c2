/*
 * Runs the product screen, which has a category grid with add, edit and delete, a product grid
 * with edit and delete, and an entry form that saves a new product and its uploaded image under
 * the next purchase order number. On first load it binds both grids, fills the category list and
 * shows the next purchase order number. Picking a category loads that category's products into the
 * second list. Saving happens in OnConfirm only after a client-side Yes answer; it then creates a
 * new purchase order number and reads it back for the next entry. A static page method lets script
 * add a product name to a category without a full postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Web.Services;
using System.Data.SqlClient;

using POS.BLL;
using POS.DLL.BO;

namespace POS
{
    public partial class Product : System.Web.UI.Page
    {
        /// <summary>
        /// Helpers are created per page instance; objProducts is filled only by OnConfirm and then
        /// sent to ProductsAccess.
        /// </summary>
        GridViewListAll blGridViewAll = new GridViewListAll();
        DropDownListAll blDropDownListAll = new DropDownListAll();
        ProductsAccess blProductsAccess = new ProductsAccess();
        PurchaseAccess blPurchaseAccess = new PurchaseAccess();
        Products objProducts = new Products();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A role id of "0" means not signed in; the ThreadAbortException that
                // Response.Redirect throws is excluded by the filter below, so the redirect is not
                // shown as an error.
                if (SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }

               
                // The category message is cleared on every request before postback handlers run,
                // so each message lasts one round trip.
                lblCategoryMsg.Text = "";
                // Binding happens only on first load; later requests keep grid and list contents
                // in view state, so selections survive until their handlers run.
                if (!IsPostBack)
                {
                    BindCategory();
                    GetDDLCategory();
                    BindProduct();
                    // Shows the purchase order number that the next saved product will use.
                    GetAutoPurchaseOrderID();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }


      

        /// <summary>
        /// A static page method has no page instance, so it builds its own helpers and cannot reach
        /// the page's controls; the list below is a new, unattached DropDownList, and only the
        /// returned message reaches the caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string ProcessIT(string newProduct, string categoryID)
        {
            if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                throw new UnauthorizedAccessException("Please sign in.");
            ProductsAccess blProductsAccess = new ProductsAccess();
            DropDownListAll blDropDownListAll = new DropDownListAll();
            DropDownList ddlProductslist = new DropDownList();
            int myResult = 0;
            string myResultString = "";
            // A non-numeric category id throws FormatException here; nothing in this method
            // catches it, so the script caller sees a failed call.
            int categoryIDvalue = Convert.ToInt32(categoryID);

            myResult = blProductsAccess.CreateNewProducs(newProduct, categoryIDvalue);
            // A result of 1 means the product name was created; any other result is reported as an
            // existing product. The product name is echoed into the message exactly as given.
            if (myResult == 1)
            {
                blDropDownListAll.GetCategoryWiseProducts(ddlProductslist, categoryIDvalue);
                myResultString = "New Product " + newProduct + " save successfully.";
            }
            else
            {
                myResultString = "Product " + newProduct + " already exist.";
            }
            return myResultString;
        }


        //----------------------------------------  CATEGORY LIST STARTS HERE... ------------------------------------------

        protected void BindCategory()
        {
            try
            {
                DataSet ds = new DataSet();
                // An empty result gets one blank row so the grid still binds and renders its
                // footer, which the Add command needs for entering the first category.
                ds = blGridViewAll.FillCategoryInfo(gvCategory);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.gvCategory.DataSource = ds;
                    this.gvCategory.DataBind();
                }
                else
                {
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                    this.gvCategory.DataSource = ds;
                    this.gvCategory.DataBind();
                    lblCategoryMsg.Text = " No data found !!!";
                }
                // The category list is refilled after each rebind, so categories added, renamed or
                // deleted in the grid appear in it.
                blDropDownListAll.GetCategoryInfo(ddlCategorylist);
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void GetDDLCategory()
        {
            blDropDownListAll.GetCategoryInfo(ddlCategorylist);
        }

        protected void CreateAutoPurchaseOrderID()
        {
            // Called only after a product is saved, so the number shown by GetAutoPurchaseOrderID
            // moves on.
            blPurchaseAccess.SetNewPurchaseOrderID();
        }

        protected void GetAutoPurchaseOrderID()
        {
            DataTable dt = new DataTable();
            // The label shows the stored PurchaseOrderID plus one, so a stored 41 displays as 42.
            // With no rows the label keeps its previous text; a NULL id becomes an empty string
            // and makes Convert.ToInt32 throw.
            dt = blPurchaseAccess.GetNewPurchaseOrderID();
            if (dt.Rows.Count > 0)
            {
                int intPurchaseOrderID = Convert.ToInt32(dt.Rows[0]["PurchaseOrderID"].ToString());
                lblPurchaseOrder.Text = ((intPurchaseOrderID + 1).ToString());
            }
        }

        protected void BindProduct()
        {
            try
            {
                DataSet ds = new DataSet();
                // Same blank-row handling as BindCategory, reported on the product message label.
                ds = blGridViewAll.FillProductInfo(gvProduct);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.gvProduct.DataSource = ds;
                    this.gvProduct.DataBind();
                }
                else
                {
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                    this.gvProduct.DataSource = ds;
                    this.gvProduct.DataBind();
                    lblProductMsg.Text = " No data found !!!";
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCategory_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                // RowCommand is raised for every command in the grid, including the built-in edit,
                // update and delete ones, so only the "Add" command is acted on here and the
                // others go on to their own events.
                CategoryAccess blCategory = new CategoryAccess();
                DLL.BO.Category boCategory = new DLL.BO.Category();

                //----------------------------------------------------------------------------Create New Category Info-------------------------------------------
                if (e.CommandName == "Add")
                {
                    string userName = POS.DLL.BO.SessionManager.UserName;
                    // The new name is read from the footer row's text box, which exists only when
                    // the grid has bound at least one row.
                    TextBox newCategoryName = (TextBox)gvCategory.FooterRow.FindControl("newCategoryName");
                    int myResult = 0;
                    boCategory.CategoryName = newCategoryName.Text;
                    boCategory.EntryBy = userName;
                    myResult = blCategory.SaveCategoryInfo(boCategory);

                    // Only a successful save rebinds the grid; on failure the typed name stays in
                    // the footer.
                    if (myResult == 1)
                    {
                        lblCategoryMsg.Text = "'" + newCategoryName.Text + "' has been added successfully!";
                        lblCategoryMsg.ForeColor = System.Drawing.Color.Green;
                        BindCategory();
                    }
                    else
                    {
                        lblCategoryMsg.Text = "Error while adding '" + newCategoryName.Text + "' details";
                        lblCategoryMsg.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCategory_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                gvCategory.EditIndex = e.NewEditIndex;
                BindCategory();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCategory_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                CategoryAccess blCategory = new CategoryAccess();
                DLL.BO.Category boCategory = new DLL.BO.Category();
                int myResult = 0;
                // The category id comes from DataKeys and the new name from the edit template's
                // text box.
                int categoryID = Convert.ToInt32(gvCategory.DataKeys[e.RowIndex].Value.ToString());
                TextBox txtCategoryName = (TextBox)gvCategory.Rows[e.RowIndex].FindControl("txtCategoryName");

                boCategory.CategoryID = categoryID;
                boCategory.CategoryName = txtCategoryName.Text;

                myResult = blCategory.UpdateCategoryInfo(boCategory);

                if (myResult == 1)
                {
                    lblCategoryMsg.Text = "'" + txtCategoryName.Text + "'  has been updated successfully!";
                    lblCategoryMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblCategoryMsg.Text = "Error while updating '" + txtCategoryName.Text + "'  details";
                    lblCategoryMsg.ForeColor = System.Drawing.Color.Red;
                }
                // Edit mode is left and the grid rebound whatever the update returned, so a failed
                // edit is discarded.
                gvCategory.EditIndex = -1;
                BindCategory();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCategory_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                CategoryAccess blCategory = new CategoryAccess();
                DLL.BO.Category boCategory = new DLL.BO.Category();

                int myResult = 0;
                // The id is read from a label in the row rather than from DataKeys; an empty id,
                // as a blank placeholder row gives, skips the delete without any message.
                Label lblCategoryID = (Label)gvCategory.Rows[e.RowIndex].FindControl("lblCategoryID");
                string categoryID = lblCategoryID.Text;

                if (!String.IsNullOrEmpty(categoryID))
                {
                    Label lblCategoryName = (Label)gvCategory.Rows[e.RowIndex].FindControl("lblCategoryName");
                    boCategory.CategoryID = Convert.ToInt32(categoryID);
                    myResult = blCategory.DeleteCategoryInfo(boCategory);

                    if (myResult == 1)
                    {
                        lblCategoryMsg.Text = "'" + lblCategoryName.Text + "' has been deleted successfully!";
                        lblCategoryMsg.ForeColor = System.Drawing.Color.Green;
                        BindCategory();
                    }
                    else
                    {
                        lblCategoryMsg.Text = "Error while deleting '" + lblCategoryName.Text + "' details";
                        lblCategoryMsg.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception)
            {

                // Any exception, whether from conversion or from the database, is reported with
                // this one fixed message, and its detail is not shown.
                lblCategoryMsg.Text = "Error while deleting Category Name";
                lblCategoryMsg.ForeColor = System.Drawing.Color.Red;
            }
        }

        protected void gvCategory_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                gvCategory.EditIndex = -1;
                BindCategory();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void ddlCategorylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is skipped, so choosing the first item neither fills the id box nor reloads
            // the products.
            if (ddlCategorylist.SelectedIndex > 0)
            {
                // Parsing and reformatting normalises the value, so "007" becomes "7"; a value
                // that is not a whole number throws, and no catch is in place here.
                this.txtCategoryID.Text = int.Parse(ddlCategorylist.SelectedValue).ToString();
                blDropDownListAll.GetCategoryWiseProducts(ddlProductslist, int.Parse(ddlCategorylist.SelectedValue));
            }
        }
        //------------------------------------------------------ CATEGORY LIST ENDS HERE -------------------------------------------

        //------------------------------------------------------ CREATE PRODUCTS LIST STARTS HERE -------------------------------------------

        protected void gvProduct_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // The edit template appears only after rebinding with the new EditIndex.
                gvProduct.EditIndex = e.NewEditIndex;
                BindProduct();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvProduct_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                ProductsAccess blProducts = new ProductsAccess();
                DLL.BO.Products boProducts = new DLL.BO.Products();
                int myResult = 0;
                // Values come from the edit template; category and supplier are sent as names,
                // purchase order number and stock must be whole numbers and price a decimal, or
                // Convert throws into the catch.
                int productDetailID = Convert.ToInt32(gvProduct.DataKeys[e.RowIndex].Value.ToString());
                TextBox txtCategoryName = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtCategoryName");
                TextBox txtProductsName = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtProductsName");
                TextBox txtPONumber = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtPurchaseOrderNo");
                TextBox txtProductCode = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtProductCode");
                TextBox txtSupplierName = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtSupplierName");
                TextBox txtDescription = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtDescription");
                TextBox txtStockQuantity = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtStockQuantity");
                TextBox txtPrice = (TextBox)gvProduct.Rows[e.RowIndex].FindControl("txtPrice");

                boProducts.ProductDetailID = productDetailID;
                boProducts.CategoryName = txtCategoryName.Text;
                boProducts.ProductsName = txtProductsName.Text;
                boProducts.PurchaseOrderNo = Convert.ToInt32(txtPONumber.Text);
                boProducts.ProductCode = txtProductCode.Text;
                boProducts.SupplierName = txtSupplierName.Text;
                boProducts.Description = txtDescription.Text;
                boProducts.StockQuantity = Convert.ToInt32(txtStockQuantity.Text);
                boProducts.Price = Convert.ToDecimal(txtPrice.Text);


                myResult = blProducts.UpdateProductInfo(boProducts);

                if (myResult == 1)
                {
                    lblProductListMsg.Text = "Products information has been updated successfully!";
                    lblProductListMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblProductListMsg.Text = "Error while updating Products information has details";
                    lblProductListMsg.ForeColor = System.Drawing.Color.Red;
                }
                // Edit mode is always left and the grid rebound, so a failed update discards the
                // edit.
                gvProduct.EditIndex = -1;
                BindProduct();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvProduct_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                gvProduct.EditIndex = -1;
                BindProduct();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvProduct_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                ProductsAccess blProducts = new ProductsAccess();
                DLL.BO.Products boProducts = new DLL.BO.Products();
                int myResult = 0;
                // As with categories, the id comes from a row label, and an empty value skips the
                // delete silently.
                Label lblProductID = (Label)gvProduct.Rows[e.RowIndex].FindControl("lblProductDetailID");
                string productID = lblProductID.Text;

                if (!String.IsNullOrEmpty(productID))
                {
                    boProducts.ProductDetailID = Convert.ToInt32(productID);
                    myResult = blProducts.DeleteProductInfo(boProducts);

                    if (myResult == 1)
                    {
                        lblProductListMsg.Text = "Products information has been deleted successfully!";
                        lblProductListMsg.ForeColor = System.Drawing.Color.Green;
                        BindProduct();
                    }
                    else
                    {
                        lblProductListMsg.Text = "Error while deleting Products information details";
                        lblProductListMsg.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }



        /// <summary>
        /// Runs the product save behind a client-side confirm; the answer arrives in the
        /// confirm_value form field, and only the exact text "Yes" goes ahead.
        /// </summary>
        public void OnConfirm(object sender, EventArgs e)
        {
            string confirmValue = Request.Form["confirm_value"];
            if (confirmValue == "Yes")
            {
                // Both branches register their startup alert under the same type and key, so at
                // most one of them is emitted per response.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('You clicked YES!');", true);

                int myResult = 0;
                try
                {
                    // A zero-length upload stops the save with a message, and the product grid is
                    // not rebound in that case.
                    if (UploadProductsImage.PostedFile.ContentLength == 0)
                    {
                        lblProductMsg.Visible = true;
                        lblProductMsg.ForeColor = System.Drawing.Color.Red;
                        lblProductMsg.Text = "Please Select Image File";
                    }
                    else
                    {
                        string entryBy = POS.DLL.BO.SessionManager.UserName;
                        int FileSize = UploadProductsImage.PostedFile.ContentLength;
                        string FilePath = UploadProductsImage.PostedFile.FileName;
                        // Only the name part of the posted path is kept, because some browsers
                        // send the client's full file path.
                        string FileName = System.IO.Path.GetFileName(FilePath);
                        // The buffer is sized from ContentLength, and the image is stored on the
                        // product as raw bytes together with its file name.
                        byte[] ImageData = new byte[FileSize];
                        UploadProductsImage.PostedFile.InputStream.Read(ImageData, 0, FileSize);

                        // The purchase order number is the one shown in the label, whose text is
                        // kept across postbacks in view state.
                        objProducts.PurchaseOrderNo = Convert.ToInt32(lblPurchaseOrder.Text);
                        // Category and product ids are the selected list values; with no item
                        // selected, SelectedItem is null and the save falls into the catch.
                        objProducts.CategoryID = Convert.ToInt32(ddlCategorylist.SelectedItem.Value.ToString());
                        objProducts.ProductsID = Convert.ToInt32((ddlProductslist.SelectedItem.Value.ToString()));
                        objProducts.ProductCode = txtProductCode.Text;
                        objProducts.SupplierName = txtSupplierName.Text;
                        objProducts.Description = txtDescription.Text;
                        objProducts.StockQuantity = Convert.ToInt32(txtQuantity.Text);
                        objProducts.Price = Convert.ToDecimal(txtPrice.Text);
                        objProducts.ProductImageData = ImageData;
                        objProducts.ProductImageName = FileName;
                        objProducts.EntryBy = entryBy;

                        myResult = blProductsAccess.SetProducsInfo(objProducts);
                        // On success a new purchase order number is created first and read back
                        // afterwards, so the label reflects the number just created.
                        if (myResult == 1)
                        {
                            CreateAutoPurchaseOrderID();
                            lblProductMsg.Text = "New product save successfully";
                            lblProductMsg.ForeColor = System.Drawing.Color.Green;

                            GetAutoPurchaseOrderID();
                        }
                        else
                        {
                            lblProductMsg.Text = "product already exist";
                            lblProductMsg.ForeColor = System.Drawing.Color.Red;
                        }

                        // The product grid is rebound whether or not the save succeeded.
                        BindProduct();
                    }
                }
                catch (Exception ex)
                {
                    // The YES alert is already registered at this point, so a failure shows both
                    // that alert and the error alert.
                    Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
                }
            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('You clicked NO!');", true);
            }
        }
    }
}
