/*
 * Typed static accessors over the current request's ASP.NET session, where each property reads and
 * writes one session key by name. They use HttpContext.Current, so they only work while a request
 * is being handled. Most getters go through Convert.ToString, which turns a missing key into an
 * empty string instead of null.
 */
using System;
using System.Web;

namespace POS.DLL.BO
{
    public class SessionManager
    {
        /// <summary>
        /// When no role is stored, the getter writes "0" into the session through its own setter
        /// and returns it. The order page treats "0" as not logged in and redirects.
        /// </summary>
        public static string userRoleId
        {
             get
            {
                if (HttpContext.Current.Session["userRoleId"] == null)
                {
                    // Convert.ToString(0) yields "0", the same text that callers compare against.
                    string roleId = Convert.ToString(0);
                    userRoleId = roleId;
                    return roleId;
                }
                 return HttpContext.Current.Session["userRoleId"].ToString();
             }
             set { HttpContext.Current.Session["userRoleId"] = value; }
        }


        public static string userRegtrationId
        {
            // A missing key gives an empty string here, not "0" as the role getter does.
            get { return Convert.ToString(HttpContext.Current.Session["userRegtrationId"]); }
            set { HttpContext.Current.Session["userRegtrationId"] = value; }
        }

        public static string UserName
        {
            get { return Convert.ToString(HttpContext.Current.Session["UserName"]); }
            set { HttpContext.Current.Session["UserName"] = value; }
        }

        public static string UserEmail
        {
            get { return Convert.ToString(HttpContext.Current.Session["UserEmail"]); }
            set { HttpContext.Current.Session["UserEmail"] = value; }
        }

        public static string UserPassword
        {
            get { return Convert.ToString(HttpContext.Current.Session["UserPassword"]); }
            set { HttpContext.Current.Session["UserPassword"] = value; }
        }



        public static string IsUserRoleChanged
        {
            get
            {
                // On the first read, an empty string is stored, so later reads return "" rather
                // than null.
                if (HttpContext.Current.Session["IsUserRoleChanged"] == null)
                {
                    // Storing the value, rather than only returning it, means the next read of the
                    // key finds it already set.
                    HttpContext.Current.Session["IsUserRoleChanged"] = "";
                }
                return HttpContext.Current.Session["IsUserRoleChanged"].ToString();
            }
            set { HttpContext.Current.Session["IsUserRoleChanged"] = value; }
        }

        public static string studentId
        {
            get { return Convert.ToString(HttpContext.Current.Session["studentId"]); }
            set { HttpContext.Current.Session["studentId"] = value; }
        }

        public static string ErrorMessage
        {
            get { return Convert.ToString(HttpContext.Current.Session["ErrorMessage"]); }
            set { HttpContext.Current.Session["ErrorMessage"] = value; }
        }

        public static string userBillReport
        {
            get { return Convert.ToString(HttpContext.Current.Session["userBillReport"]); }
            set { HttpContext.Current.Session["userBillReport"] = value; }
        }



    }
}
