/*
 * Carries the I/O assignment dialog's maximum slot count and the visibility switches for its
 * buttons, base view and reserve rows, with a copy constructor and a Clear method.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// 設定情報 I/O割付設定 ダイアログ
    /// </summary>
    public struct ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM
    {
        /// <summary>
        /// I/O割付設定 最大スロット数
        /// </summary>
        public int MaxSlotNum;

        /// <summary>
        /// I/O割付設定 設定を参照ボタンの表示フラグ
        /// </summary>
        public bool IsVisibleViewSettingButton;

        /// <summary>
        /// I/O割付設定 PCからの再読込の表示フラグ
        /// </summary>
        public bool IsVisiblePCReadButton;

        /// <summary>
        /// I/O割付設定 ベース表示のコントロールの表示フラグ
        /// </summary>
        public bool IsVisibleBaseMode;

        /// <summary>
        /// I/O割付設定　予備行指定の表示フラグ
        /// </summary>
        public bool IsVisibleGridReserveRow;

        /// <summary>
        /// I/O割付設定　予備行指定(マスタCPU)の表示フラグ
        /// </summary>
        public bool IsVisibleGridMasterCPURow;

        /// <summary>
        /// All fields are values, so this gives the same result as plain struct assignment.
        /// </summary>
        public ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM(ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM src)
        {
            this.MaxSlotNum = src.MaxSlotNum;
            this.IsVisibleViewSettingButton = src.IsVisibleViewSettingButton;
            this.IsVisiblePCReadButton = src.IsVisiblePCReadButton;
            this.IsVisibleBaseMode = src.IsVisibleBaseMode;
            this.IsVisibleGridReserveRow = src.IsVisibleGridReserveRow;
            this.IsVisibleGridMasterCPURow = src.IsVisibleGridMasterCPURow;
        }

        public void Clear()
        {
            // Clear does not return the default struct. MaxSlotNum becomes int.MaxValue and every
            // visibility flag becomes true, whereas a default instance holds 0 and false, so a
            // never-cleared instance carries those values in these fields.
            this.MaxSlotNum = int.MaxValue;
            this.IsVisibleViewSettingButton = true;
            this.IsVisiblePCReadButton = true;
            this.IsVisibleBaseMode = true;
            this.IsVisibleGridReserveRow = true;
            this.IsVisibleGridMasterCPURow = true;
        }
    }
}
