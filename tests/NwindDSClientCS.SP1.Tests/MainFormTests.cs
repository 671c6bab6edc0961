/*
 * Runs the shared client queries, plus the SP1 client's insert, update and delete, against the
 * read/write service on port 52673. Test parallelization is turned off for the assembly because
 * all the tests share one service process and its data. Every write test works on the customer
 * BOGUS. The constructor and Dispose both delete it, so each test begins and ends without it,
 * whatever the previous test left.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NwindDSClientCS.SP1.Tests
{
    public class NorthwindService : ServiceProcess
    {
        public NorthwindService()
            : base("NwindDataServices", 52673)
        {
        }
    }

    /// <summary>
    /// The SP1 client's queries and changes against the read/write service.
    /// </summary>
    public class MainFormTests : ClientQueryTests, IClassFixture<NorthwindService>, IDisposable
    {
        private readonly NorthwindService service;

        public MainFormTests(NorthwindService service)
            : base(new ClientForm(new NwindDSClientCS.MainForm(), 52673))
        {
            this.service = service;
            // xUnit builds a new instance for every test, so this runs before each one. The 404
            // that comes back when BOGUS is absent is ignored.
            service.Send("DELETE", "Customers('BOGUS')");
        }

        public void Dispose()
        {
            this.service.Send("DELETE", "Customers('BOGUS')");
        }

        [Fact]
        public void CustomersInUriModeListEveryUsaCustomerWithOrders()
        {
            string result = this.Form.Click("btnCustomers", false);
            // In URI mode the form first prints the filter it sends, then each customer with its
            // orders.
            Assert.Contains("Country eq 'USA'\r\nCustomerID = BLUEB, CompanyName = Blue Bay Outfitters\r\n" +
                "   OrderID = 10001, OrderDate = 03/04/2026, ShipName = Blue Bay Outfitters\r\n", result);
            Assert.Contains("CustomerID = SPLIR, CompanyName = Split Rail Fencing\r\nElapsed time:", result);
        }

        [Fact]
        public void GroupByListsEachUsaCustomerWithItsOrders()
        {
            string result = this.Form.Click("btnGroupByQuery", true);
            Assert.Contains("CompanyName = Jake's Hardware, ContactName = Jake Morrow\r\n" +
                "   OrderID = 10005, OrderDate = 06/02/2026, ShipCountry = USA\r\n" +
                "   OrderID = 10002, OrderDate = 05/10/2026, ShipCountry = USA\r\n\r\n", result);
            Assert.Contains("CompanyName = Split Rail Fencing, ContactName = Hank Dorsey\r\nElapsed time:", result);
            // In URI mode this handler prints that GroupBy is unsupported, followed only by the
            // timing line.
            Assert.StartsWith("URI queries don't support GroupBy\r\nElapsed time:", this.Form.Click("btnGroupByQuery", false));
        }

        [Fact]
        public void PortBoxWithALetterKeepsTheLastValidAddress()
        {
            // The trailing letter makes the port unreadable, yet the query still reaches 52673, so
            // the form keeps the last port it could read.
            this.Form.Field<System.Windows.Forms.TextBox>("txtPort").Text = "52673x";
            Assert.Contains("OrderID = 10002", this.Form.Click("btnOrders", true));
        }

        [Fact]
        public void InsertShowsBogusAmongUsaCustomers()
        {
            Assert.Contains("CustomerID = BOGUS, CompanyName = Bogus Software, Inc., ContactName = Joe Bogus\r\n", this.Form.Click("btnPost", true));
        }

        [Fact]
        public void UpdateReplacesBogusNames()
        {
            this.Form.Click("btnPost", true);
            // Update needs BOGUS to exist, so it is posted first in the same test.
            Assert.Contains("CustomerID = BOGUS, CompanyName = Bogus Software Corp., ContactName = Joseph E. Bogus\r\n", this.Form.Click("btnUpdate", true));
        }

        [Fact]
        public void DeleteRemovesBogus()
        {
            this.Form.Click("btnPost", true);
            // SPLIR still being listed shows that the delete removed only BOGUS and that the list
            // was still printed.
            string result = this.Form.Click("btnDelete", true);
            Assert.DoesNotContain("BOGUS", result);
            Assert.Contains("CustomerID = SPLIR", result);
        }
    }
}
