/*
 * Order line data that reuses every product field by inheritance and adds order, customer and
 * amount values.
 */
namespace POS.DLL.BO
{
    public class Orders : Products
    {
        public int OrderNo { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// This ProductCode hides the inherited one, so a Products-typed reference reads a separate
        /// value.
        /// </summary>
        public string ProductCode { get; set; }
        public int RequiredQty { get; set; }
        public decimal Netprice { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal GrandTotalAmount { get; set; }
    }
}
