/*
 * Tests the read/write service over HTTP. Some tests go through DataServiceContext; others send
 * raw requests and parse the Atom feed. The small classes below declare only the properties the
 * tests read, and Context turns on IgnoreMissingProperties so the feed's other properties are
 * skipped. The fixture starts the service on port 52671 once for the class. Each test instance
 * deletes the customer BOGUS before and after it runs, so the write tests never meet a leftover.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NwindDataServices.Tests
{
    public class Category
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
    }

    public class Product
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
    }

    public class Customer
    {
        public Customer()
        {
            // Starting with an empty list gives LoadProperty a collection to fill with the
            // customer's orders.
            this.Orders = new List<Order>();
        }

        public string CustomerID { get; set; }
        public string CompanyName { get; set; }
        public string Country { get; set; }
        public List<Order> Orders { get; set; }
    }

    public class Order
    {
        public int OrderID { get; set; }
        /// <summary>
        /// The nullable types let o.Freight &gt;= 500 below compile as a lifted comparison and
        /// accept null values from the feed.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public decimal? Freight { get; set; }
        public string ShipCountry { get; set; }
    }

    /// <summary>
    /// The read/write service as its Program hosts it, read and changed over HTTP.
    /// </summary>
    public class NorthwindService : ServiceProcess
    {
        public NorthwindService()
            : base("NwindDataServices", 52671)
        {
        }
    }

    public class NorthwindServiceTests : IClassFixture<NorthwindService>, IDisposable
    {
        private readonly ServiceProcess service;

        public NorthwindServiceTests(NorthwindService service)
        {
            this.service = service;
            this.service.Send("DELETE", "Customers('BOGUS')");
        }

        public void Dispose()
        {
            this.service.Send("DELETE", "Customers('BOGUS')");
        }

        [Fact]
        public void CategoriesWithTheirProducts()
        {
            DataServiceContext context = this.Context();
            // Equal also checks the order in which the service returns the categories: by key,
            // with no $orderby.
            Assert.Equal(new[] { 1, 2, 3 }, context.CreateQuery<Category>("Categories").ToList().Select(c => c.CategoryID));
            // Execute follows a navigation URI directly, reading the products of category 1.
            Assert.Equal(new[] { "Mountain Roast Coffee", "Ginger Soda" },
                context.Execute<Product>(new Uri(this.service.Root, "Categories(1)/Products")).Select(p => p.ProductName));
        }

        [Fact]
        public void UsaCustomersByNameWithTheirOrders()
        {
            DataServiceContext context = this.Context();
            // The client turns the where and orderby clauses into $filter and $orderby options on
            // the request.
            List<Customer> customers = (from c in context.CreateQuery<Customer>("Customers") where c.Country == "USA" orderby c.CompanyName select c).ToList();
            Assert.Equal(new[] { "BLUEB", "JAKES", "PINEC", "SPLIR" }, customers.Select(c => c.CustomerID));
            // Orders are not in the customer feed without an expansion. LoadProperty fetches them
            // for the first customer, BLUEB, into the list the constructor made.
            context.LoadProperty(customers[0], "Orders");
            // The ids are sorted before comparing because the order of the loaded orders is not
            // under test.
            Assert.Equal(new[] { 10001, 10004 }, customers[0].Orders.Select(o => o.OrderID).OrderBy(id => id));
        }

        [Fact]
        public void UsaOrdersOfLargeFreightNewestFirst()
        {
            List<Order> orders = (from o in this.Context().CreateQuery<Order>("Orders")
                                  where o.ShipCountry == "USA" && o.Freight >= 500
                                  orderby o.OrderDate descending
                                  select o).ToList();
            Assert.Equal(new[] { 10002, 10001, 10003 }, orders.Select(o => o.OrderID));
        }

        [Fact]
        public void KeyThatIsNotThereAnswers404()
        {
            // A customer key and an order key that match nothing both answer 404.
            Assert.Equal(404, this.service.Send("GET", "Customers('NOONE')"));
            Assert.Equal(404, this.service.Send("GET", "Orders(1)/Customers"));
        }

        [Fact]
        public void InsertReplaceAndDeleteBogus()
        {
            DataServiceContext context = this.Context();
            Customer bogus = new Customer { CustomerID = "BOGUS", CompanyName = "Bogus Software, Inc.", Country = "USA" };
            context.AddObject("Customers", bogus);
            // Read uses a fresh context, so the name is checked against what the service stored,
            // not against the tracked object.
            context.SaveChanges();
            Assert.Equal("Bogus Software, Inc.", this.Read("BOGUS").CompanyName);

            bogus.CompanyName = "Bogus Software Corp.";
            context.UpdateObject(bogus);
            // ReplaceOnUpdate sends the update as PUT. The default would send MERGE, which
            // RightNotGrantedAnswers403 shows the service refuses.
            context.SaveChanges(SaveChangesOptions.ReplaceOnUpdate);
            Assert.Equal("Bogus Software Corp.", this.Read("BOGUS").CompanyName);

            context.DeleteObject(bogus);
            context.SaveChanges();
            Assert.Equal(404, this.service.Send("GET", "Customers('BOGUS')"));
        }

        [Fact]
        public void InterceptorRefusesEveryCustomerButBogus()
        {
            DataServiceContext context = this.Context();
            // The service refuses OTHER with a 400 and the message checked below, and the GET then
            // shows that nothing was stored.
            context.AddObject("Customers", new Customer { CustomerID = "OTHER", CompanyName = "Other Co.", Country = "USA" });
            AssertRefused(context, "Cannot insert customer other than BOGUS.");
            Assert.Equal(404, this.service.Send("GET", "Customers('OTHER')"));

            // Each step uses a new context, because a failed SaveChanges leaves its change pending
            // and would send it again on the next call.
            context = this.Context();
            Customer jakes = context.Execute<Customer>(new Uri(this.service.Root, "Customers('JAKES')")).Single();
            jakes.CompanyName = "Renamed";
            context.UpdateObject(jakes);
            AssertRefused(context, "Cannot update customer other than BOGUS.");

            context = this.Context();
            // The entity read through the previous context is attached to this one, so
            // DeleteObject can track it without a second read.
            context.AttachTo("Customers", jakes);
            context.DeleteObject(jakes);
            AssertRefused(context, "Cannot delete customer other than BOGUS.");
            // After both the refused update and the refused delete, the stored name of JAKES is
            // unchanged.
            Assert.Equal("Jake's Hardware", this.Read("JAKES").CompanyName);
        }

        [Fact]
        public void FilterReadsQuotesDecimalsAndParentheses()
        {
            // Two quotes stand for one quote inside a string literal.
            Assert.Equal(new[] { "JAKES" }, this.Keys("Customers?$filter=CompanyName eq 'Jake''s Hardware'", "CustomerID"));
            // The M suffix makes 500.01 a decimal literal, compared with the Freight column.
            Assert.Equal(new[] { "10001", "10002", "10006", "10007" }, this.Keys("Orders?$filter=Freight ge 500.01M", "OrderID"));
            // Empty parentheses after the set name, parentheses around each comparison, and
            // doubled parentheses are all accepted.
            Assert.Equal(new[] { "10001", "10002", "10003" }, this.Keys("Orders()?$filter=(ShipCountry eq 'USA') and ((Freight ge 500))", "OrderID"));
            // An unclosed parenthesis and an unknown property both answer 400.
            Assert.Equal(400, this.service.Send("GET", "Orders?$filter=(ShipCountry eq 'USA'"));
            Assert.Equal(400, this.service.Send("GET", "Orders?$filter=NoSuchProperty eq 1"));
        }

        [Fact]
        public void OrderByOnePropertyUpOrDown()
        {
            // Freight ascending, then with desc descending; only the first three keys are
            // compared.
            Assert.Equal(new[] { "10005", "10004", "10008" }, this.Keys("Orders?$orderby=Freight", "OrderID").Take(3));
            Assert.Equal(new[] { "10006", "10002", "10007" }, this.Keys("Orders?$orderby=Freight desc", "OrderID").Take(3));
        }

        [Fact]
        public void RightNotGrantedAnswers403()
        {
            Assert.Equal(403, this.service.Send("MERGE", "Customers('JAKES')"));
        }

        private DataServiceContext Context()
        {
            DataServiceContext context = new DataServiceContext(this.service.Root);
            // Without this setting, the client would fail on properties that the classes above do
            // not declare.
            context.IgnoreMissingProperties = true;
            return context;
        }

        private Customer Read(string id)
        {
            return this.Context().Execute<Customer>(new Uri(this.service.Root, "Customers('" + id + "')")).Single();
        }

        private IEnumerable<string> Keys(string query, string key)
        {
            // Reads the Atom feed directly and returns the text of every key element in the
            // dataservices namespace, in document order. This lets tests check query options that
            // are written by hand rather than built by the client.
            using (WebClient client = new WebClient())
                return XDocument.Parse(client.DownloadString(new Uri(this.service.Root, query)))
                    .Descendants(XName.Get(key, "http://schemas.microsoft.com/ado/2007/08/dataservices")).Select(e => e.Value).ToList();
        }

        private static void AssertRefused(DataServiceContext context, string message)
        {
            Exception error = Assert.ThrowsAny<Exception>(() => context.SaveChanges(SaveChangesOptions.ReplaceOnUpdate));
            // The client wraps the response error in other exceptions. This loop walks
            // InnerException down to the DataServiceClientException that carries the status code.
            while (!(error is DataServiceClientException))
                error = error.InnerException;
            Assert.Equal(400, ((DataServiceClientException)error).StatusCode);
            // The interceptor's message reaches the client inside the error body.
            Assert.Contains(message, error.Message);
        }
    }
}
