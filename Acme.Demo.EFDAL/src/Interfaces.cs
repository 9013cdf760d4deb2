namespace Acme.Demo.EFDAL {
    using System;

    /// <summary>
    /// An entity that tells the maximum length of its fields, keyed by its FieldNameConstants.
    /// </summary>
    public interface IBusinessObject {
        int GetMaxLength(Enum field);
    }

    /// <summary>
    /// Who created the entity and when. The context fills these when it saves a new entity.
    /// </summary>
    public interface ICreatedAudit {
        string CreatedBy { get; }
        Nullable<DateTime> CreatedDate { get; }
    }

    /// <summary>
    /// Who last modified the entity and when. The context fills these when it saves a change.
    /// </summary>
    public interface IModifiedAudit {
        string ModifiedBy { get; }
        Nullable<DateTime> ModifiedDate { get; }
    }

    /// <summary>
    /// The stamp the store writes on each insert and update, used as the concurrency token.
    /// </summary>
    public interface IConcurrencyAudit {
        byte[] TimeStamp { get; }
    }
}
