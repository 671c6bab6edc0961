/*
 * Holds the query tests that both client test classes share. Each derived class runs a service on
 * its own port and passes in a ClientForm bound to that port. Every test clicks one query button
 * and checks the printed text against the service's seeded data. The theories run once with LINQ
 * to REST on and once with it off, so both request paths must print the same lines.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The queries that both clients run alike against the read/write service, in LINQ and in URI mode.
/// </summary>
public abstract class ClientQueryTests
{
    protected ClientQueryTests(ClientForm form)
    {
        this.Form = form;
    }

    protected ClientForm Form { get; private set; }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ProductsFollowTheirCategory(bool linq)
    {
        string result = this.Form.Click("btnProducts", linq);
        // Contains is used because the output also carries a timing line. The two halves are
        // checked separately, since the lines between them are not asserted.
        Assert.Contains("CategoryID = 1, CategoryName = Beverages\r\n" +
            "   ProductName = Mountain Roast Coffee, UnitsInStock = 40\r\n" +
            "   ProductName = Ginger Soda, UnitsInStock = 25\r\n" +
            "CategoryID = 2, CategoryName = Condiments\r\n", result);
        // Ending with "Elapsed time:" shows that category 3 and its two products are the last data
        // printed.
        Assert.Contains("CategoryID = 3, CategoryName = Produce\r\n" +
            "   ProductName = Dried Apple Rings, UnitsInStock = 35\r\n" +
            "   ProductName = Sun-Dried Tomatoes, UnitsInStock = 12\r\nElapsed time:", result);
    }

    [Fact]
    public void CustomersInLinqModeHaveAnOrderAbove500()
    {
        string result = this.Form.Click("btnCustomers", true);
        // The lazy group stops at the first comma, so each capture is one CompanyName value. Equal
        // also fixes the count and order of the matches.
        Assert.Equal(new[] { "Blue Bay Outfitters", "Jake's Hardware" },
            Regex.Matches(result, "CompanyName = (.*?),").Cast<Match>().Select(m => m.Groups[1].Value));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void OrdersOfUsaFreightFrom500NewestFirst(bool linq)
    {
        // These are exactly three orders in this order: USA orders with freight from 500 up,
        // newest date first.
        Assert.Equal(new[] { "10002", "10001", "10003" },
            Regex.Matches(this.Form.Click("btnOrders", linq), "OrderID = (\\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
    }
}
