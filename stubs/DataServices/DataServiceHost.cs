// Stand-in for System.Data.Services.DataServiceHost: serves a data service type over HttpListener
// at its base address, with a new service instance (and so a new data source) per request.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Data.Web;

namespace System.Data.Services
{
    public class DataServiceHost
    {
        private readonly Type serviceType;
        private readonly Uri baseUri;
        private readonly HttpListener listener = new HttpListener();
        private readonly DataServiceConfiguration configuration = new DataServiceConfiguration();

        public DataServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            this.serviceType = serviceType;
            this.baseUri = new Uri(baseAddresses[0].ToString().TrimEnd('/') + "/");
            this.listener.Prefixes.Add(this.baseUri.ToString());
        }

        /// <summary>
        /// Calls the service type's static InitializeService once, then answers requests on a
        /// background thread until Close.
        /// </summary>
        public void Open()
        {
            MethodInfo initialize = this.serviceType.GetMethod("InitializeService", BindingFlags.Public | BindingFlags.Static);
            if (initialize != null)
                initialize.Invoke(null, new object[] { this.configuration });
            this.listener.Start();
            Thread thread = new Thread(this.Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Close()
        {
            this.listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                try
                {
                    IRequestHandler service = (IRequestHandler)Activator.CreateInstance(this.serviceType);
                    service.ProcessRequest(context, this.baseUri, this.configuration);
                }
                catch (Exception)
                {
                    // the connection went away (or HttpListener answered it itself): serve the next
                }
            }
        }
    }

    internal interface IRequestHandler
    {
        void ProcessRequest(HttpListenerContext context, Uri baseUri, DataServiceConfiguration configuration);
    }

    /// <summary>
    /// The access rules of every entity set; a set's own rule comes before the "*" rule.
    /// </summary>
    internal class DataServiceConfiguration : IDataServiceConfiguration, IWebDataServiceConfiguration
    {
        private readonly Dictionary<string, EntitySetRights> rights = new Dictionary<string, EntitySetRights>();

        public void SetEntitySetAccessRule(string name, EntitySetRights rights)
        {
            this.rights[name] = rights;
        }

        public void SetResourceContainerAccessRule(string name, ResourceContainerRights rights)
        {
            this.SetEntitySetAccessRule(name, (EntitySetRights)rights);
        }

        public void Demand(string entitySet, EntitySetRights needed)
        {
            EntitySetRights granted;
            if (!this.rights.TryGetValue(entitySet, out granted) && !this.rights.TryGetValue("*", out granted))
                granted = EntitySetRights.None;
            if ((granted & needed) != needed)
                throw new DataServiceException(403, "Forbidden");
        }
    }
}
