using System.Web;
using Microsoft.Data.Web;

namespace NwindDataServicesCS
{
    public class Northwind : WebDataService<NorthwindModel.NorthwindEntities>
    {
        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(IWebDataServiceConfiguration config)
        {
            // The "*" wildcard gives every entity set read-only access; writes are refused for all
            // of them unless a narrower rule is added.
            config.SetResourceContainerAccessRule("*", ResourceContainerRights.AllRead);
        }
    }
}
