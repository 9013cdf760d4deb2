namespace Acme.Demo.EFDAL {
    using System;
    using System.Data;
    using System.Data.Objects;

    /// <summary>
    /// The object context of the Acme demo model. Its connection string names the model files
    /// embedded in this assembly, e.g.
    /// metadata=res://*/AcmeDemo.csdl|res://*/AcmeDemo.ssdl|res://*/AcmeDemo.msl;provider=...
    /// </summary>
    public partial class AcmeDemoEntities : ObjectContext {
        private const string ContainerName = "AcmeDemoEntities";

        private ObjectSet<Employee> _employee;
        private ObjectSet<EmployeeType> _employeeType;
        private ObjectSet<Region> _region;
        private ObjectSet<Territory> _territory;

        /// <summary>
        /// Reads the connection string named AcmeDemoEntities from the application's config.
        /// </summary>
        public AcmeDemoEntities() : base("name=" + ContainerName, ContainerName) {
        }

        public AcmeDemoEntities(string connectionString) : base(connectionString, ContainerName) {
        }

        public ObjectSet<Employee> Employee {
            get { return _employee ?? (_employee = CreateObjectSet<Employee>("Employee")); }
        }

        public ObjectSet<EmployeeType> EmployeeType {
            get { return _employeeType ?? (_employeeType = CreateObjectSet<EmployeeType>("EmployeeType")); }
        }

        public ObjectSet<Region> Region {
            get { return _region ?? (_region = CreateObjectSet<Region>("Region")); }
        }

        public ObjectSet<Territory> Territory {
            get { return _territory ?? (_territory = CreateObjectSet<Territory>("Territory")); }
        }

        /// <summary>
        /// Stamps the audit fields before saving: CreatedBy and CreatedDate on added entities,
        /// ModifiedBy and ModifiedDate on modified ones. The store writes the TimeStamp.
        /// </summary>
        public override int SaveChanges(SaveOptions options) {
            foreach (ObjectStateEntry entry in this.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified)) {
                if ((entry.State == EntityState.Added) && (entry.Entity is ICreatedAudit)) {
                    SetAudit(entry.Entity, "CreatedBy", "CreatedDate");
                }
                else if ((entry.State == EntityState.Modified) && (entry.Entity is IModifiedAudit)) {
                    SetAudit(entry.Entity, "ModifiedBy", "ModifiedDate");
                }
            }
            return base.SaveChanges(options);
        }

        // The audit properties' setters are internal to this assembly.
        private static void SetAudit(object entity, string byProperty, string dateProperty) {
            entity.GetType().GetProperty(byProperty).SetValue(entity, Environment.UserName, null);
            entity.GetType().GetProperty(dateProperty).SetValue(entity, (Nullable<DateTime>)DateTime.Now, null);
        }
    }
}
