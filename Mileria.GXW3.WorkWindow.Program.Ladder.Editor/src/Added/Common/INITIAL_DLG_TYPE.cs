// Written from its callers: 回路入力ダイアログの初期表示種類 (EditCellCommandParam.InitialDlgType).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{
    /// <summary>
    /// 回路入力ダイアログの初期表示種類
    /// </summary>
    public enum INITIAL_DLG_TYPE
    {
#pragma warning disable 1591
        /// <summary>
        /// Values are implicit, 0 for SHOW_CURRENT_CELL up to 24 for MEF_DLG, so inserting or
        /// reordering members changes the number of every later one.
        /// </summary>
        SHOW_CURRENT_CELL,
        FOCUS_PART,
        CELL_CLICK,
        UNIT_DECL,
        NONE_DLG,
        CHAR_DLG,
        /// <summary>
        /// NONE is 6 and NONE_DLG is 4; they are separate values and never compare equal.
        /// </summary>
        NONE,
        CURRENT_CELL_DLG,
        LD_DLG,
        LDI_DLG,
        LDP_DLG,
        LDF_DLG,
        LDPI_DLG,
        LDFI_DLG,
        OR_DLG,
        ORI_DLG,
        ORP_DLG,
        ORF_DLG,
        ORPI_DLG,
        ORFI_DLG,
        OUT_DLG,
        CMD_DLG,
        INV_DLG,
        MEP_DLG,
        MEF_DLG
#pragma warning restore 1591
    }
}
