// Stand-in for the Visual Studio SDK's interop types: only the members the package calls or
// implements, with the Visual Studio 2008 names and signatures.
using System;

namespace Microsoft.VisualStudio
{
    public static class VSConstants
    {
        public const int S_OK = 0;
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_NOINTERFACE = unchecked((int)0x80004002);

        public static readonly Guid LOGVIEWID_Primary = Guid.Empty;
        public static readonly Guid LOGVIEWID_Designer = new Guid("7651a703-06e5-11d1-8ebd-00a0c90f26ea");
    }
}

namespace Microsoft.VisualStudio.OLE.Interop
{
    /// <summary>
    /// The COM service provider that sites packages and editor factories; a service is asked for
    /// by its GUID and handed out as an IUnknown pointer.
    /// </summary>
    public interface IServiceProvider
    {
        int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject);
    }
}

namespace Microsoft.VisualStudio.Shell.Interop
{
    public interface IVsHierarchy
    {
    }

    public interface IVsEditorFactory
    {
        int CreateEditorInstance(uint grfCreateDoc, string pszMkDocument, string pszPhysicalView, IVsHierarchy pvHier, uint itemid, IntPtr punkDocDataExisting,
            out IntPtr ppunkDocView, out IntPtr ppunkDocData, out string pbstrEditorCaption, out Guid pguidCmdUI, out int pgrfCDW);
        int SetSite(Microsoft.VisualStudio.OLE.Interop.IServiceProvider psp);
        int Close();
        int MapLogicalView(ref Guid rguidLogicalView, out string pbstrPhysicalView);
    }

    public enum VSSAVEFLAGS
    {
        VSSAVE_Save
    }

    /// <summary>
    /// The document data of an editor: the shell has it load the file it opens and save it.
    /// </summary>
    public interface IVsPersistDocData
    {
        int LoadDocData(string pszMkDocument);
        int SaveDocData(VSSAVEFLAGS dwSave, out string pbstrMkDocumentNew, out int pfSaveCanceled);
    }
}
