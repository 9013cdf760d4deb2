/*
 * Defines an Entity Framework entity for an employee type: an integer key, a name of up to 100
 * characters, created and modified audit fields, and a byte-array timestamp. The Name, audit and
 * TimeStamp setters share one pipeline. A cancellable Changing event runs first, and its handlers
 * may replace the value. Then the ReportPropertyChanging and ReportPropertyChanged notices bracket
 * the write, and a Changed event runs last. Static GetMaxLength supplies the limit the Name setter
 * enforces, and EmployeeList loads related Employee rows at most once per instance while the
 * entity is tracked.
 */
namespace Acme.Demo.EFDAL {
    #region Using Directives
    
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
    
    #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Acme.Demo.EFDAL", Name="EmployeeType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EmployeeType : NHEntityObject, IBusinessObject, ICreatedAudit, IModifiedAudit, IConcurrencyAudit {
        #region Enum FieldNameConstants
    
        /// <summary>
        /// Each member names one column for GetMaxLength, with values 0 to 5; TimeStamp has no
        /// member, so its length cannot be asked for through this enum.
        /// </summary>
        public enum FieldNameConstants {
    
            /// <summary>
            /// Field mapping for the 'EmployeeTypeId' property
            /// </summary>
            [Description("Field mapping for the 'EmployeeTypeId' property")]
            EmployeeTypeId = 0,
    
            /// <summary>
            /// Field mapping for the 'Name' property
            /// </summary>
            [Description("Field mapping for the 'Name' property")]
            Name = 1,
    
            /// <summary>
            /// Field mapping for the 'CreatedBy' property
            /// </summary>
            [Description("Field mapping for the 'CreatedBy' property")]
            CreatedBy = 2,
    
            /// <summary>
            /// Field mapping for the 'CreatedDate' property
            /// </summary>
            [Description("Field mapping for the 'CreatedDate' property")]
            CreatedDate = 3,
    
            /// <summary>
            /// Field mapping for the 'ModifiedBy' property
            /// </summary>
            [Description("Field mapping for the 'ModifiedBy' property")]
            ModifiedBy = 4,
    
            /// <summary>
            /// Field mapping for the 'ModifiedDate' property
            /// </summary>
            [Description("Field mapping for the 'ModifiedDate' property")]
            ModifiedDate = 5,
        }
        #endregion
        
        #region Private Fields
        
        /// <summary>
        /// Backing fields for the mapped properties. They are protected, so a subclass that writes
        /// them directly skips the Changing and Changed events and the change-tracking notices that
        /// the setters raise.
        /// </summary>
        protected string _createdby;
        protected Nullable<System.DateTime> _createddate;
        protected string _modifiedby;
        protected Nullable<System.DateTime> _modifieddate;
        protected byte[] _timestamp;
        protected int _employeetypeid;
        /// <summary>
        /// Private delegate fields that the public events' add and remove accessors combine into;
        /// each stays null until a handler is attached, which is why every On method tests it
        /// before invoking.
        /// </summary>
        private System.EventHandler<ChangedEventArgs<int>> EmployeeTypeIdChangedEvent;
        private System.EventHandler<ChangingEventArgs<int>> EmployeeTypeIdChangingEvent;
        protected string _name;
        private System.EventHandler<ChangedEventArgs<string>> NameChangedEvent;
        private System.EventHandler<ChangingEventArgs<string>> NameChangingEvent;
        private System.EventHandler<ChangedEventArgs<string>> CreatedByChangedEvent;
        private System.EventHandler<ChangingEventArgs<string>> CreatedByChangingEvent;
        private System.EventHandler<ChangedEventArgs<Nullable<System.DateTime>>> CreatedDateChangedEvent;
        private System.EventHandler<ChangingEventArgs<Nullable<System.DateTime>>> CreatedDateChangingEvent;
        private System.EventHandler<ChangedEventArgs<string>> ModifiedByChangedEvent;
        private System.EventHandler<ChangingEventArgs<string>> ModifiedByChangingEvent;
        private System.EventHandler<ChangedEventArgs<Nullable<System.DateTime>>> ModifiedDateChangedEvent;
        private System.EventHandler<ChangingEventArgs<Nullable<System.DateTime>>> ModifiedDateChangingEvent;
        private System.EventHandler<ChangedEventArgs<byte[]>> TimeStampChangedEvent;
        private System.EventHandler<ChangingEventArgs<byte[]>> TimeStampChangingEvent;
        #endregion
    
        #region Constructors

        // Simple constructor    
        public EmployeeType() {
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// The entity key; being a non-nullable int, a new unsaved instance reads 0 until the key
        /// is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public virtual int EmployeeTypeId
        {
            get
            {
                return _employeetypeid;
            }
            // Only this class and its subclasses can assign the key, and this setter writes the
            // field directly between the two change-tracking notices, with no Changing step that
            // could cancel or alter the value.
            protected set
            {
                this.ReportPropertyChanging("EmployeeTypeId");
                _employeetypeid = value;
                this.ReportPropertyChanged("EmployeeTypeId");
            }
        }
    
        /// <summary>
        /// Required name column; the setter rejects anything longer than
        /// GetMaxLength(FieldNameConstants.Name), which is 100 characters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // A null value skips the length test and carries on. Example: a 100-character
                // string passes. A 101-character one throws a plain Exception whose message quotes
                // the value, "EmployeeType.Name" and the limit 100, before any event runs or the
                // field changes.
                if (((value != null) 
                            && (value.Length > EmployeeType.GetMaxLength(FieldNameConstants.Name)))) {
                    throw new Exception(string.Format("The data \'{0}\' is too large for the {1} field which has a length of {2}.", 
                                    value, 
                                    "EmployeeType.Name", 
                                    EmployeeType.GetMaxLength(FieldNameConstants.Name)));
                }
                // The argument carries the proposed value to the NameChanging handlers, which may
                // set Cancel or replace Value.
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "Name");
                OnNameChanging(e);
                // On cancel the setter returns quietly. The field keeps its old value, and neither
                // the change-tracking notices nor NameChanged happen.
                if (e.Cancel) return;
                // ReportPropertyChanging must come before the write and ReportPropertyChanged
                // after it, so that the notices bracket the assignment.
                this.ReportPropertyChanging("Name");
                // Stores e.Value rather than value, so a replacement made by a NameChanging
                // handler is what gets kept.
                _name = e.Value;
                this.ReportPropertyChanged("Name");
                // Changed handlers run last, after the field and change tracking are updated, and
                // are handed e from the Changing step.
                OnNameChanged(e);
            }
        }
    
        /// <summary>
        /// Nullable audit column with an internal setter, so code outside this assembly can only
        /// read CreatedBy, either here or through ICreatedAudit.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public virtual string CreatedBy
        {
            get
            {
                return _createdby;
            }
            internal set
            {
                // Same sequence as Name but with no length check: CreatedByChanging handlers may
                // cancel or substitute the value before it is stored and tracked.
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "CreatedBy");
                OnCreatedByChanging(e);
                if (e.Cancel) return;
                this.ReportPropertyChanging("CreatedBy");
                _createdby = e.Value;
                this.ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged(e);
            }
        }
    
        /// <summary>
        /// Nullable creation time that stays null until assigned; its internal setter follows the
        /// same cancellable pipeline as CreatedBy.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public virtual Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return _createddate;
            }
            internal set
            {
                ChangingEventArgs<Nullable<System.DateTime>> e = new ChangingEventArgs<Nullable<System.DateTime>>(value, "CreatedDate");
                OnCreatedDateChanging(e);
                if (e.Cancel) return;
                this.ReportPropertyChanging("CreatedDate");
                _createddate = e.Value;
                this.ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged(e);
            }
        }
    
        /// <summary>
        /// Nullable audit column with an internal setter; IModifiedAudit exposes it read-only to
        /// other code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public virtual string ModifiedBy
        {
            get
            {
                return _modifiedby;
            }
            internal set
            {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "ModifiedBy");
                OnModifiedByChanging(e);
                if (e.Cancel) return;
                this.ReportPropertyChanging("ModifiedBy");
                _modifiedby = e.Value;
                this.ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged(e);
            }
        }
    
        /// <summary>
        /// Nullable modification time, internal setter, same pipeline; a cancel from
        /// ModifiedDateChanging leaves the previous time in place.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public virtual Nullable<System.DateTime> ModifiedDate
        {
            get
            {
                return _modifieddate;
            }
            internal set
            {
                ChangingEventArgs<Nullable<System.DateTime>> e = new ChangingEventArgs<Nullable<System.DateTime>>(value, "ModifiedDate");
                OnModifiedDateChanging(e);
                if (e.Cancel) return;
                this.ReportPropertyChanging("ModifiedDate");
                _modifieddate = e.Value;
                this.ReportPropertyChanged("ModifiedDate");
                OnModifiedDateChanged(e);
            }
        }
    
        /// <summary>
        /// Concurrency column held as a byte array. The property itself is internal, so code
        /// outside the assembly sees it only through the read-only IConcurrencyAudit.TimeStamp.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        internal virtual byte[] TimeStamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                ChangingEventArgs<byte[]> e = new ChangingEventArgs<byte[]>(value, "TimeStamp");
                OnTimeStampChanging(e);
                // A cancelled change keeps the previous array and sends no change-tracking
                // notices.
                if (e.Cancel) return;
                this.ReportPropertyChanging("TimeStamp");
                _timestamp = e.Value;
                this.ReportPropertyChanged("TimeStamp");
                OnTimeStampChanged(e);
            }
        }
    
        #endregion
        #region Event Properties

        /// <summary>
        /// Every event here follows one pattern. Custom add and remove accessors combine handlers
        /// into the matching private delegate field, and a protected virtual On method raises it. A
        /// subclass that overrides an On method without calling the base version keeps the attached
        /// handlers from running.
        /// </summary>
        public event EventHandler<ChangingEventArgs<int>> EmployeeTypeIdChanging {
            add {
                this.EmployeeTypeIdChangingEvent += value;
            }
            remove {
                this.EmployeeTypeIdChangingEvent -= value;
            }
        }
        protected virtual void OnEmployeeTypeIdChanging(ChangingEventArgs<int> e) {
            if (this.EmployeeTypeIdChangingEvent != null) {
                this.EmployeeTypeIdChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<int>> EmployeeTypeIdChanged {
            add {
                this.EmployeeTypeIdChangedEvent += value;
            }
            remove {
                this.EmployeeTypeIdChangedEvent -= value;
            }
        }
        protected virtual void OnEmployeeTypeIdChanged(ChangedEventArgs<int> e) {
            if (this.EmployeeTypeIdChangedEvent != null) {
                this.EmployeeTypeIdChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<string>> NameChanging {
            add {
                this.NameChangingEvent += value;
            }
            remove {
                this.NameChangingEvent -= value;
            }
        }
        /// <summary>
        /// The Name setter reads e.Cancel and e.Value after this returns, so whatever the handlers
        /// leave in them decides whether and what is stored.
        /// </summary>
        protected virtual void OnNameChanging(ChangingEventArgs<string> e) {
            if (this.NameChangingEvent != null) {
                this.NameChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<string>> NameChanged {
            add {
                this.NameChangedEvent += value;
            }
            remove {
                this.NameChangedEvent -= value;
            }
        }
        /// <summary>
        /// Runs after the new value is stored, so handlers here read the updated Name.
        /// </summary>
        protected virtual void OnNameChanged(ChangedEventArgs<string> e) {
            if (this.NameChangedEvent != null) {
                this.NameChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<string>> CreatedByChanging {
            add {
                this.CreatedByChangingEvent += value;
            }
            remove {
                this.CreatedByChangingEvent -= value;
            }
        }
        protected virtual void OnCreatedByChanging(ChangingEventArgs<string> e) {
            if (this.CreatedByChangingEvent != null) {
                this.CreatedByChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<string>> CreatedByChanged {
            add {
                this.CreatedByChangedEvent += value;
            }
            remove {
                this.CreatedByChangedEvent -= value;
            }
        }
        protected virtual void OnCreatedByChanged(ChangedEventArgs<string> e) {
            if (this.CreatedByChangedEvent != null) {
                this.CreatedByChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<Nullable<System.DateTime>>> CreatedDateChanging {
            add {
                this.CreatedDateChangingEvent += value;
            }
            remove {
                this.CreatedDateChangingEvent -= value;
            }
        }
        /// <summary>
        /// The CreatedDate setter checks e.Cancel and takes e.Value only after this method returns.
        /// </summary>
        protected virtual void OnCreatedDateChanging(ChangingEventArgs<Nullable<System.DateTime>> e) {
            if (this.CreatedDateChangingEvent != null) {
                this.CreatedDateChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<Nullable<System.DateTime>>> CreatedDateChanged {
            add {
                this.CreatedDateChangedEvent += value;
            }
            remove {
                this.CreatedDateChangedEvent -= value;
            }
        }
        protected virtual void OnCreatedDateChanged(ChangedEventArgs<Nullable<System.DateTime>> e) {
            if (this.CreatedDateChangedEvent != null) {
                this.CreatedDateChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<string>> ModifiedByChanging {
            add {
                this.ModifiedByChangingEvent += value;
            }
            remove {
                this.ModifiedByChangingEvent -= value;
            }
        }
        protected virtual void OnModifiedByChanging(ChangingEventArgs<string> e) {
            if (this.ModifiedByChangingEvent != null) {
                this.ModifiedByChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<string>> ModifiedByChanged {
            add {
                this.ModifiedByChangedEvent += value;
            }
            remove {
                this.ModifiedByChangedEvent -= value;
            }
        }
        protected virtual void OnModifiedByChanged(ChangedEventArgs<string> e) {
            if (this.ModifiedByChangedEvent != null) {
                this.ModifiedByChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<Nullable<System.DateTime>>> ModifiedDateChanging {
            add {
                this.ModifiedDateChangingEvent += value;
            }
            remove {
                this.ModifiedDateChangingEvent -= value;
            }
        }
        protected virtual void OnModifiedDateChanging(ChangingEventArgs<Nullable<System.DateTime>> e) {
            if (this.ModifiedDateChangingEvent != null) {
                this.ModifiedDateChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<Nullable<System.DateTime>>> ModifiedDateChanged {
            add {
                this.ModifiedDateChangedEvent += value;
            }
            remove {
                this.ModifiedDateChangedEvent -= value;
            }
        }
        protected virtual void OnModifiedDateChanged(ChangedEventArgs<Nullable<System.DateTime>> e) {
            if (this.ModifiedDateChangedEvent != null) {
                this.ModifiedDateChangedEvent(this, e);
            }
        }

        public event EventHandler<ChangingEventArgs<byte[]>> TimeStampChanging {
            add {
                this.TimeStampChangingEvent += value;
            }
            remove {
                this.TimeStampChangingEvent -= value;
            }
        }
        protected virtual void OnTimeStampChanging(ChangingEventArgs<byte[]> e) {
            if (this.TimeStampChangingEvent != null) {
                this.TimeStampChangingEvent(this, e);
            }
        }

        public event EventHandler<ChangedEventArgs<byte[]>> TimeStampChanged {
            add {
                this.TimeStampChangedEvent += value;
            }
            remove {
                this.TimeStampChangedEvent -= value;
            }
        }
        protected virtual void OnTimeStampChanged(ChangedEventArgs<byte[]> e) {
            if (this.TimeStampChangedEvent != null) {
                this.TimeStampChangedEvent(this, e);
            }
        }

        #endregion
        
        #region Public Static Methods

        /// <summary>
        /// Returns the character limit for a field: 100 for Name and 0 for every other member,
        /// including the integer key. Within this class it is called by the Name setter and by
        /// IBusinessObject.GetMaxLength.
        /// </summary>
        public static int GetMaxLength(FieldNameConstants field) {
            switch (field) {
                case FieldNameConstants.EmployeeTypeId:
                    return 0;
    
                case FieldNameConstants.Name:
                    return 100;
    
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Explicit interface version that takes any Enum. It unboxes the argument to
        /// FieldNameConstants and defers to the static method, so callers must pass a member of
        /// this class's enum; a null argument fails at the unboxing.
        /// </summary>
        int IBusinessObject.GetMaxLength(Enum field) {
            return EmployeeType.GetMaxLength(((FieldNameConstants)(field)));
        }

        /// <summary>
        /// True whenever the entity is attached in any state, including Added and Deleted; only
        /// Detached gives false. Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsParented {
            get {
                return (EntityState != EntityState.Detached);
            }
        }
        #endregion

        #region IEquatable members 
        
        /// <summary>
        /// Given a test item this function evaluates the test base on a flat compare of the default/identifier fields.  
        /// </summary>
        public override bool IsEquivalent(NHEntityObject item) {

            // Null and objects of other types give false before any field is read.
            if ((item == null)) {
                return false;
            }
            // The is test also accepts instances of subclasses of EmployeeType.
            if ((item is EmployeeType) == false) {
                return false;
            }

            var test = (item as EmployeeType);

            // Only Name and EmployeeTypeId are compared, with ordinal, case-sensitive string
            // equality; audit fields and TimeStamp are ignored. Example: two unsaved instances
            // both with id 0 and Name "Manager" are equivalent, but "manager" against "Manager" is
            // not.
            return (test.Name == this.Name) 
                        && (test.EmployeeTypeId == this.EmployeeTypeId);
        }
        #endregion
        
        #region Navigation Properties
    
        /// <summary>
        /// Related Employee rows for the FK__Employee_EmployeeType relationship. The attributes
        /// keep it out of XML and SOAP serialization but include it in data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Acme.Demo.EFDAL", "FK__Employee_EmployeeType", "EmployeeList")]
        [DataMemberAttribute()]
        public virtual EntityCollection<Employee> EmployeeList {
            get {
                // The qualified relationship name and the role "EmployeeList" must match the
                // navigation attribute above for the manager to resolve this end.
                var tempCollection = ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Employee>("Acme.Demo.EFDAL.FK__Employee_EmployeeType", "EmployeeList");
                // The flag is per instance and is set once Load has run. A new or detached entity
                // has nothing to load yet, so it loads on the first read once it is tracked.
                if ((_EmployeeLoad == false) && (this.EntityState == EntityState.Unchanged || this.EntityState == EntityState.Modified)) {
                    // The flag is set only after Load returns, so an exception from Load leaves it
                    // false and the next read tries again. Once it is true, later reads do not
                    // reload, and rows added to the store afterwards do not appear through this
                    // property.
                    tempCollection.Load();
                    _EmployeeLoad=true;
                }
                return tempCollection;
            }
            // A null value is ignored and the current collection is left as it is; a non-null
            // collection is passed to InitializeRelatedCollection for this relationship and role.
            protected set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Employee>("Acme.Demo.EFDAL.FK__Employee_EmployeeType", "EmployeeList", value);
                }
            }
        }
        /// <summary>
        /// This flag records whether EmployeeList has already loaded for this instance.
        /// </summary>
        protected bool _EmployeeLoad = false;
        #endregion

        #region ICreatedAudit Members

        /// <summary>
        /// Read-only views for the audit interfaces. Each forwards to the public property, so the
        /// same stored values appear either way and no setter is exposed through them.
        /// </summary>
        string ICreatedAudit.CreatedBy {
            get {
                return this.CreatedBy;
            }
        }

        Nullable<System.DateTime> ICreatedAudit.CreatedDate {
            get {
                return this.CreatedDate;
            }
        }
        #endregion

        #region IModifiedAudit Members

        string IModifiedAudit.ModifiedBy {
            get {
                return this.ModifiedBy;
            }
        }

        Nullable<System.DateTime> IModifiedAudit.ModifiedDate {
            get {
                return this.ModifiedDate;
            }
        }
        #endregion

        #region IConcurrencyAudit Members

        /// <summary>
        /// Exposes the internal TimeStamp to callers that hold IConcurrencyAudit; it returns the
        /// stored array itself, not a copy.
        /// </summary>
        byte[] IConcurrencyAudit.TimeStamp {
            get {
                return this.TimeStamp;
            }
        }
        #endregion
    }
}
