namespace Acme.Demo.EFDAL {
    using System;

    /// <summary>
    /// Raised after a property has stored its new value.
    /// </summary>
    public class ChangedEventArgs<T> : EventArgs {
        public ChangedEventArgs(T value, string propertyName) {
            this.Value = value;
            this.PropertyName = propertyName;
        }

        public T Value { get; protected set; }

        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// Raised before a property stores a value. A handler may set Cancel to keep the old value,
    /// or replace Value so that another value is stored. The setters hand these same arguments
    /// on to the Changed event.
    /// </summary>
    public class ChangingEventArgs<T> : ChangedEventArgs<T> {
        public ChangingEventArgs(T value, string propertyName) : base(value, propertyName) {
        }

        public new T Value {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public bool Cancel { get; set; }
    }
}
