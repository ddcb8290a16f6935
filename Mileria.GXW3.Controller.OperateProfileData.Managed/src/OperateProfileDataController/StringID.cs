/*
 * Gives this assembly short aliases for entries of the shared GXW3StringID resource enum, each
 * constant equal to the enum member with the same name, so code here can write StringID.X instead
 * of the full resource type. Because they are const, the enum values are compiled into every
 * caller in this assembly, so a change to the numbering of GXW3StringID needs this assembly
 * rebuilt. The class holds nothing but these constants and has default (internal) access, so only
 * this assembly can use it.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed.OperateProfileDataController
{
    /// <summary>
    /// インプリメント用のストリングID定義クラスです
    /// </summary>
    class StringID
    {
        // List全テーブル
        internal const GXW3StringID IDS_LABEL_CSVIMPEXP_FILE_FILTER = GXW3StringID.IDS_LABEL_CSVIMPEXP_FILE_FILTER;
        /// <summary>
        /// Like every entry in this class, this is a compile-time copy of the same-named
        /// GXW3StringID member; renaming the enum member breaks the build at this line rather than
        /// failing at run time, which keeps alias and resource entry in step.
        /// </summary>
        internal const GXW3StringID IDS_PROFILEDATA_CSVIMPORT_FILEDLGTYTLE = GXW3StringID.IDS_PROFILEDATA_CSVIMPORT_FILEDLGTYTLE;
        internal const GXW3StringID IDS_PROGRESS_CANCEL = GXW3StringID.IDS_PROGRESS_CANCEL;
        internal const GXW3StringID IDS_DIALOG_TITLE_MSG = GXW3StringID.IDS_DIALOG_TITLE_MSG;
        internal const GXW3StringID IDS_PROFILEDATA_CSVEXPORT_FILEDLGTYTLE = GXW3StringID.IDS_PROFILEDATA_CSVEXPORT_FILEDLGTYTLE;
        /// <summary>
        /// Grouping inside this class has no effect on values; only the right-hand side decides
        /// which GXW3StringID entry a caller gets.
        /// </summary>
        internal const GXW3StringID IDS_PROFILEDATA_CSVIMPORT_LOADING_LABELDATA = GXW3StringID.IDS_PROFILEDATA_CSVIMPORT_LOADING_LABELDATA;
        internal const GXW3StringID IDS_LABEL_CSVIMPORT_DELETE_LABELDATA = GXW3StringID.IDS_LABEL_CSVIMPORT_DELETE_LABELDATA;
        internal const GXW3StringID IDS_LABEL_CSVIMPORT_UPDATE_LABELDATA = GXW3StringID.IDS_LABEL_CSVIMPORT_UPDATE_LABELDATA;
        internal const GXW3StringID IDS_LABEL_CSVIMPEXP_PROJECT_NAME = GXW3StringID.IDS_LABEL_CSVIMPEXP_PROJECT_NAME;
        /// <summary>
        /// A second filter entry sits beside the one at the top of the list; each is a separate
        /// GXW3StringID member, so callers pick one by name and the two need not resolve to the
        /// same text.
        /// </summary>
        internal const GXW3StringID IDS_PROFILEDATA_CSVIMPEXP_FILE_FILTER_2 = GXW3StringID.IDS_PROFILEDATA_CSVIMPEXP_FILE_FILTER_2;
        internal const GXW3StringID IDS_LABEL_CSVEXPORT_LOADING_MSG = GXW3StringID.IDS_LABEL_CSVEXPORT_LOADING_MSG;
        internal const GXW3StringID IDS_PROFILEDATA_CSVEXPORT_PROCESS_MSG = GXW3StringID.IDS_PROFILEDATA_CSVEXPORT_PROCESS_MSG;
        internal const GXW3StringID IDS_LABEL_CSVIMPEXP_CANCEL_MSG = GXW3StringID.IDS_LABEL_CSVIMPEXP_CANCEL_MSG;
        /// <summary>
        /// Only an enum value is stored here; the text it names is not part of this class, so
        /// changing that text needs no change in this file.
        /// </summary>
        internal const GXW3StringID IDS_PROFILEDATA_CSVIMPEXP_DEFAULT_EXT = GXW3StringID.IDS_PROFILEDATA_CSVIMPEXP_DEFAULT_EXT;
        internal const GXW3StringID IDS_PATHDATA_CSVEXPORT_FILE_NAME = GXW3StringID.IDS_PATHDATA_CSVEXPORT_FILE_NAME;
        internal const GXW3StringID IDS_PROFILEDATA_CSVIMPEXP_HEADER = GXW3StringID.IDS_PROFILEDATA_CSVIMPEXP_HEADER;
        internal const GXW3StringID IDS_PROFILEDATA_CSVEXP_END = GXW3StringID.IDS_PROFILEDATA_CSVEXP_END;
        /// <summary>
        /// Since const enum fields are inlined, adding an entry costs nothing at run time, and
        /// existing callers are unaffected until they reference it.
        /// </summary>
        internal const GXW3StringID IDS_PROFILEDATA_EXPORT_FILENAME_LENGTH_CROSSING = GXW3StringID.IDS_PROFILEDATA_EXPORT_FILENAME_LENGTH_CROSSING;

        // ラベルデータリソース用
        /// <summary>
        /// 列見出し文字列：空欄セル
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_EMPTY_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_EMPTY_CAPTION;
        /// <summary>
        /// 列見出し文字列：番号
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_NO_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_NO_CAPTION;
        /// <summary>
        /// 列見出し文字列：ラベル名
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_NAME_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_NAME_CAPTION;
        /// <summary>
        /// 列見出し文字列：タイプ
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_DATATYPE_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_DATATYPE_CAPTION;
        /// <summary>
        /// 列見出し文字列：クラス
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_CLASS_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_CLASS_CAPTION;
        /// <summary>
        /// 列見出し文字列：初期値
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_INITIAL_VALUE_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_INITIAL_VALUE_CAPTION;
        /// <summary>
        /// 列見出し文字列：定数
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_CONSTANT_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_CONSTANT_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント1
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント2
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT2_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT2_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント3
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT3_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT3_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント4
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT4_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT4_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント5
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT5_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT5_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント6
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT6_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT6_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント7
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT7_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT7_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント8
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT8_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT8_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント9
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT9_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT9_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント10
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT10_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT10_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント11
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT11_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT11_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント12
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT12_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT12_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント13
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT13_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT13_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント14
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT14_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT14_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント15
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT15_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT15_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント16
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT16_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT16_CAPTION;
        /// <summary>
        /// 列見出し文字列：コメント表示
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_COMMENT_VISIBLE_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_COMMENT_VISIBLE_CAPTION;
        /// <summary>
        /// 列見出し文字列：備考
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_REMARK_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_REMARK_CAPTION;

        /// <summary>
        /// 列見出し文字列バッファメモリリフレッシュ列追加
        /// </summary>
        internal const GXW3StringID IDS_LABEL_COLUMN_BUF_MEM_REFRESH_CAPTION = GXW3StringID.IDS_LABEL_COLUMN_BUF_MEM_REFRESH_CAPTION;

        // ラベルデータ入出力用
        internal const GXW3StringID IDS_LABEL_EXP_CONFIRM = GXW3StringID.IDS_LABEL_EXP_CONFIRM;
        /// <summary>
        /// The import/export group below follows the same pattern, with each name copied exactly as
        /// spelled in GXW3StringID, because the right-hand side must name an existing member.
        /// </summary>
        internal const GXW3StringID IDS_LABEL_EXP_CONFIRM_PROGRESSBAR_CANCLE = GXW3StringID.IDS_LABEL_EXP_CONFIRM_PROGRESSBAR_CANCLE;
        internal const GXW3StringID IDS_LABEL_EXP_ERROR_FILE_OPEN = GXW3StringID.IDS_LABEL_EXP_ERROR_FILE_OPEN;
        internal const GXW3StringID IDS_LABEL_IMP_CONFIRM_DATANEW = GXW3StringID.IDS_LABEL_IMP_CONFIRM_DATANEW;
        internal const GXW3StringID IDS_LABEL_IMP_CONFIRM = GXW3StringID.IDS_LABEL_IMP_CONFIRM;
        internal const GXW3StringID IDS_LABEL_IMP_CONFIRM_PROGRESSBAR_CANCLE = GXW3StringID.IDS_LABEL_IMP_CONFIRM_PROGRESSBAR_CANCLE;
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_FILE_OPEN = GXW3StringID.IDS_LABEL_IMP_ERROR_FILE_OPEN;
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_NO_LABELDATA = GXW3StringID.IDS_LABEL_IMP_ERROR_NO_LABELDATA;
        /// <summary>
        /// These three names pair single and combined cases; nothing in this class maps an error
        /// value to one of them, so that choice is made by the calling code.
        /// </summary>
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_INCLUDE_COL = GXW3StringID.IDS_LABEL_IMP_ERROR_INCLUDE_COL;
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_MAXIMUM_ROWS = GXW3StringID.IDS_LABEL_IMP_ERROR_MAXIMUM_ROWS;
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_INCLUDE_COL_AND_MAXIMUM_ROWS = GXW3StringID.IDS_LABEL_IMP_ERROR_INCLUDE_COL_AND_MAXIMUM_ROWS;
        internal const GXW3StringID IDS_LABEL_IMP_ERROR_FORMAT = GXW3StringID.IDS_LABEL_IMP_ERROR_FORMAT;
        /// <summary>
        /// Adding an alias only requires a matching GXW3StringID member; if that member is absent,
        /// this line fails to compile.
        /// </summary>
        internal const GXW3StringID IDS_LABEL_EXP_ERROR_SAVE_ERR = GXW3StringID.IDS_LABEL_EXP_ERROR_SAVE_ERR;
    }

}
