// Stand-in for the 2007 Microsoft.Data.WebClient library, which nothing serves: its context, query,
// merge option and key attribute, handed on to System.Data.Services.Client.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Linq.Expressions;

namespace Microsoft.Data.WebClient
{
    /// <summary>
    /// The client context of a data service; CreateQuery takes a relative URI with query options.
    /// </summary>
    public class WebDataContext : DataServiceContext
    {
        public WebDataContext(string uriString)
            : base(new Uri(uriString))
        {
        }

        public WebDataContext(Uri serviceRoot)
            : base(serviceRoot)
        {
        }

        /// <summary>
        /// A query of the entity set that the URI names, with the URI's query options
        /// ("/Customers?$filter=Country eq 'USA'"); LINQ can compose it further.
        /// </summary>
        public new WebDataQuery<T> CreateQuery<T>(string relativeUri)
        {
            string[] parts = relativeUri.Split(new[] { '?' }, 2);
            DataServiceQuery<T> query = base.CreateQuery<T>(parts[0]);
            if (parts.Length > 1)
            {
                foreach (string option in parts[1].Split('&'))
                {
                    string[] pair = option.Split(new[] { '=' }, 2);
                    query = query.AddQueryOption(pair[0], pair.Length > 1 ? pair[1] : "");
                }
            }
            return new WebDataQuery<T>(query);
        }
    }

    /// <summary>
    /// A query of a data service, run when it is enumerated.
    /// </summary>
    public class WebDataQuery<T> : IQueryable<T>
    {
        private readonly IQueryable<T> query;

        internal WebDataQuery(IQueryable<T> query)
        {
            this.query = query;
        }

        public Type ElementType
        {
            get { return this.query.ElementType; }
        }

        public Expression Expression
        {
            get { return this.query.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return this.query.Provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.query.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// The merge options, as values of System.Data.Services.Client's MergeOption.
    /// </summary>
    public static class MergeOption
    {
        public const System.Data.Services.Client.MergeOption AppendOnly = System.Data.Services.Client.MergeOption.AppendOnly;
    }

    /// <summary>
    /// Marks an entity key property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
    }
}
