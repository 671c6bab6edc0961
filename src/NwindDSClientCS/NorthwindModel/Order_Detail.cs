namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Order_Detail in the schema.
    /// </summary>
    [Serializable()]
    public class Order_Detail {
        
        private int _OrderID;
        private int _ProductID;
        /// <summary>
        /// UnitPrice is stored on the line itself, separate from Product.UnitPrice, so a line keeps
        /// its own price even when the product's price changes.
        /// </summary>
        private decimal _UnitPrice;
        /// <summary>
        /// Quantity is a short, so a single line holds at most 32767 units, and no check rejects
        /// zero or negative values.
        /// </summary>
        private short _Quantity;
        /// <summary>
        /// Discount is a float fraction with no range check here; a line total computed as
        /// UnitPrice * Quantity * (1 - Discount) needs the float converted to decimal, e.g. 10.00 *
        /// 5 * (1 - 0.15) = 42.50.
        /// </summary>
        private float _Discount;
        /// <summary>
        /// The Orders and Products references are independent of OrderID and ProductID, and nothing
        /// here keeps the two in step.
        /// </summary>
        private Order _Orders;
        private Product _Products;
        
        /// Create a new Order_Detail object.
        /// <param name="orderID">Initial value of OrderID.</param>
        /// <param name="productID">Initial value of ProductID.</param>
        /// <param name="unitPrice">Initial value of UnitPrice.</param>
        /// <param name="quantity">Initial value of Quantity.</param>
        /// <param name="discount">Initial value of Discount.</param>
        public static Order_Detail CreateOrder_Detail(int orderID, int productID, decimal unitPrice, short quantity, float discount) {
            Order_Detail order_Detail = new Order_Detail();
            order_Detail.OrderID = orderID;
            order_Detail.ProductID = productID;
            order_Detail.UnitPrice = unitPrice;
            order_Detail.Quantity = quantity;
            order_Detail.Discount = discount;
            return order_Detail;
        }
        /// <summary>
        /// There are no comments for OrderID in the schema.
        /// </summary>
        [KeyAttribute()]
        public int OrderID {
            get {
                    return this._OrderID;
            }
            set {
                    this._OrderID = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProductID in the schema.
        /// </summary>
        [KeyAttribute()]
        public int ProductID {
            get {
                    return this._ProductID;
            }
            set {
                    this._ProductID = value;
            }
        }
        
        /// <summary>
        /// There are no comments for UnitPrice in the schema.
        /// </summary>
        public decimal UnitPrice {
            get {
                    return this._UnitPrice;
            }
            set {
                    this._UnitPrice = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Quantity in the schema.
        /// </summary>
        public short Quantity {
            get {
                    return this._Quantity;
            }
            set {
                    this._Quantity = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Discount in the schema.
        /// </summary>
        public float Discount {
            get {
                    return this._Discount;
            }
            set {
                    this._Discount = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Order_Detail_Order in the schema.
        /// </summary>
        public Order Orders {
            get {
                    return this._Orders;
            }
            set {
                    this._Orders = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Order_Detail_Product in the schema.
        /// </summary>
        public Product Products {
            get {
                    return this._Products;
            }
            set {
                    this._Products = value;
            }
        }
        
        public Order_Detail() {
        }
    }
}
