using System;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed
{
    /// <summary>
    /// プロファイルデータコントローラ決め値
    /// </summary>
    public static class ProfileDataControllerDefine
    {
        #region 定数

        /// <summary>
        /// 正常終了
        /// </summary>
        public const int HRESULT_S_OK = 0;
        /// <summary>
        /// エラー
        /// </summary>
        public const int HRESULT_S_FAIL = 1;

        /// <summary>
        /// エクスポート拡張フィルター最大数
        /// </summary>
        public const int DEF_EXPORT_FILTER_INDEX = 1;

        /// <summary>
        /// グローバルラベルデータ最大行数
        /// </summary>
        public const ushort GLOBAL_MAX_ROW_COUNT = 20480;

        /// <summary>
        /// ローカルラベルデータ最大行数
        /// </summary>
        public const ushort LOCAL_MAX_ROW_COUNT = 5120;

        /// <summary>
        /// 最大行数
        /// </summary>
        public const ushort MAX_ROW_COUNT = 10010;

        /// <summary>
        /// 各フィールドの識別
        /// </summary>
        public const int PROJECT_FIELD = 0;
        /// <summary>
        /// Field kinds are told apart by these three values only. PROJECT_FIELD is 0, and the
        /// header and data fields follow as 1 and 2, so code that compares against a kind must use
        /// these constants and never a literal index.
        /// </summary>
        public const int HEADER_FIELD = 1;
        /// <summary>
        /// DATA_FIELD is the last field kind. Any new kind added after it needs its own distinct
        /// value, so that a comparison against DATA_FIELD still picks out only data rows.
        /// </summary>
        public const int DATA_FIELD = 2;

        /// <summary>
        /// ヘッダ、データ欄の最大文字列数
        /// </summary>
        public const int MAX_FIELD_STRING_LENGTH = 2048;

        /// <summary>
        /// 空文字
        /// </summary>
        public const string EMPTY_STRING = "";

        /// <summary>
        /// 改行文字
        /// </summary>
        public const string HDR_STRING_CR = "\r";

        /// <summary>
        /// LF文字
        /// </summary>
        public const string HDR_STRING_LF = "\n";

        /// <summary>
        /// タブ文字
        /// </summary>
        public const string HDR_STRING_TAB = "\t";

        /// <summary>
        /// カンマ文字
        /// </summary>
        public const string HDR_STRING_COMMA = ",";
        /// <summary>
        /// 改行（文字列結合用）
        /// </summary>
        public const  string HDR_STRING_CRLF = "\r\n";

        /// <summary>
        /// CSV入出力同時表示行数
        /// </summary>
        public const long DISP_LINE_COUNT = 100;

        /// <summary>
        /// プロファイルデータ入出力区分
        /// </summary>
        public const long PROFILE_DATA_FLG = 1;
        /// <summary>
        /// デジタルスイッチデータ入出力区分
        /// </summary>
        public const long DIGITAL_SWITCH_DATA_FLG = 2;

        /// <summary>
        /// 先頭列番号
        /// </summary>
        public static readonly int FIRST_COLUMN_NUMBER = 1;
        /// <summary>
        /// 先頭行番号
        /// </summary>
        public static readonly int TOP_ROW_NUMBER = 1;
        /// <summary>
        /// 先頭行インデックス
        /// </summary>
        public static readonly int TOP_ROW_INDEX = 0;
        /// <summary>
        /// 空行の定義ID
        /// </summary>
        public static readonly int EMPTY_ROW_DEFINE_ID = 0;
        #endregion

        #region 列挙型定義
        /// <summary>
        /// インポートエラー詳細
        /// </summary>
        public enum IMPORT_ERROR_KIND: Int32
        {
            /// <summary>
            /// 正常
            /// </summary>
            None = 0x00000,
            /// <summary>
            /// フォーマット異常(ヘッダ欄の確認)
            /// </summary>
            ExcetionFormat = 0x00001,
            /// <summary>
            /// 最大行数オーバー
            /// </summary>
            OverRows = 0x00002,
            /// <summary>
            /// 所定の列異常
            /// </summary>
            ExceptionCols = 0x00004,
            /// <summary>
            /// 最大行数オーバー ＋ 所定の列異常
            /// </summary>
            OverAndExceptionRows = (OverRows + ExceptionCols),
        }

        /// <summary>
        /// インポートエクスポートの列順序定義
        /// </summary>
        public enum IMPORT_EXPORT_COLUMN_IDX
        {
            /// <summary>
            /// ラベル名
            /// </summary>
            COL_IDX_LABELNAME = 0,
            /// <summary>
            /// データタイプ
            /// </summary>
            COL_IDX_DATATYPE,
            /// <summary>
            /// クラス
            /// </summary>
            COL_IDX_LABELCLASS,
            /// <summary>
            /// アサイン
            /// </summary>
            COL_IDX_ASSIGN,
            /// <summary>
            /// 初期値
            /// </summary>
            COL_IDX_INITVALUE,
            /// <summary>
            /// 定数
            /// </summary>
            COL_IDX_CONSTANT,
            /// <summary>
            /// コメント1
            /// </summary>
            COL_IDX_COMMENT1,
            /// <summary>
            /// コメント2
            /// </summary>
            COL_IDX_COMMENT2,
            /// <summary>
            /// コメント3
            /// </summary>
            COL_IDX_COMMENT3,
            /// <summary>
            /// コメント4
            /// </summary>
            COL_IDX_COMMENT4,
            /// <summary>
            /// コメント5
            /// </summary>
            COL_IDX_COMMENT5,
            /// <summary>
            /// コメント6
            /// </summary>
            COL_IDX_COMMENT6,
            /// <summary>
            /// コメント7
            /// </summary>
            COL_IDX_COMMENT7,
            /// <summary>
            /// コメント8
            /// </summary>
            COL_IDX_COMMENT8,
            /// <summary>
            /// コメント9
            /// </summary>
            COL_IDX_COMMENT9,
            /// <summary>
            /// コメント10
            /// </summary>
            COL_IDX_COMMENT10,
            /// <summary>
            /// コメント11
            /// </summary>
            COL_IDX_COMMENT11,
            /// <summary>
            /// コメント12
            /// </summary>
            COL_IDX_COMMENT12,
            /// <summary>
            /// コメント13
            /// </summary>
            COL_IDX_COMMENT13,
            /// <summary>
            /// コメント14
            /// </summary>
            COL_IDX_COMMENT14,
            /// <summary>
            /// コメント15
            /// </summary>
            COL_IDX_COMMENT15,
            /// <summary>
            /// コメント16
            /// </summary>
            COL_IDX_COMMENT16,
            /// <summary>
            /// 備考
            /// </summary>
            COL_IDX_REMARKS,
            /// <summary>
            /// SAPラベル
            /// </summary>
            COL_IDX_SYSLABEL_RELATION,
            /// <summary>
            /// ラベル名（システムラベルプロパティ）
            /// </summary>
            COL_IDX_SYSLABEL_NAME,
            /// <summary>
            /// 属性
            /// </summary>
            COL_IDX_ATTRIBUTE,
            /// <summary>
            /// 外部デバイス
            /// </summary>
            COL_IDX_EXTERNAL_DEV
        }
        #endregion
    }
}
