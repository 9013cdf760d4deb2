// Stand-in, not part of the product. Mono's System.Data.Entity.dll lacks its embedded schema
// resources (System.Data.Resources.*.xsd, *.csdl), so loading metadata fails. The
// EntityFramework 6.4.4 package's EntityFramework.dll carries resources of the same names;
// Install hands that assembly to the runtime whenever one of them is asked for.
using System;
using System.IO;
using System.Reflection;

namespace SQLiteStore
{
    public static class EdmResources
    {
        public static void Install()
        {
            Assembly entityFramework = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EntityFramework.dll"));
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal) ? entityFramework : null;
        }
    }
}
