/*
 * Creates a new SQLite database from the schema script, fills it in one context and prints it from
 * a second one. The configured connection string is reused, with only its data source replaced by
 * the path argument. Saving runs in two rounds: first the territories, their regions and the
 * employee type, then three employees linked to them.
 */
using System;
using System.Configuration;
using System.Data.EntityClient;
using System.IO;
using System.Linq;

namespace Acme.Demo.EFDAL.Example
{
    /// <summary>
    /// Makes a SQLite file from the data layer's schema script at the path given, saves regions,
    /// territories, an employee type and employees, then reads them back in a new context
    /// through the lazily loading navigation properties.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Exactly one argument, the database path, is accepted; anything else prints the usage
            // and exits with 2.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Acme.Demo.EFDAL.Example.exe <new SQLite file>");
                return 2;
            }
            // Runs before any context is built, because building one loads the model's metadata.
            SQLiteStore.EdmResources.Install();
            var builder = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["AcmeDemoEntities"].ConnectionString);
            // The metadata and provider come from the config entry; only the store path changes.
            builder.ProviderConnectionString = "Data Source=" + args[0];

            using (var context = new AcmeDemoEntities(builder.ConnectionString))
            {
                // The whole script goes to the store as one command, and it must sit beside the
                // executable.
                context.ExecuteStoreCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcmeDemo.sql")));
                var north = new Region(1);
                var south = new Region(2);
                var first = new Territory("NORTH-1") { Name = "North One", Region = north };
                var second = new Territory("SOUTH-1") { Name = "South One", Region = south };
                var type = new EmployeeType { Name = "Sales Representative" };
                // Regions are never added on their own: adding a territory adds the objects it
                // references, so both regions are inserted with it.
                context.Territory.AddObject(first);
                context.Territory.AddObject(second);
                context.EmployeeType.AddObject(type);
                context.SaveChanges();

                foreach (int id in new[] { 1, 2, 3 })
                {
                    var employee = new Employee(id);
                    // Adding to a tracked entity's collection puts the new employee into the
                    // context, so the next save inserts it with its links. Ids 1 and 2 go to
                    // NORTH-1, and id 3 to SOUTH-1.
                    type.EmployeeList.Add(employee);
                    (id < 3 ? first : second).EmployeeList.Add(employee);
                }
                context.SaveChanges();
            }

            // A fresh context tracks nothing, so every value printed below is read back from the
            // store.
            using (var context = new AcmeDemoEntities(builder.ConnectionString))
            {
                foreach (var territory in context.Territory.OrderBy(t => t.TerritoryId))
                {
                    Console.WriteLine("Territory {0} '{1}': Region {2}, Employees [{3}], IsParented {4}",
                        territory.TerritoryId, territory.Name, territory.Region.RegionId,
                        string.Join(", ", territory.EmployeeList.Select(e => e.EmployeeId).OrderBy(id => id)), territory.IsParented);
                    Console.WriteLine("  created by {0} at {1}, TimeStamp {2}", territory.CreatedBy, territory.CreatedDate,
                        BitConverter.ToString(((IConcurrencyAudit)territory).TimeStamp));
                }
                // Single throws unless exactly one row exists; the first context saved one.
                var type = context.EmployeeType.Single();
                Console.WriteLine("EmployeeType {0} '{1}': Employees [{2}], IsParented {3}",
                    type.EmployeeTypeId, type.Name, string.Join(", ", type.EmployeeList.Select(e => e.EmployeeId).OrderBy(id => id)), type.IsParented);
                Console.WriteLine("  created by {0} at {1}, TimeStamp {2}", type.CreatedBy, type.CreatedDate,
                    BitConverter.ToString(((IConcurrencyAudit)type).TimeStamp));
            }
            return 0;
        }
    }
}
