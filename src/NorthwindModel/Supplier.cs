/*
 * Defines the Supplier entity for the NorthwindModel type named Supplier. Each scalar setter wraps
 * its assignment in ReportPropertyChanging and ReportPropertyChanged so the change tracker sees
 * the old and new values, which live in private backing fields. Only SupplierID and CompanyName
 * are non-nullable; the contact and address strings all accept null. Products is the supplier's
 * end of FK_Products_Suppliers, whose other end is Product.Suppliers, and it reaches the related
 * products through the RelationshipManager rather than a field.
 */
namespace NorthwindModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Supplier")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Supplier : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Supplier"/> object.</para>
        /// </summary>
        /// <param name="supplierID">Initial value of the <see cref="SupplierID"/> property.</param>
        /// <param name="companyName">Initial value of the <see cref="CompanyName"/> property.</param>
        public static Supplier CreateSupplier(global::System.Int32 supplierID, global::System.String companyName)
        {
            // CreateSupplier fills exactly the two non-nullable properties; a null companyName
            // throws ConstraintException from the setter, and every contact field starts as null.
            Supplier supplier = new Supplier();
            supplier.SupplierID = supplierID;
            supplier.CompanyName = companyName;
            // The supplier is detached until added to a context, so nothing is inserted yet.
            return supplier;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 SupplierID
        {
            get
            {
                // Reading never contacts the store; it returns whatever the context last
                // materialized or code last assigned.
                return _SupplierID;
            }
            set
            {
                // SupplierID is the entity key; Entity Framework throws here when it changes on a
                // supplier attached in a state other than Added.
                this.ReportPropertyChanging("SupplierID");
                this._SupplierID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupplierID");
            }
        }
        /// <summary>
        /// Direct writes to this field bypass both notifications, so the tracker misses them.
        /// </summary>
        private global::System.Int32 _SupplierID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(IsNullable=false)]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                // False makes SetValidValue throw ConstraintException on null;
                // ReportPropertyChanging has already run by then, but the field keeps its old
                // value.
                this._CompanyName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        /// <summary>
        /// Null only on a supplier built with new and never given a name, because the setter
        /// rejects null.
        /// </summary>
        private global::System.String _CompanyName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                // True lets ContactName be null; SetValidValue does not trim or check length.
                this._ContactName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactName");
            }
        }
        private global::System.String _ContactName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String ContactTitle
        {
            get
            {
                return _ContactTitle;
            }
            set
            {
                this.ReportPropertyChanging("ContactTitle");
                // Same nullable-string rule as ContactName.
                this._ContactTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactTitle");
            }
        }
        private global::System.String _ContactTitle;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                // Address, City, Region, PostalCode and Country are independent nullable strings;
                // nothing here validates one against another.
                this._Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }
        private global::System.String _Address;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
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
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Region
        {
            get
            {
                return _Region;
            }
            set
            {
                // Each notification names its property by a string literal, so renaming a property
                // without changing these literals breaks change reporting for it.
                this.ReportPropertyChanging("Region");
                this._Region = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Region");
            }
        }
        private global::System.String _Region;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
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
        [DataMember()]
        [EdmScalarProperty()]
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                this.ReportPropertyChanging("Phone");
                // Phone and Fax are free-form nullable strings; no format is enforced here.
                this._Phone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Phone");
            }
        }
        private global::System.String _Phone;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                this.ReportPropertyChanging("Fax");
                this._Fax = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Fax");
            }
        }
        private global::System.String _Fax;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String HomePage
        {
            get
            {
                return _HomePage;
            }
            set
            {
                this.ReportPropertyChanging("HomePage");
                // HomePage is stored as given, with null allowed and no format check.
                this._HomePage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HomePage");
            }
        }
        private global::System.String _HomePage;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Products_Suppliers", "Products")]
        [Browsable(false)]
        [SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<NorthwindModel.Product> Products
        {
            get
            {
                // Returns a live collection for FK_Products_Suppliers, created on first use and
                // never null; it lists only products loaded or added so far, and adding a product
                // sets that product's Suppliers reference to this supplier.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Product>("NorthwindModel.FK_Products_Suppliers", "Products");
            }
            set
            {
                // Null is ignored; a non-null collection goes through InitializeRelatedCollection,
                // the path DataContractSerializer takes for this data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Product>("NorthwindModel.FK_Products_Suppliers", "Products", value);
                }
            }
        }

        #endregion
    }
}
