/*
 * Exposes the NorthwindEntities model as a WCF Data Service: InitializeService grants read,
 * append, replace and delete rights on every entity set, and OnCustomersChange then vetoes any
 * customer write whose key differs from one fixed value.
 */
using System.Data.Services;
using NorthwindModel;

namespace NwindDataServices
{
    public class Northwind : DataService<NorthwindEntities>
    {
        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(IDataServiceConfiguration config)
        {
            // WriteMerge is left out, so merge-style partial updates are refused.
            config.SetEntitySetAccessRule("*", EntitySetRights.ReadSingle | EntitySetRights.ReadMultiple | EntitySetRights.WriteAppend |EntitySetRights.WriteReplace | EntitySetRights.WriteDelete );
        }

        [ChangeInterceptor("Customers")]
        public void OnCustomersChange(Customer c, UpdateOperations action)
        {
            if (c.CustomerID != "BOGUS")
            {
                string s = "Cannot ";

                if (action == UpdateOperations.Add) { s += "insert "; }
                else if (action == UpdateOperations.Change) { s += "update "; }
                else if (action == UpdateOperations.Delete) { s += "delete "; }

                s += "customer other than BOGUS.";
                // Status 400 returns the message to the client as a bad request and aborts the
                // pending change.
                throw new DataServiceException(400, s);
            }
        }
    }
}
