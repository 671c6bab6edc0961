// Stand-in for the 2007 Microsoft.Data.Web library, which nothing serves: the earlier names of the
// data service types, run by the System.Data.Services stand-in beside this file.
using System.Data.Services;

namespace Microsoft.Data.Web
{
    /// <summary>
    /// What a request may do with a resource container (an entity set).
    /// </summary>
    public enum ResourceContainerRights
    {
        AllRead = EntitySetRights.ReadSingle | EntitySetRights.ReadMultiple
    }

    /// <summary>
    /// Service-wide policies, set once by the service's static InitializeService.
    /// </summary>
    public interface IWebDataServiceConfiguration
    {
        void SetResourceContainerAccessRule(string name, ResourceContainerRights rights);
    }

    /// <summary>
    /// A data service over the entity sets of T.
    /// </summary>
    public class WebDataService<T> : DataService<T>
    {
    }
}
