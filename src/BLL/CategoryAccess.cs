/*
 * Writes category records through stored procedures. Each public method copies the fields it needs
 * from a Category into a Hashtable keyed by parameter name. It then hands that table and a
 * procedure name to SqlHelper.ExecuteNonQueryR and returns the call's integer result unchanged.
 * Every method makes its own SqlHelper and disposes it in a finally block, so calls share no
 * connection state and can run in any order.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using POS.DLL.DAL;
using POS.DLL.BO;

namespace POS.BLL
{
    /// <summary>
    /// Summary description for CategoryAccess
    /// </summary>
    public class CategoryAccess
    {
        /// <summary>
        /// For Save Category info
        /// </summary>
        public int SaveCategoryInfo(Category obj)
        {
            int result = 0;
            // A fresh helper is made for each call, and the finally block below disposes it
            // whether the procedure succeeds or throws.
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // The key strings must match the names the procedure expects. Hashtable.Add throws
                // on a repeated key, so each name appears once.
                ht.Add("CategoryName", obj.CategoryName);
                ht.Add("EntryBy", obj.EntryBy);

                result = sh.ExecuteNonQueryR("sp_SaveCategoryInfo", ht);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sh.Dispose();
            }
            return result;
        }

        /// <summary>
        /// For Update Category info
        /// </summary>
        public int UpdateCategoryInfo(Category obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // Only the ID and the name are sent; EntryBy is not part of an update.
                ht.Add("CategoryID", obj.CategoryID);
                ht.Add("CategoryName", obj.CategoryName);

                result = sh.ExecuteNonQueryR("sp_UpdateCategoryInfo", ht);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sh.Dispose();
            }
            return result;
        }

        /// <summary>
        /// For Delete Category info
        /// </summary>
        public int DeleteCategoryInfo(Category obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("CategoryID", obj.CategoryID);

                result = sh.ExecuteNonQueryR("sp_DeleteCategoryInfo", ht);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sh.Dispose();
            }
            return result;
        }
    }
}
