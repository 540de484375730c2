using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using POS.DLL.BO;
using POS.DLL.DAL;

namespace POS
{
    public partial class Login : System.Web.UI.Page
    {
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            SqlHelper dao = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("UserName", txtUserName.Text);
                ht.Add("Password", txtPassword.Text);
                DataTable dt = new DataTable();
                dt.Load(dao.ExecuteDataReader("sp_GetUserLogin", ht));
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
            finally
            {
                dao.Dispose();
            }
        }
    }
}
