namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Supplier in the schema.
    /// </summary>
    [Serializable()]
    public class Supplier {
        
        private int _SupplierID;
        
        /// <summary>
        /// There are no comments for SupplierID in the schema.
        /// </summary>
        [KeyAttribute()]
        public int SupplierID {
            get {
                    return this._SupplierID;
            }
            set {
                    this._SupplierID = value;
            }
        }
        
        public Supplier() {
        }
    }
}
