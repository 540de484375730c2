/*
 * Checks sign-in and session gating. A correct password reaches Home.aspx with its menu links,
 * while a wrong password or no session ends on Login.aspx. Page methods and the orders web service
 * answer a visitor with a sign-in prompt. A last test calls SqlHelper directly to see database
 * errors come back as DAOException. Parallel running is turned off for the whole assembly, so
 * tests that read and then advance shared numbers, such as the next order number, do not
 * interleave.
 */
using System.Collections;
using POS.DLL.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POS.Tests
{
    public class SignInTests
    {
        [Fact]
        public void RightPasswordReachesHomeWithItsMenu()
        {
            Browser browser = new Browser(signIn: false);
            browser.SignIn("admin", "admin123");
            Assert.Equal("Home.aspx", browser.Path);
            // Each menu entry must appear as a root-relative link, and UI/OrdersReport keeps its
            // folder in the path.
            foreach (string page in new[] { "Customers", "CustomersOrder", "OrderDetailed", "Product", "SellsProduct", "Order", "BillReport", "UI/OrdersReport", "User" })
                Assert.Contains("href=\"/" + page + ".aspx\"", browser.Page);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Browser browser = new Browser(signIn: false);
            // This password differs from the right one only in letter case, so the check must be
            // case-sensitive.
            browser.SignIn("admin", "Admin123");
            Assert.Equal("Login.aspx", browser.Path);
            Assert.Equal("Invalid user name or password", browser.Text("lblLoginMsg"));
            // The failed attempt must leave no session behind, so a later page request is still
            // sent to login.
            browser.Get("Home.aspx");
            Assert.Equal("Login.aspx", browser.Path);
        }

        [Fact]
        public void VisitorWithoutSessionIsSentToLogin()
        {
            Browser browser = new Browser(signIn: false);
            browser.Get("Customers.aspx");
            Assert.Equal("Login.aspx", browser.Path);
        }

        [Fact]
        public void PageMethodsAndServiceRefuseAVisitorWithoutSession()
        {
            Browser visitor = new Browser(signIn: false);
            // A unique name lets the signed-in check below tell whether any refused call stored
            // it.
            string name = CustomerPagesTests.Unique("Visitor");
            Assert.Contains("Please sign in.", visitor.CallPageMethod("Customers.aspx", "ProcessCity", "{\"newCity\":\"" + name + "\"}"));
            Assert.Contains("Please sign in.", visitor.CallPageMethod("Customers.aspx", "ProcessCountry", "{\"newCountry\":\"" + name + "\"}"));
            Assert.Contains("Please sign in.", visitor.CallPageMethod("CustomersOrder.aspx", "ProcessLayer", "{\"newLayer\":\"" + name + "\"}"));
            Assert.Contains("Please sign in.", visitor.CallPageMethod("Product.aspx", "ProcessIT", "{\"newProduct\":\"" + name + "\",\"categoryID\":\"1\"}"));
            Assert.Contains("Please sign in.", visitor.PostPlain("OrdersDetailService.asmx/GetAllOrders"));

            // A signed-in browser then confirms the name appears on neither page, so the refused
            // calls saved nothing there.
            Browser browser = new Browser();
            browser.Get("Customers.aspx");
            Assert.DoesNotContain(name, browser.Page);
            browser.Get("CustomersOrder.aspx");
            Assert.DoesNotContain(name, browser.Page);
        }

        [Fact]
        public void FailingProcedureRaisesDAOException()
        {
            // The SQL Server stand-in answers a failing statement with a SQL error, which SqlHelper turns into its DAOException.
            SqlHelper helper = new SqlHelper();
            try
            {
                // The error message must name the procedure that failed.
                DAOException error = Assert.Throws<DAOException>(() => helper.ExecuteNonQueryR("sp_NoSuchProcedure", new Hashtable()));
                Assert.Contains("sp_NoSuchProcedure", error.Message);
                // Plain SQL text goes through a separate path, which must wrap its error the same
                // way.
                Assert.Throws<DAOException>(() => helper.ExecuteSqlQueryDataTable("SELECT * FROM NoSuchTable"));
            }
            finally
            {
                // Disposed in finally so the helper is released even when an assertion throws.
                helper.Dispose();
            }
        }
    }
}
