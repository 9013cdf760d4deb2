using System;
using System.IO;
using System.Windows.Forms;
using EnvDTE;
using VisualStudio.Host;

namespace Pelroren.VsCodeTools.Example
{
    /// <summary>
    /// Loads the package into the stand-in Visual Studio, as Visual Studio would, and runs one
    /// of its jobs:
    ///   parseasp FILE FIRST LAST  converts the ASP lines FIRST..LAST of FILE and prints the document
    ///   newmodel DIR NAME         runs the create-model wizard for DIR/NAME and prints the project
    ///   open FILE.wsgen           opens the model editor; the model is saved when the window closes
    /// </summary>
    class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            var shell = new Shell();
            var package = shell.LoadPackage(new VsCodeToolsPackage());
            switch (args.Length == 0 ? "" : args[0])
            {
                case "parseasp":
                    shell.DTE.ActiveDocument = new HostTextDocument(File.ReadAllText(args[1]));
                    shell.DTE.ActiveDocument.Selection.SelectLines(int.Parse(args[2]), int.Parse(args[3]));
                    shell.Invoke(package, GuidList.guidVsCodeToolsCmdSet, (int)PkgCmdIDList.cmdParseAsp);
                    Console.WriteLine(shell.DTE.ActiveDocument.Text);
                    return 0;
                case "newmodel":
                    object[] contextParams = { null, null, null, Path.GetFullPath(args[1]) + Path.DirectorySeparatorChar, args[2] };
                    object[] customParams = new object[0];
                    wizardResult result = wizardResult.wizardResultFailure;
                    new CreateModelWizard().Execute(shell.DTE, 0, ref contextParams, ref customParams, ref result);
                    Console.WriteLine(result);
                    foreach (HostProjectItem item in shell.DTE.Project.ProjectItems)
                    {
                        Console.WriteLine(item.FileName);
                    }
                    return result == wizardResult.wizardResultFailure ? 1 : 0;
                case "open":
                    Application.Run(shell.OpenEditor(package, args[1]));
                    return 0;
                default:
                    Console.Error.WriteLine("usage: parseasp FILE FIRST LAST | newmodel DIR NAME | open FILE.wsgen");
                    return 2;
            }
        }
    }
}
