/*
 * Holds one product or product-detail row: category, identity, code, supplier, stock, pricing,
 * image and audit values. Every property passes straight through to its private field. No value is
 * computed here, so SellsPrice is not derived from Price and ProfitPercentage, and StockQuantity
 * is not checked against PresentRequiredQty; callers must keep them consistent. Orders inherits
 * all of these members.
 */
using System;

namespace POS.DLL.BO
{
    public class Products
    {
        private int productDetailID;
        private int purchaseOrderNo;
        private int categoryID;
        private string categoryName;
        private int productsID;
        private string productsName;
        private string productCode;
        private string supplierName;
        private string description;
        /// <summary>
        /// Stock and required quantity are independent ints, so nothing here stops the required
        /// amount from exceeding stock or going negative.
        /// </summary>
        private int stockQuantity;
        private int presentRequiredQty;
        /// <summary>
        /// Price and SellsPrice are stored separately; setting Price leaves SellsPrice unchanged.
        /// </summary>
        private decimal price;
        /// <summary>
        /// An int, so only whole percentages such as 15 can be held, not 12.5.
        /// </summary>
        private int profitPercentage;
        private decimal sellsPrice;
        private decimal vatAndTax;
        /// <summary>
        /// The setter keeps the caller's array reference without copying it, so changes made to
        /// that array later are visible through ProductImageData.
        /// </summary>
        private byte[] productImageData;
        private string productImageName;
        private string entryBy;
        /// <summary>
        /// Reads as DateTime.MinValue until assigned, because DateTime cannot be null.
        /// </summary>
        private DateTime entryDate;

        public int PurchaseOrderNo
        {
            get { return purchaseOrderNo; }
            set { purchaseOrderNo = value; }
        }

        public DateTime EntryDate
        {
            set { entryDate = value; }
            get { return entryDate; }
        }

        public string EntryBy
        {
            set { entryBy = value; }
            get { return entryBy; }
        }

        public string Description
        {
            set { description = value; }
            get { return description; }
        }

        public string ProductImageName
        {
            set { productImageName = value; }
            get { return productImageName; }
        }

        public byte[] ProductImageData
        {
            set { productImageData = value; }
            get { return productImageData; }
        }

        public decimal Price
        {
            set { price = value; }
            get { return price; }
        }

        public int ProfitPercentage
        {
            set { profitPercentage = value; }
            get { return profitPercentage; }
        }

        public decimal SellsPrice
        {
            set { sellsPrice = value; }
            get { return sellsPrice; }
        }

        public decimal VatAndTax
        {
            set { vatAndTax = value; }
            get { return vatAndTax; }
        }

        public int StockQuantity
        {
            set { stockQuantity = value; }
            get { return stockQuantity; }
        }

        public int PresentRequiredQty
        {
            set { presentRequiredQty = value; }
            get { return presentRequiredQty; }
        }

        public int CategoryID
        {
            set { categoryID = value; }
            get { return categoryID; }
        }

        public string CategoryName
        {
            set { categoryName = value; }
            get { return categoryName; }
        }

        public int ProductsID
        {
            set { productsID = value; }
            get { return productsID; }
        }

        public string ProductsName
        {
            set { productsName = value; }
            get { return productsName; }
        }

        public string ProductCode
        {
            set { productCode = value; }
            get { return productCode; }
        }

        public string SupplierName
        {
            set { supplierName = value; }
            get { return supplierName; }
        }

        public int ProductDetailID
        {
            get { return productDetailID; }
            set { productDetailID = value; }
        }
    }
}
