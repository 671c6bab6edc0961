using System;
using System.Linq;
using System.Text;
using Microsoft.Data.WebClient;
using System.Windows.Forms;
using System.Diagnostics;

namespace NwindDSClientCS
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared by every query handler; each handler resets it and starts from empty.
        /// </summary>
        public StringBuilder sbResult = new StringBuilder();
        /// <summary>
        /// Each handler replaces this with Stopwatch.StartNew rather than resetting it, so the
        /// field always refers to the timer of the most recent run.
        /// </summary>
        public Stopwatch swTimer = new Stopwatch();
        public string url = null;

        public MainForm()
        {
            InitializeComponent();
            // Built here, after InitializeComponent, because the designer sets txtPort.Text before
            // it attaches txtPort_TextChanged, so that handler does not run for the default port.
            url = "http://localhost:" + txtPort.Text + "/Northwind.svc";
        }
        
        private void btnProducts_Click(object sender, EventArgs e)
        {
            // Setting Length to 0 empties the builder shared with the other handlers, so output
            // from an earlier click is not carried over.
            sbResult.Length = 0;
            txtResult.Text = "";
            swTimer = Stopwatch.StartNew();
            if (chkLinqToRest.Checked)
            {
                NorthwindModel.NorthwindEntities nwind =
                    new NorthwindModel.NorthwindEntities(url);
                nwind.MergeOption = MergeOption.AppendOnly;

                // The query asks for every category, with no filter or expansion.
                var query = from c in
                                nwind.CreateQuery<NorthwindModel.Category>("Categories")
                            select c;

                sbResult.Append
                    ("LINQ to REST query: from c in entities.CreateQuery<Category>(\"Categories?$expand=Products\" ) select c;\r\n");

                // Query the data service.
                foreach (NorthwindModel.Category c in query)
                {
                    sbResult.Append(String.Format(
                        "CategoryID = {0}, CategoryName = {1}\r\n",
                        c.CategoryID,
                        c.CategoryName));
                    // Called before reading c.Products, which the Category type starts as an empty
                    // collection. It runs once per category inside the loop, so N categories mean
                    // N extra loads.
                    nwind.LoadProperty(c, "Products");
                    foreach (NorthwindModel.Product p in c.Products)
                    {
                        sbResult.Append(String.Format(
                        "   ProductName = {0}, UnitsInStock = {1}\r\n",
                        p.ProductName,
                        p.UnitsInStock));
                    }
                }
            }
            else
            {
                // The URI branch uses a plain WebDataContext and writes the resource path out by
                // hand, instead of using the generated NorthwindEntities type.
                WebDataContext nwind = new WebDataContext(url);
                nwind.MergeOption = MergeOption.AppendOnly;
                // Query the data service.
                WebDataQuery<NorthwindModel.Category> query =
                    nwind.CreateQuery<NorthwindModel.Category>("/Categories");
                sbResult.Append("WebDataQuery URI: " + url + "/Categories\r\n");
                foreach (NorthwindModel.Category c in query)
                {
                    nwind.LoadProperty(c, "Products");
                    sbResult.Append(String.Format(
                        "CategoryID = {0}, CategoryName = {1}\r\n",
                        c.CategoryID,
                        c.CategoryName));
                    foreach (NorthwindModel.Product p in c.Products)
                    {
                        sbResult.Append(String.Format(
                        "   ProductName = {0}, UnitsInStock = {1}\r\n",
                        p.ProductName,
                        p.UnitsInStock));
                    }
                }
            }
            swTimer.Stop();
            // ElapsedMilliseconds is divided by 1000.0 to get seconds as a double, so 1234 ms is
            // shown as 1.234, with three decimals.
            sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
            txtResult.Text = sbResult.ToString();
        }

        private void btnCustomers_Click(object sender, EventArgs e)
        {
            sbResult.Length = 0;
            txtResult.Text = "";
            swTimer = Stopwatch.StartNew();
            // The try covers both branches, so a failing request is reported in a message box
            // instead of leaving the click handler. The finally block still stops the timer and
            // shows whatever lines were built before the failure.
            try
            {
                if (chkLinqToRest.Checked)
                {
                    NorthwindModel.NorthwindEntities nwind =
                        new NorthwindModel.NorthwindEntities(url);
                    nwind.MergeOption = MergeOption.AppendOnly;

                    // Only the country filter and the ordering are part of the query; the freight
                    // test is applied afterwards to each customer's loaded orders.
                    var query = from c
                                in nwind.CreateQuery<NorthwindModel.Customer>("Customers")
                                where c.Country == "USA"
                                orderby c.CompanyName
                                select c;

                    // Query the data service.
                    foreach (NorthwindModel.Customer c in query)
                    {
                        nwind.LoadProperty(c, "Orders");
                        // Lists a customer only if at least one order has Freight strictly above
                        // 500: freights of 120 and 610 list it, while freights of 120 and 500 do
                        // not.
                        if (c.Orders.Any(o => o.Freight > 500))
                            sbResult.Append(String.Format(
                            "CompanyName = {0}, ContactName = {1}\r\n",
                            c.CompanyName,
                            c.ContactName));
                    }
                }
                else
                {
                    WebDataContext nwind = new WebDataContext(url);
                    nwind.MergeOption = MergeOption.AppendOnly;
                    // Query the data service.
                    WebDataQuery<NorthwindModel.Customer> query =
                        nwind.CreateQuery<NorthwindModel.Customer>("/Customers?$filter=Country eq 'USA'");
                    // Unlike the LINQ branch, this one has no freight test and no ordering by
                    // company name; it prints every USA customer returned, with all of that
                    // customer's orders.
                    sbResult.Append("WebDataQuery URI: " + url + "/Customers?$filter=Country eq 'USA'\r\n");
                    foreach (NorthwindModel.Customer c in query)
                    {
                        nwind.LoadProperty(c, "Orders");
                        sbResult.Append(String.Format(
                            "CustomerID = {0}, CompanyName = {1}\r\n",
                            c.CustomerID,
                            c.CompanyName));
                        foreach (NorthwindModel.Order o in c.Orders)
                            sbResult.Append(String.Format(
                            "   OrderID = {0}, OrderDate = {1:d}, ShipName = {2}\r\n",
                            o.OrderID,
                            o.OrderDate,
                            o.ShipName));
                    }
                }
            }
            catch(Exception ex)
            {
                // InnerException is concatenated as text; when it is null the concatenation adds
                // nothing, leaving only the message and two line breaks.
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Customers Query");
            }
            finally
            {
                swTimer.Stop();
                sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
                txtResult.Text = sbResult.ToString();
            }
        }

        private void btnOrders_Click(object sender, EventArgs e)
        {
            sbResult.Length = 0;
            txtResult.Text = "";
            swTimer = Stopwatch.StartNew();
            if (chkLinqToRest.Checked)
            {
                NorthwindModel.NorthwindEntities nwind =
                    new NorthwindModel.NorthwindEntities(url);

                // Both conditions and the descending date order are part of the query itself,
                // matching the $filter and $orderby written out in the URI branch below.
                var query = from o
                            in nwind.CreateQuery<NorthwindModel.Order>("Orders")
                            where o.ShipCountry == "USA"
                              && o.Freight >= 500
                            orderby o.OrderDate descending
                            select o;

                foreach (NorthwindModel.Order o in query)
                {
                    // {2:d} gives the short date form and {3:c} the currency form of the current
                    // culture.
                    sbResult.Append(String.Format(
                         "OrderID = {0}, ShipName = {1}, ShippedDate = {2:d}, Freight = {3:c} \r\n",
                         o.OrderID,
                         o.ShipName,
                         o.ShippedDate,
                         o.Freight));
                }
            }
            else
            {
                WebDataContext nwind = new WebDataContext(url);
                nwind.MergeOption = MergeOption.AppendOnly;
                // The two string pieces join into one relative URI: the filter keeps USA orders
                // with Freight of 500 or more, and the orderby lists the newest first.
                WebDataQuery<NorthwindModel.Order> query =
                    nwind.CreateQuery<NorthwindModel.Order>("/Orders?$filter=ShipCountry eq 'USA' and Freight ge 500" +
                    "&$orderby=OrderDate desc");
                sbResult.Append("WebDataQuery URI: " + url + "/Orders?$filter=ShipCountry eq 'USA' and Freight ge 500" +
                    "&$orderby=OrderDate desc\r\n");
                foreach (NorthwindModel.Order o in query)
                {
                    sbResult.Append(String.Format(
                         "OrderID = {0}, ShipName = {1}, ShippedDate = {2:d}, Freight = {3:c} \r\n",
                         o.OrderID,
                         o.ShipName,
                         o.ShippedDate,
                         o.Freight));
                }
            }
            swTimer.Stop();
            sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
            txtResult.Text = sbResult.ToString();
        }

        private void btnGroupByQuery_Click(object sender, EventArgs e)
        {
            // Only LINQ mode is implemented; when unchecked the handler still stops the timer and
            // shows its own elapsed time.
            sbResult.Length = 0;
            swTimer = Stopwatch.StartNew();
            if (chkLinqToRest.Checked)
            {
                NorthwindModel.NorthwindEntities nwind =
                    new NorthwindModel.NorthwindEntities(url);

                // Define an outer query that returns all customers from the USA.
                var custQuery = from c in
                                    nwind.CreateQuery<NorthwindModel.Customer>("Customers")
                                where c.Country == "USA"
                                select c;

                // The builder was cleared above, so only this query's output is shown.
                sbResult.Append("Outer LINQ to REST Query: " +
                                "entities.CreateQuery<Customer>(\"Customers\").Where(c => c.Country == \"USA\"\r\n");
                sbResult.Append("Inner LINQ to REST Query: " +
                                "entities.CreateQuery<Order>(\"Orders\").Where(o => o.ShipName == c.CompanyName)\r\n\r\n");

                // Restarted after the echo lines, so those appends are not timed.
                swTimer = Stopwatch.StartNew();
                // Each customer costs a separate orders request below, so the timed work grows
                // with the number of USA customers.
                foreach (NorthwindModel.Customer c in custQuery)
                {
                    sbResult.Append(String.Format(
                        "CompanyName = {0}, ContactName = {1}\r\n",
                        c.CompanyName,
                        c.ContactName));

                    // Skip Split Rail (USA) because there are no orders for it.
                    if (c.CustomerID != "SPLIR")
                    {
                        // Use the outer query result to find related orders.
                        var orderQuery = from o in
                                             nwind.CreateQuery<NorthwindModel.Order>("Orders")
                                         where o.ShipName == c.CompanyName
                                         select o;

                        // Orders are matched by ShipName equal to the customer's CompanyName
                        // rather than by a customer key, so only orders shipped under exactly that
                        // name appear.
                        foreach (NorthwindModel.Order o in orderQuery)
                        {
                            sbResult.Append(String.Format(
                                "   OrderID = {0}, OrderDate = {1:d}, ShipCountry = {2}\r\n",
                                o.OrderID,
                                o.OrderDate,
                                o.ShipCountry));
                        }
                        // A blank line separates one customer's orders from the next customer;
                        // skipped customers get none.
                        sbResult.Append("\r\n");
                    }
                }
            }
            swTimer.Stop();
            sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
            txtResult.Text = sbResult.ToString();
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so url follows the box's current text, including partial
            // port numbers while the user is still typing.
            url = "http://localhost:" + txtPort.Text + "/Northwind.svc";
        }
    }
}
