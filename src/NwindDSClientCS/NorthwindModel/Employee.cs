namespace NorthwindModel {
    
    using Microsoft.Data.WebClient;
    using System;
    
    
    /// <summary>
    /// There are no comments for ADONet_Northwind.Employee in the schema.
    /// </summary>
    [Serializable()]
    public class Employee {
        
        private int _EmployeeID;
        
        /// <summary>
        /// There are no comments for EmployeeID in the schema.
        /// </summary>
        [KeyAttribute()]
        public int EmployeeID {
            get {
                    return this._EmployeeID;
            }
            set {
                    this._EmployeeID = value;
            }
        }
        
        public Employee() {
        }
    }
}
