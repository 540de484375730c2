/*
 * Exercises the stock and sales pages: categories and products on Product.aspx, sales against a
 * purchase on SellsProduct.aspx, and orders on Order.aspx. The static helpers build state step by
 * step and are shared with the report tests. AddPurchase must run before ChoosePurchase, Sell or
 * PlaceOrder, since its Purchase holds the names, list keys, code and purchase order number that
 * later postbacks send. Each Browser keeps the page it last loaded, so the posting helpers assume
 * the right page is already open. The tests then read labels, field values and grid rows to check
 * messages, running stock and totals.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace POS.Tests
{
    public class StockAndSalesTests
    {
        /// <summary>
        /// Carries what one purchase created: the shown names and code, plus the list keys
        /// (CategoryID, ProductID) that postbacks need.
        /// </summary>
        public class Purchase
        {
            public string Category, CategoryID, Product, ProductID, Code, PurchaseOrderNo;
        }

        /// <summary>
        /// Upload content of 20000 bytes. The cast wraps each index into 0 to 255, so the bytes
        /// repeat every 256.
        /// </summary>
        static readonly byte[] Image = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();

        /// <summary>Adds a category in the categories grid of Product.aspx; returns its name.</summary>
        static string AddCategory(Browser browser)
        {
            // A fresh name keeps later lookups by name, such as Single over the list options, from
            // matching an older category.
            string category = CustomerPagesTests.Unique("Category");
            browser.Get("Product.aspx");
            // FieldName gives the full posted name for each short control id used in this form.
            browser.Post(new Dictionary<string, string> { { browser.FieldName("newCategoryName"), category }, { browser.FieldName("btnAddCategory"), "Add" } });
            return category;
        }

        /// <summary>Buys a new product of a new category on Product.aspx, with its image.</summary>
        public static Purchase AddPurchase(Browser browser, string quantity = "50", string price = "12.50")
        {
            Purchase purchase = new Purchase { Category = AddCategory(browser), Product = CustomerPagesTests.Unique("Product"), Code = CustomerPagesTests.Unique("Code") };
            // Single throws unless exactly one option shows this name, and its Key is the category
            // ID to post.
            purchase.CategoryID = browser.Options("ddlCategorylist").Single(o => o.Value == purchase.Category).Key;
            // Adds the product through the page method. The category postback after it reloads the
            // product list so the new option can be found.
            browser.CallPageMethod("Product.aspx", "ProcessIT", "{\"newProduct\":\"" + purchase.Product + "\",\"categoryID\":\"" + purchase.CategoryID + "\"}");
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            purchase.ProductID = browser.Options("ddlProductslist").Single(o => o.Value == purchase.Product).Key;
            // Read before saving, because a successful save moves the label on to the next number.
            purchase.PurchaseOrderNo = browser.Text("lblPurchaseOrder");
            // Posted with the image in the UploadProductsImage field and a Yes confirm value,
            // since the save needs both.
            browser.Post(PurchaseForm(purchase, quantity, price, "Yes"), "UploadProductsImage", Image);
            Assert.Equal("New product save successfully", browser.Text("lblProductMsg"));
            return purchase;
        }

        static Dictionary<string, string> PurchaseForm(Purchase purchase, string quantity, string price, string confirm)
        {
            // confirm_value carries the answer to the page's confirm prompt, and only Yes lets the
            // purchase be saved.
            return new Dictionary<string, string>
            {
                { "ddlProductslist", purchase.ProductID }, { "txtProductCode", purchase.Code }, { "txtSupplierName", "Supplier" },
                { "txtDescription", "Jute" }, { "txtQuantity", quantity }, { "txtPrice", price }, { "btnConfirm", "Save Product" },
                { "confirm_value", confirm }
            };
        }

        /// <summary>Chooses the purchase on SellsProduct.aspx through its four lists.</summary>
        internal static void ChoosePurchase(Browser browser, Purchase purchase)
        {
            // Each postback below fills the next list from the choice before it, so the order must
            // stay category, product, code, then purchase order.
            browser.Get("SellsProduct.aspx");
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            browser.PostBack("ddlProductlist", "", new Dictionary<string, string> { { "ddlProductlist", purchase.ProductID } });
            // The code list is keyed by an ID found through the code text, while the purchase
            // order list posts the number itself.
            browser.PostBack("ddlProductCode", "", new Dictionary<string, string> { { "ddlProductCode", browser.Options("ddlProductCode").Single(o => o.Value == purchase.Code).Key } });
            browser.PostBack("ddlPOID", "", new Dictionary<string, string> { { "ddlPOID", purchase.PurchaseOrderNo } });
        }

        internal static void Sell(Browser browser, string quantity, string price = null)
        {
            // The sell price 13.75 is 12.50 plus the 10 percent profit, matching purchases made at
            // 12.50.
            var form = new Dictionary<string, string>
            {
                { "txtRequiredQuantity", quantity }, { "txtProfitPercentage", "10" }, { "txtSellsPrice", "13.75" },
                { "txtVatAndTax", "1" }, { "btnSellsProductSubmit", "Save Sale" }
            };
            // txtPrice goes into the form only when a price is given, so the default call leaves
            // it out.
            if (price != null)
                form["txtPrice"] = price;
            browser.Post(form);
        }

        /// <summary>Ticks the purchase's product in the products grid of Order.aspx.</summary>
        static void Tick(Browser browser, Purchase purchase)
        {
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            // Strips Browser.Content from the checkbox's full name, so one name serves as both the
            // postback target and the form key.
            string tick = browser.FieldName("chkSelect").Replace(Browser.Content, "");
            // Ticking is its own postback, made before SubmitOrder fills in the quantity and
            // discount.
            browser.PostBack(tick, "", new Dictionary<string, string> { { tick, "on" } });
        }

        static void SubmitOrder(Browser browser, string quantity, string discount)
        {
            // Quantity and discount go in under the row field names that FieldName finds, and the
            // customer is always Walk-in.
            browser.Post(new Dictionary<string, string>
            {
                { browser.FieldName("txtReqQty"), quantity }, { browser.FieldName("txtDisQty"), discount },
                { "txtCustomerName", "Walk-in" }, { "btnOrder", "Place Order" }
            });
        }

        /// <summary>Places an order on Order.aspx for one product of the purchase; returns its number.</summary>
        public static string PlaceOrder(Browser browser, Purchase purchase, string quantity, string discount)
        {
            browser.Get("Order.aspx");
            // Read first, because after a save the label shows the next number, as the order test
            // checks.
            string orderNo = browser.Text("lblOrderID");
            Tick(browser, purchase);
            SubmitOrder(browser, quantity, discount);
            return orderNo;
        }

        [Fact]
        public void CategoriesGridAddsEditsUpdatesAndDeletes()
        {
            Browser browser = new Browser();
            string category = AddCategory(browser);
            // The new category must be the grid's first row, and the Edit, Update and Delete
            // clicks below rely on this.
            Assert.Equal("'" + category + "' has been added successfully!", browser.Text("lblCategoryMsg"));
            Assert.Equal(category, browser.Texts("lblCategoryName").First());

            string renamed = CustomerPagesTests.Unique("Renamed");
            browser.Click("Edit", null, "gvCategory");
            browser.Click("Update", new Dictionary<string, string> { { browser.FieldName("txtCategoryName"), renamed } }, "gvCategory");
            // The message is compared exactly, including the two spaces before "has".
            Assert.Equal("'" + renamed + "'  has been updated successfully!", browser.Text("lblCategoryMsg"));
            Assert.Equal(renamed, browser.Texts("lblCategoryName").First());

            browser.Click("Delete", null, "gvCategory");
            Assert.Equal("'" + renamed + "' has been deleted successfully!", browser.Text("lblCategoryMsg"));
            // After the delete, the name must be gone from every row.
            Assert.DoesNotContain(renamed, browser.Texts("lblCategoryName"));
        }

        [Fact]
        public void CategoryFillsItsProductsAndProcessITAddsOne()
        {
            Browser browser = new Browser();
            string category = AddCategory(browser);
            string id = browser.Options("ddlCategorylist").Single(o => o.Value == category).Key;
            string product = CustomerPagesTests.Unique("Product");
            string json = "{\"newProduct\":\"" + product + "\",\"categoryID\":\"" + id + "\"}";
            // The first call adds the product, and sending the same JSON again is refused as
            // already existing.
            Assert.Contains("New Product " + product + " save successfully.", browser.CallPageMethod("Product.aspx", "ProcessIT", json));
            Assert.Contains("Product " + product + " already exist.", browser.CallPageMethod("Product.aspx", "ProcessIT", json));
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", id } });
            Assert.Equal(id, browser.Value("txtCategoryID"));
            // A new category's list holds only the prompt entry and the product just added.
            Assert.Equal(new[] { "Select Product Item", product }, browser.Options("ddlProductslist").Values);
        }

        [Fact]
        public void PurchaseIsSavedOnlyWhenConfirmedAndWithAnImage()
        {
            Browser browser = new Browser();
            Purchase purchase = AddPurchase(browser);
            // Saving advances the purchase order number by one, for example from 7 to 8.
            Assert.Equal(int.Parse(purchase.PurchaseOrderNo) + 1, int.Parse(browser.Text("lblPurchaseOrder")));
            // After the grid row's first cell come the names, order number, code, supplier,
            // description, and the 50 and 12.50 that were posted.
            Assert.Equal(new[] { purchase.Category, purchase.Product, purchase.PurchaseOrderNo, purchase.Code, "Supplier", "Jute", "50", "12.50" },
                browser.Row("gvProduct", purchase.Code).Skip(1).Take(8));

            // A fresh code, so the rejected attempts below can be looked for in the grid and must
            // not be found.
            purchase.Code = CustomerPagesTests.Unique("Code");
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            // Answering No to the confirm shows the No alert and saves nothing.
            browser.Post(PurchaseForm(purchase, "5", "1", "No"), "UploadProductsImage", Image);
            Assert.Contains("alert('You clicked NO!')", browser.Page);
            // Answering Yes with no file is refused with the image message.
            browser.Post(PurchaseForm(purchase, "5", "1", "Yes"), "UploadProductsImage", null);
            Assert.Equal("Please Select Image File", browser.Text("lblProductMsg"));
            // Reloaded fresh so the grid check sees neither of the rejected purchases.
            browser.Get("Product.aspx");
            Assert.Null(browser.Row("gvProduct", purchase.Code));
        }

        [Fact]
        public void ProductsGridEditsUpdatesAndDeletes()
        {
            Browser browser = new Browser();
            Purchase purchase = AddPurchase(browser);
            browser.Click("Edit", null, "gvProduct");
            // The page also has a top-level txtPrice, so the price box of the first data row
            // (ctl02) is named in full.
            browser.Click("Update", new Dictionary<string, string> { { browser.FieldName("txtStockQuantity"), "60" }, { browser.FieldName("gvProduct$ctl02$txtPrice"), "11.25" } }, "gvProduct");
            Assert.Equal("Products information has been updated successfully!", browser.Text("lblProductListMsg"));
            // The eighth and ninth cells of the row hold the stock quantity and price after the
            // update.
            Assert.Equal(new[] { "60", "11.25" }, browser.Row("gvProduct", purchase.Code).Skip(7).Take(2));

            browser.Click("Delete", null, "gvProduct");
            Assert.Equal("Products information has been deleted successfully!", browser.Text("lblProductListMsg"));
            Assert.Null(browser.Row("gvProduct", purchase.Code));
        }

        [Fact]
        public void SaleFillsThePurchaseAndIsRefusedPastItsStock()
        {
            Browser browser = new Browser();
            Purchase purchase = AddPurchase(browser, "50", "12.50");
            ChoosePurchase(browser, purchase);
            // Choosing the purchase fills its supplier, description, quantity bought, 0 already
            // sold, and price.
            Assert.Equal(new[] { "Supplier", "Jute", "50", "0", "12.50" },
                new[] { "txtSupplierName", "txtDescription", "txtQuantity", "txtAlreadyReceiveQty", "txtPrice" }.Select(browser.Value));
            // Selling 30 of the 50 fits the stock, so the sale is saved.
            Sell(browser, "30");
            Assert.Equal("New Sells product save successfully", browser.Text("lblSellsProductMsg"));
            Assert.Equal("", browser.Text("lblSellsProductListMsg"));
            Assert.Equal(new[] { purchase.Category, purchase.Product, purchase.Code, purchase.PurchaseOrderNo, "Supplier", "30" },
                browser.Row("gvSellsProduct", purchase.Code).Skip(1).Take(6));

            // The 30 already sold plus 21 gives 51, over the 50 bought, so this is refused even
            // with the price sent.
            Sell(browser, "21", "12.50");
            Assert.Equal("Required quantity doesn't exceeds purchase quantity.", browser.Text("lblSellsProductMsg"));
            // Chosen again to see the sold total stay at 30, and without the price the same 21 is
            // refused as well.
            ChoosePurchase(browser, purchase);
            Assert.Equal("30", browser.Value("txtAlreadyReceiveQty"));
            Sell(browser, "21");
            Assert.Equal("Required quantity doesn't exceeds purchase quantity.", browser.Text("lblSellsProductMsg"));
        }

        [Fact]
        public void OrderSavesItsLinesLowersTheStockAndSavesItsTotals()
        {
            Browser browser = new Browser();
            Purchase purchase = AddPurchase(browser, "50", "12.50");
            // Worked totals: 5 at 12.50 is 62.50, and less the 2.00 discount that gives 60.50,
            // while stock falls from 50 to 45.
            string orderNo = PlaceOrder(browser, purchase, "5", "2");
            Assert.Equal("Order No : " + orderNo + " is save successfully.", browser.Text("lblShowMsg"));
            // lblOrderID now shows the next number.
            Assert.Equal(int.Parse(orderNo) + 1, int.Parse(browser.Text("lblOrderID")));

            browser.Get("Order.aspx");
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            Assert.Equal(new[] { purchase.PurchaseOrderNo, purchase.Product, purchase.Code, "45", "12.50" }, browser.Row("gvProducs", purchase.Code).Skip(1));
            // The row is picked by its second cell, the order number, and its cells are then
            // compared with the totals above.
            Assert.Equal(new[] { orderNo, "0", "Walk-in", "62.50", "2.00", "60.50" }, browser.Rows("gvCustomers").First(cells => cells[1] == orderNo).Skip(1).Take(6));
        }

        [Fact]
        public void TwoCashiersOnTheOrderPageSaveDifferentOrderNumbers()
        {
            Browser first = new Browser(), second = new Browser();
            Purchase purchase = AddPurchase(first, "50", "12.50");
            first.Get("Order.aspx");
            second.Get("Order.aspx");
            // Both pages show the same next number before either one saves.
            Assert.Equal(first.Text("lblOrderID"), second.Text("lblOrderID"));
            Tick(first, purchase);
            Tick(second, purchase);
            SubmitOrder(first, "1", "0");
            SubmitOrder(second, "1", "0");
            // Both saves succeed, yet their messages differ, so the second order got its own
            // number.
            Assert.EndsWith(" is save successfully.", second.Text("lblShowMsg"));
            Assert.NotEqual(first.Text("lblShowMsg"), second.Text("lblShowMsg"));
            first.Get("Order.aspx");
            first.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", purchase.CategoryID } });
            // Stock of 50, less one for each of the two orders, leaves 48 in the fifth cell.
            Assert.Equal("48", first.Row("gvProducs", purchase.Code)[4]);
        }

        [Fact]
        public void OrderWithABadLineSavesNoneOfItsLinesAndShowsNoSuccess()
        {
            Browser browser = new Browser();
            Purchase kept = AddPurchase(browser, "50", "12.50"), other = AddPurchase(browser, "40", "3.00");
            browser.Get("Order.aspx");
            Tick(browser, kept);
            Tick(browser, other);
            // ctl02 and ctl03 are the grid's first and second data rows. "five" is not a number,
            // so the second line fails.
            browser.Post(new Dictionary<string, string>
            {
                { "GridView1$ctl02$txtReqQty", "5" }, { "GridView1$ctl03$txtReqQty", "five" },
                { "txtCustomerName", "Walk-in" }, { "btnOrder", "Place Order" }
            });
            // The label may be missing or empty, and either counts as no success being shown.
            Assert.Equal("", browser.Text("lblShowMsg") ?? "");
            browser.Get("Order.aspx");
            browser.PostBack("ddlCategorylist", "", new Dictionary<string, string> { { "ddlCategorylist", kept.CategoryID } });
            // Stock still at 50 shows that the valid first line was not saved either.
            Assert.Equal("50", browser.Row("gvProducs", kept.Code)[4]);
        }

        [Fact]
        public void UserPageOpens()
        {
            Browser browser = new Browser();
            browser.Get("User.aspx");
            // Staying on User.aspx means the signed-in session was accepted.
            Assert.Equal("User.aspx", browser.Path);
            Assert.Contains("<h2>User</h2>", browser.Page);
        }
    }
}
