/*
 * Gathers constants and enums shared by the label controller: result codes, row limits, field-kind
 * codes, escape characters, starting indexes and per-column byte sizes. IMPORT_EXPORT_COLUMN_IDX
 * numbers 27 columns from 0 in declaration order (comment 1 is 6, external device is 26), so
 * inserting a member shifts every later number. MaxLengthDictionary covers only 20 of them, so
 * indexing it with class, assignment, remarks or the last four columns throws
 * KeyNotFoundException. IMPORT_ERROR_KIND uses separate bits: ExceptPartialData is 2|4|8 = 14, so
 * OverRows|InvalidData (10) & 14 is nonzero, while ExcetionFormat (1) & 14 is 0. Both row limits
 * work out to 80 rows per 64KB block.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Label.Managed
{
    /// <summary>
    /// ラベルコントローラの制御を定義するクラスです。
    /// </summary>
    public static class LabelControllerDefine
    {
        ////////////////////////////////////////////////////////////////////////
        //
        //              Constant Data Definition
        //
        ////////////////////////////////////////////////////////////////////////
        // 共通定義
        // HRESULT値
        /// <summary>
        /// HRESULT値(成功を表す)
        /// </summary>
        public const int HRESULT_S_OK = 0;

        /// <summary>
        /// HRESULT値(失敗を表す)
        /// </summary>
        public const int HRESULT_S_FAIL = 1;

        /// <summary>
        /// デフォルトフィルタインデックス
        /// </summary>
        public const int DEF_EXPORT_FILTER_INDEX = 1;

        /// <summary>
        /// 最大登録件数
        /// </summary>
        /// <remarks>Global Label Area(64KB*256 Block)であるため</remarks>
        public const ushort GLOBAL_MAX_ROW_COUNT = 20480;

        /// <summary>
        /// 最大登録件数
        /// </summary>
        /// <remarks>Local Label Area(64KB*64 Block)であるため</remarks>
        public const ushort LOCAL_MAX_ROW_COUNT = 5120;

        /// <summary>
        /// ラベルデータの種類：プロジェクト情報
        /// </summary>
        public const int PROJECT_FIELD = 0;

        /// <summary>
        /// ラベルデータの種類：ヘッダ情報(ラベル名称、ラベルクラス等)
        /// </summary>
        public const int HEADER_FIELD = 1;

        /// <remarks>
        /// ラベルデータの種類：データ情報(データ型以下のコラム)
        /// </remarks>
        public const int DATA_FIELD = 2;

        /// <summary>
        /// 最大文字数
        /// </summary>
        public const int MAX_FIELD_STRING_LENGTH = 2048;

        // エスケープシーケンス
        // 文字列内改行コード
        public const string EMPTY_STRING = "";
        /// <summary>
        /// A single carriage-return character, kept apart from the line feed below, so a lone CR, a
        /// lone LF and the CR LF pair can each be handled; the pair is CR followed by LF, two
        /// characters long. Like every const in this class, its value is copied into each calling
        /// assembly when that assembly is compiled, so changing it means rebuilding those callers.
        /// The static readonly fields further down are read at run time instead.
        /// </summary>
        public const string HDR_STRING_CR = "\r";
        /// <summary>
        /// A single line-feed character; HDR_STRING_CR + HDR_STRING_LF gives the two-character CR
        /// LF line break, while LF on its own is one character.
        /// </summary>
        public const string HDR_STRING_LF = "\n";
        /// <summary>
        /// A single tab character, one character long, the third escape string alongside CR and LF.
        /// </summary>
        public const string HDR_STRING_TAB = "\t";
        /// <summary>
        /// 描画行数
        /// </summary>
        public const long DISP_LINE_COUNT = 100;

        /// <summary>
        /// 列番号を取得する列インデックスの-1
        /// </summary>
        public static readonly int FIRST_COLUMN_NUMBER = 1;

        /// <summary>
        /// 先頭行
        /// </summary>
        public static readonly int TOP_ROW_NUMBER = 1;

        /// <summary>
        /// 先頭行
        /// </summary>
        public static readonly int TOP_ROW_INDEX = 0;

        /// <summary>
        /// 空行定義ID
        /// </summary>
        public static readonly int EMPTY_ROW_DEFINE_ID = 0;

        /// <summary>
        /// カラムインデックスとバイト配列バイト数対比ディクショナリ
        /// </summary>
        public static readonly Dictionary<IMPORT_EXPORT_COLUMN_IDX, short> MaxLengthDictionary = new Dictionary<IMPORT_EXPORT_COLUMN_IDX, short>
                                                                                                      {
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_LABELNAME,
                                                                                                              256
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_DATATYPE,
                                                                                                              512
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_INITVALUE,
                                                                                                              512
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_CONSTANT,
                                                                                                              512
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT1,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT2,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT3,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT4,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT5,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT6,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT7,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT8,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT9,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT10,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT11,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT12,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT13,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT14,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT15,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                          {
                                                                                                              IMPORT_EXPORT_COLUMN_IDX.COL_IDX_COMMENT16,
                                                                                                              1024
                                                                                                          }
                                                                                                          ,
                                                                                                      };
        /// <summary>
        /// インポートエラー種類
        /// </summary>
        public enum IMPORT_ERROR_KIND
        {
            /// <summary>
            /// エラーなし
            /// </summary>
            None = 0x00000000,
            /// <summary>
            /// 例外フォーマットエラー
            /// </summary>
            ExcetionFormat = 1,
            /// <summary>
            /// 登録範囲エラー
            /// </summary>
            OverRows = 2,
            /// <summary>
            /// 例外カラム数エラー
            /// </summary>
            ExceptionCols = 4,
            /// <summary>
            /// データフォーマットエラー
            /// </summary>
            InvalidData = 8,
            /// <summary>
            /// 部分インポート不可制御定義
            /// </summary>
            ExceptPartialData = OverRows | ExceptionCols | InvalidData,
        }

        /// <summary>
        /// IMPORT/EXPORT対象のコラムと列番号の対比列挙
        /// </summary>
        public enum IMPORT_EXPORT_COLUMN_IDX
        {
            /// <summary>
            /// ラベル名称
            /// </summary>
            COL_IDX_LABELNAME = 0,
            /// <summary>
            /// データ型
            /// </summary>
            COL_IDX_DATATYPE,
            /// <summary>
            /// クラス
            /// </summary>
            COL_IDX_LABELCLASS,
            /// <summary>
            /// 割付け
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
            /// システムラベル関係
            /// </summary>
            COL_IDX_SYSLABEL_RELATION,
            /// <summary>
            /// システムラベル名称
            /// </summary>
            COL_IDX_SYSLABEL_NAME,
            /// <summary>
            /// Attribute named GX Works3
            /// </summary>
            COL_IDX_ATTRIBUTE,
            /// <summary>
            /// External Device named GX Works3
            /// </summary>
            COL_IDX_EXTERNAL_DEV,
        };
    }
}
