/*
 * Product writes: every member copies the fields it needs into a Hashtable keyed by procedure
 * parameter name and runs one procedure through a new SqlHelper, disposed in finally. It returns
 * the helper's int result, or rethrows any failure instead. A purchase is saved with its category,
 * product, code and image, and later updated or deleted by its ProductDetailID.
 */
using System;
using System.Collections;
using POS.DLL.DAL;
using POS.DLL.BO;

namespace POS.BLL
{
    /// <summary>
    /// Summary description for ProductsAccess
    /// </summary>
    public class ProductsAccess
    {
        /// <summary>
        /// To create a new product name in a category
        /// </summary>
        public int CreateNewProducs(string newProduct, int categoryID)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // The new name is keyed as ProductsName, together with the category it belongs to;
                // nothing here checks for an empty or repeated name.
                ht.Add("ProductsName", newProduct);
                ht.Add("CategoryID", categoryID);
                result = sh.ExecuteNonQueryR("sp_SetNewProducts", ht);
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
        /// For Save a product purchase with its image
        /// </summary>
        public int SetProducsInfo(Products obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("PurchaseOrderNo", obj.PurchaseOrderNo);
                ht.Add("CategoryID", obj.CategoryID);
                ht.Add("ProductsID", obj.ProductsID);
                ht.Add("ProductCode", obj.ProductCode);
                ht.Add("SupplierName", obj.SupplierName);
                ht.Add("Description", obj.Description);
                ht.Add("StockQuantity", obj.StockQuantity);
                ht.Add("Price", obj.Price);
                // The image goes in as its bytes and its file name from the object; both are sent
                // as they are.
                ht.Add("ProductImageData", obj.ProductImageData);
                ht.Add("ProductImageName", obj.ProductImageName);
                ht.Add("EntryBy", obj.EntryBy);
                result = sh.ExecuteNonQueryR("sp_SetProductsInfo", ht);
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
        /// For Update a product purchase
        /// </summary>
        public int UpdateProductInfo(Products obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // Only ProductDetailID and six purchase fields are sent. CategoryID, ProductsID,
                // the image and EntryBy are left out, so an update here cannot change them.
                ht.Add("ProductDetailID", obj.ProductDetailID);
                ht.Add("PurchaseOrderNo", obj.PurchaseOrderNo);
                ht.Add("ProductCode", obj.ProductCode);
                ht.Add("SupplierName", obj.SupplierName);
                ht.Add("Description", obj.Description);
                ht.Add("StockQuantity", obj.StockQuantity);
                ht.Add("Price", obj.Price);
                result = sh.ExecuteNonQueryR("sp_UpdateProductInfo", ht);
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
        /// For Delete a product purchase
        /// </summary>
        public int DeleteProductInfo(Products obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // Only ProductDetailID is read from obj, so a Products with just that field set is
                // enough to delete.
                ht.Add("ProductDetailID", obj.ProductDetailID);
                result = sh.ExecuteNonQueryR("sp_DeleteProductInfo", ht);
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
