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
            return ReadByPurchaseOrder("sp_GetProductDetailsInfo", purchaseOrderNo);
        }

        /// <summary>
        /// The quantity of one purchase order already sold, in the column StockQuantity
        /// </summary>
        public DataTable GetSellsProductAlreadyReceiveQty(int purchaseOrderNo)
        {
            return ReadByPurchaseOrder("sp_GetSellsProductAlreadyReceiveQty", purchaseOrderNo);
        }

        private DataTable ReadByPurchaseOrder(string procedureName, int purchaseOrderNo)
        {
            DataTable dt = new DataTable();
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("PurchaseOrderNo", purchaseOrderNo);
                dt.Load(sh.ExecuteDataReader(procedureName, ht));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sh.Dispose();
            }
            return dt;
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
                ht.Add("CategoryID", obj.CategoryID);
                ht.Add("ProductsID", obj.ProductsID);
                ht.Add("ProductCode", obj.ProductCode);
                ht.Add("PurchaseOrderNo", obj.PurchaseOrderNo);
                ht.Add("SupplierName", obj.SupplierName);
                ht.Add("Description", obj.Description);
                ht.Add("StockQuantity", obj.StockQuantity);
                ht.Add("Price", obj.Price);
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
