/*
 * Holds one territory row as a tracked entity with a string key, a name, a region number, audit
 * fields and a byte-array stamp, plus navigation to related employees and to one region. Most
 * settable scalars follow one path: a length check for strings that have a limit, a cancellable
 * Changing event, the field write between ReportPropertyChanging and ReportPropertyChanged, and
 * then a Changed event. Each event keeps its handlers in a private delegate field that is updated
 * by a lock-free compare-and-swap loop. The two navigation getters load related data at most once
 * per instance, and only while the entity is Unchanged or Modified. GetMaxLength and
 * FieldNameConstants supply the limits that the setters enforce and that IBusinessObject callers
 * can query.
 */
namespace Acme.Demo.EFDAL {
    using System;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Acme.Demo.EFDAL;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Acme.Demo.EFDAL", Name="Territory")]
    public class Territory : NHEntityObject, IBusinessObject, ICreatedAudit, IModifiedAudit, IConcurrencyAudit {

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public virtual string Name {
            get { return _name; }
            set {
                // Null skips the length test and goes on to the Changing handlers. A non-null
                // value longer than GetMaxLength(Name), which is 50, throws a plain Exception
                // before any event fires. For example, a 51-character name throws with a message
                // holding the value, "Territory.Name" and 50, and the field keeps its old value.
                if ((value != null)
                            && (value.Length > Territory.GetMaxLength(FieldNameConstants.Name))) { throw new Exception(string.Format("The data \'{0}\' is too large for the {1} field which has a length of {2}.", value, "Territory.Name", Territory.GetMaxLength(FieldNameConstants.Name))); }
                // The args carry the proposed value and the property name, so handlers see both
                // before anything is written.
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "Name");
                this.OnNameChanging(e);
                // If a handler sets Cancel, the setter returns quietly: there is no field write,
                // no change report and no Changed event, and the caller gets no error.
                if (!e.Cancel) {
                    this.ReportPropertyChanging("Name");
                    // This stores e.Value rather than value, so whatever e.Value holds after the
                    // Changing handlers is what lands in the field. The length check above ran
                    // only on the value as first assigned.
                    this._name = e.Value;
                    this.ReportPropertyChanged("Name");
                    // The Changed event fires last, after the field is written and reported, so
                    // its handlers read the new Name.
                    this.OnNameChanged(e);
                }
            }
        }
        /// <summary>
        /// Backing delegate for NameChanging; null means there are no subscribers. Only the add and
        /// remove accessors below write it, and only through Interlocked.CompareExchange.
        /// </summary>
        private System.EventHandler<ChangingEventArgs<string>> _nameChanging;
        /// <summary>
        /// Protected, so a derived type can read or assign it directly, which bypasses the length
        /// check, the events and the change reporting of the Name setter.
        /// </summary>
        protected string _name;
        public event System.EventHandler<ChangingEventArgs<string>> NameChanging {
            // Lock-free subscribe: the accessor copies the field into eh, builds a combined
            // delegate nh, and swaps it in only if the field still equals eh. CompareExchange
            // returns the value it found. If another thread changed the field in the meantime, ch
            // differs from eh and the loop retries from that newer value, so no concurrent
            // subscription is lost.
            add {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _nameChanging;
                do {
                    eh = ch;
                    // Delegate.Combine returns a new delegate and leaves eh untouched, which is
                    // what lets the swap compare against the old copy. Combining with a null eh
                    // just yields value.
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _nameChanging, nh, eh);
                }
                while ((ch != eh));
            }
            // Unsubscribe uses the same retry loop. Delegate.Remove takes out the last matching
            // entry. If value is not subscribed, it returns eh itself, the swap writes back the
            // same delegate, and the loop ends after one pass.
            remove {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _nameChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _nameChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnNameChanging(ChangingEventArgs<string> e) {
            // Copying the field into h first means the null test and the call use the same
            // delegate, so a handler removed on another thread between them cannot cause a null
            // call. An exception from a handler leaves this method and the setter, with the field
            // unchanged.
            EventHandler<ChangingEventArgs<string>> h = this._nameChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        /// <summary>
        /// Backing delegate for NameChanged, maintained by the same compare-and-swap accessors as
        /// _nameChanging.
        /// </summary>
        private System.EventHandler<ChangedEventArgs<string>> _nameChanged;
        public event System.EventHandler<ChangedEventArgs<string>> NameChanged {
            add {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _nameChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _nameChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _nameChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _nameChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnNameChanged(ChangedEventArgs<string> e) {
            // Raised after the write, so an exception from a handler here leaves the new Name
            // already stored and reported.
            EventHandler<ChangedEventArgs<string>> h = this._nameChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for RegionId in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public virtual int RegionId {
            get { return _regionid; }
            set {
                // There is no length check: GetMaxLength returns 0 for RegionId and this setter
                // never consults it. Any int, including 0 and negative numbers, goes straight to
                // the Changing handlers.
                ChangingEventArgs<int> e = new ChangingEventArgs<int>(value, "RegionId");
                this.OnRegionIdChanging(e);
                // A cancelled change leaves RegionId at its current value and raises no Changed
                // event.
                if (!e.Cancel) {
                    this.ReportPropertyChanging("RegionId");
                    // This stores e.Value after the handlers have run; with no subscribers, that
                    // is simply the assigned value.
                    this._regionid = e.Value;
                    this.ReportPropertyChanged("RegionId");
                    this.OnRegionIdChanged(e);
                }
            }
        }
        /// <summary>
        /// Subscriber list for RegionIdChanging, kept by the same lock-free accessors as
        /// NameChanging, so concurrent add and remove calls do not drop one another.
        /// </summary>
        private System.EventHandler<ChangingEventArgs<int>> _regionIdChanging;
        /// <summary>
        /// Starts at 0 through default(int), so a new Territory reads RegionId as 0 until something
        /// sets it.
        /// </summary>
        protected int _regionid = default(int);
        public event System.EventHandler<ChangingEventArgs<int>> RegionIdChanging {
            add {
                EventHandler<ChangingEventArgs<int>> eh;
                EventHandler<ChangingEventArgs<int>> ch = _regionIdChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<int>> nh = ((EventHandler<ChangingEventArgs<int>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _regionIdChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<int>> eh;
                EventHandler<ChangingEventArgs<int>> ch = _regionIdChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<int>> nh = ((EventHandler<ChangingEventArgs<int>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _regionIdChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnRegionIdChanging(ChangingEventArgs<int> e) {
            // Same copy-then-test step as the other raisers. Handlers may set e.Cancel to veto the
            // new RegionId; a thrown exception escapes the setter with the field unchanged.
            EventHandler<ChangingEventArgs<int>> h = this._regionIdChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<int>> _regionIdChanged;
        public event System.EventHandler<ChangedEventArgs<int>> RegionIdChanged {
            add {
                EventHandler<ChangedEventArgs<int>> eh;
                EventHandler<ChangedEventArgs<int>> ch = _regionIdChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<int>> nh = ((EventHandler<ChangedEventArgs<int>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _regionIdChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<int>> eh;
                EventHandler<ChangedEventArgs<int>> ch = _regionIdChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<int>> nh = ((EventHandler<ChangedEventArgs<int>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _regionIdChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnRegionIdChanged(ChangedEventArgs<int> e) {
            // Runs after _regionid already holds the new value, so handlers observe the updated
            // RegionId.
            EventHandler<ChangedEventArgs<int>> h = this._regionIdChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for TerritoryId in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public virtual string TerritoryId {
            get { return _territoryid; }
            // Protected, so outside code sets the key only through the Territory(string)
            // constructor or from a derived type. After the length check, the value is written
            // directly between the two change reports, with no cancel step and no chance for a
            // handler to replace it.
            protected set {
                // The limit is GetMaxLength(TerritoryId), which is 20: a 21-character id throws
                // and the key stays as it was. Null passes the test.
                if ((value != null)
                            && (value.Length > Territory.GetMaxLength(FieldNameConstants.TerritoryId))) { throw new Exception(string.Format("The data \'{0}\' is too large for the {1} field which has a length of {2}.", value, "Territory.TerritoryId", Territory.GetMaxLength(FieldNameConstants.TerritoryId))); }
                this.ReportPropertyChanging("TerritoryId");
                this._territoryid = value;
                this.ReportPropertyChanged("TerritoryId");
            }
        }
        private System.EventHandler<ChangingEventArgs<string>> _territoryIdChanging;
        /// <summary>
        /// Key field; it stays null on a Territory built with the parameterless constructor until a
        /// key is set.
        /// </summary>
        protected string _territoryid;
        public event System.EventHandler<ChangingEventArgs<string>> TerritoryIdChanging {
            add {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _territoryIdChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _territoryIdChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _territoryIdChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _territoryIdChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnTerritoryIdChanging(ChangingEventArgs<string> e) {
            EventHandler<ChangingEventArgs<string>> h = this._territoryIdChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<string>> _territoryIdChanged;
        public event System.EventHandler<ChangedEventArgs<string>> TerritoryIdChanged {
            add {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _territoryIdChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _territoryIdChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _territoryIdChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _territoryIdChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnTerritoryIdChanged(ChangedEventArgs<string> e) {
            EventHandler<ChangedEventArgs<string>> h = this._territoryIdChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public virtual string CreatedBy {
            get { return _createdby; }
            // Internal set: only code in this assembly can assign it, while ICreatedAudit exposes
            // a getter only. GetMaxLength has no case for CreatedBy and this setter does not call
            // it, so any length or null is passed to the handlers.
            internal set {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "CreatedBy");
                this.OnCreatedByChanging(e);
                if (!e.Cancel) {
                    this.ReportPropertyChanging("CreatedBy");
                    // Whatever value the Changing handlers leave in e.Value is stored, so a
                    // handler can replace the creator name before it is recorded.
                    this._createdby = e.Value;
                    this.ReportPropertyChanged("CreatedBy");
                    this.OnCreatedByChanged(e);
                }
            }
        }
        private System.EventHandler<ChangingEventArgs<string>> _createdByChanging;
        /// <summary>
        /// Holds the creator name, null until the internal setter runs.
        /// </summary>
        protected string _createdby;
        public event System.EventHandler<ChangingEventArgs<string>> CreatedByChanging {
            add {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _createdByChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdByChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _createdByChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdByChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnCreatedByChanging(ChangingEventArgs<string> e) {
            // Reads the delegate once into h so that a handler removed on another thread cannot
            // turn into a null call.
            EventHandler<ChangingEventArgs<string>> h = this._createdByChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<string>> _createdByChanged;
        public event System.EventHandler<ChangedEventArgs<string>> CreatedByChanged {
            add {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _createdByChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdByChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _createdByChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdByChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnCreatedByChanged(ChangedEventArgs<string> e) {
            EventHandler<ChangedEventArgs<string>> h = this._createdByChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for CreatedDate in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public virtual System.Nullable<System.DateTime> CreatedDate {
            get { return _createddate; }
            // Same cancellable sequence as CreatedBy. A null value passes through, since nothing
            // here tests the date.
            internal set {
                ChangingEventArgs<System.Nullable<System.DateTime>> e = new ChangingEventArgs<System.Nullable<System.DateTime>>(value, "CreatedDate");
                this.OnCreatedDateChanging(e);
                if (!e.Cancel) {
                    this.ReportPropertyChanging("CreatedDate");
                    this._createddate = e.Value;
                    this.ReportPropertyChanged("CreatedDate");
                    this.OnCreatedDateChanged(e);
                }
            }
        }
        private System.EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> _createdDateChanging;
        /// <summary>
        /// The default of a nullable DateTime is null, so CreatedDate reads null until set, not
        /// DateTime.MinValue.
        /// </summary>
        protected System.Nullable<System.DateTime> _createddate = default(System.Nullable<System.DateTime>);
        public event System.EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> CreatedDateChanging {
            add {
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> ch = _createdDateChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdDateChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> ch = _createdDateChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdDateChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnCreatedDateChanging(ChangingEventArgs<System.Nullable<System.DateTime>> e) {
            // Handlers receive the proposed date and may cancel it, so the creation date stays as
            // it was.
            EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> h = this._createdDateChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> _createdDateChanged;
        public event System.EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> CreatedDateChanged {
            add {
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> ch = _createdDateChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdDateChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> ch = _createdDateChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _createdDateChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnCreatedDateChanged(ChangedEventArgs<System.Nullable<System.DateTime>> e) {
            // Fires after the new date is stored and reported.
            EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> h = this._createdDateChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for ModifiedBy in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public virtual string ModifiedBy {
            get { return _modifiedby; }
            // Same internal-only write and event sequence as CreatedBy; IModifiedAudit exposes
            // only the read side.
            internal set {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(value, "ModifiedBy");
                this.OnModifiedByChanging(e);
                if (!e.Cancel) {
                    this.ReportPropertyChanging("ModifiedBy");
                    // Stores e.Value, so handlers see and can alter the modifier name before it is
                    // written.
                    this._modifiedby = e.Value;
                    this.ReportPropertyChanged("ModifiedBy");
                    this.OnModifiedByChanged(e);
                }
            }
        }
        private System.EventHandler<ChangingEventArgs<string>> _modifiedByChanging;
        /// <summary>
        /// Null until the internal setter runs; nothing in this class sets it automatically.
        /// </summary>
        protected string _modifiedby;
        public event System.EventHandler<ChangingEventArgs<string>> ModifiedByChanging {
            add {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _modifiedByChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedByChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<string>> eh;
                EventHandler<ChangingEventArgs<string>> ch = _modifiedByChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<string>> nh = ((EventHandler<ChangingEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedByChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnModifiedByChanging(ChangingEventArgs<string> e) {
            EventHandler<ChangingEventArgs<string>> h = this._modifiedByChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<string>> _modifiedByChanged;
        public event System.EventHandler<ChangedEventArgs<string>> ModifiedByChanged {
            add {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _modifiedByChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedByChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<string>> eh;
                EventHandler<ChangedEventArgs<string>> ch = _modifiedByChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<string>> nh = ((EventHandler<ChangedEventArgs<string>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedByChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnModifiedByChanged(ChangedEventArgs<string> e) {
            EventHandler<ChangedEventArgs<string>> h = this._modifiedByChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for ModifiedDate in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public virtual System.Nullable<System.DateTime> ModifiedDate {
            get { return _modifieddate; }
            // Same cancellable internal write as CreatedDate; null is accepted and stored.
            internal set {
                ChangingEventArgs<System.Nullable<System.DateTime>> e = new ChangingEventArgs<System.Nullable<System.DateTime>>(value, "ModifiedDate");
                this.OnModifiedDateChanging(e);
                if (!e.Cancel) {
                    this.ReportPropertyChanging("ModifiedDate");
                    this._modifieddate = e.Value;
                    this.ReportPropertyChanged("ModifiedDate");
                    this.OnModifiedDateChanged(e);
                }
            }
        }
        private System.EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> _modifiedDateChanging;
        /// <summary>
        /// Null by default, matching CreatedDate, until an internal write sets it.
        /// </summary>
        protected System.Nullable<System.DateTime> _modifieddate = default(System.Nullable<System.DateTime>);
        public event System.EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> ModifiedDateChanging {
            add {
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> ch = _modifiedDateChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedDateChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> ch = _modifiedDateChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedDateChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnModifiedDateChanging(ChangingEventArgs<System.Nullable<System.DateTime>> e) {
            // Handlers receive the proposed modification date before it is written and may cancel
            // it.
            EventHandler<ChangingEventArgs<System.Nullable<System.DateTime>>> h = this._modifiedDateChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> _modifiedDateChanged;
        public event System.EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> ModifiedDateChanged {
            add {
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> ch = _modifiedDateChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedDateChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> eh;
                EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> ch = _modifiedDateChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> nh = ((EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _modifiedDateChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnModifiedDateChanged(ChangedEventArgs<System.Nullable<System.DateTime>> e) {
            EventHandler<ChangedEventArgs<System.Nullable<System.DateTime>>> h = this._modifiedDateChanged;
            if ((h != null)) {
                h(this, e);
            }
        }

        /// <summary>
        /// There are no comments for TimeStamp in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        internal virtual byte[] TimeStamp {
            // Returns the stored array itself, so a caller that writes into the array changes the
            // entity's value without any event or change report.
            get { return _timestamp; }
            set {
                // The array reference in e.Value is stored as it is, with no copy and no length
                // check, and a null array is accepted.
                ChangingEventArgs<byte[]> e = new ChangingEventArgs<byte[]>(value, "TimeStamp");
                this.OnTimeStampChanging(e);
                if (!e.Cancel) {
                    this.ReportPropertyChanging("TimeStamp");
                    this._timestamp = e.Value;
                    this.ReportPropertyChanged("TimeStamp");
                    this.OnTimeStampChanged(e);
                }
            }
        }
        private System.EventHandler<ChangingEventArgs<byte[]>> _timeStampChanging;
        /// <summary>
        /// The reference to the current stamp bytes; it is null until set.
        /// </summary>
        protected byte[] _timestamp;
        public event System.EventHandler<ChangingEventArgs<byte[]>> TimeStampChanging {
            add {
                EventHandler<ChangingEventArgs<byte[]>> eh;
                EventHandler<ChangingEventArgs<byte[]>> ch = _timeStampChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<byte[]>> nh = ((EventHandler<ChangingEventArgs<byte[]>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _timeStampChanging, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangingEventArgs<byte[]>> eh;
                EventHandler<ChangingEventArgs<byte[]>> ch = _timeStampChanging;
                do {
                    eh = ch;
                    EventHandler<ChangingEventArgs<byte[]>> nh = ((EventHandler<ChangingEventArgs<byte[]>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _timeStampChanging, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnTimeStampChanging(ChangingEventArgs<byte[]> e) {
            // Handlers get the incoming array before it is stored and can cancel the assignment.
            EventHandler<ChangingEventArgs<byte[]>> h = this._timeStampChanging;
            if ((h != null)) {
                h(this, e);
            }
        }
        private System.EventHandler<ChangedEventArgs<byte[]>> _timeStampChanged;
        public event System.EventHandler<ChangedEventArgs<byte[]>> TimeStampChanged {
            add {
                EventHandler<ChangedEventArgs<byte[]>> eh;
                EventHandler<ChangedEventArgs<byte[]>> ch = _timeStampChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<byte[]>> nh = ((EventHandler<ChangedEventArgs<byte[]>>)(global::System.Delegate.Combine(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _timeStampChanged, nh, eh);
                }
                while ((ch != eh));
            }
            remove {
                EventHandler<ChangedEventArgs<byte[]>> eh;
                EventHandler<ChangedEventArgs<byte[]>> ch = _timeStampChanged;
                do {
                    eh = ch;
                    EventHandler<ChangedEventArgs<byte[]>> nh = ((EventHandler<ChangedEventArgs<byte[]>>)(global::System.Delegate.Remove(eh, value)));
                    ch = global::System.Threading.Interlocked.CompareExchange(ref _timeStampChanged, nh, eh);
                }
                while ((ch != eh));
            }
        }
        protected virtual void OnTimeStampChanged(ChangedEventArgs<byte[]> e) {
            // Raised after the new array reference is stored and reported.
            EventHandler<ChangedEventArgs<byte[]>> h = this._timeStampChanged;
            if ((h != null)) {
                h(this, e);
            }
        }
    #endregion
        /// <summary>
        /// Collection of related Employee entities for the EmployeeTerritory relationship, role
        /// EmployeeList. SoapIgnore and XmlIgnore keep it out of SOAP and XML serialization, while
        /// DataMember keeps it in data-contract serialization.
        /// </summary>
        [EdmRelationshipNavigationProperty("Acme.Demo.EFDAL", "EmployeeTerritory", "EmployeeList")]
        [SoapIgnore()]
        [DataMember()]
        [XmlIgnore()]
        public virtual EntityCollection<Employee> EmployeeList {
            get {
                // GetRelatedCollection returns the collection that the relationship manager keeps
                // for this relationship name and role, and the load below fills that collection in
                // place.
                EntityCollection<Employee> result = ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Employee>("Acme.Demo.EFDAL.EmployeeTerritory", "EmployeeList");
                // Lazy load runs at most once per instance. The flag is set once Load has run, and
                // a new or detached entity loads on the first read once it is tracked.
                if ((this._EmployeeLoad != true) && (this.EntityState == EntityState.Unchanged || this.EntityState == EntityState.Modified)) {
                    // Load queries the store for the related rows. If it throws, _EmployeeLoad
                    // stays false, so the next read on a tracked entity tries again.
                    result.Load();
                    this._EmployeeLoad = true;
                }
                return result;
            }
            protected set {
                // Null is ignored. A non-null collection is handed to InitializeRelatedCollection
                // for this relationship and role, and the load flag is left unchanged.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Employee>("Acme.Demo.EFDAL.EmployeeTerritory", "EmployeeList", value);
                }
            }
        }
        /// <summary>
        /// Single related Region through FK__Territory_Region; it is hidden from SOAP and XML
        /// serialization but kept as a data member.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Acme.Demo.EFDAL", "FK__Territory_Region", "Region")]
        public virtual Region Region {
            get {
                EntityReference<Region> result = this.RegionReference;
                // Same once-only lazy load as EmployeeList, and the flag is again set once Load has
                // run. If no related row exists, Value is null and the getter returns null.
                if ((this._RegionLoad != true) && (this.EntityState == EntityState.Unchanged || this.EntityState == EntityState.Modified)) {
                    result.Load();
                    this._RegionLoad = true;
                }
                // Value is the related Region or null, and reading it does not start another load.
                return result.Value;
            }
            // Assigns through the relationship manager directly rather than through
            // RegionReference, although both name the same relationship and role. Assigning null
            // clears the reference. _RegionLoad is left as it is.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Region>("Acme.Demo.EFDAL.FK__Territory_Region", "Region").Value = value;
            }
        }
        /// <summary>
        /// Protected access to the EntityReference behind Region. Browsable(false) hides it from
        /// property grids, and the Region getter uses it to reach Load and Value.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        protected virtual EntityReference<Region> RegionReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Region>("Acme.Demo.EFDAL.FK__Territory_Region", "Region");
            }
            set {
                // Null is ignored; a non-null reference goes to InitializeRelatedReference for the
                // same relationship and role that the getter uses.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Region>("Acme.Demo.EFDAL.FK__Territory_Region", "Region", value);
                }
            }
        }
        /// <summary>
        /// Maps a field to its maximum length: Name gives 50 and TerritoryId gives 20. Within this
        /// class, only the Name and TerritoryId setters call it, and they compare a string's Length
        /// against the result.
        /// </summary>
        public static int GetMaxLength(FieldNameConstants field) {
            switch (field) {
                case FieldNameConstants.Name:
                    return 50;
                case FieldNameConstants.RegionId:
                    return 0;
                case FieldNameConstants.TerritoryId:
                    return 20;
            }
            // Every other value falls through to 0, including CreatedBy through ModifiedDate (3 to
            // 6) and out-of-range casts such as (FieldNameConstants)99.
            return 0;
        }
        int IBusinessObject.GetMaxLength(Enum field) {
            // The cast unboxes field, so a value of a different enum type throws
            // InvalidCastException and a null throws NullReferenceException. A FieldNameConstants
            // value gets the same answer as the static method.
            return Territory.GetMaxLength(((FieldNameConstants)(field)));
        }
        [Browsable(false)]
        public virtual bool IsParented {
            get {
                // This parses as (EntityState == Detached) == false: it is true for Added,
                // Unchanged, Modified or Deleted, and false only for Detached.
                return (EntityState == System.Data.EntityState.Detached == false);
            }
        }
        /// <summary>
        /// Compares only Name, TerritoryId and RegionId. String == is an ordinal, case-sensitive
        /// value comparison, and audit fields, TimeStamp and navigation properties are ignored. For
        /// example, two territories with key "T1", name "North" and region 3 but different
        /// ModifiedDate values are equivalent, while "North" and "north" are not.
        /// </summary>
        public override bool IsEquivalent(NHEntityObject item) {
            // Null returns false rather than throwing.
            if ((item == null)) {
                return false;
            }
            // A non-Territory item returns false, while an instance of a class derived from
            // Territory passes this test.
            if ((item is Territory == false)) {
                return false;
            }
            Territory instance = (item as Territory);
            return ((this.Name == instance.Name) 
                        && ((this.TerritoryId == instance.TerritoryId) 
                        && (this.RegionId == instance.RegionId)));
        }
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        string ICreatedAudit.CreatedBy {
            // The explicit audit members forward to the public getters, so callers holding only
            // the interface get read access while the setters stay internal.
            get {
                return this.CreatedBy;
            }
        }
        /// <summary>
        /// There are no comments for CreatedDate in the schema.
        /// </summary>
        Nullable<DateTime> ICreatedAudit.CreatedDate {
            // Returns the same nullable date as CreatedDate, so null flows through unchanged.
            get {
                return this.CreatedDate;
            }
        }
        /// <summary>
        /// There are no comments for ModifiedBy in the schema.
        /// </summary>
        string IModifiedAudit.ModifiedBy {
            // Forwards to ModifiedBy; null when no modifier has been recorded.
            get {
                return this.ModifiedBy;
            }
        }
        /// <summary>
        /// There are no comments for ModifiedDate in the schema.
        /// </summary>
        Nullable<DateTime> IModifiedAudit.ModifiedDate {
            // Forwards to ModifiedDate; null until an internal write sets it.
            get {
                return this.ModifiedDate;
            }
        }
        /// <summary>
        /// There are no comments for TimeStamp in the schema.
        /// </summary>
        byte[] IConcurrencyAudit.TimeStamp {
            // Exposes the internal TimeStamp through the interface, returning the same array
            // reference rather than a copy.
            get {
                return this.TimeStamp;
            }
        }
        /// <summary>
        /// Field identifiers that GetMaxLength switches on. The values 0 to 6 follow declaration
        /// order, and there is no member for TimeStamp.
        /// </summary>
        public enum FieldNameConstants {
            /// <summary>
            /// Field mapping for the 'Name' property
            /// </summary>
            [Description("Field mapping for the \'Name\' property")]
            Name = 0,
            /// <summary>
            /// Field mapping for the 'RegionId' property
            /// </summary>
            [Description("Field mapping for the \'RegionId\' property")]
            RegionId = 1,
            /// <summary>
            /// Field mapping for the 'TerritoryId' property
            /// </summary>
            [Description("Field mapping for the \'TerritoryId\' property")]
            TerritoryId = 2,
            /// <summary>
            /// Field mapping for the 'CreatedBy' property
            /// </summary>
            [Description("Field mapping for the \'CreatedBy\' property")]
            CreatedBy = 3,
            /// <summary>
            /// Field mapping for the 'CreatedDate' property
            /// </summary>
            [Description("Field mapping for the \'CreatedDate\' property")]
            CreatedDate = 4,
            /// <summary>
            /// Field mapping for the 'ModifiedBy' property
            /// </summary>
            [Description("Field mapping for the \'ModifiedBy\' property")]
            ModifiedBy = 5,
            /// <summary>
            /// Field mapping for the 'ModifiedDate' property
            /// </summary>
            [Description("Field mapping for the \'ModifiedDate\' property")]
            ModifiedDate = 6,
        }
        /// <summary>
        /// Per-instance flags for the once-only lazy loads of EmployeeList and Region. Both start
        /// false, so the first read of either navigation property while the entity is tracked
        /// triggers a load.
        /// </summary>
        protected bool _EmployeeLoad = false;
        /// <summary>
        /// Second load flag, described in the summary above _EmployeeLoad. Nothing in this class
        /// resets either flag, so once a load has run, that navigation property does not load again
        /// on this instance.
        /// </summary>
        protected bool _RegionLoad = false;

        /// <summary>
        /// Field initializers leave TerritoryId null, RegionId 0, both dates null and both load
        /// flags false, so the entity starts with no key.
        /// </summary>
        public Territory() {
        }

        public Territory(string territoryid) : 
                this() {
            // this() runs first, then the key goes through the protected setter, so the
            // 20-character limit applies: a 25-character id throws from the constructor and no
            // instance is returned. A null id passes and leaves the key null.
            this.TerritoryId = territoryid;
        }
    }
}
