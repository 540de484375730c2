/*
 * Holds one customer record together with the fields of an order being placed for that customer,
 * such as order number, quantity, cylinder, colour and factory details. Each property reads and
 * writes its own private field directly, with no validation, conversion or cross-field logic, so
 * values come back exactly as they were set. Ids and quantities start at 0, strings start at null
 * and the entry date starts at DateTime.MinValue until assigned.
 */
using System;

namespace POS.DLL.BO
{
    public class Customers
    {
        /// <summary>
        /// Starts at 0 until set, so a customer that has not been loaded or saved cannot be told
        /// apart from an id of 0 by this class alone.
        /// </summary>
        private int customerID;
        private string companyName;
        private string productName;
        private string thickness;
        /// <summary>
        /// The layer id and layer name are separate fields, and neither setter updates the other,
        /// so a caller that changes one must set the matching one itself.
        /// </summary>
        private int layerID;
        private string layerName;
        private string address;
        /// <summary>
        /// As with the layer pair, the city id and the city name are set independently and can
        /// disagree.
        /// </summary>
        private int cityID;
        private string cityName;
        /// <summary>
        /// The country id and the country name are likewise independent.
        /// </summary>
        private int countryID;
        private string countryName;
        private string contactPersonName;
        private string mobileNo;
        private string email;
        private string entryBy;
        /// <summary>
        /// DateTime is a value type, so an unassigned entry date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime entryDate;

        //For Order at Presentation Layer

        private string orderNo;
        /// <summary>
        /// No range check: zero or negative quantities are stored as given.
        /// </summary>
        private int orderQty;
        private int unitID;
        private string cylinderNo;
        private string colorCombination;
        private string factoryName;
        /// <summary>
        /// Decimal keeps base-ten amounts exact, so a rate of 0.1 is stored as 0.1 without binary
        /// rounding.
        /// </summary>
        private decimal factoryRate;

        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        public int OrderQty
        {
            get { return orderQty; }
            set { orderQty = value; }
        }

        public int UnitID
        {
            get { return unitID; }
            set { unitID = value; }
        }

        public string CylinderNo
        {
            get { return cylinderNo; }
            set { cylinderNo = value; }
        }

        public string ColorCombination
        {
            get { return colorCombination; }
            set { colorCombination = value; }
        }

        public string FactoryName
        {
            get { return factoryName; }
            set { factoryName = value; }
        }

        public decimal FactoryRate
        {
            get { return factoryRate; }
            set { factoryRate = value; }
        }

        public int CustomerID
        {
            get { return customerID; }
            set { customerID = value; }
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        public string Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public int LayerID
        {
            get { return layerID; }
            set { layerID = value; }
        }

        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public int CityID
        {
            get { return cityID; }
            set { cityID = value; }
        }

        public string CityName
        {
            get { return cityName; }
            set { cityName = value; }
        }

        public int CountryID
        {
            get { return countryID; }
            set { countryID = value; }
        }

        public string CountryName
        {
            get { return countryName; }
            set { countryName = value; }
        }

        public string ContactPersonName
        {
            get { return contactPersonName; }
            set { contactPersonName = value; }
        }

        public string MobileNo
        {
            get { return mobileNo; }
            set { mobileNo = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string EntryBy
        {
            get { return entryBy; }
            set { entryBy = value; }
        }

        public DateTime EntryDate
        {
            get { return entryDate; }
            set { entryDate = value; }
        }
    }
}
