/*
 * Defines the Customer entity type: a string key, a required company name, seven optional contact
 * and address strings, and a collection of the customer's orders. Every scalar setter brackets its
 * write with change reports and passes the value through SetValidValue. SetValidValue rejects null
 * for the key and company name and lets null through for the optional fields. NorthwindEntities
 * loads instances from the "Customers" table by matching column names to these property names. It
 * fills Orders with every order whose "CustomerID" column equals this key. SetValue and
 * SaveChanges later write the same properties back as columns.
 */
using System;

namespace NorthwindModel
{
    /// <summary>
    /// IsReference=true makes data contract serialization emit shared objects once and refer back
    /// to them, so the cycle customer to order and back to customer serializes without looping.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Customer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Customer : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Customer"/> object.</para>
        /// </summary>
        /// <param name="customerID">Initial value of the <see cref="CustomerID"/> property.</param>
        /// <param name="companyName">Initial value of the <see cref="CompanyName"/> property.</param>
        public static Customer CreateCustomer(global::System.String customerID, global::System.String companyName)
        {
            // Only the two non-nullable members are set; the seven optional strings stay null,
            // which their setters accept and which SaveChanges writes as NULL.
            Customer customer = new Customer();
            customer.CustomerID = customerID;
            customer.CompanyName = companyName;
            return customer;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // The key also forms the WHERE clause of updates and deletes, and those bind the
                // value the property holds at save time.
                this.ReportPropertyChanging("CustomerID");
                // A null key throws here. Joins compare keys with object.Equals, which for strings
                // is ordinal and case-sensitive: an order whose "CustomerID" column holds "alfki"
                // does not join to a customer whose key is "ALFKI".
                this._CustomerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        private global::System.String _CustomerID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                // CompanyName is required as well, so a NULL "CompanyName" column makes Load throw
                // when it assigns this property.
                this.ReportPropertyChanging("CompanyName");
                this._CompanyName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                // Passing true lets null through; Load turns a NULL column into null before
                // assigning, so a NULL "ContactName" loads as null rather than failing.
                this._ContactName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactName");
            }
        }
        private global::System.String _ContactName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ContactTitle
        {
            get
            {
                return _ContactTitle;
            }
            set
            {
                this.ReportPropertyChanging("ContactTitle");
                this._ContactTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactTitle");
            }
        }
        private global::System.String _ContactTitle;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }
        private global::System.String _Address;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                this._City = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String Region
        {
            get
            {
                return _Region;
            }
            set
            {
                this.ReportPropertyChanging("Region");
                this._Region = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Region");
            }
        }
        private global::System.String _Region;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                this.ReportPropertyChanging("PostalCode");
                this._PostalCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostalCode");
            }
        }
        private global::System.String _PostalCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                this._Country = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private global::System.String _Country;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Orders_Customers", "Orders")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Order> Orders
        {
            // XmlIgnore and SoapIgnore keep Orders out of XML and SOAP serialization, while
            // DataMember keeps it in data contract serialization.
            get
            {
                // Relationship "NorthwindModel.FK_Orders_Customers" declares this side zero-or-one
                // and the order side many. Load adds every Order whose raw "CustomerID" column
                // equals this customer's key.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Order>("NorthwindModel.FK_Orders_Customers", "Orders");
            }
            set
            {
                // A null assignment leaves the existing collection untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Order>("NorthwindModel.FK_Orders_Customers", "Orders", value);
                }
            }
        }

        #endregion
    }
}
