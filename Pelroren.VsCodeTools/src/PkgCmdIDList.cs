/*
 * Numeric IDs for commands, menus and groups, kept as constants so they can be paired with a
 * command-set GUID; the package builds its CommandID from guidVsCodeToolsCmdSet and cmdParseAsp.
 */
namespace Pelroren.VsCodeTools
{
    static class PkgCmdIDList
    {
        /// <summary>
        /// The command IDs are uint, so they are cast to int where CommandID needs one, e.g.
        /// cmdParseAsp 0x101 becomes 257; 0x102 has no entry here.
        /// </summary>
        public const uint cmdGenerate           = 0x100;
        public const uint cmdParseAsp           = 0x101;
        public const uint cmdImport             = 0x103;
        public const uint cmdVerify             = 0x104;

        public const int IDM_TLB_RTF               = 0x0001;
        public const int IDMX_RTF                  = 0x0002;
        public const int IDM_RTFMNU_ALIGN          = 0x0004;
        public const int IDM_RTFMNU_SIZE           = 0x0005;

        public const int IDG_RTF_FMT_FONT1         = 0x1000;
        public const int IDG_RTF_FMT_FONT2         = 0x1001;
        public const int IDG_RTF_FMT_INDENT        = 0x1002;
        public const int IDG_RTF_FMT_BULLET        = 0x1003;
        public const int IDG_RTF_TLB_FONT1         = 0x1004;
        public const int IDG_RTF_TLB_FONT2         = 0x1005;
        public const int IDG_RTF_TLB_INDENT        = 0x1006;
        public const int IDG_RTF_TLB_BULLET        = 0x1007;
        public const int IDG_RTF_TLB_FONT_COMBOS   = 0x1008;
        public const int IDG_RTF_CTX_EDIT          = 0x1009;
        public const int IDG_RTF_CTX_PROPS         = 0x100a;
        public const int IDG_RTF_EDITOR_CMDS       = 0x100b;

        public const int icmdStrike                = 0x0004;
    };
}
