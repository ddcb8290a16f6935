/*
 * Maps each dialog label and message onto a numeric GXW3StringID, each a compile-time constant
 * cast from an integer. Dialog text is numbered contiguously from 10000, and messages start at
 * 20000, with separate groups at 20100 and 20200. Each value must stay unique, because the number
 * alone identifies the string.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.RecordingBufferSetting_CA
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// 文字列IDの定義
    /// </summary>
    class StringID
    {
        #region ダイアログに表示する文字列

        /// <summary>
        /// First entry of the dialog block; each later dialog entry adds one, so 10000 through
        /// 10013 give fourteen IDs.
        /// </summary>
        public const GXW3StringID IDS_DIALOGTITLE = (GXW3StringID)10000;

        /// <summary>「記録バッファー合計」</summary>
        public const GXW3StringID IDS_LABEL_TOTALBUFFER = (GXW3StringID)10001;

        public const GXW3StringID IDS_LABEL_DESCRIPTION = (GXW3StringID)10002;

        /// <summary>
        /// The two column header IDs, 10003 and 10004, follow directly after the description label
        /// at 10002.
        /// </summary>
        public const GXW3StringID IDS_GRIDLABEL_COLUMNITEMNAME = (GXW3StringID)10003;

        public const GXW3StringID IDS_GRIDLABEL_COLUMNSETTINGNAME = (GXW3StringID)10004;

        public const GXW3StringID IDS_GRIDLABEL_ITEM = (GXW3StringID)10005;

        public const GXW3StringID IDS_CHECKBUTTONLABEL = (GXW3StringID)10006;

        /// <summary>
        /// At 10007, this sits just before the OK and Cancel labels at 10008 and 10009, so the
        /// numbering stays contiguous.
        /// </summary>
        public const GXW3StringID IDS_RESETDEFAULTBUTTONLABEL = (GXW3StringID)10007;

        /// <summary>「OK」</summary>
        public const GXW3StringID IDS_OKBUTTONLABEL = (GXW3StringID)10008;

        /// <summary>「キャンセル」</summary>
        public const GXW3StringID IDS_CANCELBUTTONLABEL = (GXW3StringID)10009;

        public const GXW3StringID IDS_LABEL_BUFFERUNIT = (GXW3StringID)10010;

        public const GXW3StringID IDS_LABEL_GRID_TITLE = (GXW3StringID)10011;

        /// <summary>
        /// A separate ID, one past the plain grid title at 10011.
        /// </summary>
        public const GXW3StringID IDS_LABEL_GRID_TITLE_CAM = (GXW3StringID)10012;

        /// <summary>
        /// Last entry of the dialog block, which leaves 10014 through 19999 unused before the
        /// message block at 20000.
        /// </summary>
        public const GXW3StringID IDS_LABEL_DEVICEMASTERANNOTATION = (GXW3StringID)10013;
        #endregion

        #region エラーメッセージ

        /// <summary>記録バッファー合計Error_OK</summary>
        public const GXW3StringID IDS_PARAM_TOTALBUFFER_ERROR_OK = (GXW3StringID)20000;

        /// <summary>記録バッファー設定Error_OverRange</summary>
        public const GXW3StringID IDS_PARAM_BUFFER_ERROR_OVER_RANGE = (GXW3StringID)20001;

        /// <summary>記録バッファー合計Error_Invalid</summary>
        public const GXW3StringID IDS_PARAM_TOTALBUFFER_ERROR_INVALID = (GXW3StringID)20002;

        /// <summary>定数変更メッセージ</summary>
        public const GXW3StringID IDS_PARAM_WORNING_DEFAULT_CHANGE = (GXW3StringID)20100;

        /// <summary>Information_StartSlave</summary>
        public const GXW3StringID IDS_PARAM_INFO_SLAVE_DATACLEAR = (GXW3StringID)20200;
        #endregion
    }
}
