/*
 * Order data access: the three readers pass procedure names, and the order number where there is
 * one, to GridViewInfoAccess.Read. SetNewOrderID and the save and update members run their
 * procedure through a new SqlHelper of their own, copying fields from the argument into a
 * Hashtable keyed by parameter name. Each writer disposes its helper in finally and rethrows any
 * failure, so a returned int always comes from a completed call. Nothing is kept between calls, so
 * any order of calls, such as taking a number before saving with it, is left to the caller.
 */
using System;
using System.Collections;
using System.Data;
using POS.DLL.DAL;
using POS.DLL.BO;

namespace POS.BLL
{
    /// <summary>
    /// Summary description for OrdersAccess
    /// </summary>
    public class OrdersAccess
    {
        /// <summary>
        /// The latest order number, in the column OrderNo
        /// </summary>
        public DataTable GetOrderNo()
        {
            return GridViewInfoAccess.Read("sp_GetOrderNo");
        }

        /// <summary>
        /// Takes the next order number and returns it
        /// </summary>
        public int SetNewOrderID()
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                // No parameters are sent; the int returned is the helper's scalar result for the
                // procedure.
                result = sh.ExecuteScalarReturn("sp_SetNewOrderID", null);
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
        /// The last order number taken, in the column OrderID
        /// </summary>
        public DataTable GetNewOrderID()
        {
            return GridViewInfoAccess.Read("sp_GetNewOrderID");
        }

        /// <summary>
        /// One customer order's quantity, unit name and factory rate
        /// </summary>
        public DataTable GetOrderDetailedInfo(string orderNo)
        {
            return GridViewInfoAccess.Read("sp_GetOrderDetailedInfo", "OrderNo", orderNo);
        }

        /// <summary>
        /// For Save Order Detailed info
        /// </summary>
        public int SetOderDetailedInfo(OrdersDetailed obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                // Every key must match a parameter name of the procedure exactly as spelled here.
                // The eleven values are sent as the object holds them, with no check or
                // arithmetic, so FactoryPayableAmount and MAFAmount must already be set by the
                // caller.
                Hashtable ht = new Hashtable();
                ht.Add("CustomersOrderID", obj.CustomersOrderID);
                ht.Add("OrderQty", obj.OrderQty);
                ht.Add("FinishedProductQty", obj.FinishedProductQty);
                ht.Add("FactoryRate", obj.FactoryRate);
                ht.Add("FactoryPayableAmount", obj.FactoryPayableAmount);
                ht.Add("MAFRate", obj.MAFRate);
                ht.Add("MAFAmount", obj.MAFAmount);
                ht.Add("ReceivedAmount", obj.ReceivedAmount);
                ht.Add("BillStatus", obj.BillStatus);
                ht.Add("Remarks", obj.Remarks);
                ht.Add("EntryBy", obj.EntryBy);
                result = sh.ExecuteNonQueryR("sp_SetOrderDetailedInfo", ht);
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
        /// For Update Order Detailed info
        /// </summary>
        public int UpdateOrderDetailedInfo(OrdersDetailed obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                // The row is identified by OrderDetailedID, and only six changeable fields are
                // sent. CustomersOrderID, OrderQty, FactoryRate, FactoryPayableAmount and EntryBy
                // are not sent, so values set in them on obj have no effect here.
                ht.Add("OrderDetailedID", obj.OrderDetailedID);
                ht.Add("FinishedProductQty", obj.FinishedProductQty);
                ht.Add("MAFRate", obj.MAFRate);
                ht.Add("MAFAmount", obj.MAFAmount);
                ht.Add("ReceivedAmount", obj.ReceivedAmount);
                ht.Add("BillStatus", obj.BillStatus);
                ht.Add("Remarks", obj.Remarks);
                result = sh.ExecuteNonQueryR("sp_UpdateOrderDetailedInfo", ht);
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
        /// For Save Orders info, with the order's totals
        /// </summary>
        public int SetOdersInfo(Orders obj)
        {
            int result = 0;
            SqlHelper sh = new SqlHelper();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("OrderNo", obj.OrderNo);
                ht.Add("CustomerID", obj.CustomerID);
                ht.Add("CustomerName", obj.CustomerName);
                // TotalAmount, DiscountAmount and GrandTotalAmount are sent as the caller set
                // them; no total is computed here. CustomerName travels alongside CustomerID.
                ht.Add("TotalAmount", obj.TotalAmount);
                ht.Add("DiscountAmount", obj.DiscountAmount);
                ht.Add("GrandTotalAmount", obj.GrandTotalAmount);
                ht.Add("EntryBy", obj.EntryBy);
                result = sh.ExecuteNonQueryR("sp_SetOrdersInfo", ht);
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
