/*
 * Defines the Order_Detail entity type, whose two integer properties together form its key and are
 * also its only scalar properties. The factory sets both through their setters, each of which
 * reports the change around its write. NorthwindEntities reads rows from "Order_Details". Deletes
 * match both columns through KeyCondition, and Load joins on the single key that KeyProperty
 * returns.
 */
using System;

namespace NorthwindModel
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Order_Detail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Order_Detail : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Order_Detail"/> object.</para>
        /// </summary>
        /// <param name="orderID">Initial value of the <see cref="OrderID"/> property.</param>
        /// <param name="productID">Initial value of the <see cref="ProductID"/> property.</param>
        public static Order_Detail CreateOrder_Detail(global::System.Int32 orderID, global::System.Int32 productID)
        {
            // Both key parts are assigned, so the pair identifies one row: for example, orderID
            // 10248 with productID 11.
            Order_Detail order_Detail = new Order_Detail();
            order_Detail.OrderID = orderID;
            order_Detail.ProductID = productID;
            return order_Detail;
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
                // Both key properties carry EntityKeyProperty=true, so IsKey reports each of them
                // as a key and KeyCondition puts both into every WHERE clause.
                this.ReportPropertyChanging("OrderID");
                this._OrderID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderID");
            }
        }
        private global::System.Int32 _OrderID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // ProductID follows the same reporting order as OrderID; zero and negative values
                // are accepted because no check is applied.
                this.ReportPropertyChanging("ProductID");
                this._ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Int32 _ProductID;

        #endregion
    }
}
