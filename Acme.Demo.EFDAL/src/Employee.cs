/*
 * Maps the Employee entity, whose only scalar is its integer key; the constructor sets the key and
 * IsEquivalent compares it.
 */
namespace Acme.Demo.EFDAL {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// An employee, of one EmployeeType, working in any number of territories.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Acme.Demo.EFDAL", Name="Employee")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Employee : NHEntityObject {
        protected int _employeeid;

        public Employee() {
        }

        public Employee(int employeeid) : this() {
            this.EmployeeId = employeeid;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public virtual int EmployeeId {
            get {
                return _employeeid;
            }
            // The setter is protected, so outside code sets the key only through the constructor;
            // the Report calls around the write let the change tracker see it.
            protected set {
                this.ReportPropertyChanging("EmployeeId");
                _employeeid = value;
                this.ReportPropertyChanged("EmployeeId");
            }
        }

        /// <summary>
        /// Compares the key alone: another Employee with the same EmployeeId counts as equivalent,
        /// and null or another type gives false.
        /// </summary>
        public override bool IsEquivalent(NHEntityObject item) {
            return (item is Employee) && ((Employee)item).EmployeeId == this.EmployeeId;
        }
    }
}
