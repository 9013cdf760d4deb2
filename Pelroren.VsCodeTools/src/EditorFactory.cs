using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace Pelroren.VsCodeTools
{
    /// <summary>
    /// Creates the editor of .wsgen model files: an EditorPane, which is both the view and the
    /// document data that the shell loads and saves.
    /// </summary>
    [Guid(GuidList.guidVsCodeToolsEditorFactoryString)]
    public sealed class EditorFactory : IVsEditorFactory
    {
        public EditorFactory(VsCodeToolsPackage package)
        {
        }

        public int SetSite(Microsoft.VisualStudio.OLE.Interop.IServiceProvider psp)
        {
            return VSConstants.S_OK;
        }

        public int Close()
        {
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The editor has one view, shown for the primary and the designer logical views.
        /// </summary>
        public int MapLogicalView(ref Guid rguidLogicalView, out string pbstrPhysicalView)
        {
            pbstrPhysicalView = null;
            if (rguidLogicalView == VSConstants.LOGVIEWID_Primary || rguidLogicalView == VSConstants.LOGVIEWID_Designer)
            {
                return VSConstants.S_OK;
            }
            return VSConstants.E_NOTIMPL;
        }

        public int CreateEditorInstance(uint grfCreateDoc, string pszMkDocument, string pszPhysicalView, IVsHierarchy pvHier, uint itemid, IntPtr punkDocDataExisting,
            out IntPtr ppunkDocView, out IntPtr ppunkDocData, out string pbstrEditorCaption, out Guid pguidCmdUI, out int pgrfCDW)
        {
            EditorPane pane = new EditorPane();
            ppunkDocView = Marshal.GetIUnknownForObject(pane);
            ppunkDocData = Marshal.GetIUnknownForObject(pane);
            pbstrEditorCaption = "";
            pguidCmdUI = GuidList.guidVsCodeToolsEditorFactory;
            pgrfCDW = 0;
            return VSConstants.S_OK;
        }
    }
}
