using System;
using System.Data.Services;
using System.Threading;

namespace NwindDataServicesCS
{
    /// <summary>
    /// Hosts the read-only Northwind data service at http://localhost:PORT/Northwind.svc until
    /// stopped; PORT is the first argument, 52660 by default.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "52660";
            DataServiceHost host = new DataServiceHost(typeof(Northwind), new Uri[] { new Uri("http://localhost:" + port + "/Northwind.svc") });
            host.Open();
            Console.WriteLine("Northwind data service at http://localhost:" + port + "/Northwind.svc");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
