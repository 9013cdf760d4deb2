using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Globalization;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Pelroren.Generator.Common.Forms;
using setting = System.Configuration;
using System.Windows.Forms;
using Pelroren.Generator.Common.GeneratorFramework;
using Pelroren.Generator.Common;
using Pelroren.Generator.Common.Logging;
using Pelroren.Generator.Common.Util;

namespace Pelroren.VsCodeTools
{
    /// <summary>
    /// Package that registers the editor factory for .wsgen files and the ParseAsp menu command,
    /// and hands the shell's DTE to EnvDTEHelper. The attributes supply the registry entries the
    /// shell reads before loading it.
    /// </summary>
    [Guid(GuidList.guidVsCodeToolsPkgString)]
    [ProvideEditorLogicalView(typeof(EditorFactory), "{7651a703-06e5-11d1-8ebd-00a0c90f26ea}")]
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [InstalledProductRegistration(false,
        "#110", // Product details: Title (resource ID 110 in VsCodeTools.ctmenu)
        "#112", // Product details: Description (resource ID 112 in VsCodeTools.ctmenu)
        "1.0",  // Version number
        IconResourceID = 400 /*PelroRen Definition Editor Logo icon*/)]
    [ProvideMenuResource(1000, 1)]
    // This attribute is needed to let the shell know that this package 
    //  exposes some menus.
    [ProvideLoadKey("Standard", "1.0", "VSCodeTools", "Pelroren", 104)]
    [DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\9.0Exp")]
    [ProvideEditorExtension(typeof(EditorFactory), ".wsgen", 50, ProjectGuid = "{2150E333-8FDC-42A3-9474-1A3956D46DE8}", TemplateDir = @"..\..\Templates", NameResourceID = 105, DefaultName = "VsCodeTools")]
    [ProvideKeyBindingTable(GuidList.guidVsCodeToolsEditorFactoryString, 102)]
    public sealed class VsCodeToolsPackage : Package
    {
        public VsCodeToolsPackage()
        {
            // Inside this method you can place any initialization code that does not require 
            // any Visual Studio service because at this point the package object is created but 
            // not sited yet inside Visual Studio environment. The place to do all the other 
            // initialization is the Initialize method.
            string traceMsg = string.Format(
                System.Globalization.CultureInfo.CurrentCulture, "Entering constructor for: {0}", this);

            Trace.WriteLine(traceMsg);
        }

        /////////////////////////////////////////////////////////////////////////////
        // Overriden Package Implementation

        protected override void Initialize()
        {
            string traceMsg = string.Format(
                System.Globalization.CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this);

            Trace.WriteLine(traceMsg);

            // Base initialization runs first so the GetService calls below can resolve the
            // package's services.
            base.Initialize();

            // Initialize and register editor factory
            RegisterEditorFactory(new EditorFactory(this));

            // Add our command handlers for menu (commands must exist in the .vsct file)
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            // Without a command service the menu command is not added, but the editor factory and
            // DTE setup still happen.
            if (null != mcs)
            {
                // Create the command for the menu item.
                CommandID menuCommandID = new CommandID(GuidList.guidVsCodeToolsCmdSet, (int)PkgCmdIDList.cmdParseAsp);
                MenuCommand menuItem = new MenuCommand(new EventHandler(MenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);
            }

            // MenuItemCallback reads the DTE only through EnvDTEHelper, so it has to be stored
            // here before any command runs.
            EnvDTE.DTE dte = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));
            EnvDTEHelper.Instance.SetDTE(dte);
        }

        /////////////////////////////////////////////////////////////////////////////
        // Overriden Package Implementation
        #region Package Members

        /// <summary>
        /// This function is called when the user clicks the menu item. It converts the 
        /// selected ASP text and inserts the result below the selection.
        /// See the Initialize method to see how the menu item is associated to 
        /// this function using the OleMenuCommandService service and the MenuCommand class.
        /// </summary>
        private void MenuItemCallback(object sender, EventArgs e)
        {
            // Opened before the try so that the finally always closes it, including on the early
            // returns, and the whole insertion undoes as one step.
            EnvDTEHelper.Instance.ApplicationObject.UndoContext.Open("ParceAsp", true);

            try
            {
            if (null == EnvDTEHelper.Instance.ApplicationObject.ActiveDocument) return;
            if (null == EnvDTEHelper.Instance.ApplicationObject.ActiveDocument.Selection) return;
            EnvDTE.TextSelection selection = (EnvDTE.TextSelection)EnvDTEHelper.Instance.ApplicationObject.ActiveDocument.Selection;
            // BottomPoint is the end of the selection whichever direction it was made in.
            EnvDTE.TextPoint point = selection.BottomPoint;
            EnvDTE.EditPoint edit = point.CreateEditPoint();
            // Moving to the end of the last selected line keeps the insertion from splitting that
            // line.
            edit.EndOfLine();
            string inserttext = AspStringBlock.ParceAsp(selection.Text);
            // Captured before inserting, while edit still sits on the last selected line. If the
            // selection ends on line 10, the caret goes to line 11, column 1, and false leaves
            // nothing selected.
            int line = edit.Line + 1;
            edit.Insert(inserttext);
            selection.MoveToLineAndOffset(line, 1, false);
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed so the command never throws back into the
                // shell.
                GlobalHelper.SetErr(ex);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            finally
            {
            EnvDTEHelper.Instance.ApplicationObject.UndoContext.Close();
            }
        }
        #endregion
    }
}
