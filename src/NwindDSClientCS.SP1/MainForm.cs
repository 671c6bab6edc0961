/*
 * A Windows Forms client that reads and edits the Northwind data service over HTTP. When the
 * checkbox is on, the query buttons use typed LINQ queries on NorthwindEntities; otherwise they
 * use hand-built URI query strings on a plain DataServiceContext. Each handler clears the shared
 * text buffer, times its requests with the shared stopwatch and writes the buffer to the results
 * box. Insert, update and delete work on the customer with ID BOGUS, then hand off to
 * DisplayUsaCustomers, which rewrites the results box with the elapsed time and the US customers.
 * Every handler reads the service address from the url field, which is rebuilt from the port box.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data.Services.Client;
using System.Text;
using NorthwindModel;
using System.Diagnostics;


namespace NwindDSClientCS
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Output buffer shared by all handlers. Query handlers reset it by setting Length to 0 before
    /// appending, so text from one click never mixes with the next.
    /// </summary>
    public StringBuilder sbResult = new StringBuilder();
    /// <summary>
    /// Replaced with a fresh running stopwatch at the start of each handler. DisplayUsaCustomers
    /// reads it after the caller has stopped it.
    /// </summary>
    public Stopwatch swTimer = new Stopwatch();
    /// <summary>
    /// Service root used by every handler. It is set here and in txtPort_TextChanged, and is never
    /// null once the constructor has run.
    /// </summary>
    public Uri url = null;

    /// <summary>
    /// Creates a new instance of MainForm.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();
      url = new Uri("http://localhost:" + txtPort.Text + "/Northwind.svc");
    }


    private void btnProducts_Click(object sender, EventArgs e)
    {
      sbResult.Length = 0;
      txtResult.Text = "";
      swTimer = Stopwatch.StartNew();

      if (chkLinqToRest.Checked)
      {
        NorthwindEntities entities = new NorthwindEntities(url);
        // AppendOnly keeps entities that are already tracked instead of overwriting them with
        // values from later responses.
        entities.MergeOption = MergeOption.AppendOnly;

        var cats = from c in entities.CreateQuery<Category>("Categories") select c;

        sbResult.Append("LINQ to REST query: from c in entities.CreateQuery<Category>(\"Categories?$expand=Products\" ) select c;\r\n");
         foreach (Category category in cats)
        {
          sbResult.Append(string.Format("CategoryID = {0}, CategoryName = {1}\r\n", category.CategoryID, category.CategoryName));
          // Fetches the category's products in a separate request, so the listing costs one
          // request for the categories plus one per category.
          entities.LoadProperty(category, "Products");
          foreach (Product prod in category.Products)
          {
            sbResult.Append(string.Format("   ProductName = {0}, UnitsInStock = {1}\r\n", prod.ProductName, prod.UnitsInStock));
          }
        }
      }
      else
      {
        // Uri for URI queries and operations after service base and with forward slash
        DataServiceContext svc = new DataServiceContext(url);
        svc.MergeOption = MergeOption.AppendOnly;
        DataServiceQuery<Category> queryResult = svc.CreateQuery<Category>("/Categories");
        sbResult.Append("DataServiceQuery URI: " + url + "/Categories" + "\r\n");
        foreach (Category category in queryResult)
        {
         // Loads the products before the category line is appended. Either order works, because
         // nothing is written until the whole buffer is shown.
         svc.LoadProperty(category, "Products");
          sbResult.Append(string.Format("CategoryID = {0}, CategoryName = {1}\r\n", category.CategoryID, category.CategoryName));
          foreach (Product prod in category.Products)
          {
            sbResult.Append(string.Format("   ProductName = {0}, UnitsInStock = {1}\r\n", prod.ProductName, prod.UnitsInStock));
          }
        }
      }
      swTimer.Stop();

      // Converts milliseconds to seconds with three decimals, so 1234 ms shows as 1.234.
      sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
      txtResult.Text = sbResult.ToString();
    }

    private void btnCustomers_Click(object sender, EventArgs e)
    {
      sbResult.Length = 0;
      txtResult.Text = "";
      swTimer = Stopwatch.StartNew();

      try
      {
        if (chkLinqToRest.Checked)
        {
          NorthwindEntities entities = new NorthwindEntities(url);
          entities.MergeOption = MergeOption.AppendOnly;


          // The where and orderby clauses are turned into a $filter and $orderby on the request,
          // so the server does the filtering and sorting.
          var custs = from c in entities.CreateQuery<Customer>("Customers")
                      where c.Country == "USA"
                      orderby c.CompanyName
                      select c;

          sbResult.Append("LINQ to REST query: from c in entities.CreateQuery<Customer>(\"Customers\"\r\n");
          sbResult.Append("                    where c.Country == \"USA\" && c.Orders.Any(o => o.Freight > 50)\r\n");
          sbResult.Append("                    orderby c.CompanyName select c;\r\n");

          foreach (Customer cust in custs)
          {
            // Fetches each customer's orders in its own request. The freight test below then runs
            // on the client, against the loaded collection.
            entities.LoadProperty(cust, "Orders");
            // Since there are large freight charges only for foreign countries, no USA companies should be found.
                if (cust.Orders.Any(o => o.Freight > 500))
              sbResult.Append(string.Format("CompanyName = {0}, ContactName = {1}\r\n", cust.CompanyName, cust.ContactName));
          }
        }
        else
        {
          DataServiceContext svc = new DataServiceContext(url);
          svc.MergeOption = MergeOption.AppendOnly;
          // The query string is appended to the text form of url, which has no trailing slash, so
          // the leading slash in "/Customers" is needed.
          var qryResult =
            svc.Execute<Customer>(new Uri(url + "/Customers?$filter=Country eq 'USA'"));

          sbResult.Append("DataServiceQuery URI: " + url + "/Customers?$filter=Country eq 'USA'\r\n");
          foreach (Customer cust in qryResult)
          {
            svc.LoadProperty(cust, "Orders");
            sbResult.Append(string.Format("CustomerID = {0}, CompanyName = {1}\r\n", cust.CustomerID, cust.CompanyName));

            foreach (var order in cust.Orders)
              sbResult.Append(string.Format("   OrderID = {0}, OrderDate = {1:d}, ShipName = {2}\r\n", 
                order.OrderID, order.OrderDate, order.ShipName));
          }
        }
      }
      catch (Exception ex)
      {
        // InnerException is added because data service client errors often carry the server's
        // response there. A null inner exception adds nothing.
        MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Customers Query");
      }
      finally
      {
        // The finally block ensures the timer stops and the results box is refreshed even when the
        // request fails, so partial output stays visible.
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
        // No merge option is set here, so this context keeps its default.
        NorthwindEntities entities = new NorthwindEntities(url);

        // Both conditions and the descending sort are sent to the server as $filter and $orderby,
        // the same query the URI branch spells out by hand.
        var orders = from o in entities.CreateQuery<Order>("Orders")
                                 where o.ShipCountry == "USA" && o.Freight >= 500
                     orderby o.OrderDate descending select o;


        sbResult.Append("LINQ to REST query: from o in entities.CreateQuery<Order>(\"Orders\"\r\n");
        sbResult.Append("                    where c.ShipCountry == \"USA\" && o.Freight >= 500\r\n");
        sbResult.Append("                    orderby o.OrderDate descending select o;\r\n");
        foreach (Order o in orders)
        {
          sbResult.Append(string.Format("OrderID = {0}, ShipName = {1}, ShippedDate = {2:d}, Freight = {3:c} \r\n",
            o.OrderID, o.ShipName, o.ShippedDate, o.Freight));
        }
      }
      else
      {
        DataServiceContext context = new DataServiceContext(url);
        context.MergeOption = MergeOption.AppendOnly;

        // The filter combines both conditions with "and", and the sort goes in a separate $orderby
        // parameter joined with "&".
        var qryResult =
          context.Execute<Order>(new Uri(url + "/Orders?$filter=ShipCountry eq 'USA' and Freight ge 500" +
                                      "&$orderby=OrderDate desc"));

        sbResult.Append("DataServiceQuery URI: " + url + "/Orders?$filter=ShipCountry eq 'USA' and Freight ge 500" +
        "&$orderby=OrderDate desc" + "\r\n");
        foreach (Order o in qryResult)
        {
          sbResult.Append(string.Format("OrderID = {0}, ShipName = {1}, ShippedDate = {2:d}, Freight = {3:c} \r\n", 
            o.OrderID, o.ShipName, o.ShippedDate, o.Freight));
        }
      }
      swTimer.Stop();

      sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
      txtResult.Text = sbResult.ToString();
    }

    private void btnGroupByQuery_Click(object sender, EventArgs e)
    {
      sbResult.Length = 0;
      // This handler does not clear txtResult first; the box is replaced as a whole at the end.
      swTimer = Stopwatch.StartNew();

      if (chkLinqToRest.Checked)
      {
        NorthwindEntities entities = new NorthwindEntities(url);

        var customers = from c in entities.CreateQuery<Customer>("Customers") where c.Country == "USA" select c;


        sbResult.Append("Outer LINQ to REST Query: entities.CreateQuery<Customer>(\"Customers\").Where(c => c.Country == \"USA\");\r\n");
        sbResult.Append("Inner LINQ to REST Query: entities.CreateQuery<Order>(\"Orders\").Where(o => o.ShipName == c.CompanyName)\r\n");
        sbResult.Append(".OrderByDescending(o => o.OrderID);\r\n\r\n");

        // The timer restarts after the header text is built, so it measures only the outer and inner
        // queries. If the checkbox is off, it reports the time of this handler alone.
        swTimer = Stopwatch.StartNew();

        // The outer query is sent when this loop starts enumerating it. Each inner query below is
        // a separate request per customer.
        foreach (var c in customers)
        {
          sbResult.Append(string.Format("CompanyName = {0}, ContactName = {1}\r\n", c.CompanyName, c.ContactName));

          // The customer with this ID is skipped entirely: its company line is still written, but
          // no orders and no blank separator line follow it.
          if (c.CustomerID != "SPLIR")
          {
            // This query demonstrates how to perform an inner query.
            var orders = from o in entities.CreateQuery<Order>("Orders")
                         where o.ShipName == c.CompanyName
                         orderby o.OrderID descending
                         select o;

            foreach (var o in orders)
            {
              sbResult.Append(string.Format("   OrderID = {0}, OrderDate = {1:d}, ShipCountry = {2}\r\n", o.OrderID, o.OrderDate, o.ShipCountry));

            }
            sbResult.Append("\r\n");
          }
        }
        
      }
      else
        sbResult.Append("URI queries don't support GroupBy\r\n");
      
      swTimer.Stop();

      sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));
      txtResult.Text = sbResult.ToString();
    }

    private void txtPort_TextChanged(object sender, EventArgs e)
    {
      // Every edit rebuilds the address. Text that does not form a valid URI, such as a port
      // with a letter in it, keeps the last valid address.
      Uri portUrl;
      if (Uri.TryCreate("http://localhost:" + txtPort.Text + "/Northwind.svc", UriKind.Absolute, out portUrl))
        url = portUrl;
    }
    private void btnPost_Click(object sender, EventArgs e)
    {
      swTimer = Stopwatch.StartNew();

      DataServiceContext svc = new DataServiceContext(url);
      // A new context is created on every click, so no entities tracked by an earlier request
      // carry over.
      svc.MergeOption = MergeOption.AppendOnly;
      Customer customer = new Customer();
      customer.CustomerID = "BOGUS";
      customer.CompanyName = "Bogus Software, Inc.";
      customer.ContactName = "Joe Bogus";
      customer.ContactTitle = "President";
      customer.Address = "1221 Broadway";
      customer.City = "Oakland";
      customer.Region = "CA";
      customer.PostalCode = "94610";
      customer.Country = "USA";

      try
      {
        // AddObject marks the customer as added in the Customers set. SaveChanges then sends it to
        // the server as a POST.
        svc.AddObject("Customers", customer);
        svc.SaveChanges();
      }
      catch (Exception ex)
      {
        // A failure, such as a second insert of the same ID, is shown here. The handler then
        // continues on to stop the timer and list the customers.
        MessageBox.Show(ex.Message);
      }
      swTimer.Stop();

      sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));

      // DisplayUsaCustomers clears the buffer before writing its own elapsed-time line, so the
      // line appended just above does not appear in the final output.
      DisplayUsaCustomers();
    }

    private void btnUpdate_Click(object sender, EventArgs e)
    {
      swTimer = Stopwatch.StartNew();

      DataServiceContext svc = new DataServiceContext(url);
      // OverwriteChanges lets server values replace any copy this context is already tracking, so
      // the edits below start from current data.
      svc.MergeOption = MergeOption.OverwriteChanges;
      var qry = svc.Execute<Customer>(new Uri(url + "/Customers?$filter=CustomerID eq 'BOGUS'"));

      // ToList runs the request once, so the count check and the edit use the same materialized
      // result.
      var boguses = qry.ToList();
      // Only exactly one match is edited. Zero matches, or more than one, shows the message
      // instead.
      if (boguses.Count == 1)
      {
        Customer bogus = boguses[0];
        bogus.CompanyName = "Bogus Software Corp.";
        bogus.ContactName = "Joseph E. Bogus";
        svc.UpdateObject(bogus);
        // ReplaceOnUpdate sends the whole entity so that it replaces the stored one, rather than
        // merging only the changed properties.
        svc.SaveChanges(SaveChangesOptions.ReplaceOnUpdate);
      }
      else
        MessageBox.Show("BOGUS customer not found.");

      swTimer.Stop();

      DisplayUsaCustomers();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      swTimer = Stopwatch.StartNew();
      NorthwindEntities entities = new NorthwindEntities(url);
      // With this set, a not-found response becomes an empty result instead of an exception, so
      // SingleOrDefault returns null when BOGUS does not exist.
      entities.IgnoreResourceNotFoundException = true;
      var qry = entities.CreateQuery<Customer>("Customers");
      Customer bogus =
        qry.Where(c => c.CustomerID == "BOGUS").SingleOrDefault();

      DataServiceContext svc = new DataServiceContext(url);
      entities.MergeOption = MergeOption.OverwriteChanges;
      if (bogus != null)
      {
        // The customer was read through a different context, so it must be attached to svc as
        // unchanged before svc can mark it deleted. SaveChanges then sends a DELETE for it.
        svc.AttachTo("Customers", bogus);
        svc.DeleteObject(bogus);
        svc.SaveChanges();
      }
      else
        MessageBox.Show("BOGUS customer not found.");

      swTimer.Stop();

      DisplayUsaCustomers();
    }

    /// <summary>
    /// Callers stop swTimer before calling this method, so the reported time covers their own work
    /// and not this listing query.
    /// </summary>
    private void DisplayUsaCustomers()
    {
      NorthwindEntities entities = new NorthwindEntities(url);
      entities.MergeOption = MergeOption.AppendOnly;
      var qryCustomers = entities.CreateQuery<Customer>("Customers");
      var custs = from c in qryCustomers
                  where c.Country == "USA"
                  orderby c.CompanyName
                  select c;
      // The buffer is cleared here, so anything a caller appended before calling is dropped, and
      // the elapsed time becomes the first line of the output.
      sbResult.Length = 0;
      sbResult.Append("Elapsed time: " + (swTimer.ElapsedMilliseconds / 1000.0).ToString("0.000 seconds. \r\n\r\n"));

      foreach (Customer c in custs)
      {
        sbResult.Append(string.Format("CustomerID = {0}, CompanyName = {1}, ContactName = {2}\r\n",
          c.CustomerID, c.CompanyName, c.ContactName));
      }
      txtResult.Text = sbResult.ToString();
    }
  }
}
