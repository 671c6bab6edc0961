// Stand-in for System.Data.Services.DataService<T>: answers one request in the Atom format that
// System.Data.Services.Client reads. Entity sets are the public IQueryable<X> properties of T; keys,
// scalar and navigation properties come from the Entity Framework attributes on X. Writes go through
// T's IUpdatable after the service's change interceptors.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace System.Data.Services
{
    public class DataService<T> : IRequestHandler
    {
        private const string AtomNamespace = "http://www.w3.org/2005/Atom";
        private const string DataNamespace = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private const string MetadataNamespace = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        private T source;
        private Uri baseUri;
        private DataServiceConfiguration configuration;

        /// <summary>
        /// The data source is made with T's parameterless constructor on every request. The real
        /// DataService&lt;T&gt; gets it from its overridable CreateDataSource, which this stub
        /// never calls, and it passes errors through the overridable HandleException, which this
        /// stub also skips.
        /// </summary>
        void IRequestHandler.ProcessRequest(HttpListenerContext context, Uri baseUri, DataServiceConfiguration configuration)
        {
            this.baseUri = baseUri;
            this.configuration = configuration;
            HttpListenerResponse response = context.Response;
            try
            {
                this.source = Activator.CreateInstance<T>();
                this.Process(context.Request, response);
            }
            catch (Exception e)
            {
                DataServiceException error = e as DataServiceException ?? new DataServiceException(500, e.Message);
                response.StatusCode = error.StatusCode;
                this.Write(response, "application/xml", writer =>
                {
                    writer.WriteStartElement("error", MetadataNamespace);
                    writer.WriteElementString("code", MetadataNamespace, "");
                    writer.WriteElementString("message", MetadataNamespace, error.Message);
                    writer.WriteEndElement();
                });
            }
            finally
            {
                response.Close();
            }
        }

        private void Process(HttpListenerRequest request, HttpListenerResponse response)
        {
            string[] segments = request.Url.AbsolutePath.Substring(this.baseUri.AbsolutePath.Length).Trim('/')
                .Split('/').Select(s => Uri.UnescapeDataString(s.EndsWith("()") ? s.Substring(0, s.Length - 2) : s)).ToArray();
            // A request for the service root leaves segments[0] empty, and $metadata or $batch
            // contain a character outside \w. Each of these fails this pattern and gives 404. The
            // real service answers them with the service document, the metadata document and batch
            // processing.
            Match first = Regex.Match(segments[0], @"^(\w+)(?:\((.*)\))?$");
            PropertyInfo set = first.Success ? typeof(T).GetProperty(first.Groups[1].Value) : null;
            // Any path of more than two segments is a 404 here. The real service also follows
            // longer navigation paths, single properties, $value and $links.
            if (set == null || ElementType(set.PropertyType) == null || segments.Length > 2)
                throw new DataServiceException(404, "Resource not found for the segment '" + segments[0] + "'.");
            IQueryable entities = (IQueryable)set.GetValue(this.source, null);
            string key = first.Groups[2].Value;

            if (request.HttpMethod == "POST" && key.Length == 0 && segments.Length == 1)
            {
                this.configuration.Demand(set.Name, EntitySetRights.WriteAppend);
                IUpdatable updatable = (IUpdatable)this.source;
                object resource = updatable.CreateResource(set.Name, entities.ElementType.FullName);
                this.SetValues(updatable, resource, request, false);
                this.Intercept(set.Name, resource, UpdateOperations.Add);
                updatable.SaveChanges();
                response.StatusCode = 201;
                response.AddHeader("Location", this.baseUri + EntityPath(set.Name, resource));
                this.Write(response, "application/atom+xml", writer => this.WriteEntry(writer, set.Name, resource));
                return;
            }
            if (key.Length == 0)
            {
                if (request.HttpMethod != "GET" || segments.Length > 1)
                    throw new DataServiceException(405, "Method not allowed.");
                this.configuration.Demand(set.Name, EntitySetRights.ReadMultiple);
                // No query interceptors are applied to the set. The real service runs the methods
                // marked as query interceptors before it reads an entity set.
                this.WriteFeed(response, set.Name, ApplyOptions(entities, request.QueryString));
                return;
            }

            object entity = Find(entities, key, segments[0]);
            if (request.HttpMethod == "GET" && segments.Length == 2)
            {
                this.configuration.Demand(set.Name, EntitySetRights.ReadSingle);
                PropertyInfo navigation = entity.GetType().GetProperty(segments[1]);
                if (navigation == null || !navigation.IsDefined(typeof(EdmRelationshipNavigationPropertyAttribute), true))
                    throw new DataServiceException(404, "Resource not found for the segment '" + segments[1] + "'.");
                object related = navigation.GetValue(entity, null);
                Type relatedType = ElementType(navigation.PropertyType);
                string relatedSet = typeof(T).GetProperties().First(p => ElementType(p.PropertyType) == (relatedType ?? navigation.PropertyType)).Name;
                if (relatedType != null)
                {
                    this.configuration.Demand(relatedSet, EntitySetRights.ReadMultiple);
                    this.WriteFeed(response, relatedSet, ApplyOptions(Queryable.AsQueryable((IEnumerable)related), request.QueryString));
                    return;
                }
                if (related == null)
                    throw new DataServiceException(404, "Resource not found for the segment '" + segments[1] + "'.");
                entity = related;
                set = typeof(T).GetProperty(relatedSet);
            }
            else if (segments.Length == 2)
                throw new DataServiceException(405, "Method not allowed.");

            switch (request.HttpMethod)
            {
                case "GET":
                    this.configuration.Demand(set.Name, EntitySetRights.ReadSingle);
                    this.Write(response, "application/atom+xml", writer => this.WriteEntry(writer, set.Name, entity));
                    break;
                case "PUT":
                case "MERGE":
                    this.configuration.Demand(set.Name, request.HttpMethod == "PUT" ? EntitySetRights.WriteReplace : EntitySetRights.WriteMerge);
                    this.SetValues((IUpdatable)this.source, entity, request, true);
                    this.Intercept(set.Name, entity, UpdateOperations.Change);
                    ((IUpdatable)this.source).SaveChanges();
                    response.StatusCode = 204;
                    break;
                case "DELETE":
                    this.configuration.Demand(set.Name, EntitySetRights.WriteDelete);
                    ((IUpdatable)this.source).DeleteResource(entity);
                    this.Intercept(set.Name, entity, UpdateOperations.Delete);
                    ((IUpdatable)this.source).SaveChanges();
                    response.StatusCode = 204;
                    break;
                default:
                    throw new DataServiceException(405, "Method not allowed.");
            }
        }

        /// <summary>
        /// The entity whose key is the literal between the parentheses: an integer or a quoted string.
        /// </summary>
        private static object Find(IQueryable entities, string key, string segment)
        {
            ParameterExpression it = Expression.Parameter(entities.ElementType, "it");
            // Only the first property marked as an entity key is compared. The real service also
            // addresses entities whose key is made of several properties.
            PropertyInfo keyProperty = KeyProperty(entities.ElementType);
            Expression predicate = QueryOptions.Compare(ExpressionType.Equal, Expression.Property(it, keyProperty), QueryOptions.Literal(key));
            object entity = Where(entities, Expression.Lambda(predicate, it)).Cast<object>().FirstOrDefault();
            if (entity == null)
                throw new DataServiceException(404, "Resource not found for the segment '" + segment + "'.");
            return entity;
        }

        /// <summary>
        /// Only $filter and one $orderby key are applied, and $top, $skip and $expand are ignored,
        /// all of which the real service honors. A comma-separated $orderby such as "A,B" makes
        /// words[0] "A,B", which is no property name, so it fails as a 400 here instead of sorting
        /// by both keys.
        /// </summary>
        private static IQueryable ApplyOptions(IQueryable query, NameValueCollection options)
        {
            ParameterExpression it = Expression.Parameter(query.ElementType, "it");
            try
            {
                if (options["$filter"] != null)
                    query = Where(query, Expression.Lambda(new QueryOptions(options["$filter"], it).ParseFilter(), it));
                if (options["$orderby"] != null)
                {
                    string[] words = options["$orderby"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    MemberExpression property = Expression.Property(it, words[0]);
                    string method = words.Length > 1 && words[1] == "desc" ? "OrderByDescending" : "OrderBy";
                    query = query.Provider.CreateQuery(Expression.Call(typeof(Queryable), method, new[] { query.ElementType, property.Type },
                        query.Expression, Expression.Quote(Expression.Lambda(property, it))));
                }
            }
            catch (Exception e) when (!(e is DataServiceException))
            {
                throw new DataServiceException(400, "Bad query option: " + e.Message);
            }
            return query;
        }

        private static IQueryable Where(IQueryable query, LambdaExpression predicate)
        {
            return query.Provider.CreateQuery(Expression.Call(typeof(Queryable), "Where", new[] { query.ElementType },
                query.Expression, Expression.Quote(predicate)));
        }

        /// <summary>
        /// Sets the entity's properties from the m:properties of the Atom entry in the request body.
        /// </summary>
        private void SetValues(IUpdatable updatable, object resource, HttpListenerRequest request, bool keepKey)
        {
            XElement properties = XDocument.Load(request.InputStream).Descendants(XName.Get("properties", MetadataNamespace)).FirstOrDefault();
            if (properties == null)
                throw new DataServiceException(400, "The request body is not an Atom entry with properties.");
            foreach (XElement element in properties.Elements())
            {
                PropertyInfo property = resource.GetType().GetProperty(element.Name.LocalName);
                if (property == null || !property.IsDefined(typeof(EdmScalarPropertyAttribute), true))
                    throw new DataServiceException(400, "The property '" + element.Name.LocalName + "' is not defined on '" + resource.GetType().FullName + "'.");
                if (keepKey && property == KeyProperty(resource.GetType()))
                    continue;
                object value = null;
                if ((string)element.Attribute(XName.Get("null", MetadataNamespace)) != "true")
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    value = type == typeof(DateTime) ? XmlConvert.ToDateTime(element.Value, XmlDateTimeSerializationMode.RoundtripKind)
                        : type == typeof(bool) ? XmlConvert.ToBoolean(element.Value)
                        : Convert.ChangeType(element.Value, type, CultureInfo.InvariantCulture);
                }
                updatable.SetValue(resource, property.Name, value);
            }
        }

        /// <summary>
        /// Calls the service's change interceptors of the entity set; an exception they throw
        /// answers the request, and nothing is saved.
        /// </summary>
        private void Intercept(string entitySet, object entity, UpdateOperations operation)
        {
            foreach (MethodInfo method in this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                foreach (ChangeInterceptorAttribute attribute in method.GetCustomAttributes(typeof(ChangeInterceptorAttribute), true))
                {
                    if (attribute.EntitySetName != entitySet)
                        continue;
                    try
                    {
                        method.Invoke(this, new object[] { entity, operation });
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
        }

        private void WriteFeed(HttpListenerResponse response, string entitySet, IQueryable entities)
        {
            this.Write(response, "application/atom+xml", writer =>
            {
                writer.WriteStartElement("feed", AtomNamespace);
                this.WriteNamespaces(writer);
                writer.WriteElementString("title", AtomNamespace, entitySet);
                writer.WriteElementString("id", AtomNamespace, this.baseUri + entitySet);
                writer.WriteElementString("updated", AtomNamespace, XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc));
                foreach (object entity in entities)
                    this.WriteEntry(writer, entitySet, entity);
                writer.WriteEndElement();
            });
        }

        /// <summary>
        /// Entries carry no navigation links. The real service writes a related link for every
        /// navigation property of the entity.
        /// </summary>
        private void WriteEntry(XmlWriter writer, string entitySet, object entity)
        {
            bool root = writer.WriteState == WriteState.Start;
            writer.WriteStartElement("entry", AtomNamespace);
            if (root)
                this.WriteNamespaces(writer);
            writer.WriteElementString("id", AtomNamespace, this.baseUri + EntityPath(entitySet, entity));
            writer.WriteElementString("title", AtomNamespace, "");
            writer.WriteElementString("updated", AtomNamespace, XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc));
            writer.WriteStartElement("author", AtomNamespace);
            writer.WriteElementString("name", AtomNamespace, "");
            writer.WriteEndElement();
            writer.WriteStartElement("link", AtomNamespace);
            writer.WriteAttributeString("rel", "edit");
            writer.WriteAttributeString("title", entity.GetType().Name);
            writer.WriteAttributeString("href", EntityPath(entitySet, entity));
            writer.WriteEndElement();
            writer.WriteStartElement("category", AtomNamespace);
            writer.WriteAttributeString("term", entity.GetType().FullName);
            writer.WriteAttributeString("scheme", DataNamespace + "/scheme");
            writer.WriteEndElement();
            writer.WriteStartElement("content", AtomNamespace);
            writer.WriteAttributeString("type", "application/xml");
            writer.WriteStartElement("properties", MetadataNamespace);
            foreach (PropertyInfo property in entity.GetType().GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true)))
            {
                object value = property.GetValue(entity, null);
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                writer.WriteStartElement(property.Name, DataNamespace);
                if (type != typeof(string))
                    writer.WriteAttributeString("type", MetadataNamespace, "Edm." + type.Name);
                if (value == null)
                    writer.WriteAttributeString("null", MetadataNamespace, "true");
                else if (value is DateTime)
                    writer.WriteString(XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind));
                else if (value is bool)
                    writer.WriteString(XmlConvert.ToString((bool)value));
                else
                    writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private void WriteNamespaces(XmlWriter writer)
        {
            writer.WriteAttributeString("xml", "base", null, this.baseUri.ToString());
            writer.WriteAttributeString("xmlns", "d", null, DataNamespace);
            writer.WriteAttributeString("xmlns", "m", null, MetadataNamespace);
        }

        /// <summary>
        /// Every answer is Atom or plain XML, whatever the Accept header asks for. The real service
        /// also writes JSON when the request asks for it.
        /// </summary>
        private void Write(HttpListenerResponse response, string contentType, Action<XmlWriter> write)
        {
            response.ContentType = contentType + ";charset=utf-8";
            response.AddHeader("DataServiceVersion", "1.0;");
            using (XmlWriter writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                write(writer);
        }

        /// <summary>
        /// Set(key), the key an integer or a quoted string.
        /// </summary>
        private static string EntityPath(string entitySet, object entity)
        {
            object key = KeyProperty(entity.GetType()).GetValue(entity, null);
            string literal = key is string ? "'" + ((string)key).Replace("'", "''") + "'" : Convert.ToString(key, CultureInfo.InvariantCulture);
            return entitySet + "(" + Uri.EscapeDataString(literal) + ")";
        }

        private static PropertyInfo KeyProperty(Type type)
        {
            return type.GetProperties().First(p => p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true)
                .Cast<EdmScalarPropertyAttribute>().Any(a => a.EntityKeyProperty));
        }

        /// <summary>
        /// X of IQueryable&lt;X&gt; or of an entity collection; null for any other type.
        /// </summary>
        private static Type ElementType(Type type)
        {
            return type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(IQueryable<>) || type.GetGenericTypeDefinition() == typeof(EntityCollection<>))
                ? type.GetGenericArguments()[0] : null;
        }
    }
}
