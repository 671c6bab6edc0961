/*
 * Defines the Supplier entity for an Entity Framework object model, mapped to the NorthwindModel
 * Supplier type. CreateSupplier builds an instance by setting the key and the one required string
 * through the public properties, so it goes through the same checks as any later change. Each
 * scalar setter first reports the change as pending to the base class, then validates and stores
 * the value, then reports the change as done. The Products navigation property reads related
 * products through the relationship manager rather than through a field of its own.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NorthwindModel
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Supplier")]
    [Serializable()]
    [DataContractAttribute()]
    public class Supplier : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Supplier object.
        /// </summary>
        /// <param name="supplierID">Initial value of the SupplierID property.</param>
        /// <param name="companyName">Initial value of the CompanyName property.</param>
        public static Supplier CreateSupplier(global::System.Int32 supplierID, global::System.String companyName)
        {
            // The parameterless constructor leaves SupplierID at 0 and every string null, so only
            // the values passed here are set on the new object.
            Supplier supplier = new Supplier();
            // Assigning through the properties rather than the backing fields raises the change
            // notifications and runs SetValidValue, so a companyName that fails validation throws
            // here instead of yielding a half-built entity.
            supplier.SupplierID = supplierID;
            supplier.CompanyName = companyName;
            return supplier;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 SupplierID
        {
            get
            {
                return _SupplierID;
            }
            set
            {
                // The order matters: the changing notice goes before the field write and the
                // changed notice after it, and if SetValidValue throws, the changed notice is
                // never raised and the field keeps its old value.
                this.ReportPropertyChanging("SupplierID");
                // SupplierID is marked as the entity key, so the tracking layer treats it as the
                // identity of the row and not as an ordinary column.
                this._SupplierID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupplierID");
            }
        }
        /// <summary>
        /// Backing fields are read directly by the getters, so reads raise no notifications and run
        /// no checks.
        /// </summary>
        private Int32 _SupplierID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                // The false passed here matches IsNullable=false on the mapping attribute, which
                // makes CompanyName the only string property in this class that is not marked
                // nullable.
                this._CompanyName = StructuralObject.SetValidValue(value, false, 40);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private String _CompanyName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                // This call passes true, matching IsNullable=true above, and the same pattern
                // repeats for every optional string below, each with its own numeric bound.
                this._ContactName = StructuralObject.SetValidValue(value, true, 30);
                this.ReportPropertyChanged("ContactName");
            }
        }
        private String _ContactName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String ContactTitle
        {
            get
            {
                return _ContactTitle;
            }
            set
            {
                this.ReportPropertyChanging("ContactTitle");
                // ContactTitle and ContactName are passed the same bound.
                this._ContactTitle = StructuralObject.SetValidValue(value, true, 30);
                this.ReportPropertyChanged("ContactTitle");
            }
        }
        private String _ContactTitle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, true, 60);
                this.ReportPropertyChanged("Address");
            }
        }
        private String _Address;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                // City, Region and Country are all passed the same bound, so a change to the
                // column width of one does not carry over to the others.
                this._City = StructuralObject.SetValidValue(value, true, 15);
                this.ReportPropertyChanged("City");
            }
        }
        private String _City;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String Region
        {
            get
            {
                return _Region;
            }
            set
            {
                this.ReportPropertyChanging("Region");
                this._Region = StructuralObject.SetValidValue(value, true, 15);
                this.ReportPropertyChanged("Region");
            }
        }
        private String _Region;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                this.ReportPropertyChanging("PostalCode");
                // PostalCode is passed the smallest bound of all the string properties in this
                // class.
                this._PostalCode = StructuralObject.SetValidValue(value, true, 10);
                this.ReportPropertyChanged("PostalCode");
            }
        }
        private String _PostalCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                this._Country = StructuralObject.SetValidValue(value, true, 15);
                this.ReportPropertyChanged("Country");
            }
        }
        private String _Country;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                this.ReportPropertyChanging("Phone");
                // Phone and Fax share the same bound and setter pattern.
                this._Phone = StructuralObject.SetValidValue(value, true, 24);
                this.ReportPropertyChanged("Phone");
            }
        }
        private String _Phone;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                this.ReportPropertyChanging("Fax");
                this._Fax = StructuralObject.SetValidValue(value, true, 24);
                this.ReportPropertyChanged("Fax");
            }
        }
        private String _Fax;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public String HomePage
        {
            get
            {
                return _HomePage;
            }
            set
            {
                this.ReportPropertyChanging("HomePage");
                // HomePage is passed a far larger bound than the other string properties.
                this._HomePage = StructuralObject.SetValidValue(value, true, 1073741823);
                this.ReportPropertyChanged("HomePage");
            }
        }
        private String _HomePage;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [BrowsableAttribute(false)]
        [EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Products_Suppliers", "Products")]
        public EntityCollection<Product> Products
        {
            get
            {
                // The collection is fetched from the relationship manager on every read, so the
                // class keeps no field for it; the relationship name and the role "Products" must
                // match the navigation attribute above, or the lookup will not resolve. The
                // XmlIgnore and SoapIgnore attributes keep this collection out of XML and SOAP
                // serialization, and the property has no setter, so callers change membership
                // through the returned collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("NorthwindModel.FK_Products_Suppliers", "Products");
            }
        }

        #endregion
    }

    #endregion
}
