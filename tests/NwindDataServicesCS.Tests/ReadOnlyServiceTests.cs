/*
 * Tests the read-only service on port 52672 as its Program hosts it. Its feeds must match those of
 * the read/write service, a client's queries must work against it, every write must answer 403,
 * and its Supplier entity must refuse bad values. The two extern aliases name types from the
 * client program and from the read-only service assembly without clashing with other types of the
 * same names.
 */
extern alias client;
extern alias readOnly;

using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NwindDataServicesCS.Tests
{
    public class ReadOnlyService : ServiceProcess
    {
        public ReadOnlyService()
            : base("NwindDataServicesCS", 52672)
        {
        }
    }

    /// <summary>
    /// The read-only service as its Program hosts it: reads as the read/write service does, refuses every write.
    /// </summary>
    public class ReadOnlyServiceTests : IClassFixture<ReadOnlyService>
    {
        private readonly ReadOnlyService service;

        public ReadOnlyServiceTests(ReadOnlyService service)
        {
            this.service = service;
        }

        [Fact]
        public void ReadsAsTheReadWriteService()
        {
            string[] queries = { "Categories(1)/Products", "Customers?$filter=Country eq 'USA'&$orderby=CompanyName", "Orders", "Suppliers(2)" };
            // A read/write service runs on 52675 only for this test and is killed when the using
            // block ends.
            using (ServiceProcess readWrite = new ServiceProcess("NwindDataServices", 52675))
            {
                foreach (string query in queries)
                    Assert.Equal(Properties(readWrite, query), Properties(this.service, query));
            }
            // This guards against both sides being equally empty: supplier 2 must really carry
            // data.
            Assert.Contains("Northern Pantry Ltd.", Properties(this.service, "Suppliers(2)"));
        }

        [Fact]
        public void ClientQueriesWorkAgainstIt()
        {
            // The client from another test project, pointed at this service's port.
            ClientForm form = new ClientForm(new client::NwindDSClientCS.MainForm(), 52672);
            Assert.Contains("   ProductName = Ginger Soda, UnitsInStock = 25\r\n", form.Click("btnProducts", false));
            Assert.Contains("CustomerID = SPLIR", form.Click("btnCustomers", false));
            Assert.Contains("OrderID = 10002, ShipName = Jake's Hardware", form.Click("btnOrders", true));
            Assert.Contains("   OrderID = 10003, OrderDate = 01/20/2026, ShipCountry = USA\r\n", form.Click("btnGroupByQuery", true));
        }

        [Fact]
        public void EveryWriteAnswers403AndChangesNothing()
        {
            Assert.Equal(403, this.service.Send("POST", "Customers"));
            Assert.Equal(403, this.service.Send("PUT", "Categories(1)"));
            Assert.Equal(403, this.service.Send("DELETE", "Products(1)"));
            // The refused DELETE left product 1 in place.
            Assert.Equal(200, this.service.Send("GET", "Products(1)"));
        }

        [Fact]
        public void SupplierRefusesTextLongerThanItsColumn()
        {
            readOnly::NorthwindModel.Supplier supplier = new readOnly::NorthwindModel.Supplier();
            // Forty characters fit the column; one more throws.
            supplier.CompanyName = new string('x', 40);
            Assert.Throws<ConstraintException>(() => supplier.CompanyName = new string('x', 41));
            // City has a shorter limit, which this 16-character name exceeds.
            Assert.Throws<ConstraintException>(() => supplier.City = "Rancho Cucamonga");
            // CompanyName is not nullable, so null throws too.
            Assert.Throws<ConstraintException>(() => supplier.CompanyName = null);
            // The refused sets leave the 40-character value in place.
            Assert.Equal(new string('x', 40), supplier.CompanyName);
        }

        private static string Properties(ServiceProcess service, string query)
        {
            // Concatenating the m:properties elements as XML strings compares every property's
            // name, type attribute and value, in order.
            using (WebClient client = new WebClient())
                return string.Concat(XDocument.Parse(client.DownloadString(new Uri(service.Root, query)))
                    .Descendants(XName.Get("properties", "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata")));
        }
    }
}
