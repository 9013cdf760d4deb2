/*
 * Checks the rules that the generated entities enforce without a database. These are the maximum
 * lengths of names and keys, and the Changing and Changed events around a setter. They also cover
 * GetMaxLength through IBusinessObject and IsEquivalent. A refused value must leave the old value
 * in place. A Changing handler can cancel the new value or replace it before it is stored.
 */
using System;
using Acme.Demo.EFDAL;
using Xunit;

namespace BackEnd.Tests.EFDAL
{
    public class EntityRulesTests
    {
        // The runtime unboxes an enum as another enum of the same underlying type, so the enum
        // of another type that GetMaxLength refuses is one of another underlying type.
        private enum ShortField : short { Name }

        [Fact]
        public void NameAndKeyLengthsAreEnforcedAndARefusedValueLeavesTheOldOne()
        {
            // 100 characters is exactly the limit and is accepted; 101 is refused with a message
            // that names the data, the field and its length.
            var type = new EmployeeType { Name = new string('a', 100) };
            var ex = Assert.Throws<Exception>(() => type.Name = new string('b', 101));
            Assert.Equal("The data '" + new string('b', 101) + "' is too large for the EmployeeType.Name field which has a length of 100.", ex.Message);
            Assert.Equal(new string('a', 100), type.Name);

            // A 20-character key is accepted in the constructor. With 21 characters the
            // constructor itself throws, so no Territory is made.
            var territory = new Territory(new string('k', 20)) { Name = new string('a', 50) };
            ex = Assert.Throws<Exception>(() => territory.Name = new string('b', 51));
            Assert.Contains("Territory.Name field which has a length of 50", ex.Message);
            Assert.Equal(new string('a', 50), territory.Name);
            Assert.Equal(new string('k', 20), territory.TerritoryId);

            ex = Assert.Throws<Exception>(() => new Territory(new string('k', 21)));
            Assert.Contains("Territory.TerritoryId field which has a length of 20", ex.Message);
        }

        [Fact]
        public void ChangingHandlerCancelsOrReplacesAndChangedSeesTheStoredValue()
        {
            var type = new EmployeeType { Name = "Clerk" };
            string changed = null;
            type.NameChanged += (s, e) => changed = e.Value;
            EventHandler<ChangingEventArgs<string>> cancel = (s, e) => e.Cancel = true;
            type.NameChanging += cancel;
            // The cancelling handler keeps "Clerk" and stops NameChanged, so changed stays null.
            type.Name = "Manager";
            Assert.Equal("Clerk", type.Name);
            Assert.Null(changed);

            type.NameChanging -= cancel;
            type.NameChanging += (s, e) => e.Value = e.Value.ToUpper();
            // Here the handler rewrites e.Value, and the upper-cased value is both the one stored
            // and the one NameChanged reports.
            type.Name = "Manager";
            Assert.Equal("MANAGER", type.Name);
            Assert.Equal("MANAGER", changed);

            var territory = new Territory("T1");
            int? regionChanged = null;
            territory.RegionIdChanging += (s, e) => e.Cancel = e.Value < 0;
            territory.RegionIdChanged += (s, e) => regionChanged = e.Value;
            // The handler cancels negative values: -1 is refused and raises no Changed event,
            // while 7 is stored and reported.
            territory.RegionId = -1;
            Assert.Null(regionChanged);
            territory.RegionId = 7;
            Assert.Equal(7, territory.RegionId);
            Assert.Equal(7, regionChanged);
        }

        [Fact]
        public void GetMaxLengthThroughIBusinessObjectTakesOnlyTheEntitysOwnFields()
        {
            IBusinessObject type = new EmployeeType();
            IBusinessObject territory = new Territory();
            Assert.Equal(100, type.GetMaxLength(EmployeeType.FieldNameConstants.Name));
            // CreatedBy gives 0 from GetMaxLength: it is one of the entity's own fields, but it
            // has no length of its own.
            Assert.Equal(0, type.GetMaxLength(EmployeeType.FieldNameConstants.CreatedBy));
            Assert.Equal(50, territory.GetMaxLength(Territory.FieldNameConstants.Name));
            Assert.Equal(20, territory.GetMaxLength(Territory.FieldNameConstants.TerritoryId));
            Assert.Throws<InvalidCastException>(() => type.GetMaxLength(ShortField.Name));
            Assert.Throws<InvalidCastException>(() => territory.GetMaxLength(ShortField.Name));
        }

        [Fact]
        public void IsEquivalentComparesKeyAndFieldsOfTheSameEntityType()
        {
            var territory = new Territory("T1") { Name = "North", RegionId = 1 };
            // All of the key, Name and RegionId must match; the Name comparison is case-sensitive,
            // so "north" does not match "North".
            Assert.True(territory.IsEquivalent(new Territory("T1") { Name = "North", RegionId = 1 }));
            Assert.False(territory.IsEquivalent(new Territory("T1") { Name = "north", RegionId = 1 }));
            Assert.False(territory.IsEquivalent(new Territory("T1") { Name = "North", RegionId = 2 }));
            Assert.False(territory.IsEquivalent(new Territory("T2") { Name = "North", RegionId = 1 }));
            Assert.False(territory.IsEquivalent(null));
            // An entity of another type is never equivalent, even with the same Name, and null
            // gives false rather than throwing.
            Assert.False(territory.IsEquivalent(new EmployeeType { Name = "North" }));

            var type = new EmployeeType { Name = "Clerk" };
            Assert.True(type.IsEquivalent(new EmployeeType { Name = "Clerk" }));
            Assert.False(type.IsEquivalent(new EmployeeType { Name = "Manager" }));
            Assert.False(type.IsEquivalent(null));
            Assert.False(type.IsEquivalent(territory));
        }
    }
}
