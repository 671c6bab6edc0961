/*
 * Defines the Employee entity type with only an integer key. The key setter reports the change
 * around its write, and the factory assigns through that setter. NorthwindEntities reads it from
 * the "Employees" table; the class declares no navigation property, so Load joins nothing onto it.
 */
using System;

namespace NorthwindModel
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NorthwindModel", Name="Employee")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Employee : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// <para>Creates a new <see cref="Employee"/> object.</para>
        /// </summary>
        /// <param name="employeeID">Initial value of the <see cref="EmployeeID"/> property.</param>
        public static Employee CreateEmployee(global::System.Int32 employeeID)
        {
            Employee employee = new Employee();
            employee.EmployeeID = employeeID;
            return employee;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                // The integer overload of SetValidValue returns the value as given; every Int32,
                // including zero or a negative number, is accepted.
                this._EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Int32 _EmployeeID;

        #endregion
    }
}
