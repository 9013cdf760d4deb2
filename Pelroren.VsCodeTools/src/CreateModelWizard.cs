/*
 * Implements a Visual Studio wizard that is created through COM. Execute shows a modal
 * NewModelForm. On OK it saves the form's GeneratorProject to a path built from the context
 * parameters, hands the DTE to the shared EnvDTEHelper instance, and adds that path as a project
 * item. The result goes back only through retval: success, cancel, or failure when anything
 * throws. The COM interop types and enums below are not referenced by Execute.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;
using Pelroren.Generator.Common;
using Pelroren.Generator.Common.GeneratorFramework;
using Pelroren.Generator.Common.Forms;
using Pelroren.Generator.Common.Util;
using log = Pelroren.Generator.Common.Logging.WSLog;

namespace Pelroren.VsCodeTools
{
    /// <summary>
    /// Wizard that asks for a new model, saves it to a file and adds that file to the project.
    /// </summary>
    [ComDefaultInterface(typeof(EnvDTE.IDTWizard))]
    [ProgId("VSWizard.CreateModelWizard")]
    [ComVisible(true)]
    [Guid("0E5A70E0-0A3B-4650-B7C1-B89E28671A28")]
    public class CreateModelWizard : EnvDTE.IDTWizard
    {
        /// <summary>
        /// COM activation by ProgId or Guid creates the object through a public parameterless
        /// constructor, so this empty one must stay.
        /// </summary>
        public CreateModelWizard()
        {
        }

        #region IDTWizard implementation
        public void Execute(object Application, int hwndOwner,
            ref object[] ContextParams, ref object[] CustomParams,
            ref EnvDTE.wizardResult retval)
        {
            try
            {
                log.LogAlways("Start VSCodeToolsPackage");

                // Disposal happens only after f.GeneratorProject has been read inside the block.
                using (NewModelForm f = new NewModelForm())
                {
                    DialogResult dr = f.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The target path is the fourth and fifth context entries joined as
                        // strings, e.g. "A\\" + "b.x" gives "A\\b.x"; a null entry adds nothing,
                        // while fewer than five entries or a non-string entry throws and ends in
                        // wizardResultFailure.
                        string fileName = (string)ContextParams[3] + (string)ContextParams[4];
                        GeneratorHelper.SaveModelFile(f.GeneratorProject, fileName);
                        // AddProjectItem works through the helper instance, so the DTE is set on
                        // it first; saving comes earlier, so the item is added only after
                        // SaveModelFile returned without throwing.
                        EnvDTEHelper.Instance.SetDTE((EnvDTE._DTE)Application);
                        FileStateInfo info;
                        EnvDTEHelper.Instance.AddProjectItem(fileName, out info);
                        retval = EnvDTE.wizardResult.wizardResultSuccess;
                    }
                    else
                    {
                        retval = EnvDTE.wizardResult.wizardResultCancel;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown after SaveModelFile has run still yields failure; nothing
                // already saved is undone here.
                GlobalHelper.SetErr(ex);
                retval = EnvDTE.wizardResult.wizardResultFailure;
            }
        }
        #endregion
    }

    #region modelFactoryExtension
    /// <summary>
    /// For an IUnknown-based imported interface, declaration order defines the vtable, so methods
    /// must not be reordered or inserted.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(),
    System.Runtime.InteropServices.Guid("55ED27C1-4CE7-11D2-890F-0060083196C6"),
    System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown),
    System.Runtime.InteropServices.ComConversionLoss]
    interface IVsMacros
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetMacroCommands([System.Runtime.InteropServices.Out] IntPtr ppsaMacroCanonicalNames);

    }

    /// <summary>
    /// Members take implicit values from 0 (None) upward, so inserting one shifts every later
    /// value.
    /// </summary>
    public enum LastMacro
    {
        None,
        Text,
        DownArrowLine,
        DownArrowLineSelection,
        DownArrowPara,
        DownArrowParaSelection,
        UpArrowLine,
        UpArrowLineSelection,
        UpArrowPara,
        UpArrowParaSelection,
        LeftArrowChar,
        LeftArrowCharSelection,
        LeftArrowWord,
        LeftArrowWordSelection,
        RightArrowChar,
        RightArrowCharSelection,
        RightArrowWord,
        RightArrowWordSelection,
        DeleteChar,
        DeleteWord,
        BackspaceChar,
        BackspaceWord
    }

    /// <summary>
    /// This enum manages how we move within our source document
    /// </summary>
    public enum MoveScope
    {
        /// <summary>
        /// Values are explicit and not contiguous: 3 names no member.
        /// </summary>
        Character = 1,
        Word = 2,
        Paragraph = 4,
        Line = 5
    }

    ///<summary>
    ///determines how we record our define Source Control Macro for this object
    ///</summary>
    enum _VSRECORDMODE { VSRECORDMODE_ABSOLUTE = 1, VSRECORDMODE_RELATIVE = 2 }
    ///<summary>
    ///A property sheet for an external user control. This structure is used to add new a property sheet in a package and to provide information for the new property sheet. This order needs to match that of the structure exactly
    ///</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4),
    System.Runtime.InteropServices.ComConversionLoss]
    struct _VSPROPSHEETPAGE
    {
        /// <summary>
        /// Sequential layout with Pack = 4 keeps declaration order and caps alignment at 4 bytes;
        /// reordering fields changes the native layout.
        /// </summary>
        public uint dwSize;
        public uint dwFlags;
        [System.Runtime.InteropServices.ComAliasName("vbapkg.ULONG_PTR")]
        public uint hInstance;
        /// <summary>
        /// This 2-byte field is followed by 2 padding bytes before dwTemplateSize.
        /// </summary>
        public ushort wTemplateId;
        public uint dwTemplateSize;
        [System.Runtime.InteropServices.ComConversionLoss]
        public IntPtr pTemplate;
        [System.Runtime.InteropServices.ComAliasName("vbapkg.ULONG_PTR")]
        public uint pfnDlgProc;
        [System.Runtime.InteropServices.ComAliasName("vbapkg.LONG_PTR")]
        public int lParam;
        [System.Runtime.InteropServices.ComAliasName("vbapkg.ULONG_PTR")]
        public uint pfnCallback;
        [System.Runtime.InteropServices.ComConversionLoss]
        public IntPtr pcRefParent;
        public uint dwReserved;
        [System.Runtime.InteropServices.ComConversionLoss,
        System.Runtime.InteropServices.ComAliasName("vbapkg.wireHWND")]
        public IntPtr hwndDlg;
    }
    #endregion
}
