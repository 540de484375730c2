using System;
using System.Data;
using POS.DLL.DAL;

namespace POS.BLL
{
    /// <summary>
    /// Summary description for PurchaseAccess
    /// </summary>
    public class PurchaseAccess
    {
        /// <summary>
        /// Takes the next purchase-order number
        /// </summary>
        public int SetNewPurchaseOrderID()
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                result = sh.ExecuteNonQueryR("sp_SetNewPurchaseOrderID", null);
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
        /// The last purchase-order number taken, in the column PurchaseOrderID
        /// </summary>
        public DataTable GetNewPurchaseOrderID()
        {
            return GridViewInfoAccess.Read("sp_GetNewPurchaseOrderID");
        }
    }
}
