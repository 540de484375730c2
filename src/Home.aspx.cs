/*
 * Sends a visitor whose session role id equals "0" to the login page; otherwise the home page
 * renders unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using POS.DLL.BO;

namespace POS
{
    public partial class Home : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (SessionManager.userRoleId == Convert.ToString(0))
                {
                    Response.Redirect("Login.aspx");
                }

            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                // The filter lets the redirect's thread abort pass through; any other error is
                // HTML-encoded and shown as a browser alert.
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
    }
}
