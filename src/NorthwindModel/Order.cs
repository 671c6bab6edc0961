/*
 * Defines the Order entity that an Entity Framework object context materializes and tracks for the
 * NorthwindModel type named Order. Each scalar property keeps its value in a private backing
 * field, and each setter wraps the assignment in ReportPropertyChanging and ReportPropertyChanged
 * so the change tracker can record the original value and mark the order modified. Navigation
 * properties have no fields of their own: they go through the RelationshipManager by relationship
 * and role name, so each single-valued navigation property and its Reference counterpart read and
 * write one shared EntityReference. CreateOrder builds a detached order with only its key set.
 */
using System;

namespace NorthwindModel
{
    /// <summary>
    /// The namespace and name here must match the conceptual model, or the context cannot map this
    /// class; IsReference=true makes DataContractSerializer keep object identity, so cycles such as
    /// an order pointing to its shipper and the shipper's Orders pointing back serialize once
    /// instead of recursing.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Order")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Order : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Order"/> object.</para>
        /// </summary>
        /// <param name="orderID">Initial value of the <see cref="OrderID"/> property.</param>
        public static Order CreateOrder(global::System.Int32 orderID)
        {
            // The order is detached, so the setter call below only raises change events; every
            // property other than OrderID keeps its default, which is null for the dates, Freight
            // and all strings.
            Order order = new Order();
            // OrderID is the only key property, so this single value is all the context needs to
            // build the order's EntityKey when it is attached.
            order.OrderID = orderID;
            return order;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                // Must run before the field changes so the tracker can capture the old value;
                // because OrderID is the entity key, Entity Framework throws here if the order is
                // attached in any state other than Added.
                this.ReportPropertyChanging("OrderID");
                // For an int, SetValidValue returns its argument unchanged, so any Int32 value,
                // including zero or negatives, is accepted.
                this._OrderID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // Runs after the assignment; on a tracked order it records the property as
                // modified, and it raises PropertyChanged for data-bound listeners.
                this.ReportPropertyChanged("OrderID");
            }
        }
        /// <summary>
        /// Writing this field directly skips both notifications, so the tracker would not see the
        /// change and SaveChanges would not send it.
        /// </summary>
        private global::System.Int32 _OrderID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                this.ReportPropertyChanging("OrderDate");
                // A null DateTime? passes through unchanged and means no order date; a non-null
                // value is stored as given.
                this._OrderDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderDate");
            }
        }
        private Nullable<global::System.DateTime> _OrderDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.DateTime> RequiredDate
        {
            get
            {
                return _RequiredDate;
            }
            set
            {
                this.ReportPropertyChanging("RequiredDate");
                // RequiredDate and ShippedDate are independent nullable dates; no code here checks
                // their order against OrderDate.
                this._RequiredDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequiredDate");
            }
        }
        private Nullable<global::System.DateTime> _RequiredDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.DateTime> ShippedDate
        {
            get
            {
                return _ShippedDate;
            }
            set
            {
                this.ReportPropertyChanging("ShippedDate");
                this._ShippedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ShippedDate");
            }
        }
        private Nullable<global::System.DateTime> _ShippedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Decimal> Freight
        {
            get
            {
                return _Freight;
            }
            set
            {
                this.ReportPropertyChanging("Freight");
                // Freight is a nullable decimal, so null and any decimal value, including
                // negatives, pass SetValidValue unchanged.
                this._Freight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Freight");
            }
        }
        private Nullable<global::System.Decimal> _Freight;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipName
        {
            get
            {
                return _ShipName;
            }
            set
            {
                this.ReportPropertyChanging("ShipName");
                // The second argument true declares the column nullable, so null is stored;
                // passing false, as Product.ProductName does, makes SetValidValue throw
                // ConstraintException on null.
                this._ShipName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipName");
            }
        }
        private global::System.String _ShipName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipAddress
        {
            get
            {
                return _ShipAddress;
            }
            set
            {
                this.ReportPropertyChanging("ShipAddress");
                this._ShipAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipAddress");
            }
        }
        private global::System.String _ShipAddress;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                // Each notification names its property by a string literal, so renaming the
                // property without updating these literals breaks change reporting for it.
                this.ReportPropertyChanging("ShipCity");
                this._ShipCity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipCity");
            }
        }
        private global::System.String _ShipCity;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipRegion
        {
            get
            {
                return _ShipRegion;
            }
            set
            {
                this.ReportPropertyChanging("ShipRegion");
                this._ShipRegion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipRegion");
            }
        }
        private global::System.String _ShipRegion;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipPostalCode
        {
            get
            {
                return _ShipPostalCode;
            }
            set
            {
                this.ReportPropertyChanging("ShipPostalCode");
                this._ShipPostalCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipPostalCode");
            }
        }
        private global::System.String _ShipPostalCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String ShipCountry
        {
            get
            {
                return _ShipCountry;
            }
            set
            {
                this.ReportPropertyChanging("ShipCountry");
                // ShipCountry, like every Ship string property here, accepts null, so code reading
                // these fields must handle a missing address part.
                this._ShipCountry = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShipCountry");
            }
        }
        private global::System.String _ShipCountry;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Orders_Customers", "Customers")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Customer Customers
        {
            get
            {
                // Reads Value of the shared reference; it is null both when the order has no
                // customer and when the customer has not been loaded, so call
                // CustomersReference.Load or query with Include when it must be present.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Customer>("NorthwindModel.FK_Orders_Customers", "Customers").Value;
            }
            // Setting Value replaces the relationship and null removes it; the relationship
            // manager updates the customer's end of FK_Orders_Customers, and a tracked order
            // records the change for SaveChanges.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Customer>("NorthwindModel.FK_Orders_Customers", "Customers").Value = value;
            }
        }
        /// <summary>
        /// <para>No Metadata Documentation available.</para>
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Customer> CustomersReference
        {
            get
            {
                // Exposes the EntityReference itself, whose Load, IsLoaded and EntityKey members
                // the Customers property hides.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Customer>("NorthwindModel.FK_Orders_Customers", "Customers");
            }
            set
            {
                // A null assignment is silently ignored; otherwise the reference is installed
                // through InitializeRelatedReference, which is how DataContractSerializer restores
                // it when rebuilding an order, since this property is a data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NorthwindModel.Customer>("NorthwindModel.FK_Orders_Customers", "Customers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Orders_Employees", "Employees")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Employee Employees
        {
            get
            {
                // Same pattern as Customers, over FK_Orders_Employees: null means either no
                // employee or one not yet loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Employee>("NorthwindModel.FK_Orders_Employees", "Employees").Value;
            }
            // Assigning null removes the employee link instead of leaving it unchanged.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Employee>("NorthwindModel.FK_Orders_Employees", "Employees").Value = value;
            }
        }
        /// <summary>
        /// <para>No Metadata Documentation available.</para>
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Employee> EmployeesReference
        {
            get
            {
                // Shares the EntityReference read by Employees, so loading it here fills that
                // property too.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Employee>("NorthwindModel.FK_Orders_Employees", "Employees");
            }
            set
            {
                // Null is ignored, as for CustomersReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NorthwindModel.Employee>("NorthwindModel.FK_Orders_Employees", "Employees", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Order_Details_Orders", "Order_Details")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Order_Detail> Order_Details
        {
            get
            {
                // Returns a live EntityCollection that the relationship manager creates on first
                // use, so it is never null; it holds only the details loaded or added so far, and
                // adding one sets that detail's order end of FK_Order_Details_Orders.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Order_Detail>("NorthwindModel.FK_Order_Details_Orders", "Order_Details");
            }
            set
            {
                // Null leaves the current collection in place; a non-null one is installed through
                // InitializeRelatedCollection, the path DataContractSerializer takes for this data
                // member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Order_Detail>("NorthwindModel.FK_Order_Details_Orders", "Order_Details", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Orders_Shippers", "Shippers")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Shipper Shippers
        {
            get
            {
                // Uses FK_Orders_Shippers from the Shippers role; Shipper.Orders is the other end,
                // so setting this property also adds the order to that shipper's Orders
                // collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Shipper>("NorthwindModel.FK_Orders_Shippers", "Shippers").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Shipper>("NorthwindModel.FK_Orders_Shippers", "Shippers").Value = value;
            }
        }
        /// <summary>
        /// <para>No Metadata Documentation available.</para>
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Shipper> ShippersReference
        {
            get
            {
                // Returns the shared reference for FK_Orders_Shippers; call Load on it to fetch
                // the shipper from the store.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NorthwindModel.Shipper>("NorthwindModel.FK_Orders_Shippers", "Shippers");
            }
            set
            {
                // Null is ignored, matching the other Reference setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NorthwindModel.Shipper>("NorthwindModel.FK_Orders_Shippers", "Shippers", value);
                }
            }
        }

        #endregion
    }
}
