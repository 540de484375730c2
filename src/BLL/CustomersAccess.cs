/*
 * Saves, updates and deletes customer records and customer orders, and adds lookup entries for
 * cities, countries and layers, all through stored procedures. Each method builds a Hashtable
 * whose keys name the procedure parameters. It fills the table from a Customers object or from a
 * single string, passes it with the procedure name to SqlHelper.ExecuteNonQueryR, and returns that
 * integer as is. A new SqlHelper is made per call and disposed in finally, so the methods share no
 * state and need no call order. Exceptions from the helper reach the caller after the helper is
 * disposed.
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
    /// Summary description for CustomersAccess
    /// </summary>
    public class CustomersAccess
    {
        /// <summary>
        /// For Save Customers info
        /// </summary>
        public int SetCustomersInfo(Customers obj)
        {
            // Needs no initial value: the try block either assigns it or leaves by an exception,
            // so the return is reached only after assignment.
            int result;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("CompanyName", obj.CompanyName);
                ht.Add("Address", obj.Address);
                // City and country are passed as IDs, not names. New city and country entries are
                // added by CreateNewCity and CreateNewCountry.
                ht.Add("CityID", obj.CityID);
                ht.Add("CountryID", obj.CountryID);
                ht.Add("ContactPersonName", obj.ContactPersonName);
                ht.Add("MobileNo", obj.MobileNo);
                ht.Add("Email", obj.Email);
                ht.Add("EntryBy", obj.EntryBy);

                result = sh.ExecuteNonQueryR("sp_SetCustomerInfo", ht);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the helper is released before the result is
                // returned or the exception leaves.
                sh.Dispose();
            }
            return result;
        }

        // to create new city
        public int CreateNewCity(string newCity)
        {
            int result;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // The bare string goes in under the key Name. CreateNewCountry uses the same key
                // with a different procedure, while CreateNewLayer uses LayerName.
                ht.Add("Name", newCity);

                result = sh.ExecuteNonQueryR("sp_SetNewCity", ht);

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

        // to create new Country
        public int CreateNewCountry(string newCountry)
        {
            int result;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("Name", newCountry);

                result = sh.ExecuteNonQueryR("sp_SetNewCountry", ht);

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

        // to create new Layer
        public int CreateNewLayer(string newLayer)
        {
            int result;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("LayerName", newLayer);

                result = sh.ExecuteNonQueryR("sp_SetNewLayer", ht);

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
        /// For Save Customers into Orders info
        /// </summary>
        public int SetCustomersOrderInfo(Customers obj)
        {
            int result;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // OrderNo and CustomerID are sent exactly as the caller set them; this method
                // neither looks them up nor generates them.
                ht.Add("OrderNo", obj.OrderNo);
                ht.Add("CustomerID", obj.CustomerID);
                ht.Add("ProductName", obj.ProductName);
                ht.Add("Thickness", obj.Thickness);
                ht.Add("LayerID", obj.LayerID);
                ht.Add("OrderQty", obj.OrderQty);
                ht.Add("UnitID", obj.UnitID);
                ht.Add("CylinderNo", obj.CylinderNo);
                ht.Add("ColorCombination", obj.ColorCombination);
                ht.Add("FactoryName", obj.FactoryName);
                // All twelve values, including the factory details, go to the procedure in one
                // call.
                ht.Add("FactoryRate", obj.FactoryRate);
                ht.Add("EntryBy", obj.EntryBy);

                result = sh.ExecuteNonQueryR("sp_SetCustomersOrderInfo", ht);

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
        /// For Update Customers info
        /// </summary>
        public int UpdateCustomersInfo(Customers obj)
        {
            int result = 0;

            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // CustomerID selects the row to change. Unlike SetCustomersInfo, this method does
                // not send CityID or CountryID, but it does send EntryDate.
                ht.Add("CustomerID", obj.CustomerID);
                ht.Add("CompanyName", obj.CompanyName);
                ht.Add("Address", obj.Address);
                ht.Add("ContactPersonName", obj.ContactPersonName);
                ht.Add("MobileNo", obj.MobileNo);
                ht.Add("Email", obj.Email);
                ht.Add("EntryBy", obj.EntryBy);
                ht.Add("EntryDate", obj.EntryDate);

                result = sh.ExecuteNonQueryR("sp_UpdateCustomersInfo", ht);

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
        /// For Delete Customers info
        /// </summary>
        public int DeleteCustomersInfo(Customers obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();

                // Only the ID is read from the object, so a Customers object with just CustomerID
                // set is enough.
                ht.Add("CustomerID", obj.CustomerID);

                result = sh.ExecuteNonQueryR("sp_DeleteCustomersInfo", ht);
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
