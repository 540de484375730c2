/*
 * Handles the login button: the typed user name and password go to sp_GetUserLogin through
 * GridViewInfoAccess.Read. Only a result of exactly one row stores that row's role id, name and
 * email in SessionManager and opens Home.aspx. Zero or several rows show the invalid-login
 * message, and any exception is shown in a browser alert.
 */
using System;
using System.Data;
using POS.BLL;
using POS.DLL.BO;

namespace POS
{
    public partial class Login : System.Web.UI.Page
    {
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = GridViewInfoAccess.Read("sp_GetUserLogin", "UserName", txtUserName.Text, "Password", txtPassword.Text);
                if (dt.Rows.Count == 1)
                {
                    SessionManager.userRoleId = dt.Rows[0]["UserRoleID"].ToString();
                    SessionManager.UserName = dt.Rows[0]["UserName"].ToString();
                    SessionManager.UserEmail = dt.Rows[0]["UserEmail"].ToString();
                    Response.Redirect("Home.aspx", false);
                }
                else
                {
                    lblLoginMsg.Text = "Invalid user name or password";
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + Server.HtmlEncode(ex.Message) + "')</script>");
            }
        }
    }
}
