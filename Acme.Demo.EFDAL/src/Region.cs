/*
 * Maps the Region entity with an integer key, which the constructor sets and which is the only
 * field IsEquivalent compares.
 */
namespace Acme.Demo.EFDAL {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// A region, which holds any number of territories.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Acme.Demo.EFDAL", Name="Region")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Region : NHEntityObject {
        protected int _regionid;

        public Region() {
        }

        public Region(int regionid) : this() {
            this.RegionId = regionid;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public virtual int RegionId {
            get {
                return _regionid;
            }
            // The change notification wraps the assignment so that a tracked region's state
            // manager records it.
            protected set {
                this.ReportPropertyChanging("RegionId");
                _regionid = value;
                this.ReportPropertyChanged("RegionId");
            }
        }

        /// <summary>
        /// Compares the key only: Region 1 is equivalent to any other Region 1, but never to
        /// Employee 1, even though the ids match.
        /// </summary>
        public override bool IsEquivalent(NHEntityObject item) {
            return (item is Region) && ((Region)item).RegionId == this.RegionId;
        }
    }
}
