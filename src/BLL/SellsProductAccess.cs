/*
 * Sale data access: two reads keyed by purchase order number go through GridViewInfoAccess.Read,
 * one for the purchase's details and one for the quantity already sold. One write sends a sale's
 * fields through a new SqlHelper, disposed in finally, with failures rethrown.
 */
using System;
using System.Collections;
using System.Data;
using POS.DLL.DAL;
using POS.DLL.BO;

namespace POS.BLL
{
    /// <summary>
    /// Summary description for SellsProductAccess
    /// </summary>
    public class SellsProductAccess
    {
        /// <summary>
        /// Supplier, description, stock and price of one purchase order
        /// </summary>
        public DataTable GetProductDetaisInfo(int purchaseOrderNo)
        {
            return GridViewInfoAccess.Read("sp_GetProductDetailsInfo", "PurchaseOrderNo", purchaseOrderNo);
        }

        /// <summary>
        /// The quantity of one purchase order already sold, in the column StockQuantity
        /// </summary>
        public DataTable GetSellsProductAlreadyReceiveQty(int purchaseOrderNo)
        {
            return GridViewInfoAccess.Read("sp_GetSellsProductAlreadyReceiveQty", "PurchaseOrderNo", purchaseOrderNo);
        }

        /// <summary>
        /// For Save a sale
        /// </summary>
        public int SetSellsProducsInfo(Products obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // A sale reuses the Products object, sending its purchase fields along with the
                // sale's own pricing.
                ht.Add("CategoryID", obj.CategoryID);
                ht.Add("ProductsID", obj.ProductsID);
                ht.Add("ProductCode", obj.ProductCode);
                ht.Add("PurchaseOrderNo", obj.PurchaseOrderNo);
                ht.Add("SupplierName", obj.SupplierName);
                ht.Add("Description", obj.Description);
                ht.Add("StockQuantity", obj.StockQuantity);
                ht.Add("Price", obj.Price);
                // ProfitPercentage, SellsPrice and VatAndTax are sent as the caller set them; no
                // price is derived from Price here.
                ht.Add("ProfitPercentage", obj.ProfitPercentage);
                ht.Add("SellsPrice", obj.SellsPrice);
                ht.Add("VatAndTax", obj.VatAndTax);
                ht.Add("EntryBy", obj.EntryBy);
                result = sh.ExecuteNonQueryR("sp_SetSellsProductInfo", ht);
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
