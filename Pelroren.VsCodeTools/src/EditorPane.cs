/*
 * The shell loads a model file into the grid through LoadDocData, the user edits the object's
 * properties in place, and SaveDocData serializes that same object back to the name remembered at
 * load.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Pelroren.Generator.Common;
using Pelroren.Generator.Common.GeneratorFramework;

namespace Pelroren.VsCodeTools
{
    /// <summary>
    /// Shows a .wsgen model in a property grid for editing, and writes it back when the document
    /// is saved.
    /// </summary>
    public sealed class EditorPane : WindowPane, IVsPersistDocData
    {
        private readonly PropertyGrid grid = new PropertyGrid();
        private string fileName;

        public override IWin32Window Window
        {
            get { return grid; }
        }

        public int LoadDocData(string pszMkDocument)
        {
            grid.SelectedObject = GeneratorHelper.LoadModelFile(pszMkDocument);
            fileName = pszMkDocument;
            return VSConstants.S_OK;
        }

        public int SaveDocData(VSSAVEFLAGS dwSave, out string pbstrMkDocumentNew, out int pfSaveCanceled)
        {
            // The selected object is the loaded model, edited in place, so this writes the user's
            // changes; the name handed back is the one that was loaded.
            GeneratorHelper.SaveModelFile((GeneratorProject)grid.SelectedObject, fileName);
            pbstrMkDocumentNew = fileName;
            pfSaveCanceled = 0;
            return VSConstants.S_OK;
        }
    }
}
