// Stand-in build tool, not part of the product. System.Data.SQLite.Linq 1.0.115.5, the only one
// NuGet serves, is built against System.Data.SQLite 1.0 and makes one call that 2.0.4 has in
// another form: SQLiteConnection.ParseConnectionString(string, bool, bool). This tool points the
// reference at 2.0.4 and turns that call into ParseConnectionString(string, bool, bool, false).
// The SQL it writes after an insert or update also calls last_rows_affected(), a function of the
// old interop build that plain sqlite3 lacks; its text becomes sqlite3's own changes().
// Usage: LinqPatch <System.Data.SQLite.Linq.dll> <System.Data.SQLite.dll 2.0.4> <output.dll>
using System;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class LinqPatch
{
    static int Main(string[] args)
    {
        var resolver = new DefaultAssemblyResolver();
        resolver.AddSearchDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(args[1])));
        using (var linq = ModuleDefinition.ReadModule(args[0], new ReaderParameters { AssemblyResolver = resolver }))
        using (var sqlite = ModuleDefinition.ReadModule(args[1]))
        {
            var reference = linq.AssemblyReferences.Single(r => r.Name == "System.Data.SQLite");
            reference.Version = sqlite.Assembly.Name.Version;
            reference.PublicKeyToken = sqlite.Assembly.Name.PublicKeyToken;
            var parse = sqlite.GetType("System.Data.SQLite.SQLiteConnection").Methods
                .Single(m => m.Name == "ParseConnectionString" && m.Parameters.Count == 4);
            int rewritten = 0, sql = 0;
            foreach (var method in linq.Types.SelectMany(t => t.Methods).Where(m => m.HasBody))
            {
                var il = method.Body.GetILProcessor();
                foreach (var call in method.Body.Instructions.Where(i => i.OpCode == OpCodes.Call
                    && i.Operand is MethodReference m && m.Name == "ParseConnectionString"
                    && m.Parameters.Count == 3).ToList())
                {
                    il.InsertBefore(call, il.Create(OpCodes.Ldc_I4_0));
                    call.Operand = linq.ImportReference(parse);
                    rewritten++;
                }
                foreach (var text in method.Body.Instructions.Where(i => i.OpCode == OpCodes.Ldstr
                    && ((string)i.Operand).Contains("last_rows_affected()")))
                {
                    text.Operand = ((string)text.Operand).Replace("last_rows_affected()", "changes()");
                    sql++;
                }
            }
            if (rewritten != 1 || sql != 1)
            {
                Console.Error.WriteLine("LinqPatch: expected one ParseConnectionString call and one last_rows_affected(), found " + rewritten + " and " + sql);
                return 1;
            }
            linq.Write(args[2]);
        }
        return 0;
    }
}
