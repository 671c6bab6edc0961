namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System.Collections.ObjectModel; // Required for Collection<T>
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Shipper in the schema.
    /// </summary>
    [Serializable()]
    public class Shipper {
        
        private int _ShipperID;
        private string _CompanyName;
        /// <summary>
        /// Phone is optional and is not set by CreateShipper, so it stays null until assigned.
        /// </summary>
        private string _Phone;
        
        /// Create a new Shipper object.
        /// <param name="shipperID">Initial value of ShipperID.</param>
        /// <param name="companyName">Initial value of CompanyName.</param>
        public static Shipper CreateShipper(int shipperID, string companyName) {
            Shipper shipper = new Shipper();
            shipper.ShipperID = shipperID;
            shipper.CompanyName = companyName;
            return shipper;
        }
        /// <summary>
        /// There are no comments for ShipperID in the schema.
        /// </summary>
        [KeyAttribute()]
        public int ShipperID {
            get {
                    return this._ShipperID;
            }
            set {
                    this._ShipperID = value;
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
        /// There are no comments for Phone in the schema.
        /// </summary>
        public string Phone {
            get {
                    return this._Phone;
            }
            set {
                    this._Phone = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ADONet_Northwind.Shipper_Orders in the schema.
        /// </summary>
        public Collection<Order> Orders {
            get {
                    return this._Orders;
            }
        }
        
        /// <summary>
        /// Created with the object and exposed without a setter, so Orders is never null; a shipper
        /// with no loaded orders shows an empty collection.
        /// </summary>
        private Collection<Order> _Orders = new Collection<Order>();
        
        public Shipper() {
        }
    }
}
