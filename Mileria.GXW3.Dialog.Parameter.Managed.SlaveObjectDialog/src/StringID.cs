/*
 * Resource ids for the slave object dialog's captions and messages, each a number cast to
 * GXW3StringID and resolved through StringTable.GetString.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    /// <summary>
    /// Holds constants only; dialog texts and messages sit in two separate blocks of ids.
    /// </summary>
    class StringID
    {
        //---------------------
        //ダイアログサブ
        //---------------------
        /// <summary>
        /// PG
        /// </summary>
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_TITLE = (GXW3StringID)2000001;
        /// <summary>
        /// Grid column headers for the parameter, setting and object columns.
        /// </summary>
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_GRID_TITLE_PARAMETER = (GXW3StringID)2000002;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_GRID_TITLE_SETTING = (GXW3StringID)2000003;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_GRID_TITLE_OBJECT = (GXW3StringID)2000004;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_BTN_OK = (GXW3StringID)2000007;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_BTN_CANCEL = (GXW3StringID)2000008;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_BTN_IMPORT = (GXW3StringID)2000009;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_BTN_EXPORT = (GXW3StringID)2000010;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_BTN_DEFAULT = (GXW3StringID)2000011;
        /// <summary>
        /// Format string; _setStaticText puts the form name into its placeholder.
        /// </summary>
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_LBL_MACHINE = (GXW3StringID)2000012;
        /// <summary>
        /// Used as the Filter of both the open and the save file dialog, so it must follow the
        /// Filter syntax of description|pattern pairs.
        /// </summary>
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_CSV_CSVFILTER = (GXW3StringID)2000013;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_TITLE_IMPORT = (GXW3StringID)2000014;
        public const GXW3StringID IDS_DLG_SLAVEOBJECT_TITLE_EXPORT = (GXW3StringID)2000015;

        //--------------------
        //エラーメッセージ
        //--------------------
        /// <summary>
        /// PG
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_CHARNUM_OVER = (GXW3StringID)3000001;
        /// <summary>
        /// Shown by DoModal when the network config or the item info can't be built.
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_NOTFOUND_MACHINE = (GXW3StringID)3000002;
        /// <summary>
        /// Shown by DoModal when the tree's address cell is empty.
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_NOTSETTING_ADDRESS = (GXW3StringID)3000003;
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_NOTSUPPORT_CANOPEN = (GXW3StringID)3000004;
        /// <summary>
        /// Warning shown when ReadCsvFile returns false.
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_FAILED_INPORT = (GXW3StringID)3000005;
        /// <summary>
        /// Yes/No question asked before the grid loads its defaults.
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_SET_DEFAULTDATA_CHECK = (GXW3StringID)3000006;
        /// <summary>
        /// Generic message for DoModal exceptions, its failed steps and export errors.
        /// </summary>
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_EXCEPTION = (GXW3StringID)3000007;
        public const GXW3StringID IDS_ERRMSG_SLAVEOBJECT_NO_SETTING = (GXW3StringID)3000008;
    }
}
