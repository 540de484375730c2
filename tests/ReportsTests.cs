/*
 * Drives the report pages end to end through a signed-in Browser. It first builds the data each
 * report needs with the purchase, order and customer helpers of the other test classes. Each test
 * then fills a form on BillReport.aspx or UI/OrdersReport.aspx and posts it. It checks the report
 * heading and the cells of the viewer's rows against the numbers it entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace POS.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void BillShowsTheLinesOfTheChosenOrder()
        {
            Browser browser = new Browser();
            browser.Get("ShowBillReport.aspx");
            // Opening the bill viewer directly, with no order chosen, must still render without an
            // exception message in the page.
            Assert.DoesNotContain("Exception", browser.Page);
            StockAndSalesTests.Purchase purchase = StockAndSalesTests.AddPurchase(browser, "50", "12.50");
            string orderNo = StockAndSalesTests.PlaceOrder(browser, purchase, "4", "1");
            browser.Get("BillReport.aspx");
            // The order list shows the order number as its text, and its Key is the value that
            // must be posted to select that order.
            string order = browser.Options("ddlOrderlist").Single(o => o.Value == orderNo).Key;
            // Selecting the order posts back and fills txtOrderNo, which the Show Bill button then
            // reports on.
            browser.PostBack("ddlOrderlist", "", new Dictionary<string, string> { { "ddlOrderlist", order } });
            Assert.Equal(orderNo, browser.Value("txtOrderNo"));
            browser.Post(new Dictionary<string, string> { { "btnShowReport", "Show Bill" } });
            Assert.Equal("ShowBillReport.aspx", browser.Path);
            Assert.Contains("<h2>CRPBillDetailed</h2>", browser.Page);
            // Worked row: 4 at 12.50 gives 50.00, and less the 1.00 discount that gives 49.00.
            // Only the first eleven cells of the single row are compared.
            Assert.Equal(new[] { orderNo, "Walk-in", purchase.Product, purchase.Code, "12.50", "4", "50.00", "1.00", "50.00", "1.00", "49.00" },
                browser.Rows("CRPViewerBill").Single().Take(11));
        }

        [Fact]
        public void AllCustomersAreThoseEnteredBetweenTheTwoDates()
        {
            Browser browser = new Browser();
            string company = CustomerPagesTests.AddCustomer(browser);
            // Uses the MM/dd/yyyy form the date fields take, so a customer added just now falls
            // inside a today-to-today range.
            string today = DateTime.Now.ToString("MM/dd/yyyy");
            browser.Get("BillReport.aspx");
            browser.Post(new Dictionary<string, string> { { "startDate", today }, { "endDate", today }, { "btnAllCustomersReport", "Show Customers" } });
            Assert.Contains("<h2>CRPAllCustomersInfo</h2>", browser.Page);
            Assert.NotNull(browser.Row("CRPViewerBill", company));

            browser.Get("BillReport.aspx");
            // A range lying wholly in 2000 must leave the new customer out, which shows the dates
            // really filter the list.
            browser.Post(new Dictionary<string, string> { { "startDate", "01/01/2000" }, { "endDate", "12/31/2000" }, { "btnAllCustomersReport", "Show Customers" } });
            Assert.Null(browser.Row("CRPViewerBill", company));
        }

        [Fact]
        public void CompanyInformationShowsTheCompanyAndItsOrders()
        {
            Browser browser = new Browser();
            string orderNo = CustomerPagesTests.AddCustomersOrder(browser, "64", "3.00");
            // The helper leaves the customer order page with the new company selected, so this
            // list value names that company.
            string customer = browser.Value("ddlCompanyName");
            browser.Get("BillReport.aspx");
            browser.Post(new Dictionary<string, string> { { "ddlCompanyName", customer }, { "btnShowCustomerInfo", "Show Company" } });
            Assert.Contains("<h2>CRPCompanyWiseInfo</h2>", browser.Page);
            Assert.Equal(customer, browser.Rows("CRPViewerBill").Single()[0]);
            // The cells after the first eight hold the order's number, item, quantity and price as
            // the helper placed them.
            Assert.Equal(new[] { orderNo, "Bag", "64", "3.00" }, browser.Rows("CRPViewerBill").Single().Skip(8));
        }

        [Fact]
        public void SalesProductReportShowsTheSoldProducts()
        {
            Browser browser = new Browser();
            StockAndSalesTests.Purchase purchase = StockAndSalesTests.AddPurchase(browser, "50", "12.50");
            StockAndSalesTests.ChoosePurchase(browser, purchase);
            StockAndSalesTests.Sell(browser, "7");
            browser.Get("UI/OrdersReport.aspx");
            browser.Post(new Dictionary<string, string> { { "btnShowReport", "Show Report" } });
            // The button on UI/OrdersReport.aspx moves to Reports.aspx, where the sales product
            // viewer is drawn.
            Assert.Equal("Reports.aspx", browser.Path);
            Assert.Contains("<h2>CrystalReportSalesProduct</h2>", browser.Page);
            // The row is found by product code. Its first cell is skipped, and the next six end
            // with the 7 that were sold.
            Assert.Equal(new[] { purchase.Category, purchase.Product, purchase.Code, purchase.PurchaseOrderNo, "Supplier", "7" },
                browser.Row("CrystalReportViewerSalesProduct", purchase.Code).Skip(1).Take(6));
        }
    }
}
