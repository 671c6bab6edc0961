using System;
using System.Linq;
using System.Text.RegularExpressions;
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
    /// The 004 client's queries against the 001 service, in LINQ and in URI mode.
    /// </summary>
    public class MainFormTests : IClassFixture<NorthwindService>
    {
        private readonly ClientForm form = new ClientForm(new MainForm(), 52674);

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ProductsFollowTheirCategory(bool linq)
        {
            string result = this.form.Click("btnProducts", linq);
            Assert.Contains("CategoryID = 1, CategoryName = Beverages\r\n" +
                "   ProductName = Mountain Roast Coffee, UnitsInStock = 40\r\n" +
                "   ProductName = Ginger Soda, UnitsInStock = 25\r\n" +
                "CategoryID = 2, CategoryName = Condiments\r\n", result);
            Assert.Contains("   ProductName = Sun-Dried Tomatoes, UnitsInStock = 12\r\nElapsed time:", result);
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
            Assert.Contains("CustomerID = BLUEB, CompanyName = Blue Bay Outfitters\r\n" +
                "   OrderID = 10001, OrderDate = 03/04/2026, ShipName = Blue Bay Outfitters\r\n", result);
            Assert.Contains("CustomerID = SPLIR, CompanyName = Split Rail Fencing\r\nElapsed time:", result);
            Assert.DoesNotContain("ALPEN", result);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OrdersOfUsaFreightFrom500NewestFirst(bool linq)
        {
            string result = this.form.Click("btnOrders", linq);
            Assert.Equal(new[] { "10002", "10001", "10003" },
                Regex.Matches(result, "OrderID = (\\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void GroupByListsEachUsaCustomerWithItsOrders()
        {
            string result = this.form.Click("btnGroupByQuery", true);
            Assert.Contains("CompanyName = Jake's Hardware, ContactName = Jake Morrow\r\n" +
                "   OrderID = 10002, OrderDate = 05/10/2026, ShipCountry = USA\r\n" +
                "   OrderID = 10005, OrderDate = 06/02/2026, ShipCountry = USA\r\n\r\n", result);
            Assert.Contains("CompanyName = Split Rail Fencing, ContactName = Hank Dorsey\r\nElapsed time:", result);
        }

        [Fact]
        public void GroupByInUriModeShowsTheElapsedTimeAlone()
        {
            this.form.Click("btnProducts", true);
            Assert.StartsWith("Elapsed time:", this.form.Click("btnGroupByQuery", false));
        }

        [Fact]
        public void QueriesGoToThePortInThePortBox()
        {
            ClientForm elsewhere = new ClientForm(new MainForm(), 52679);
            Assert.ThrowsAny<Exception>(() => elsewhere.Click("btnOrders", true));
            elsewhere.Field<System.Windows.Forms.TextBox>("txtPort").Text = "52674";
            Assert.Contains("OrderID = 10002", elsewhere.Click("btnOrders", true));
        }
    }
}
