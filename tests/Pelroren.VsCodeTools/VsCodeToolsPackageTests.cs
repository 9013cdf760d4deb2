/*
 * Tests a Visual Studio package by loading it into a Shell and driving its pieces: the editor
 * factory and menu command registered at load, the ParseAsp command that rewrites selected lines
 * of the active text document, the CreateModelWizard that saves a model file and adds it to the
 * project, and the editor that shows a model in a PropertyGrid. xUnit builds a new instance per
 * test, so each test gets its own Shell, package and empty temp folder from the constructor.
 * Wizard tests answer the modal NewModelForm from a timer through RunWizard and Answer, then check
 * the file on disk and the project's items.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Pelroren.Generator.Common;
using Pelroren.Generator.Common.Forms;
using Pelroren.Generator.Common.GeneratorFramework;
using Pelroren.Generator.Common.Util;
using Pelroren.VsCodeTools;
using VisualStudio.Host;
using Xunit;

namespace BackEnd.Tests.VsCodeTools
{
    // The package is loaded into the stand-in shell as the example loads it. One class, so that
    // the tests, which share EnvDTEHelper.Instance, run one at a time.
    public class VsCodeToolsPackageTests
    {
        private readonly Shell shell = new Shell();
        private readonly VsCodeToolsPackage package;
        /// <summary>
        /// A GUID in "N" format gives 32 hex digits with no hyphens, so each test writes into a
        /// directory of its own under the temp path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public VsCodeToolsPackageTests()
        {
            package = shell.LoadPackage(new VsCodeToolsPackage());
            Directory.CreateDirectory(folder);
        }

        [Fact]
        public void InitializeRegistersTheEditorFactoryAndTheParseAspCommandAndHandsOnTheDTE()
        {
            Assert.IsType<EditorFactory>(shell.Editors.Find(GuidList.guidVsCodeToolsEditorFactory));
            var commands = (IMenuCommandService)((IServiceProvider)package).GetService(typeof(IMenuCommandService));
            Assert.NotNull(commands.FindCommand(new CommandID(GuidList.guidVsCodeToolsCmdSet, 0x101)));
            // Assert.Same checks reference identity: initialization must hand the shell's own DTE
            // object to the shared EnvDTEHelper.
            Assert.Same(shell.DTE, EnvDTEHelper.Instance.ApplicationObject);
        }

        [Fact]
        public void ParseAspInsertsTheConvertedLinesBelowTheSelectionAsOneUndoStep()
        {
            var document = new HostTextDocument("<html>\n<b>bold</b>\n<i>italic</i>\n</html>");
            shell.DTE.ActiveDocument = document;
            document.Selection.SelectLines(2, 3);

            Assert.True(shell.Invoke(package, GuidList.guidVsCodeToolsCmdSet, (int)PkgCmdIDList.cmdParseAsp));

            Assert.Equal(new[] { "<html>", "<b>bold</b>", "<i>italic</i>", "sb.AppendLine(\"<b>bold</b>\");", "sb.AppendLine(\"<i>italic</i>\");", "</html>" }, document.Lines);
            Assert.Equal(4, document.Selection.TopLine);
            Assert.Equal(4, document.Selection.BottomLine);
            Assert.Equal(1, document.Selection.BottomOffset);
            Assert.False(shell.DTE.UndoContext.IsOpen);
            // One Undo restores all four original lines, so both inserted lines must belong to a
            // single undo step that the command has already closed.
            Assert.True(shell.DTE.UndoContext.Undo());
            Assert.Equal(new[] { "<html>", "<b>bold</b>", "<i>italic</i>", "</html>" }, document.Lines);
        }

        [Fact]
        public void ParseAspEscapesTextJoinsExpressionsAndKeepsCodeLines()
        {
            // Traced: the "<% %>" lines become bare code; in the middle line the quotes and
            // backslash are escaped for a C# literal, and each "<%= %>" expression, with or
            // without inner spaces, is trimmed and joined to the text with "+".
            var document = new HostTextDocument("<% foreach (var row in rows) { %>\n  <td class=\"c:\\x\"><%= row.Name %> of <%=rows.Count%></td>\n<% } %>");
            shell.DTE.ActiveDocument = document;
            document.Selection.SelectLines(1, 3);

            shell.Invoke(package, GuidList.guidVsCodeToolsCmdSet, (int)PkgCmdIDList.cmdParseAsp);

            // Skip(3) passes over the three original lines, which stay above the output.
            Assert.Equal(new[] { "foreach (var row in rows) {", "sb.AppendLine(\"  <td class=\\\"c:\\\\x\\\">\" + row.Name + \" of \" + rows.Count + \"</td>\");", "}" },
                document.Lines.Skip(3));
        }

        [Fact]
        public void ParseAspWithoutAnActiveDocumentChangesNothingAndClosesTheUndoContext()
        {
            var document = new HostTextDocument("<b>bold</b>");
            document.Selection.SelectLines(1, 1);
            // The selection lives on a document the DTE does not hold, so the command has nothing
            // to edit; it still returns true and leaves an undo step that is closed and can be
            // undone.
            shell.DTE.ActiveDocument = null;

            Assert.True(shell.Invoke(package, GuidList.guidVsCodeToolsCmdSet, (int)PkgCmdIDList.cmdParseAsp));

            Assert.Equal(new[] { "<b>bold</b>" }, document.Lines);
            Assert.False(shell.DTE.UndoContext.IsOpen);
            Assert.True(shell.DTE.UndoContext.Undo());
        }

        [Fact]
        public void WizardOkSavesTheModelAndAddsItToTheProjectOnce()
        {
            string fileName = Path.Combine(folder, "Demo.wsgen");
            Assert.Equal(wizardResult.wizardResultSuccess, RunWizard(folder + Path.DirectorySeparatorChar, "Demo.wsgen", Answer("Acme", "Demo", true)));
            // The second run on the same file overwrites the saved model, yet the project lists
            // the file only once.
            Assert.Equal(wizardResult.wizardResultSuccess, RunWizard(folder + Path.DirectorySeparatorChar, "Demo.wsgen", Answer("Acme", "Sales", true)));

            var model = GeneratorHelper.LoadModelFile(fileName);
            Assert.Equal("Acme", model.CompanyName);
            Assert.Equal("Sales", model.ProjectName);
            Assert.Equal(new[] { fileName }, shell.DTE.Project.ProjectItems.Cast<HostProjectItem>().Select(i => i.FileName));
        }

        [Fact]
        public void WizardCancelSavesAndAddsNothing()
        {
            Assert.Equal(wizardResult.wizardResultCancel, RunWizard(folder + Path.DirectorySeparatorChar, "Demo.wsgen", Answer("Acme", "Demo", false)));
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Equal(0, shell.DTE.Project.ProjectItems.Count);
        }

        [Fact]
        public void WizardSaveThatThrowsFailsLogsTheErrorAndAddsNothing()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            // The listener captures what the wizard traces; it is removed in finally so it never
            // stays registered if the wizard call throws.
            Trace.Listeners.Add(listener);
            try
            {
                // This subfolder is never created, so saving throws DirectoryNotFoundException,
                // whose full type name the wizard logs before returning failure.
                string missing = Path.Combine(folder, "missing") + Path.DirectorySeparatorChar;
                Assert.Equal(wizardResult.wizardResultFailure, RunWizard(missing, "Demo.wsgen", Answer("Acme", "Demo", true)));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains(typeof(DirectoryNotFoundException).FullName, log.ToString());
            Assert.Equal(0, shell.DTE.Project.ProjectItems.Count);
        }

        [Fact]
        public void EditorShowsTheSavedModelAndSavesAChangedValue()
        {
            string fileName = Path.Combine(folder, "Demo.wsgen");
            GeneratorHelper.SaveModelFile(new GeneratorProject { CompanyName = "Acme", ProjectName = "Demo" }, fileName);

            using (Form window = shell.OpenEditor(package, fileName))
            {
                window.Show();
                var grid = window.Controls.OfType<PropertyGrid>().Single();
                var model = (GeneratorProject)grid.SelectedObject;
                Assert.Equal("Acme", model.CompanyName);
                Assert.Equal("Demo", model.ProjectName);
                model.ProjectName = "Sales";
                // Closing the window is what writes the changed value to disk, as the reload below
                // checks.
                window.Close();
            }

            Assert.Equal("Sales", GeneratorHelper.LoadModelFile(fileName).ProjectName);
        }

        /// <summary>
        /// The dialog's text boxes are looked up by control name, so these keys must match the
        /// names in NewModelForm.
        /// </summary>
        private static Action<NewModelForm> Answer(string company, string project, bool ok)
        {
            return form =>
            {
                form.Controls["txtCompany"].Text = company;
                form.Controls["txtProject"].Text = project;
                (ok ? form.AcceptButton : form.CancelButton).PerformClick();
            };
        }

        // Runs the wizard as Visual Studio does; a timer answers its modal dialog.
        private wizardResult RunWizard(string directory, string name, Action<NewModelForm> answer)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Execute shows the dialog modally, and its message loop keeps this WinForms
                    // timer ticking, polling every 50 ms until the form is open.
                    var form = Application.OpenForms.OfType<NewModelForm>().FirstOrDefault();
                    if (form != null)
                    {
                        // Stopping first keeps a later tick from answering again while the dialog
                        // closes.
                        timer.Stop();
                        answer(form);
                    }
                };
                timer.Start();
                // The wizard reads the target directory at index 3 and the file name at index 4 of
                // the context parameters.
                object[] contextParams = { null, null, null, directory, name };
                object[] customParams = new object[0];
                var result = (wizardResult)(-1);
                new CreateModelWizard().Execute(shell.DTE, 0, ref contextParams, ref customParams, ref result);
                return result;
            }
        }
    }
}
