/*
 * Defines the Category entity type: an integer key, a required name, and a collection of related
 * products held by the relationship manager. NorthwindEntities creates instances by reflection and
 * fills each scalar property from the "Categories" column of the same name. It then adds to
 * Products every product whose "CategoryID" column equals this key. Each scalar setter reports the
 * change before and after it stores the value.
 */
using System;

namespace NorthwindModel
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Category")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Category : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Category"/> object.</para>
        /// </summary>
        /// <param name="categoryID">Initial value of the <see cref="CategoryID"/> property.</param>
        /// <param name="categoryName">Initial value of the <see cref="CategoryName"/> property.</param>
        public static Category CreateCategory(global::System.Int32 categoryID, global::System.String categoryName)
        {
            // The factory assigns through the public setters, so change reporting and the name's
            // null check run here as well; a null categoryName makes this call throw.
            Category category = new Category();
            category.CategoryID = categoryID;
            category.CategoryName = categoryName;
            return category;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                // Changing is reported before the field is written and Changed after it, so change
                // tracking sees the old value first; keep the write between the two calls.
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private global::System.Int32 _CategoryID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                this.ReportPropertyChanging("CategoryName");
                // Passing false marks the name as non-nullable, so SetValidValue throws on null;
                // Load therefore fails for a row whose "CategoryName" column is NULL.
                this._CategoryName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CategoryName");
            }
        }
        private global::System.String _CategoryName;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NorthwindModel", "FK_Products_Categories", "Products")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Product> Products
        {
            get
            {
                // The collection is looked up by relationship
                // "NorthwindModel.FK_Products_Categories" and role "Products", the names declared
                // by the assembly-level relationship attribute; Load adds each joined product to
                // it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NorthwindModel.Product>("NorthwindModel.FK_Products_Categories", "Products");
            }
            set
            {
                // Assigning null is ignored and the current collection stays; only a non-null
                // collection is attached.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NorthwindModel.Product>("NorthwindModel.FK_Products_Categories", "Products", value);
                }
            }
        }

        #endregion
    }
}
