using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NwindDSClientCS003.Tests
{
    public class NorthwindService : ServiceProcess
    {
        public NorthwindService()
            : base("NwindDataServices", 52673)
        {
        }
    }

    /// <summary>
    /// The 003 client's queries and changes against the 001 service.
    /// </summary>
    public class MainFormTests : IClassFixture<NorthwindService>, IDisposable
    {
        private readonly NorthwindService service;
        private readonly ClientForm form = new ClientForm(new NwindDSClientCS.MainForm(), 52673);

        public MainFormTests(NorthwindService service)
        {
            this.service = service;
            service.Send("DELETE", "Customers('BOGUS')");
        }

        public void Dispose()
        {
            this.service.Send("DELETE", "Customers('BOGUS')");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ProductsFollowTheirCategory(bool linq)
        {
            Assert.Contains("CategoryID = 3, CategoryName = Produce\r\n" +
                "   ProductName = Dried Apple Rings, UnitsInStock = 35\r\n" +
                "   ProductName = Sun-Dried Tomatoes, UnitsInStock = 12\r\nElapsed time:", this.form.Click("btnProducts", linq));
        }

        [Fact]
        public void CustomersInLinqModeHaveAnOrderAbove500()
        {
            string result = this.form.Click("btnCustomers", true);
            Assert.Equal(new[] { "Blue Bay Outfitters", "Jake's Hardware" },
                Regex.Matches(result, "CompanyName = (.*?),").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void CustomersInUriModeListEveryUsaCustomerWithOrders()
        {
            string result = this.form.Click("btnCustomers", false);
            Assert.Contains("Country eq 'USA'\r\nCustomerID = BLUEB, CompanyName = Blue Bay Outfitters\r\n" +
                "   OrderID = 10001, OrderDate = 03/04/2026, ShipName = Blue Bay Outfitters\r\n", result);
            Assert.Contains("CustomerID = SPLIR, CompanyName = Split Rail Fencing\r\nElapsed time:", result);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OrdersOfUsaFreightFrom500NewestFirst(bool linq)
        {
            Assert.Equal(new[] { "10002", "10001", "10003" },
                Regex.Matches(this.form.Click("btnOrders", linq), "OrderID = (\\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void GroupByListsEachUsaCustomerWithItsOrders()
        {
            string result = this.form.Click("btnGroupByQuery", true);
            Assert.Contains("CompanyName = Jake's Hardware, ContactName = Jake Morrow\r\n" +
                "   OrderID = 10005, OrderDate = 06/02/2026, ShipCountry = USA\r\n" +
                "   OrderID = 10002, OrderDate = 05/10/2026, ShipCountry = USA\r\n\r\n", result);
            Assert.Contains("CompanyName = Split Rail Fencing, ContactName = Hank Dorsey\r\nElapsed time:", result);
            Assert.StartsWith("URI queries don't support GroupBy\r\nElapsed time:", this.form.Click("btnGroupByQuery", false));
        }

        [Fact]
        public void InsertShowsBogusAmongUsaCustomers()
        {
            Assert.Contains("CustomerID = BOGUS, CompanyName = Bogus Software, Inc., ContactName = Joe Bogus\r\n", this.form.Click("btnPost", true));
        }

        [Fact]
        public void UpdateReplacesBogusNames()
        {
            this.form.Click("btnPost", true);
            Assert.Contains("CustomerID = BOGUS, CompanyName = Bogus Software Corp., ContactName = Joseph E. Bogus\r\n", this.form.Click("btnUpdate", true));
        }

        [Fact]
        public void DeleteRemovesBogus()
        {
            this.form.Click("btnPost", true);
            string result = this.form.Click("btnDelete", true);
            Assert.DoesNotContain("BOGUS", result);
            Assert.Contains("CustomerID = SPLIR", result);
        }
    }
}
