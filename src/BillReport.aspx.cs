/*
 * Code-behind for a page that sends the user to ShowBillReport.aspx with one of three requests: a
 * single order, all customers in a date range, or one company. Each button handler stores a report
 * kind in SessionManager.userBillReport and passes its filter in the query string. The first,
 * non-postback load fills the order and company lists and pre-fills the order number.
 */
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

namespace POS
{
    public partial class BillReport : System.Web.UI.Page
    {
        DropDownListAll blDropDownListAll = new DropDownListAll();
        OrdersAccess blOrdersAccess = new OrdersAccess();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A role ID of "0" sends the user to the login page. Response.Redirect ends the
                // request by throwing ThreadAbortException, and the filter below lets that
                // exception through instead of showing it as an alert.
                if (POS.DLL.BO.SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }
                // The lists and the default order number are loaded only once, so postbacks keep
                // the user's selection and typed text.
                if (!IsPostBack)
                {
                    GetDDLCompanyName();
                    GetDDLOrders();
                    GetOrderNo();
                }
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }

        protected void GetDDLOrders()
        {       
             blDropDownListAll.GetOrderInfo(ddlOrderlist);
        }

        protected void GetDDLCompanyName()
        {
            blDropDownListAll.GetCompanyNameInfo(ddlCompanyName);
        }

        protected void GetOrderNo()
        {
            DataTable dt = new DataTable();
            dt = blOrdersAccess.GetOrderNo();

            // Uses the first row's OrderNo. With no rows, the text box keeps whatever it already
            // had.
            if (dt.Rows.Count > 0)
            {
                txtOrderNo.Text = dt.Rows[0]["OrderNo"].ToString();
            }
        }

        protected void btnShowReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws FormatException for empty or non-numeric text, so no redirect happens for
                // such input.
                int orderNO = Convert.ToInt32(txtOrderNo.Text);

                SessionManager.userBillReport = "BillReport";

                Response.Redirect("~/ShowBillReport.aspx?OrderNo=" + orderNO);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void ddlOrderlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is ignored, so choosing the first entry leaves the text box unchanged.
                // For any other entry, the item's displayed text, not its value, is copied.
                if (ddlOrderlist.SelectedIndex > 0)
                {
                    txtOrderNo.Text = ddlOrderlist.SelectedItem.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void btnAllCustomersReport_Click(object sender, EventArgs e)
        {
            try
            {
                string startDateValue = Request.Form["startDate"];
                string endDateValue = Request.Form["endDate"];

                if (startDateValue == null || startDateValue == "")
                    startDateValue = "01/01/2000";
                
                // A missing end date becomes today's date on the server, in the same MM/dd/yyyy
                // format the parser expects, whatever the server's culture.
                if (endDateValue == null || endDateValue == "")
                    endDateValue = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // ParseExact accepts only MM/dd/yyyy and throws FormatException on anything else.
                // The parsed date is rewritten as yyyy-MM-dd for the query string.
                DateTime startDate = DateTime.ParseExact(startDateValue, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                string dfromDate = startDate.ToString("yyyy-MM-dd");
                DateTime endDate = DateTime.ParseExact(endDateValue, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                string dtoDate = endDate.ToString("yyyy-MM-dd");

                SessionManager.userBillReport = "AllCustomersInfo";

                Response.Redirect("~/ShowBillReport.aspx?StartDate=" + dfromDate + "&EndDate=" + dtoDate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void btnShowCustomerInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected value is used as the customer ID. An empty or non-numeric value
                // throws FormatException before the session flag is set.
                int customerID = Convert.ToInt32(ddlCompanyName.SelectedValue);

                SessionManager.userBillReport = "CompanyWiseInfo";

                Response.Redirect("~/ShowBillReport.aspx?customerID=" + customerID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
