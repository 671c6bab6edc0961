/*
 * Runs the shared client queries, plus a few of this client's own, against the read/write service
 * on port 52674. These tests only read, so nothing is cleaned up. The constructor takes no
 * fixture, but declaring IClassFixture still makes xUnit start the service once for the class and
 * dispose it after the last test.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NwindDSClientCS.Tests
{
    public class NorthwindService : ServiceProcess
    {
        public NorthwindService()
            : base("NwindDataServices", 52674)
        {
        }
    }

    /// <summary>
    /// The WebClient client's queries against the read/write service, in LINQ and in URI mode.
    /// </summary>
    public class MainFormTests : ClientQueryTests, IClassFixture<NorthwindService>
    {
        public MainFormTests()
            : base(new ClientForm(new MainForm(), 52674))
        {
        }

        [Fact]
        public void CustomersInUriModeListEveryUsaCustomerWithOrders()
        {
            string result = this.Form.Click("btnCustomers", false);
            Assert.Contains("CustomerID = BLUEB, CompanyName = Blue Bay Outfitters\r\n" +
                "   OrderID = 10001, OrderDate = 03/04/2026, ShipName = Blue Bay Outfitters\r\n", result);
            Assert.Contains("CustomerID = SPLIR, CompanyName = Split Rail Fencing\r\nElapsed time:", result);
            // The customer ALPEN must be left out of the URI-mode list.
            Assert.DoesNotContain("ALPEN", result);
        }

        [Fact]
        public void GroupByListsEachUsaCustomerWithItsOrders()
        {
            string result = this.Form.Click("btnGroupByQuery", true);
            // Here the orders under each customer are expected oldest first: 10002 before 10005.
            Assert.Contains("CompanyName = Jake's Hardware, ContactName = Jake Morrow\r\n" +
                "   OrderID = 10002, OrderDate = 05/10/2026, ShipCountry = USA\r\n" +
                "   OrderID = 10005, OrderDate = 06/02/2026, ShipCountry = USA\r\n\r\n", result);
            Assert.Contains("CompanyName = Split Rail Fencing, ContactName = Hank Dorsey\r\nElapsed time:", result);
        }

        [Fact]
        public void GroupByInUriModeShowsTheElapsedTimeAlone()
        {
            // Products fills the result box first. StartsWith then shows that the GroupBy click
            // replaced that text rather than appending to it, printing only the timing in URI
            // mode.
            this.Form.Click("btnProducts", true);
            Assert.StartsWith("Elapsed time:", this.Form.Click("btnGroupByQuery", false));
        }

        [Fact]
        public void QueriesGoToThePortInThePortBox()
        {
            // No service listens on 52679, so the click throws. The form reads the port box on
            // each click, so rewriting it to 52674 makes the same form succeed.
            ClientForm elsewhere = new ClientForm(new MainForm(), 52679);
            Assert.ThrowsAny<Exception>(() => elsewhere.Click("btnOrders", true));
            elsewhere.Field<System.Windows.Forms.TextBox>("txtPort").Text = "52674";
            Assert.Contains("OrderID = 10002", elsewhere.Click("btnOrders", true));
        }
    }
}
