namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System.Collections.ObjectModel; // Required for Collection<T>
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Customer in the schema.
    /// </summary>
    [Serializable()]
    public class Customer {
        
        private string _CustomerID;
        private string _CompanyName;
        private string _ContactName;
        private string _ContactTitle;
        private string _Address;
        private string _City;
        private string _Region;
        private string _PostalCode;
        private string _Country;
        
        /// <summary>
        /// There are no comments for CustomerID in the schema.
        /// </summary>
        [KeyAttribute()]
        public string CustomerID {
            get {
                    return this._CustomerID;
            }
            set {
                    this._CustomerID = value;
            }
        }
        
        /// <summary>
        /// There are no comments for CompanyName in the schema.
        /// </summary>
        public string CompanyName {
            get {
                    return this._CompanyName;
            }
            set {
                    this._CompanyName = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ContactName in the schema.
        /// </summary>
        public string ContactName {
            get {
                    return this._ContactName;
            }
            set {
                    this._ContactName = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ContactTitle in the schema.
        /// </summary>
        public string ContactTitle {
            get {
                    return this._ContactTitle;
            }
            set {
                    this._ContactTitle = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Address in the schema.
        /// </summary>
        public string Address {
            get {
                    return this._Address;
            }
            set {
                    this._Address = value;
            }
        }
        
        /// <summary>
        /// There are no comments for City in the schema.
        /// </summary>
        public string City {
            get {
                    return this._City;
            }
            set {
                    this._City = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Region in the schema.
        /// </summary>
        public string Region {
            get {
                    return this._Region;
            }
            set {
                    this._Region = value;
            }
        }
        
        /// <summary>
        /// There are no comments for PostalCode in the schema.
        /// </summary>
        public string PostalCode {
            get {
                    return this._PostalCode;
            }
            set {
                    this._PostalCode = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Country in the schema.
        /// </summary>
        public string Country {
            get {
                    return this._Country;
            }
            set {
                    this._Country = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Customer_Orders in the schema.
        /// </summary>
        public Collection<Order> Orders {
            get {
                    return this._Orders;
            }
        }
        
        private Collection<Order> _Orders = new Collection<Order>();
        
        public Customer() {
        }
    }
}
