/*
 * Gathers the string identifiers used by the comment setting dialogs into one class and types each
 * one as the shared GXW3StringID enum, so callers can use them wherever that enum is expected. The
 * two button entries reuse members the enum already names. Every other entry turns a fixed integer
 * into the enum with an explicit cast. The class holds no state and needs no particular order of
 * calls, because each member is a compile-time constant read as StringID.Name. Blank lines and
 * headings split the entries into groups, and each group draws its values from its own numeric
 * block.
 */
namespace Mileria.GXW3.Dialog.Comment.SettingDialog
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. Because every member is
    /// a const, the compiler copies each value into the code that reads it, so a changed number
    /// only takes effect once that code is rebuilt.
    /// </summary>
    class StringID
    {
        // 共通ボタン
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMON_BUTTON_OK = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_BUTTON_OK;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMON_BUTTON_CANCEL = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_BUTTON_CANCEL;

        // データ名
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATANAME_GLOBALDEVCOM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000011;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATANAME_LOCALDEVCOM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000012;

        // 一括設定ダイアログ
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_TITLE_MULTISETTING = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_ENABLE_MULTISETTING = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_COLUMN_TITLE_COMMENTNO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010004;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_COLUMN_TITLE_VISIBLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010005;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_COLUMN_TITLE_EDITABLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_COLUMN_TITLE_COMMENTTITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_SHOW_VISIBLENO_UNEDITABLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_SHOW_REPEATED_CHECK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010009;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_SHOW_EMPTY_CHECK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010010;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_SHOW_UNEDITABLE_READCOMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010011;

        // ライブラリコメント反映
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_TITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010101;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_LANGUAGE_LABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010102;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_TARGET_LABEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010103;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_MLIB_SLIB_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010104;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_UNITLABEL_FB_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010105;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_SAMPLE_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010106;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_SM_SD_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010107;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_INTELLI_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010108;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_XY_ADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010109;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_UNIT_TYPE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010110;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_DESCRIPTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010111;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_CONFIRM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010112;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_APPLY_EROR = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010113;
        /// <summary>
        /// This entry comes right after the error entry and takes the next number, 2010114, instead
        /// of sitting beside SM_SD_COMMENT at 2010107. Names that look alike do not imply
        /// neighbouring values, so check the actual number before reusing or inserting one.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_SM_SD_COMMENT_P1 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010114;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_INTELLIUNIT_NO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010115;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_GUIDANCE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010116;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_NO_UNITS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010117;
        /// <summary>
        /// The last three loader entries continue the same sequence, through 2010123. A new loader
        /// string would go after MAKERLIBRARY_TITLE and take 2010124, provided nothing else in the
        /// enum already holds that value.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_DISABLETITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010118;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_MAKERLIBRARY_COMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010119;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_MAKERLIBRARY_FILE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010120;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_NO_LIBRARYFILES = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010121;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_LIBRARY_GUIDANCE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010122;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COMMENT_LOADER_MAKERLIBRARY_TITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2010123;

        //デバイスコメント反映
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_TITME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020001;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_DETAIL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_RADIO_SLAVEALL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_RADIO_SLAVEONCE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020004;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_LBL_SLAVEINFORMATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020005;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_LBL_SEPARATOR = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_LBL_LANGUAGE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_LBL_DEVICECOMMENT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_LBL_DESCRIPTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020009;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_TXT_DESCRIPTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020010;
        /// <summary>
        /// This final entry jumps to 2020013 and skips 2020011 and 2020012. Values in this block
        /// are not contiguous, so the next free number cannot be worked out by counting lines.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_REFLECT_DEVCMT_DETAIL_FXV = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2020013;

    }
}
