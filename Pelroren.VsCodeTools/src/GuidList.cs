/*
 * Holds the package, command-set and editor-factory GUIDs as string constants, which attributes
 * such as [Guid] accept, and as Guid values parsed once from those same strings; the
 * solution-items CLSID exists only as a string.
 */
using System;

namespace Pelroren.VsCodeTools
{
    static class GuidList
    {
        public const string guidVsCodeToolsPkgString = "e6bf88aa-2787-406b-9709-4eb75135b55e";
        public const string guidVsCodeToolsCmdSetString = "6b572ed6-95c1-4769-ac7a-0ea4d06e127a";
        public const string guidVsCodeToolsEditorFactoryString = "b25a3b08-df2f-44cf-965b-f71f1254c46b";
        public const string guidCLSID_SolutionItemsProject = "D1DCDB85-C5E8-11d2-BFCA-00C04F990235";

        public static readonly Guid guidVsCodeToolsPkg = new Guid(guidVsCodeToolsPkgString);
        public static readonly Guid guidVsCodeToolsCmdSet = new Guid(guidVsCodeToolsCmdSetString);
        public static readonly Guid guidVsCodeToolsEditorFactory = new Guid(guidVsCodeToolsEditorFactoryString);
    }
}
