namespace Acme.Demo.EFDAL {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The base of every entity of the data layer. Each entity decides through IsEquivalent
    /// whether another item holds the same key and fields.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    public abstract class NHEntityObject : EntityObject {
        public abstract bool IsEquivalent(NHEntityObject item);
    }
}
