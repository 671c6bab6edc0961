/*
 * Serves the entity sets as in-memory queryables and records create, set and delete calls to write
 * back as SQL. The first access to any set triggers one full Load of all sets, which later
 * accesses reuse. Load reads each table by the name of its set property, keeps each raw row beside
 * its entity, then joins navigation properties from those rows. CreateResource, SetValue and
 * DeleteResource only add entities to the pending lists. SaveChanges turns those lists into
 * INSERT, UPDATE and DELETE statements built by reflection over the scalar properties. It clears
 * the lists once the transaction commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Orders_Customers", "Customers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindModel.Customer), "Orders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Order))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Orders_Employees", "Employees", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindModel.Employee), "Orders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Order))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Order_Details_Orders", "Orders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(NorthwindModel.Order), "Order_Details", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Order_Detail))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Orders_Shippers", "Shippers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindModel.Shipper), "Orders", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Order))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Products_Categories", "Categories", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindModel.Category), "Products", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Product))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Order_Details_Products", "Products", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(NorthwindModel.Product), "Order_Details", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Order_Detail))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("NorthwindModel", "FK_Products_Suppliers", "Suppliers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindModel.Supplier), "Products", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindModel.Product))]

namespace NorthwindModel
{
    /// <summary>
    /// The Northwind entity sets, read from PostgreSQL through the connection string named
    /// NorthwindEntities (a table per entity set, a column per property); navigation properties are
    /// joined from the foreign key columns. Inserts, replaces and deletes are saved in one transaction.
    /// </summary>
    public class NorthwindEntities : global::System.Data.Services.IUpdatable
    {
        /// <summary>
        /// Loaded entities by CLR type, such as typeof(Category) to all category objects; it stays
        /// null until the first set is read.
        /// </summary>
        private Dictionary<global::System.Type, List<object>> _entities;
        /// <summary>
        /// Raw column values of each loaded entity, keyed by the entity object, including foreign
        /// key columns that have no property; Column reads it for joins.
        /// </summary>
        private readonly Dictionary<object, Dictionary<string, object>> _rows = new Dictionary<object, Dictionary<string, object>>();
        /// <summary>
        /// Entities created through CreateResource, inserted by SaveChanges.
        /// </summary>
        private readonly List<object> _added = new List<object>();
        /// <summary>
        /// Loaded entities whose properties were set since the last save; SetValue keeps each
        /// entity here at most once and never adds one that is already in _added.
        /// </summary>
        private readonly List<object> _changed = new List<object>();
        /// <summary>
        /// Entities to delete, written by SaveChanges after the inserts and updates.
        /// </summary>
        private readonly List<object> _deleted = new List<object>();

        /// <summary>
        /// Each IQueryable&lt;&gt; property is an entity set, and its name is the table name:
        /// Categories reads "Categories". EntitySets finds these properties by reflection, so
        /// adding one adds a table to Load and to Table.
        /// </summary>
        public global::System.Linq.IQueryable<Category> Categories
        {
            get { return this.EntitySet<Category>(); }
        }

        public global::System.Linq.IQueryable<Customer> Customers
        {
            get { return this.EntitySet<Customer>(); }
        }

        public global::System.Linq.IQueryable<Employee> Employees
        {
            get { return this.EntitySet<Employee>(); }
        }

        public global::System.Linq.IQueryable<Order_Detail> Order_Details
        {
            get { return this.EntitySet<Order_Detail>(); }
        }

        public global::System.Linq.IQueryable<Order> Orders
        {
            get { return this.EntitySet<Order>(); }
        }

        public global::System.Linq.IQueryable<Product> Products
        {
            get { return this.EntitySet<Product>(); }
        }

        public global::System.Linq.IQueryable<Shipper> Shippers
        {
            get { return this.EntitySet<Shipper>(); }
        }

        public global::System.Linq.IQueryable<Supplier> Suppliers
        {
            get { return this.EntitySet<Supplier>(); }
        }

        public object CreateResource(string containerName, string fullTypeName)
        {
            // containerName must name one of the set properties, such as "Categories", which
            // creates a Category; any other name makes GetProperty return null and this line
            // throws.
            object resource = global::System.Activator.CreateInstance(this.GetType().GetProperty(containerName).PropertyType.GetGenericArguments()[0]);
            // The new object goes to _added so SaveChanges inserts it with whatever values
            // SetValue assigned in the meantime.
            this._added.Add(resource);
            return resource;
        }

        public void SetValue(object targetResource, string propertyName, object propertyValue)
        {
            targetResource.GetType().GetProperty(propertyName).SetValue(targetResource, propertyValue, null);
            // Entities already pending insert are skipped, because the INSERT reads their final
            // values anyway. An entity updated twice is listed once. Example: setting CompanyName
            // then City on a loaded customer yields a single UPDATE.
            if (!this._added.Contains(targetResource) && !this._changed.Contains(targetResource))
                this._changed.Add(targetResource);
        }

        public void DeleteResource(object targetResource)
        {
            this._deleted.Add(targetResource);
        }

        public void SaveChanges()
        {
            // The connection and transaction are both disposed at the end. If a statement throws,
            // Commit is never reached and disposing the uncommitted transaction rolls it back.
            using (global::Npgsql.NpgsqlConnection connection = Open())
            using (global::Npgsql.NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (object entity in this._added)
                {
                    IEnumerable<PropertyInfo> columns = ScalarProperties(entity.GetType());
                    // For a Category this gives INSERT INTO "Categories" ("CategoryID",
                    // "CategoryName") VALUES (@CategoryID, @CategoryName). Key values come from
                    // the entity, so the caller supplies them.
                    Execute(connection, "INSERT INTO \"" + Table(entity.GetType()) + "\" (" + string.Join(", ", columns.Select(p => "\"" + p.Name + "\"")) +
                        ") VALUES (" + string.Join(", ", columns.Select(p => "@" + p.Name)) + ")", entity, columns);
                }
                foreach (object entity in this._changed)
                {
                    IEnumerable<PropertyInfo> columns = ScalarProperties(entity.GetType());
                    // Key columns are left out of SET and used in WHERE, while every scalar
                    // property is bound. For a Category: UPDATE "Categories" SET "CategoryName" =
                    // @CategoryName WHERE "CategoryID" = @CategoryID.
                    Execute(connection, "UPDATE \"" + Table(entity.GetType()) + "\" SET " + string.Join(", ", columns.Where(p => !IsKey(p)).Select(p => "\"" + p.Name + "\" = @" + p.Name)) +
                        " WHERE " + KeyCondition(entity.GetType()), entity, columns);
                }
                // Only key properties are bound, matching the parameters KeyCondition names.
                foreach (object entity in this._deleted)
                    Execute(connection, "DELETE FROM \"" + Table(entity.GetType()) + "\" WHERE " + KeyCondition(entity.GetType()), entity, ScalarProperties(entity.GetType()).Where(IsKey));
                transaction.Commit();
            }
            // The lists are cleared only after a successful commit, so after a failure the same
            // pending changes are still queued for the next SaveChanges.
            this._added.Clear();
            this._changed.Clear();
            this._deleted.Clear();
        }

        private global::System.Linq.IQueryable<T> EntitySet<T>()
        {
            // Any set's first access loads every table at once; later calls return the same
            // snapshot without querying again.
            if (this._entities == null)
                this.Load();
            // The queryable wraps an in-memory list, so LINQ operators on it run as LINQ to
            // Objects, not SQL.
            return this._entities[typeof(T)].Cast<T>().AsQueryable();
        }

        /// <summary>
        /// Reads every table, then joins each navigation property: a collection holds the rows of
        /// the other table whose column named after this entity's key holds its key; a reference is
        /// the entity whose key this row holds in the column named after that key.
        /// </summary>
        private void Load()
        {
            // _entities is assigned before reading, so a failure part way leaves it non-null and
            // only partly filled.
            this._entities = new Dictionary<global::System.Type, List<object>>();
            using (global::Npgsql.NpgsqlConnection connection = Open())
            {
                foreach (PropertyInfo set in EntitySets())
                {
                    global::System.Type type = set.PropertyType.GetGenericArguments()[0];
                    List<object> entities = new List<object>();
                    // The table name is the set property's name, quoted so its case is kept, such
                    // as "Order_Details".
                    using (global::Npgsql.NpgsqlCommand command = new global::Npgsql.NpgsqlCommand("SELECT * FROM \"" + set.Name + "\"", connection))
                    using (global::Npgsql.NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object entity = global::System.Activator.CreateInstance(type);
                            Dictionary<string, object> row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            foreach (PropertyInfo property in ScalarProperties(type))
                                property.SetValue(entity, row[property.Name], null);
                            entities.Add(entity);
                            this._rows[entity] = row;
                        }
                    }
                    this._entities[type] = entities;
                }
            }
            // Joins start only after every set is read, because a join looks up the other type's
            // list in _entities.
            foreach (KeyValuePair<global::System.Type, List<object>> pair in this._entities)
            {
                foreach (PropertyInfo navigation in pair.Key.GetProperties().Where(p => p.IsDefined(typeof(global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute), true)))
                {
                    // Any generic navigation type, such as EntityCollection<Product>, is treated
                    // as a collection; a non-generic type is treated as a single reference.
                    bool isCollection = navigation.PropertyType.IsGenericType;
                    global::System.Type other = isCollection ? navigation.PropertyType.GetGenericArguments()[0] : navigation.PropertyType;
                    foreach (object entity in pair.Value)
                    {
                        if (isCollection)
                        {
                            // A collection is matched on this entity's own key name. For a
                            // Category with CategoryID 1, every Product whose raw "CategoryID"
                            // column holds 1 is added.
                            PropertyInfo key = KeyProperty(pair.Key);
                            global::System.Data.Objects.DataClasses.IRelatedEnd collection = (global::System.Data.Objects.DataClasses.IRelatedEnd)navigation.GetValue(entity, null);
                            // _entities[other] throws if the related type has no entity set.
                            foreach (object related in this._entities[other].Where(o => this.Column(o, key.Name, key.GetValue(entity, null))))
                                collection.Add((global::System.Data.Objects.DataClasses.IEntityWithRelationships)related);
                        }
                        else if (navigation.GetValue(entity, null) == null)
                        {
                            // A reference is matched on the other type's key name. For example, if
                            // the referenced type is Category, the first category whose CategoryID
                            // equals this row's "CategoryID" column is assigned.
                            PropertyInfo key = KeyProperty(other);
                            object related = this._entities[other].FirstOrDefault(o => this.Column(entity, key.Name, key.GetValue(o, null)));
                            if (related != null)
                                navigation.SetValue(entity, related, null);
                        }
                    }
                }
            }
        }

        private bool Column(object entity, string column, object value)
        {
            object held;
            // object.Equals compares boxed values including their type, so a column read as Int16
            // never equals an Int32 key of the same number; a missing column yields false.
            return this._rows[entity].TryGetValue(column, out held) && object.Equals(held, value);
        }

        private static global::Npgsql.NpgsqlConnection Open()
        {
            // The named connection string must be configured; the caller owns the returned open
            // connection and disposes it.
            global::Npgsql.NpgsqlConnection connection = new global::Npgsql.NpgsqlConnection(
                global::System.Configuration.ConfigurationManager.ConnectionStrings["NorthwindEntities"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static void Execute(global::Npgsql.NpgsqlConnection connection, string sql, object entity, IEnumerable<PropertyInfo> parameters)
        {
            using (global::Npgsql.NpgsqlCommand command = new global::Npgsql.NpgsqlCommand(sql, connection))
            {
                foreach (PropertyInfo property in parameters)
                    command.Parameters.AddWithValue(property.Name, property.GetValue(entity, null) ?? global::System.DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        private static IEnumerable<PropertyInfo> EntitySets()
        {
            // Matches only IQueryable<> properties declared on this class, so the set list is
            // fixed by NorthwindEntities itself rather than by a subclass's type.
            return typeof(NorthwindEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(global::System.Linq.IQueryable<>));
        }

        private static string Table(global::System.Type type)
        {
            // Maps an entity type back to its set name, such as Customer to "Customers"; First
            // throws for a type with no set.
            return EntitySets().First(p => p.PropertyType.GetGenericArguments()[0] == type).Name;
        }

        private static string KeyCondition(global::System.Type type)
        {
            // All key properties are joined with AND. For Order_Detail this gives "OrderID" =
            // @OrderID AND "ProductID" = @ProductID.
            return string.Join(" AND ", ScalarProperties(type).Where(IsKey).Select(p => "\"" + p.Name + "\" = @" + p.Name));
        }

        private static IEnumerable<PropertyInfo> ScalarProperties(global::System.Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute), true));
        }

        private static PropertyInfo KeyProperty(global::System.Type type)
        {
            // Returns only the first key property that reflection lists; First throws if the type
            // has no key.
            return ScalarProperties(type).First(IsKey);
        }

        private static bool IsKey(PropertyInfo property)
        {
            // Callers pass only properties taken from ScalarProperties, so the attribute exists
            // and index 0 is valid.
            return ((global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute)property.GetCustomAttributes(typeof(global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute), true)[0]).EntityKeyProperty;
        }
    }
}
