namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System.Collections.ObjectModel; // Required for Collection<T>
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Product in the schema.
    /// </summary>
    [Serializable()]
    public class Product {
        
        private int _ProductID;
        private string _ProductName;
        private string _QuantityPerUnit;
        /// <summary>
        /// Nullable because the price, stock, on-order and reorder figures may be absent; null
        /// means no value was supplied, which is distinct from zero.
        /// </summary>
        private System.Nullable<decimal> _UnitPrice;
        /// <summary>
        /// Stock and order counts use short, so values above 32767 do not fit; arithmetic on them
        /// promotes to int and needs a cast back to store.
        /// </summary>
        private System.Nullable<short> _UnitsInStock;
        private System.Nullable<short> _UnitsOnOrder;
        private System.Nullable<short> _ReorderLevel;
        private bool _Discontinued;
        /// <summary>
        /// Category and supplier references are plain fields with no link to any ID value, so
        /// setting one does not change the other and either may be null.
        /// </summary>
        private Category _Categories;
        private Supplier _Suppliers;
        
        /// Create a new Product object.
        /// <param name="productID">Initial value of ProductID.</param>
        /// <param name="productName">Initial value of ProductName.</param>
        /// <param name="discontinued">Initial value of Discontinued.</param>
        public static Product CreateProduct(int productID, string productName, bool discontinued) {
            // Only the key, the name and the discontinued flag are set here; every nullable figure
            // starts as null, QuantityPerUnit as null, and both references as null until assigned.
            Product product = new Product();
            product.ProductID = productID;
            product.ProductName = productName;
            product.Discontinued = discontinued;
            return product;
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
        /// There are no comments for ProductName in the schema.
        /// </summary>
        public string ProductName {
            get {
                    return this._ProductName;
            }
            set {
                    this._ProductName = value;
            }
        }
        
        /// <summary>
        /// There are no comments for QuantityPerUnit in the schema.
        /// </summary>
        public string QuantityPerUnit {
            get {
                    return this._QuantityPerUnit;
            }
            set {
                    this._QuantityPerUnit = value;
            }
        }
        
        /// <summary>
        /// There are no comments for UnitPrice in the schema.
        /// </summary>
        public System.Nullable<decimal> UnitPrice {
            get {
                    return this._UnitPrice;
            }
            set {
                    this._UnitPrice = value;
            }
        }
        
        /// <summary>
        /// There are no comments for UnitsInStock in the schema.
        /// </summary>
        public System.Nullable<short> UnitsInStock {
            get {
                    return this._UnitsInStock;
            }
            set {
                    this._UnitsInStock = value;
            }
        }
        
        /// <summary>
        /// There are no comments for UnitsOnOrder in the schema.
        /// </summary>
        public System.Nullable<short> UnitsOnOrder {
            get {
                    return this._UnitsOnOrder;
            }
            set {
                    this._UnitsOnOrder = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ReorderLevel in the schema.
        /// </summary>
        public System.Nullable<short> ReorderLevel {
            get {
                    return this._ReorderLevel;
            }
            set {
                    this._ReorderLevel = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Discontinued in the schema.
        /// </summary>
        public bool Discontinued {
            get {
                    return this._Discontinued;
            }
            set {
                    this._Discontinued = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Product_Category in the schema.
        /// </summary>
        public Category Categories {
            get {
                    return this._Categories;
            }
            set {
                    this._Categories = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Product_Order_Details in the schema.
        /// </summary>
        public Collection<Order_Detail> Order_Details {
            get {
                    return this._Order_Details;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Product_Supplier in the schema.
        /// </summary>
        public Supplier Suppliers {
            get {
                    return this._Suppliers;
            }
            set {
                    this._Suppliers = value;
            }
        }
        
        /// <summary>
        /// The collection is created with the object and has no setter, so Order_Details is never
        /// null and callers add or remove items in place rather than replacing the list; an
        /// unloaded product reads as an empty collection, not null.
        /// </summary>
        private Collection<Order_Detail> _Order_Details = new Collection<Order_Detail>();
        
        public Product() {
        }
    }
}
