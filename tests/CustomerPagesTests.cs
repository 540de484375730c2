/*
 * Runs the customer, customers-order and order-detail pages of the started site end to end through
 * Browser, each test signing in as a fresh visitor. Lookup rows such as cities, countries and
 * layers are created through the pages' JSON page methods; the page is then fetched again so its
 * drop-downs list them, and the form is posted with the option values found by their text. Names
 * carry random suffixes from Unique, so repeated runs on one database do not meet names already
 * there. AddCustomer feeds AddCustomersOrder, whose order number ChooseOrder picks on the detail
 * page before the detail form is posted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using POS.BLL;
using POS.DLL.BO;
using Xunit;

namespace POS.Tests
{
    public class CustomerPagesTests
    {
        /// <summary>
        /// Example: Unique("City") gives "City " followed by the first eight hex digits of a new
        /// GUID, such as "City 3f2a9c1d".
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Maps an option's visible text to its value; Single throws unless exactly one option has
        /// that text, which the unique names make sure of.
        /// </summary>
        static string ValueOf(Browser browser, string list, string text)
        {
            return browser.Options(list).Single(option => option.Value == text).Key;
        }

        /// <summary>Adds a customer on Customers.aspx with a new city and country; returns its company name.</summary>
        public static string AddCustomer(Browser browser)
        {
            string city = Unique("City"), country = Unique("Country"), company = Unique("Company");
            // Page methods do not change Browser.Page, so the page is fetched after them, and only
            // then do the new city and country appear in its drop-downs.
            browser.CallPageMethod("Customers.aspx", "ProcessCity", "{\"newCity\":\"" + city + "\"}");
            browser.CallPageMethod("Customers.aspx", "ProcessCountry", "{\"newCountry\":\"" + country + "\"}");
            browser.Get("Customers.aspx");
            browser.Post(CustomerForm(company, ValueOf(browser, "ddlCity", city), ValueOf(browser, "ddlCountry", country)));
            return company;
        }

        /// <summary>
        /// Short names get the content prefix in Browser.Post; the button's name and value are
        /// given because Fields leaves submit inputs out, and they tell the page which button was
        /// pressed.
        /// </summary>
        static Dictionary<string, string> CustomerForm(string company, string city, string country)
        {
            return new Dictionary<string, string>
            {
                { "txtCompanyName", company }, { "txtAddress", "Road 1" }, { "ddlCity", city }, { "ddlCountry", country },
                { "txtContactPerson", "Rahim" }, { "txtMobileNo", "01700" }, { "txtEmail", "a@example.com" }, { "btnCustomerSubmit", "Save Customer" }
            };
        }

        /// <summary>Saves an order for a new customer on CustomersOrder.aspx; returns its order number.</summary>
        public static string AddCustomersOrder(Browser browser, string quantity = "100", string rate = "2.50")
        {
            string company = AddCustomer(browser);
            string layer = Unique("Layer");
            browser.CallPageMethod("CustomersOrder.aspx", "ProcessLayer", "{\"newLayer\":\"" + layer + "\"}");
            browser.Get("CustomersOrder.aspx");
            // The number shown before saving is the one the save takes, as
            // CustomersOrderTakesTheNextNumberForEachSave checks.
            string orderNo = browser.Text("lblOrderID");
            browser.Post(OrderForm(ValueOf(browser, "ddlCompanyName", company), ValueOf(browser, "ddlLayerName", layer), ValueOf(browser, "ddlUnit", "Kg"), quantity, rate));
            Assert.Equal("New Customers Order save successfully", browser.Text("lblCustomersOrderMsg"));
            return orderNo;
        }

        static Dictionary<string, string> OrderForm(string customer, string layer, string unit, string quantity, string rate)
        {
            return new Dictionary<string, string>
            {
                { "ddlCompanyName", customer }, { "txtProductName", "Bag" }, { "txtThickness", "60" }, { "ddlLayerName", layer },
                { "txtOrderQty", quantity }, { "ddlUnit", unit }, { "txtCylinderNO", "C1" }, { "txtColorCombination", "Red" },
                { "txtFactoryName", "Factory" }, { "txtFactoryRate", rate }, { "btnCustomersOrder", "Save Order" }
            };
        }

        [Fact]
        public void CustomersListIsPaged()
        {
            CustomersAccess customers = new CustomersAccess();
            // Eleven rows added through the business layer make sure a second page exists whatever
            // the table held before; the first page is expected to hold ten.
            for (int i = 0; i < 11; i++)
                customers.SetCustomersInfo(new Customers { CompanyName = Unique("Paged"), CityID = 1, CountryID = 1, EntryBy = "test" });
            Browser browser = new Browser();
            browser.Get("Customers.aspx");
            List<string> first = browser.Texts("lblCustomerID");
            browser.Click("2");
            List<string> second = browser.Texts("lblCustomerID");
            Assert.Equal(10, first.Count);
            Assert.NotEmpty(second);
            Assert.Empty(first.Intersect(second));
        }

        [Fact]
        public void AddCustomerRefusesRepeatAndMissingCityOrCountry()
        {
            Browser browser = new Browser();
            string company = AddCustomer(browser);
            Assert.Equal("New Customer save successfully", browser.Text("lblCustomerMsg"));
            Assert.NotNull(browser.Texts("lblCustomerID").FirstOrDefault());
            Assert.Contains(company, browser.Page);

            Dictionary<string, string> form = CustomerForm(company, browser.Value("ddlCity"), browser.Value("ddlCountry"));
            // The same company name again, with city and country value 1, is expected to be
            // refused as a repeat.
            form["ddlCity"] = "1";
            form["ddlCountry"] = "1";
            browser.Post(form);
            Assert.Equal("Customer already exist", browser.Text("lblCustomerMsg"));
            form["txtCompanyName"] = Unique("Company");
            // Posts the city prompt's text as the city value; the page is expected to answer that
            // no city is given.
            form["ddlCity"] = "Select City Name";
            browser.Post(form);
            Assert.Equal("Please Enter City", browser.Text("lblCustomerMsg"));
            // City is valid again, so only the missing country is tested.
            form["ddlCity"] = "1";
            form["ddlCountry"] = "Select Country Name";
            browser.Post(form);
            Assert.Equal("Please Enter Country", browser.Text("lblCustomerMsg"));
        }

        [Fact]
        public void EditUpdateCancelAndDeleteCustomerRow()
        {
            Browser browser = new Browser();
            AddCustomer(browser);
            string renamed = Unique("Renamed");
            // Clicks the first Edit link on the page; the edit boxes are then looked up under the
            // row prefix gvCustomersList$ctl02$.
            browser.Click("Edit");
            string row = "gvCustomersList$ctl02$";
            Assert.NotNull(browser.Value(row + "txtCompanyName"));
            browser.Click("Update", new Dictionary<string, string> { { row + "txtCompanyName", renamed } });
            Assert.Equal("Products information has been updated successfully!", browser.Text("lblCustomerListMsg"));
            Assert.Contains(renamed, browser.Page);

            browser.Click("Edit");
            browser.Click("Cancel");
            // After Cancel no edit box is rendered, so Value finds no such field and gives null.
            Assert.Null(browser.Value(row + "txtCompanyName"));

            browser.Click("Delete");
            Assert.Equal("Products information has been deleted successfully!", browser.Text("lblCustomerListMsg"));
            Assert.DoesNotContain(renamed, browser.Page);
        }

        [Fact]
        public void PageMethodsAddCityAndCountry()
        {
            Browser browser = new Browser();
            string city = Unique("City"), country = Unique("Country");
            // CallPageMethod returns the raw response body, so the message is looked for inside
            // it; the second call with the same city is expected to be refused.
            Assert.Contains("New City " + city + " save successfully.", browser.CallPageMethod("Customers.aspx", "ProcessCity", "{\"newCity\":\"" + city + "\"}"));
            Assert.Contains("City " + city + " already exist.", browser.CallPageMethod("Customers.aspx", "ProcessCity", "{\"newCity\":\"" + city + "\"}"));
            Assert.Contains("New Country " + country + " save successfully.", browser.CallPageMethod("Customers.aspx", "ProcessCountry", "{\"newCountry\":\"" + country + "\"}"));
            browser.Get("Customers.aspx");
            Assert.Contains(city, browser.Options("ddlCity").Values);
            Assert.Contains(country, browser.Options("ddlCountry").Values);
        }

        [Fact]
        public void CustomersOrderTakesTheNextNumberForEachSave()
        {
            Browser browser = new Browser();
            string first = AddCustomersOrder(browser);
            string next = browser.Text("lblOrderID");
            // The label after the save shows the next number: a first order 1041 gives 1042.
            Assert.Equal(int.Parse(first) + 1, int.Parse(next));
            // cells[1] is the order number column of the list.
            Assert.Contains(first, browser.Rows("gvCustomersOrderList").Select(cells => cells[1]));

            // A second order for the customer the drop-down kept, with layer and unit value 1, is
            // expected to take the number shown after the first save.
            Dictionary<string, string> form = OrderForm(browser.Value("ddlCompanyName"), "1", "1", "5", "1.5");
            browser.Post(form);
            Assert.Equal("New Customers Order save successfully", browser.Text("lblCustomersOrderMsg"));
            Assert.Contains(next, browser.Rows("gvCustomersOrderList").Select(cells => cells[1]));
        }

        [Fact]
        public void CustomersOrderNeedsLayerAndUnit()
        {
            Browser browser = new Browser();
            browser.Get("CustomersOrder.aspx");
            // Any listed value serves, as these posts are expected to stop at the layer or unit
            // check.
            string company = browser.Options("ddlCompanyName").Keys.First();
            browser.Post(OrderForm(company, "Select Layer Name", "1", "5", "1"));
            Assert.Equal("Please Select Layer Name", browser.Text("lblCustomersOrderMsg"));
            browser.Post(OrderForm(company, "1", "Select Unit", "5", "1"));
            Assert.Equal("Please Select Unit Name", browser.Text("lblCustomersOrderMsg"));
        }

        [Fact]
        public void PageMethodAddsLayer()
        {
            Browser browser = new Browser();
            string layer = Unique("Layer");
            Assert.Contains("New Layer " + layer + " save successfully.", browser.CallPageMethod("CustomersOrder.aspx", "ProcessLayer", "{\"newLayer\":\"" + layer + "\"}"));
            browser.Get("CustomersOrder.aspx");
            Assert.Contains(layer, browser.Options("ddlLayerName").Values);
        }

        /// <summary>
        /// The amounts are posted as given: 225 is 90 × 2.50 and 270 is 90 × 3, the payable and MAF
        /// amounts for the finished quantity 90 and MAF rate 3 that the tests use.
        /// </summary>
        static Dictionary<string, string> DetailForm(string finished, string mafRate, string payable = "225")
        {
            return new Dictionary<string, string>
            {
                { "txtFinishedProductQty", finished }, { "txtFactoryRate", "2.50" }, { "txtFactoryPayableAmount", payable },
                { "txtMAFRate", mafRate }, { "txtMAFAmount", "270" }, { "txtReceivedAmount", "100" }, { "txtBillStatus", "Due" },
                { "txtRemarks", "first delivery" }, { "btnOrderDetailed", "Save Order Detailed" }
            };
        }

        /// <summary>Chooses the order number on OrderDetailed.aspx; returns its customers order id.</summary>
        static string ChooseOrder(Browser browser, string orderNo)
        {
            browser.Get("OrderDetailed.aspx");
            string order = ValueOf(browser, "ddlOrderNo", orderNo);
            // The drop-down's postback, carrying its new value, makes the page fill in the chosen
            // order's fields.
            browser.PostBack("ddlOrderNo", "", new Dictionary<string, string> { { "ddlOrderNo", order } });
            return order;
        }

        [Fact]
        public void OrderDetailedShowsTheOrderAndSavesItsDetail()
        {
            Browser browser = new Browser();
            string orderNo = AddCustomersOrder(browser, "100", "2.50");
            string order = ChooseOrder(browser, orderNo);
            Assert.Equal("100", browser.Value("txOrderQty"));
            Assert.Equal("Kg", browser.Text("lblUnit"));
            Assert.Equal("2.50", browser.Value("txtFactoryRate"));

            browser.Post(DetailForm("", "3"));
            Assert.Equal("Please Enter your Finished Product Qty", browser.Text("lblOrderDetailedMsg"));
            browser.Post(DetailForm("90", ""));
            Assert.Equal("Please Enter your MAF Rate!", browser.Text("lblOrderDetailedMsg"));
            browser.Post(DetailForm("90", "3"));
            Assert.Equal("New Order detailed save successfully", browser.Text("lblOrderDetailedMsg"));
            // The first grid row's first ten cells in the order posted; quantities and money show
            // two decimals, except order quantity and received amount.
            Assert.Equal(new[] { orderNo, "100", "90.00", "2.50", "225.00", "3.00", "270.00", "100", "Due", "first delivery" }, browser.Rows("gvOrderDetailedList")[0].Take(10));
            browser.Post(DetailForm("90", "3"));
            Assert.Equal("Customers Order already exist", browser.Text("lblOrderDetailedMsg"));

            // Only the drop-down and button are given; every other field comes from the page as
            // Fields reads it.
            browser.Post(new Dictionary<string, string> { { "ddlOrderNo", "Select OrderNo" }, { "btnOrderDetailed", "Save Order Detailed" } });
            Assert.Equal("Please Select OrderNo", browser.Text("lblOrderDetailedMsg"));
        }

        [Fact]
        public void OrderDetailedRowIsEditedAndUpdated()
        {
            Browser browser = new Browser();
            string orderNo = AddCustomersOrder(browser);
            ChooseOrder(browser, orderNo);
            browser.Post(DetailForm("90", "3"));
            browser.Click("Edit");
            string row = "gvOrderDetailedList$ctl02$";
            // Edit puts the first row in edit mode; Update posts new values into that row's
            // controls under gvOrderDetailedList$ctl02$.
            browser.Click("Update", new Dictionary<string, string>
            {
                { row + "txtFinishedProductQty", "95.5" }, { row + "txtMAFRate", "3.5" }, { row + "txtMAFAmount", "334.25" },
                { row + "txtReceivedAmount", "300" }, { row + "txtBillStatus", "Paid" }, { row + "txtRemarks", "done" }
            });
            Assert.Equal("Order Detailed information has been updated successfully!", browser.Text("lblOrderDetailedListMsg"));
            // 95.5 and 3.5 come back as 95.50 and 3.50.
            Assert.Equal(new[] { orderNo, "100", "95.50", "2.50", "225.00", "3.50", "334.25", "300", "Paid", "done" }, browser.Rows("gvOrderDetailedList")[0].Take(10));
        }

        [Fact]
        public void OrdersDetailServiceAnswersWithTheDetailsAsJson()
        {
            Browser browser = new Browser();
            string orderNo = AddCustomersOrder(browser, "77", "4.25");
            string order = ChooseOrder(browser, orderNo);
            browser.Post(DetailForm("70.5", "3", "176.25"));
            string json = browser.PostPlain("OrdersDetailService.asmx/GetAllOrders");
            Assert.StartsWith("[{\"OrderDetailedID\":", json);
            // The factory rate 2.50 from the detail form appears, not the order's 4.25; 77 has no
            // decimals while 70.5 shows as 70.50, and order is the CustomersOrderID that
            // ChooseOrder returned.
            Assert.Contains("\"CustomersOrderID\":" + order + ",\"OrderQty\":77,\"FinishedProductQty\":70.50,\"FactoryRate\":2.50,\"FactoryPayableAmount\":176.25,", json);
        }
    }
}
