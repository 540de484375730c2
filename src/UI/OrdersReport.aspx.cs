/*
 * The button click redirects to the sales report page with a fixed ID and name in the query
 * string; the load handler does nothing.
 */
using CrystalDecisions.Shared;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace POS.UI
{
    public partial class OrdersReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnShowReport_Click(object sender, EventArgs e)
        {
            string userID = string.Empty;
            userID = "192";

            string userName = string.Empty;
            userName = "SampleUser";

            // Reports.aspx loads its data without reading ID or Name.
            Response.Redirect("~/Reports.aspx?ID=" + userID + "&Name=" + userName + "");
        }
    }
}
