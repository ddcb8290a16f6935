/*
 * Gives the monitor setting dialog's texts fixed GXW3StringID values. Each constant is an integer
 * cast to that type, and together they form one consecutive run.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// The monitor setting dialog's text IDs (written: the first commit names them, no part holds
    /// them). They take the free block from 2050000, after the dialog's own StringID blocks.
    /// </summary>
    internal static class GXW3TempTurningTypeFXV
    {
        internal static class StringTableID
        {
            /// <summary>
            /// The run rises by one per entry, from 2050000 for the caption to 2050013 for the last
            /// message. A new ID takes the next number, 2050014, and must not repeat an existing
            /// one: two constants with one value could not be told apart as IDs.
            /// </summary>
            public const GXW3StringID IDS_CID_MonSettingDlg_Caption = (GXW3StringID)2050000;
            public const GXW3StringID IDS_CID_MonSettingDlg_Vertical = (GXW3StringID)2050001;
            public const GXW3StringID IDS_CID_MonSettingDlg_Horizontal = (GXW3StringID)2050002;
            public const GXW3StringID IDS_CID_MonSettingDlg_Logging = (GXW3StringID)2050003;
            public const GXW3StringID IDS_CID_MonSettingDlg_Scale = (GXW3StringID)2050004;
            public const GXW3StringID IDS_CID_MonSettingDlg_Sec = (GXW3StringID)2050005;
            public const GXW3StringID IDS_CID_MonSettingDlg_Trace = (GXW3StringID)2050006;
            public const GXW3StringID IDS_CID_MonSettingDlg_EngUnit_Right_C = (GXW3StringID)2050007;
            public const GXW3StringID IDS_CID_MonSettingDlg_EngUnit_Right_F = (GXW3StringID)2050008;
            /// <summary>
            /// The message IDs, 2050009 to 2050013, follow the label IDs in the same run.
            /// </summary>
            public const GXW3StringID IDS_CID_MonSettingDlg_MsgCheckHorizontal = (GXW3StringID)2050009;
            public const GXW3StringID IDS_CID_MonSettingDlg_MsgCheckRight = (GXW3StringID)2050010;
            public const GXW3StringID IDS_CID_MonSettingDlg_MsgChkLogging = (GXW3StringID)2050011;
            public const GXW3StringID IDS_CID_MonSettingDlg_MsgInputValueError = (GXW3StringID)2050012;
            public const GXW3StringID IDS_CID_MonSettingDlg_MsgValMaxMin = (GXW3StringID)2050013;
        }
    }
}
