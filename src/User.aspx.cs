/*
 * Page code-behind whose load handler is empty.
 */
using System;
using System.Web;

namespace POS
{
    public partial class User : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
