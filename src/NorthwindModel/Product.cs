/*
 * Defines the Product entity that an Entity Framework object context tracks for the NorthwindModel
 * type named Product. Scalar properties keep values in private fields, and each setter wraps the
 * assignment in change notifications so the tracker can record original values and the product's
 * modified state. Navigation properties route through the RelationshipManager: Categories and
 * Suppliers read single references while Order_Details reads a collection, and each single-valued
 * property shares its EntityReference with the matching Reference property. CreateProduct fills
 * the three non-nullable properties, ProductID, ProductName and Discontinued.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Product")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Product : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Product"/> object.</para>
        /// </summary>
        /// <param name="productID">Initial value of the <see cref="ProductID"/> property.</param>
        /// <param name="productName">Initial value of the <see cref="ProductName"/> property.</param>
        /// <param name="discontinued">Initial value of the <see cref="Discontinued"/> property.</param>
        public static Product CreateProduct(global::System.Int32 productID, global::System.String productName, global::System.Boolean discontinued)
        {
            // The product starts detached; passing null for productName makes the ProductName
            // setter throw ConstraintException, so no product is returned in that case.
            Product product = new Product();
            product.ProductID = productID;
            product.ProductName = productName;
            // Discontinued is a non-nullable bool, so false is a valid stored value, not a missing
            // one.
            product.Discontinued = discontinued;
            // Returned detached, so it must be added to a context before SaveChanges will insert
            // it.
            return product;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // ProductID is the entity key, so Entity Framework throws here if the product is
                // attached in any state other than Added; set it before attaching.
                this.ReportPropertyChanging("ProductID");
                this._ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductID");
            }
        }
        /// <summary>
        /// Backing key field; writing it directly bypasses the notifications and the key check in
        /// the setter.
        /// </summary>
        private global::System.Int32 _ProductID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(IsNullable=false)]
        public global::System.String ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                this.ReportPropertyChanging("ProductName");
                // False declares ProductName non-nullable: SetValidValue throws
                // ConstraintException on null, which happens after ReportPropertyChanging has run
                // but before the field or ReportPropertyChanged is touched.
                this._ProductName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ProductName");
            }
        }
        /// <summary>
        /// Holds null only before the first successful assignment, since the setter rejects null.
        /// </summary>
        private global::System.String _ProductName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String QuantityPerUnit
        {
            get
            {
                return _QuantityPerUnit;
            }
            set
            {
                this.ReportPropertyChanging("QuantityPerUnit");
                // QuantityPerUnit passes true, so null is stored as the absence of a value.
                this._QuantityPerUnit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("QuantityPerUnit");
            }
        }
        private global::System.String _QuantityPerUnit;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public Nullable<global::System.Decimal> UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                this.ReportPropertyChanging("UnitPrice");
                // Nullable decimal passes through unchanged; no range check is made, so negative
                // prices are stored if assigned.
                this._UnitPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitPrice");
            }
        }
        private Nullable<global::System.Decimal> _UnitPrice;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public Nullable<global::System.Int16> UnitsInStock
        {
            get
            {
                return _UnitsInStock;
            }
            set
            {
                this.ReportPropertyChanging("UnitsInStock");
                // UnitsInStock, UnitsOnOrder and ReorderLevel are nullable Int16, so each holds
                // null or a value from -32768 to 32767; callers working with int must cast, and an
                // unchecked cast of 40000 wraps to -25536.
                this._UnitsInStock = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitsInStock");
            }
        }
        private Nullable<global::System.Int16> _UnitsInStock;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public Nullable<global::System.Int16> UnitsOnOrder
        {
            get
            {
                return _UnitsOnOrder;
            }
            set
            {
                this.ReportPropertyChanging("UnitsOnOrder");
                this._UnitsOnOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitsOnOrder");
            }
        }
        private Nullable<global::System.Int16> _UnitsOnOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty()]
        public Nullable<global::System.Int16> ReorderLevel
        {
            get
            {
                return _ReorderLevel;
            }
            set
            {
                this.ReportPropertyChanging("ReorderLevel");
                // Same nullable Int16 handling; nothing here relates ReorderLevel to UnitsInStock.
                this._ReorderLevel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReorderLevel");
            }
        }
        private Nullable<global::System.Int16> _ReorderLevel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(IsNullable=false)]
        public global::System.Boolean Discontinued
        {
            get
            {
                return _Discontinued;
            }
            set
            {
                this.ReportPropertyChanging("Discontinued");
                // For a bool, SetValidValue returns the value as is.
                this._Discontinued = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Discontinued");
            }
        }
        /// <summary>
        /// Defaults to false for a product built with new instead of CreateProduct.
        /// </summary>
        private global::System.Boolean _Discontinued;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Products_Categories", "Categories")]
        [Browsable(false)]
        [SoapIgnore()]
        public NorthwindModel.Category Categories
        {
            get
            {
                // Reads Value on FK_Products_Categories; null means no category or one not yet
                // loaded through CategoriesReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Category>("NorthwindModel.FK_Products_Categories", "Categories").Value;
            }
            // Assigning null removes the category link; a non-null value replaces the previous
            // one.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Category>("NorthwindModel.FK_Products_Categories", "Categories").Value = value;
            }
        }
        /// <summary>
        /// <para>No Metadata Documentation available.</para>
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<NorthwindModel.Category> CategoriesReference
        {
            get
            {
                // Returns the same EntityReference the Categories property uses, exposing Load,
                // IsLoaded and EntityKey.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Category>("NorthwindModel.FK_Products_Categories", "Categories");
            }
            set
            {
                // Null is ignored; a non-null reference goes to InitializeRelatedReference, the
                // path DataContractSerializer takes for this data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NorthwindModel.Category>("NorthwindModel.FK_Products_Categories", "Categories", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Order_Details_Products", "Order_Details")]
        [Browsable(false)]
        [SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<NorthwindModel.Order_Detail> Order_Details
        {
            get
            {
                // Uses FK_Order_Details_Products, a separate relationship from Order's
                // FK_Order_Details_Orders, so adding a detail here sets its product end but not
                // its order end; the collection is created on first access and never null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Order_Detail>("NorthwindModel.FK_Order_Details_Products", "Order_Details");
            }
            set
            {
                // Null leaves the existing collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Order_Detail>("NorthwindModel.FK_Order_Details_Products", "Order_Details", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Products_Suppliers", "Suppliers")]
        [Browsable(false)]
        [SoapIgnore()]
        public NorthwindModel.Supplier Suppliers
        {
            get
            {
                // Shares FK_Products_Suppliers with Supplier.Products from the opposite role, so
                // setting a supplier here also places the product in that supplier's Products
                // collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Supplier>("NorthwindModel.FK_Products_Suppliers", "Suppliers").Value;
            }
            // Null removes the supplier link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Supplier>("NorthwindModel.FK_Products_Suppliers", "Suppliers").Value = value;
            }
        }
        /// <summary>
        /// <para>No Metadata Documentation available.</para>
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<NorthwindModel.Supplier> SuppliersReference
        {
            get
            {
                // The shared reference behind Suppliers; Load on it fetches the supplier when it
                // has not been materialized.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Supplier>("NorthwindModel.FK_Products_Suppliers", "Suppliers");
            }
            set
            {
                // Null is ignored, like every Reference setter in these entities.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NorthwindModel.Supplier>("NorthwindModel.FK_Products_Suppliers", "Suppliers", value);
                }
            }
        }

        #endregion
    }
}
