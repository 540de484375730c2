/*
 * Runs the customer maintenance page: a form that adds customers, a paged GridView that lists,
 * edits and deletes them, and two page methods that add cities and countries from client script.
 * Page_Load turns away users whose session role id is "0". On the first request only, it fills the
 * grid and the city and country lists. Every handler writes into the shared objCustomers field and
 * passes it to CustomersAccess, treating a return of 1 as success. After a change, BindCustomers
 * reloads the grid, so grid state such as the page or the edit row must be set before it is
 * called.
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
    
    
    public class Customer : System.Web.UI.Page
    {
        
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        
        protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqName;
        
        protected global::System.Web.UI.WebControls.Label lblAddress;
        
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        
        protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        
        protected global::System.Web.UI.WebControls.Label lblContactPerson;
        
        protected global::System.Web.UI.WebControls.TextBox txtContactPerson;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        
        protected global::System.Web.UI.WebControls.Label lblMobileNo;
        
        protected global::System.Web.UI.WebControls.TextBox txtMobileNo;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        
        protected global::System.Web.UI.WebControls.Label lblEmail;
        
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        
        protected global::System.Web.UI.WebControls.Button btnCustomerSubmit;
        
        protected global::System.Web.UI.WebControls.Label lblCustomerMsg;
        
        protected global::System.Web.UI.WebControls.Label lblCustomerListMsg;
        
        protected global::System.Web.UI.WebControls.GridView gvCustomersList;

        /// <summary>
        /// A new page instance, and with it new helpers and a new objCustomers, is created for each
        /// request, so nothing in these fields carries over between postbacks.
        /// </summary>
        private POS.BLL.DropDownListAll blDropDownListAll = new POS.BLL.DropDownListAll();
        private POS.BLL.GridViewListAll blGridViewAll = new POS.BLL.GridViewListAll();
        POS.BLL.CustomersAccess blCustomersAccess = new POS.BLL.CustomersAccess();
        /// <summary>
        /// Shared by the add, update and delete handlers. Each handler sets only the properties it
        /// needs before its call.
        /// </summary>
        POS.DLL.BO.Customers objCustomers = new POS.DLL.BO.Customers();
        

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToString(0) is "0", and that role id is treated as not signed in.
                if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                {
                    // Response.Redirect ends the request with a ThreadAbortException. The catch
                    // filter lets that exception through, so the redirect is not shown as an
                    // error.
                    Response.Redirect("Login.aspx");
                }
                // Postbacks reload nothing here. The event handlers rebind the grid when they
                // change data.
                if (!IsPostBack)
                {
                    BindCustomers();
                    GetDDLCity();
                    GetDDLCountry();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
            
        }

        /// <summary>
        /// Client script calls this as a page method. Being static, it cannot reach the page's
        /// controls or fields, so it builds its own CustomersAccess. EnableSession makes session
        /// state available for the role check.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string ProcessCity(string newCity)
        {
            if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                throw new UnauthorizedAccessException("Please sign in.");
            POS.BLL.CustomersAccess blCustomersAccess = new POS.BLL.CustomersAccess();
            int myResult;
            string myResultString = "";
            myResult = blCustomersAccess.CreateNewCity(newCity);
            // A result of 1 means the city was created. Any other result is reported as "already
            // exist".
            if (myResult == 1)
            {
                myResultString = "New City " + newCity + " save successfully.";
            }
            else
            {
                myResultString = "City " + newCity + " already exist.";
            }
            return myResultString;
        }

        /// <summary>
        /// Follows the same flow as ProcessCity, but calls CreateNewCountry.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string ProcessCountry(string newCountry)
        {
            if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                throw new UnauthorizedAccessException("Please sign in.");
            POS.BLL.CustomersAccess blCustomersAccess = new POS.BLL.CustomersAccess();
            int myResult;
            string myResultString = "";
            myResult = blCustomersAccess.CreateNewCountry(newCountry);
            if (myResult == 1)
            {
                myResultString = "New Country " + newCountry + " save successfully.";
            }
            else
            {
                myResultString = "Country " + newCountry + " already exist.";
            }
            return myResultString;
        }

        protected void GetDDLCity()
        {
            // Fills ddlCity through the business layer. The submit handler treats the value
            // "Select City Name" as no selection.
            blDropDownListAll.GetCityInfo(ddlCity);
        }
        protected void GetDDLCountry()
        {
            blDropDownListAll.GetCountryInfo(ddlCountry);
        }
        /// <summary>
        /// Reloads the grid from FillCustomerInfo on every call. PageIndex and EditIndex must be
        /// set before this is called.
        /// </summary>
        protected void BindCustomers()
        {
            try
            {
                DataSet dataset = new DataSet();
                // Clears any earlier list message so only this bind's outcome shows.
                lblCustomerListMsg.Text = string.Empty;
                dataset = blGridViewAll.FillCustomerInfo(gvCustomersList);
                // This assumes the data set has at least one table. If it has none, the indexer
                // throws and the catch shows an alert.
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    gvCustomersList.DataSource = dataset;
                    gvCustomersList.DataBind();
                }
                else
                {
                    // With no rows, one blank row is added so the grid still renders its columns
                    // and a single empty row. The label then explains that no data was found.
                    dataset.Tables[0].Rows.Add(dataset.Tables[0].NewRow());
                    gvCustomersList.DataSource = dataset;
                    gvCustomersList.DataBind();
                    lblCustomerListMsg.Text = " No data found !!!";
                    lblCustomerListMsg.ForeColor = System.Drawing.Color.Red;                    
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }

        }
        /// <summary>
        /// Copies the form into objCustomers and stops early with a red message if city or country
        /// is still on its placeholder. City is checked before country, so only the first missing
        /// one is reported. On success the grid is rebound, but the input boxes keep their text.
        /// </summary>
        protected void btnCustomerSubmit_Click(object sender, EventArgs e)
        {
            int result = 0;
            try
            {
                string uname = POS.DLL.BO.SessionManager.UserName;
                objCustomers.CompanyName = txtCompanyName.Text;
                objCustomers.Address = txtAddress.Text;                
                                if (ddlCity.SelectedValue == "Select City Name")
                {
                    lblCustomerMsg.Text = "Please Enter City";
                    lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else
                {
                    // int.Parse throws on a non-numeric value, and the catch reports it as "Some
                    // Error occured.".
                    objCustomers.CityID = int.Parse(ddlCity.SelectedValue);
                }
                if (ddlCountry.SelectedValue == "Select Country Name")
                {
                    lblCustomerMsg.Text = "Please Enter Country";
                    lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else
                {
                    objCustomers.CountryID = int.Parse(ddlCountry.SelectedValue);
                }
                objCustomers.ContactPersonName = txtContactPerson.Text;
                objCustomers.MobileNo = txtMobileNo.Text;
                objCustomers.Email = txtEmail.Text;
                // EntryBy is the session user name, not a form field.
                objCustomers.EntryBy = uname;
                result = blCustomersAccess.SetCustomersInfo(objCustomers);
                // A result of 1 means the customer was inserted. Any other result is shown as a
                // duplicate customer.
                if (result == 1)
                {
                    BindCustomers();
                    lblCustomerMsg.Text = "New Customer save successfully";
                    lblCustomerMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblCustomerMsg.Text = "Customer already exist";
                    lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                lblCustomerMsg.Text = "Some Error occured.";
                lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
        protected void gvCustomersList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex must be set before rebinding, or the grid redraws the old page.
            gvCustomersList.PageIndex = e.NewPageIndex;
            BindCustomers();
        }

        protected void gvCustomersList_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // An EditIndex of -1 means no row is in edit mode, so rebinding redraws every row
                // read-only.
                gvCustomersList.EditIndex = -1;
                BindCustomers();
            }
            catch (Exception ex)
            {
                lblCustomerMsg.Text = "Some Error occured.";
                lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCustomersList_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Puts the chosen row into edit mode and rebinds so that row is rendered for
                // editing.
                gvCustomersList.EditIndex = e.NewEditIndex;
                BindCustomers();
            }
            catch (Exception ex)
            {
                lblCustomerMsg.Text = "Some Error occured.";
                lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void gvCustomersList_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                int result = 0;
                // The row's key comes from DataKeys. The text boxes below are found by ID in the
                // same row.
                int uCustomersID = Convert.ToInt32(gvCustomersList.DataKeys[e.RowIndex].Value.ToString());

                // These locals share names with the page's form fields and hide them inside this
                // method. Here txtCompanyName, txtAddress, txtMobileNo and txtEmail mean the
                // edited row's boxes, not the add form. If an ID is missing, FindControl returns
                // null, .Text throws, and control ends in the catch.
                TextBox txtCompanyName = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtCompanyName");
                TextBox txtAddress = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtAddress");
                TextBox txtCityName = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtCityName");
                TextBox txtCountryName = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtCountryName");
                TextBox txtContactPersonName = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtContactPersonName");
                TextBox txtMobileNo = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtMobileNo");
                TextBox txtEmail = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtEmail");
                TextBox txtEntryBy = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtEntryBy");
                TextBox txtEntryDate = (TextBox)gvCustomersList.Rows[e.RowIndex].FindControl("txtEntryDate");

                objCustomers.CustomerID = uCustomersID;
                objCustomers.CompanyName = txtCompanyName.Text;
                objCustomers.Address = txtAddress.Text;
                // City and country are sent as names typed into the row, not as the IDs used when
                // adding.
                objCustomers.CityName = txtCityName.Text;
                objCustomers.CountryName = txtCountryName.Text;
                objCustomers.ContactPersonName = txtContactPersonName.Text;
                objCustomers.MobileNo = txtMobileNo.Text;
                objCustomers.Email = txtEmail.Text;
                objCustomers.EntryBy = txtEntryBy.Text;
                // The date is parsed with the server's current culture. Text it cannot read throws
                // and lands in the catch.
                objCustomers.EntryDate = Convert.ToDateTime(txtEntryDate.Text);
                result = blCustomersAccess.UpdateCustomersInfo(objCustomers);
                // On success, EditIndex is reset before rebinding so the row leaves edit mode. On
                // failure, nothing is rebound.
                if (result == 1)
                {
                    gvCustomersList.EditIndex = -1;
                    BindCustomers();
                    lblCustomerListMsg.Text = "Products information has been updated successfully!";
                    lblCustomerListMsg.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblCustomerListMsg.Text = "Error while updating Products information has details";
                    lblCustomerListMsg.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to lblCustomerMsg above the form, not to the list label.
                lblCustomerMsg.Text = "Some Error occured.";
                lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
        protected void gvCustomersList_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                int result = 0;
                // Unlike RowUpdating, this reads the ID from a label in the row rather than from
                // DataKeys.
                Label lblCustomerID = (Label)gvCustomersList.Rows[e.RowIndex].FindControl("lblCustomerID");
                string customerID = lblCustomerID.Text;
                // An empty ID, such as a row with no bound ID would give, skips the delete with no
                // message and no rebind.
                if (!string.IsNullOrEmpty(customerID))
                {
                    objCustomers.CustomerID = Convert.ToInt32(customerID);
                    result = blCustomersAccess.DeleteCustomersInfo(objCustomers);
                    // On success the grid is rebound from the database, so the deleted row
                    // disappears.
                    if (result == 1)
                    {
                        BindCustomers();
                        lblCustomerListMsg.Text = "Products information has been deleted successfully!";
                        lblCustomerListMsg.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblCustomerListMsg.Text = "Error while deleting Products information details";
                        lblCustomerListMsg.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                lblCustomerMsg.Text = "Some Error occured.";
                lblCustomerMsg.ForeColor = System.Drawing.Color.Red;
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
    }
}
