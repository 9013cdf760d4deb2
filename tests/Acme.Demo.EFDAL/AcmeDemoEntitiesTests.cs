/*
 * Checks the generated Entity Framework data layer against a real SQLite file. The checks cover
 * how tracking sets IsParented, lazy loading of navigation properties, writing a foreign key from
 * an assigned navigation property, and the audit stamps and timestamp check on save. They also
 * check that a rejected value leaves nothing to save. Each test opens its own contexts on a
 * database the constructor has just built and filled. Some tests reopen a new context after
 * saving, so they read what was stored rather than the tracked objects.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Acme.Demo.EFDAL;
using Xunit;

namespace BackEnd.Tests.EFDAL
{
    public class AcmeDemoEntitiesTests
    {
        static AcmeDemoEntitiesTests()
        {
            // A static constructor runs once, before the first instance is made, so this happens
            // before any context is built.
            SQLiteStore.EdmResources.Install();
        }

        private readonly string connection;

        // Each test gets a fresh SQLite file made from the data layer's schema script, holding
        // regions 1 and 2, territory T1 of region 1 and the type Clerk, with employees 10 and 11
        // of that type working in T1.
        public AcmeDemoEntitiesTests()
        {
            // The file name is a new GUID, so each test's database is separate from every other
            // test's.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // The model metadata is read from the resources in the loaded assemblies, and the
            // SQLite provider opens the temp file.
            connection = "metadata=res://*/AcmeDemo.csdl|res://*/AcmeDemo.ssdl|res://*/AcmeDemo.msl;provider=System.Data.SQLite;"
                + "provider connection string=\"Data Source=" + file + "\"";
            using (var context = new AcmeDemoEntities(connection))
            {
                // The schema script is loaded from the test output folder and run before any rows
                // are added.
                context.ExecuteStoreCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcmeDemo.sql")));
                // Territory T1 and a new region 1 are added as one graph through the territory, so
                // region 1 is stored without an AddObject call of its own.
                var territory = new Territory("T1") { Name = "North", Region = new Region(1) };
                context.Territory.AddObject(territory);
                context.Region.AddObject(new Region(2));
                var type = new EmployeeType { Name = "Clerk" };
                context.EmployeeType.AddObject(type);
                // The type and territory are saved first; the employees are linked to them only
                // afterwards, in a second save.
                context.SaveChanges();
                foreach (int id in new[] { 10, 11 })
                {
                    var employee = new Employee(id);
                    // Each employee is added to both collections, so it gets both its type and its
                    // territory: 10 and 11 are Clerks in T1.
                    type.EmployeeList.Add(employee);
                    territory.EmployeeList.Add(employee);
                }
                context.SaveChanges();
            }
        }

        [Fact]
        public void IsParentedIsTrueOnlyWhileTheContextTracksTheEntity()
        {
            using (var context = new AcmeDemoEntities(connection))
            {
                var type = new EmployeeType { Name = "Driver" };
                Assert.False(type.IsParented);
                context.EmployeeType.AddObject(type);
                Assert.True(type.IsParented);
                context.Detach(type);
                Assert.False(type.IsParented);

                var territory = new Territory("T9");
                // Attach, like AddObject, sets IsParented. Detach clears it for both the added and
                // the attached entity.
                context.Territory.Attach(territory);
                Assert.True(territory.IsParented);
                context.Detach(territory);
                Assert.False(territory.IsParented);
            }
        }

        [Fact]
        public void NavigationPropertiesLoadTheRelatedRowsOnFirstRead()
        {
            using (var context = new AcmeDemoEntities(connection))
            {
                // Single works because the setup made exactly one territory. Region and
                // EmployeeList are read without Include, so they load on first read.
                var territory = context.Territory.Single();
                Assert.Equal(1, territory.Region.RegionId);
                Assert.Equal(new[] { 10, 11 }, territory.EmployeeList.Select(e => e.EmployeeId).OrderBy(id => id));
                Assert.Equal(new[] { 10, 11 }, context.EmployeeType.Single().EmployeeList.Select(e => e.EmployeeId).OrderBy(id => id));
            }
        }

        [Fact]
        public void NavigationPropertiesOfNewOrDetachedEntitiesLoadOnceTracked()
        {
            using (var context = new AcmeDemoEntities(connection))
            {
                var type = new EmployeeType { Name = "Driver" };
                context.EmployeeType.AddObject(type);
                type.EmployeeList.Add(new Employee(12));
                var added = new Territory("T2") { Name = "South" };
                context.Territory.AddObject(added);
                // Region stays null on a newly added territory until it is set; the region is not
                // inferred.
                Assert.Null(added.Region);
                added.Region = context.Region.Single(r => r.RegionId == 2);
                context.SaveChanges();
                Assert.Equal(new[] { 12 }, type.EmployeeList.Select(e => e.EmployeeId));

                var territory = context.Territory.Single(t => t.TerritoryId == "T1");
                context.Detach(territory);
                // Once detached, the collection and the reference both read as empty. They fill
                // again as soon as the entity is attached.
                Assert.Empty(territory.EmployeeList);
                Assert.Null(territory.Region);
                context.Territory.Attach(territory);
                Assert.Equal(new[] { 10, 11 }, territory.EmployeeList.Select(e => e.EmployeeId).OrderBy(id => id));
                Assert.Equal(1, territory.Region.RegionId);
            }
        }

        [Fact]
        public void AssigningAnotherRegionStoresItsRegionId()
        {
            using (var context = new AcmeDemoEntities(connection))
            {
                // Only the Region navigation property is set here. The fresh context then shows
                // that RegionId was written as 2, changed from 1.
                context.Territory.Single().Region = context.Region.Single(r => r.RegionId == 2);
                context.SaveChanges();
            }
            using (var context = new AcmeDemoEntities(connection))
            {
                Assert.Equal(2, context.Territory.Single().RegionId);
            }
        }

        [Fact]
        public void SavesStampTheAuditFieldsAndAStaleCopyIsRefused()
        {
            // Two contexts load the same row, so the second one holds a copy whose timestamp goes
            // stale after the first save.
            using (var context = new AcmeDemoEntities(connection))
            using (var stale = new AcmeDemoEntities(connection))
            {
                var territory = context.Territory.Single();
                var staleTerritory = stale.Territory.Single();
                // The timestamp is read through IConcurrencyAudit; comparing it before and after
                // the save shows that the save changed it.
                byte[] inserted = ((IConcurrencyAudit)territory).TimeStamp;
                Assert.Equal(Environment.UserName, territory.CreatedBy);
                Assert.NotNull(territory.CreatedDate);
                Assert.NotNull(inserted);
                Assert.Null(territory.ModifiedBy);

                territory.Name = "North East";
                context.SaveChanges();
                Assert.Equal(Environment.UserName, territory.ModifiedBy);
                Assert.NotNull(territory.ModifiedDate);
                Assert.NotEqual(inserted, ((IConcurrencyAudit)territory).TimeStamp);

                staleTerritory.Name = "North West";
                // The stale copy still carries the old timestamp, so its update is refused. The
                // later read shows that "North East" was kept.
                Assert.Throws<OptimisticConcurrencyException>(() => stale.SaveChanges());
            }
            using (var context = new AcmeDemoEntities(connection))
            {
                var territory = context.Territory.Single();
                Assert.Equal("North East", territory.Name);
                Assert.Equal(Environment.UserName, territory.ModifiedBy);
            }
        }

        [Fact]
        public void ATooLongNameOnALoadedEntityIsRefusedAndNothingIsSaved()
        {
            using (var context = new AcmeDemoEntities(connection))
            {
                var type = context.EmployeeType.Single();
                // The setter throws before anything changes, so the entity stays Unchanged and
                // SaveChanges writes zero rows.
                Assert.Throws<Exception>(() => type.Name = new string('x', 101));
                Assert.Equal(EntityState.Unchanged, type.EntityState);
                Assert.Equal(0, context.SaveChanges());
            }
            using (var context = new AcmeDemoEntities(connection))
            {
                Assert.Equal("Clerk", context.EmployeeType.Single().Name);
            }
        }
    }
}
