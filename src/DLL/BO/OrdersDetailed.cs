/*
 * Holds one line of a customer order as OrdersAccess saves and updates it: ordered quantity as
 * int, finished quantity, rates and amounts as decimal, and bill status, remarks and entering user
 * as strings.
 */
namespace POS.DLL.BO
{
    public class OrdersDetailed
    {
        public int OrderDetailedID { get; set; }
        public int CustomersOrderID { get; set; }
        public int OrderQty { get; set; }
        public decimal FinishedProductQty { get; set; }
        public decimal FactoryRate { get; set; }
        public decimal FactoryPayableAmount { get; set; }
        public decimal MAFRate { get; set; }
        public decimal MAFAmount { get; set; }
        public decimal ReceivedAmount { get; set; }
        public string BillStatus { get; set; }
        public string Remarks { get; set; }
        public string EntryBy { get; set; }
    }
}
