// Stand-in for the framework's System.Data.Services, whose Mono build throws NotImplementedException
// from every method: the types that the project's data services use, written from their callers.
using System;

namespace System.Data.Services
{
    /// <summary>
    /// What a request may do with an entity set.
    /// </summary>
    [Flags]
    public enum EntitySetRights
    {
        None = 0,
        ReadSingle = 1,
        ReadMultiple = 2,
        WriteAppend = 4,
        WriteReplace = 8,
        WriteDelete = 16,
        WriteMerge = 32
    }

    /// <summary>
    /// The change that a change interceptor is called for.
    /// </summary>
    public enum UpdateOperations
    {
        Add = 1,
        Change = 2,
        Delete = 4
    }

    /// <summary>
    /// Service-wide policies, set once by the service's static InitializeService.
    /// </summary>
    public interface IDataServiceConfiguration
    {
        void SetEntitySetAccessRule(string name, EntitySetRights rights);
    }

    /// <summary>
    /// Marks a service method that is called with the entity and the operation before a change to
    /// the named entity set is saved.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ChangeInterceptorAttribute : Attribute
    {
        public ChangeInterceptorAttribute(string entitySetName)
        {
            this.EntitySetName = entitySetName;
        }

        public string EntitySetName { get; private set; }
    }

    /// <summary>
    /// An error that answers the request with its status code and message.
    /// </summary>
    [Serializable]
    public class DataServiceException : InvalidOperationException
    {
        public DataServiceException(int statusCode, string message)
            : base(message)
        {
            this.StatusCode = statusCode;
        }

        public int StatusCode { get; private set; }
    }

    /// <summary>
    /// The write contract of a data source: the members that the service calls to insert, replace
    /// and delete entities and to save them.
    /// </summary>
    public interface IUpdatable
    {
        object CreateResource(string containerName, string fullTypeName);

        void SetValue(object targetResource, string propertyName, object propertyValue);

        void DeleteResource(object targetResource);

        void SaveChanges();
    }
}
