namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Order in the schema.
    /// </summary>
    [Serializable()]
    public class Order {
        
        private int _OrderID;
        private System.Nullable<System.DateTime> _OrderDate;
        private System.Nullable<System.DateTime> _RequiredDate;
        private System.Nullable<System.DateTime> _ShippedDate;
        private System.Nullable<decimal> _Freight;
        private string _ShipName;
        private string _ShipAddress;
        private string _ShipCity;
        private string _ShipRegion;
        private string _ShipPostalCode;
        private string _ShipCountry;
        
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
        /// There are no comments for OrderDate in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> OrderDate {
            get {
                    return this._OrderDate;
            }
            set {
                    this._OrderDate = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RequiredDate in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> RequiredDate {
            get {
                    return this._RequiredDate;
            }
            set {
                    this._RequiredDate = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShippedDate in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> ShippedDate {
            get {
                    return this._ShippedDate;
            }
            set {
                    this._ShippedDate = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Freight in the schema.
        /// </summary>
        public System.Nullable<decimal> Freight {
            get {
                    return this._Freight;
            }
            set {
                    this._Freight = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipName in the schema.
        /// </summary>
        public string ShipName {
            get {
                    return this._ShipName;
            }
            set {
                    this._ShipName = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipAddress in the schema.
        /// </summary>
        public string ShipAddress {
            get {
                    return this._ShipAddress;
            }
            set {
                    this._ShipAddress = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipCity in the schema.
        /// </summary>
        public string ShipCity {
            get {
                    return this._ShipCity;
            }
            set {
                    this._ShipCity = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipRegion in the schema.
        /// </summary>
        public string ShipRegion {
            get {
                    return this._ShipRegion;
            }
            set {
                    this._ShipRegion = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipPostalCode in the schema.
        /// </summary>
        public string ShipPostalCode {
            get {
                    return this._ShipPostalCode;
            }
            set {
                    this._ShipPostalCode = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ShipCountry in the schema.
        /// </summary>
        public string ShipCountry {
            get {
                    return this._ShipCountry;
            }
            set {
                    this._ShipCountry = value;
            }
        }
        
        public Order() {
        }
    }
}
