/*
 * Defines the Shipper entity for the NorthwindModel type named Shipper, with the same pattern as
 * Order and Product: scalar setters notify the change tracker around each assignment, and Orders
 * reaches related orders through the RelationshipManager. Orders uses FK_Orders_Shippers from the
 * opposite role to Order.Shippers, so both sides describe one relationship. CreateShipper sets the
 * key and the non-nullable CompanyName.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Shipper")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Shipper : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Shipper"/> object.</para>
        /// </summary>
        /// <param name="shipperID">Initial value of the <see cref="ShipperID"/> property.</param>
        /// <param name="companyName">Initial value of the <see cref="CompanyName"/> property.</param>
        public static Shipper CreateShipper(global::System.Int32 shipperID, global::System.String companyName)
        {
            // A null companyName makes the CompanyName setter throw ConstraintException, so no
            // shipper is returned.
            Shipper shipper = new Shipper();
            shipper.ShipperID = shipperID;
            shipper.CompanyName = companyName;
            return shipper;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ShipperID
        {
            get
            {
                return _ShipperID;
            }
            set
            {
                // ShipperID is the entity key; changing it on a shipper attached in a state other
                // than Added makes Entity Framework throw here.
                this.ReportPropertyChanging("ShipperID");
                this._ShipperID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ShipperID");
            }
        }
        /// <summary>
        /// Backing key field; direct writes skip change tracking.
        /// </summary>
        private global::System.Int32 _ShipperID;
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
                // False rejects null with ConstraintException, after ReportPropertyChanging has
                // already run.
                this._CompanyName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;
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
                // Phone passes true, so null is stored.
                this._Phone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Phone");
            }
        }
        private global::System.String _Phone;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("NorthwindModel", "FK_Orders_Shippers", "Orders")]
        [Browsable(false)]
        [SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<NorthwindModel.Order> Orders
        {
            get
            {
                // Returns a live collection created on first use and never null; it holds only
                // orders loaded or added so far, and adding an order here sets that order's
                // Shippers property to this shipper.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Order>("NorthwindModel.FK_Orders_Shippers", "Orders");
            }
            set
            {
                // Null is ignored; a non-null collection goes through InitializeRelatedCollection,
                // the path DataContractSerializer takes for this data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Order>("NorthwindModel.FK_Orders_Shippers", "Orders", value);
                }
            }
        }

        #endregion
    }
}
