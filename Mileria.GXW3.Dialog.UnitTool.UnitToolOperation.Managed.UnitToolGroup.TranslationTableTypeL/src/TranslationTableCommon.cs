/*
 * Holds the shared definitions for the conversion-table dialog: result codes, wave pattern limits,
 * grid colors, and a fixed table that maps each pair of conversion kind and current range to its
 * digital and analog limits and its display string IDs. GetTable searches that table.
 * MakeWFPtDataForCSV uses it to turn a list of CSV values into one point per digital value plus
 * three marker strokes, and CheckWFPtDataForCSV tests such data against the same limits.
 * ChangeBackupFileStatus renames a file to a numbered backup, and a later call deletes that backup
 * or restores it. The remaining helpers fetch device memory elements and test a string against
 * reserved device names.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// 計測ユニット共通の定義を記述するクラスです
    /// </summary>
    public partial class TranslationTableCommon
    {

        // 入力値の検査
        public static readonly uint SUCCESS = 0;                        // 共通成功
        /// <summary>
        /// Result codes share the 0x00FFFF prefix, and SUCCESS (0) means no error;
        /// ChangeBackupFileStatus returns WF_DATA_ERROR_FILE_OPEN and WF_DATA_ERROR_NODATA from
        /// this list.
        /// </summary>
        public const uint WF_DATA_ERROR_NONUNIT = 0x00FFFF01; // ユニット未選択時の入力値異常
        public const uint WF_DATA_ERROR_NOSTR = 0x00FFFF02; // 文字の入力無し
        public const uint WF_DATA_ERROR_INACCURATEDATA = 0x00FFFF03; // 不正なデータの入力
        public const uint WF_DATA_ERROR_NON_SELECTMODE = 0x00FFFF04; // ユニット未選択時の入力値異常
        public const uint WF_DATA_ERROR_FILE_OPEN = 0x00FFFF05; //ファイル無し
        public const uint WF_DATA_ERROR_NODATA = 0x00FFFF06; //表示データ無し
        public const uint WF_DATA_ERROR_READONLY_DATA = 0x00FFFF07; //読み取り専用データ
        public const uint WF_DATA_ERROR_FILE_OPEN_CSV = 0x00FFFF08; // CSVファイル開けない
        public const uint WF_DATA_ERROR_DATA_CSV = 0x00FFFF09; // CSVファイルフォーマット異常
        /// <summary>
        /// The low byte continues as if it were decimal digits, so 0x00FFFF10 follows 0x00FFFF09
        /// and no code here uses 0x0A to 0x0F; compare against the named constants rather than
        /// computing with the values.
        /// </summary>
        public const uint WF_DATA_ERROR_DATA_WDA = 0x00FFFF10; // WDAファイル異常
        public const uint WF_DATA_ERROR_DATA_COMPARIBILITY = 0x00FFFF11; // 互換性異常
        public const uint WF_DATA_ERROR_MEMORY_LEAK = 0x00FFFF12; //メモリーリーク
        public const uint WF_DATA_ERROR_FILE_VER = 0x00FFFF13; //バージョン異常	
        public const uint WF_DATA_ERROR_WF_PT_COUNT_OVER = 0x00FFFF14; //波形パタンＮＯ（入力別メモリ）が前回と今回のユニットでデータ数が異なる
        public const uint WF_DATA_ERROR_WF_PT_NO_DATA = 0x00FFFF15; //波形パタンＮＯ（CSVファイルやユニット内）が範囲内
        public const uint WF_DATA_ERROR_WF_PT_STR_FAILD = 0x00FFFF16; //波形パタンＮＯに紐づくデータ（物理量文字列）変換失敗
        public const uint WF_DATA_ERROR_FILE_REG_AREA_OVER = 0x00FFFF17; //偏差レジスタ特殊領域オーバー
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD = 0x00FFFF18; //偏差レジスタメモリのアクセス失敗
        public const uint WF_DATA_ERROR_FILE_REG_DEV_MEM_MAKE_DATA_SIZE_OVER = 0x00FFFF19; //偏差レジスタ系のデータ数ＮＯでの切るサイズが512点以上
        public const uint WF_DATA_ERROR_FILE_REG_ERROR_DEV_MEM_READ = 0x00FFFF20; //偏差レジスタ系のデバイスメモリファイルを読み込んだ結果が全部エラーだった
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD_FOR_READ = 0x00FFFF21; //偏差レジスタ系のデータ数ＮＯでの切り出し結果データ無し
        public const uint WF_DATA_WARNING_PUSH_CANCEL_BUTTON = 0x00FFFF22; // Callerキャンセルボタン押下
        public const uint WF_DATA_ERROE_INPUT_STR_FAILD = 0x00FFFF23; // 入力始点、終点の少数以下の値が精度の範囲を越えている
        public const uint WF_DATA_ERROE_UNIT_TYPE_NO_MATCH = 0x00FFFF24; // 読み込んだWDAファイルのユニット種別が別のユニット種別のものだった
        public const uint WF_DATA_ERROR_FILE_OPEN_WDA = 0x00FFFF25; // WDAファイル開けない
        public const uint WF_DATA_ERROR_DATA_WDN = 0x00FFFF26; // WDNファイルフォーマット異常
        public const uint WF_DATA_ERROR_FILE_OPEN_WDN = 0x00FFFF27; // WDNファイル開けない

        /// <summary>
        /// Kept apart from the running sequence at 0x99.
        /// </summary>
        public const uint WF_DATA_ERROR_CANCEL = 0x00FFFF99; // キャンセル

        // 波形パタンＮＯ
        public static readonly int WF_PTNO_NON = 0;
        /// <summary>
        /// Valid wave pattern numbers run from 1 to 10, and WF_PTNO_NON (0) means no pattern;
        /// MakeWFPtDataForCSV puts WF_PTNO_NON into every stroke it builds.
        /// </summary>
        public static readonly int WF_PTNO_MIN = 1;
        public static readonly int WF_PTNO_MAX = 10;
        public static readonly string WF_NON_DATA_STR = "-";
        public static readonly string SEPARATOR = ",";

        /// <summary>
        /// 各国語コードページ
        /// </summary>
        private const int CodePage_JP = 932;    //日本語
        private const int CodePage_EN = 1252;   //英語
        private const int CodePage_CN = 936;    //簡体中国語
        private const int CodePage_TW = 950;    //繁体中国語
        private const int CodePage_KO = 949;    //韓国語
        private const int CodePage_DE = 20106;  //ドイツ語
        private const int CodePage_IT = 131252; //イタリア語

        //色設定
        public static readonly Color CELL_NORMAL_FORECOLOR      = Color.Black;                          // セル通常表示フォアグランド
        /// <summary>
        /// The grid alternates between the light blue normal background (227, 234, 255) and the
        /// white alternate background; mask cells use grey (192, 192, 192) and error cells use
        /// white text on red.
        /// </summary>
        public static readonly Color CELL_NORMAL_BACKCOLOR      = Color.FromArgb(227, 234, 255);        // セル通常表示背景色
        public static readonly Color CELL_ALTERNATE_FORECOLOR   = Color.Black;                          // セル交互表示フォアグランド
        public static readonly Color CELL_ALTERNATE_BACKCOLOR   = Color.White;                          // セル交互表示背景色
        public static readonly Color CELL_MASK_FORECOLOR        = Color.Black;                          // セルマスク表示フォアグランド
        public static readonly Color CELL_MASK_BACKCOLOR        = Color.FromArgb(192, 192, 192);        // セルマスク表示背景色
        public static readonly Color CELL_ERROR_FORECOLOR       = Color.White;                          // セルエラー表示フォアグランド
        public static readonly Color CELL_ERROR_BACKCOLOR       = Color.Red;                            // セルエラー表示背景度色
        public static readonly Color NO_HIGHLIGHT_COLOR         = Color.FromArgb(200, 200, 200);        // 座標ハイライト表示色
        public static readonly Color LINE_SCALE_COLOR           = Color.FromArgb(204, 204, 204);        // 座標の目盛り線表示色
        public static readonly Color LINE_GRAPH_COLOR           = Color.Blue;                           // 線の表示色

        /// <summary>
        /// 交換テーブルの種類で使用するとき
        /// </summary>
        /// <remarks>
        /// 入出力変換で使用しています
        /// </remarks>
        public const int TRANSLATION_TABLE_INOUT_IN = 0;
        /// <summary>
        /// Conversion kind IDs are 0 for input, 1 for output and 2 for input/output, and GetTable
        /// compares them with TranslationTable.translationTableId.
        /// </summary>
        public const int TRANSLATION_TABLE_INOUT_OUT = 1;
        public const int TRANSLATION_TABLE_INOUT_INOUT = 2;

        /// <summary>
        /// 電流レンジ範囲で使用するとき
        /// </summary>
        public const int TRANSLATION_TABLE_INOUT_4_20 = 0;
        /// <summary>
        /// Range IDs are compared with translationTableRangeId. 6 to 9 are not defined, the EX
        /// ranges 10 and 11 appear in TranslationTableArray for input only, and output and
        /// input/output have no 0_10 entry, so GetTable returns false for those pairs.
        /// </summary>
        public const int TRANSLATION_TABLE_INOUT_0_20 = 1;
        public const int TRANSLATION_TABLE_INOUT_1_5 = 2;
        public const int TRANSLATION_TABLE_INOUT_0_5 = 3;
        public const int TRANSLATION_TABLE_INOUT_10_10 = 4;
        public const int TRANSLATION_TABLE_INOUT_0_10 = 5;
        public const int TRANSLATION_TABLE_INOUT_4_20EX = 10;
        public const int TRANSLATION_TABLE_INOUT_1_5EX = 11;

        // 交換テーブルヘッダサイズ
        public const int TRANSLATION_TABLE_HEADER_SIZE = 100;
        public const int MT2_STROKE_GRID_ROW_NUM_DATA_SIZE = 362;
        public const int MT2_WAVE_NONESET_EX = -20001;

        /// <summary>
        /// 入力交換テーブルの列挙型
        /// </summary>
        public enum ENUM_WF_ITEM_NUM
        {
            ITEM_NUM_UNNOWN = -1,
            ITEM_NUM_0 = 0,
            ITEM_NUM_1 = 1,
            ITEM_NUM_2 = 2,
            ITEM_NUM_3 = 3,
            ITEM_NUM_4 = 4,
            ITEM_NUM_5 = 5,
            ITEM_NUM_6 = 6,
            ITEM_NUM_7 = 7,
            ITEM_NUM_8 = 8,
            ITEM_NUM_9 = 9,
            ITEM_NUM_10 = 10,
        };

        /// <summary>
        /// 変換テーブルの最小値と最大値と表示IDを保持しているテーブル
        /// </summary>
        public struct TranslationTable
        {
            /// <summary>
            /// 変換テーブル番号
            /// </summary>
            public int translationTableId;
            /// <summary>
            /// 変換テーブルレンジ番号
            /// </summary>
            public int translationTableRangeId;
            /// <summary>
            /// デジタル値のMIN
            /// </summary>
            public int digitalMin;
            /// <summary>
            /// デジタル値のMAX
            /// </summary>
            public int digitalMax;
            /// <summary>
            /// アナログ値のMIN
            /// </summary>
            public double analogMin;
            /// <summary>
            /// アナログ値のMAX
            /// </summary>
            public double analogMax;
            /// <summary>
            /// 入力点設定部　始点 テキスト表示ID
            /// </summary>
            public GXW3StringID inStartPointId;
            /// <summary>
            /// 入力点設定 終点　テキスト表示ID
            /// </summary>
            public GXW3StringID inEndPointId;
            /// <summary>
            /// 出力点設定　テキスト表示ID
            /// </summary>
            public GXW3StringID outPointId;
            /// <summary>
            /// 入力交換表示欄　入力アナログ列　テキスト表示ID
            /// </summary>
            public GXW3StringID inAnalogId;
            /// <summary>
            /// 入力交換表示欄　入力デジタル列　テキスト表示ID
            /// </summary>
            public GXW3StringID inDigitalId;
            /// <summary>
            /// 出力交換表示欄　出力アナログ列　テキスト表示ID
            /// </summary>
            public GXW3StringID outAnalogId;
            /// <summary>
            /// 出力交換表示欄　出力デジタル列　テキスト表示ID
            /// </summary>
            public GXW3StringID outDigitalId;

            /// <summary>
            /// Assigns the thirteen arguments to the fields in the same order as they are declared,
            /// so an entry in TranslationTableArray reads as kind, range, digital min and max,
            /// analog min and max, then the seven string IDs.
            /// </summary>
            public TranslationTable(int translationTableId, int translationTableRangeId, int digitalMin, int digitalMax, double analogMin, double analogMax, GXW3StringID inStartPointId, GXW3StringID inEndPointId, GXW3StringID outPointId, GXW3StringID inAnalogId, GXW3StringID inDigitalId, GXW3StringID outAnalogId, GXW3StringID outDigitalId)
            {
                this.translationTableId = translationTableId;
                this.translationTableRangeId = translationTableRangeId;
                this.digitalMin = digitalMin;
                this.digitalMax = digitalMax;
                this.analogMin = analogMin;
                this.analogMax = analogMax;
                this.inStartPointId = inStartPointId;
                this.inEndPointId = inEndPointId;
                this.outPointId = outPointId;
                this.inAnalogId = inAnalogId;
                this.inDigitalId = inDigitalId;
                this.outAnalogId = outAnalogId;
                this.outDigitalId = outDigitalId;
            }
        }

        /// <summary>
        /// 交換テーブルヘッダ
        /// </summary>
        public struct TranslationTableFileHeader
        {
            /// <summary>
            /// ファイルフォーマットバージョン
            /// </summary>
            public ushort fileVersion;
            /// <summary>
            /// ユニットコード
            /// </summary>
            public ushort unitCode;
            /// <summary>
            /// ユニットコアコード
            /// </summary>
            public ushort unitCoreCode;
            /// <summary>
            /// データ点数
            /// </summary>
            public uint dataPtCount;
            /// <summary>
            /// ダミー
            /// </summary>
            public uint[] dummy;
        }

        /// <summary>
        /// GetTable searches this list from the start. Each pair of translationTableId and
        /// translationTableRangeId appears only once, so the first match is the only match. The
        /// digital span sets the point count: 0 to 12000 gives 12001 points, -16000 to 16000 gives
        /// 32001, and -3000 to 13500 gives 16501.
        /// </summary>
        private static readonly TranslationTable[] TranslationTableArray = new TranslationTable[] {
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 0(4-20A) 
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_4_20,
            0, 12000, 4.0, 20.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010717, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 1(0-20A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_0_20,
            0, 12000, 0.0, 20.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010717, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 2(1-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_1_5,
            0, 12000, 1.0, 5.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 3(0-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_0_5,
            0, 12000, 0.0, 5.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 4(-10-10A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_10_10,
            -16000, 16000, -10.0, 10.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 5(0-10A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_0_10,
            0, 16000, 0.0, 10.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 10(4-20AＥＸ)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_4_20EX,
            -3000, 13500, 0.0, 22.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010717, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 0(入力変換), 入出力変換レンジID 11(1-5AＥＸ)
            new TranslationTable(TRANSLATION_TABLE_INOUT_IN, TRANSLATION_TABLE_INOUT_1_5EX,
            -3000, 13500, 0.0, 5.5, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010713,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010725, GXW3StringID.ID2010719),
            // 入出力変換ID 1(出力変換), 入出力変換レンジID 0(4-20A) 
            new TranslationTable(TRANSLATION_TABLE_INOUT_OUT, TRANSLATION_TABLE_INOUT_4_20,
            0, 12000, 4.0, 20.0, GXW3StringID.ID2010709, GXW3StringID.ID2010711, GXW3StringID.ID2010714,
            GXW3StringID.ID2010725, GXW3StringID.ID2010719, GXW3StringID.ID2010723, GXW3StringID.ID2010720),
            // 入出力変換ID 1(出力変換), 入出力変換レンジID 1(0-20A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_OUT, TRANSLATION_TABLE_INOUT_0_20,
            0, 12000, 0.0, 20.0, GXW3StringID.ID2010709, GXW3StringID.ID2010711, GXW3StringID.ID2010714,
            GXW3StringID.ID2010725, GXW3StringID.ID2010719, GXW3StringID.ID2010723, GXW3StringID.ID2010720),
            // 入出力変換ID 1(出力変換), 入出力変換レンジID 2(1-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_OUT, TRANSLATION_TABLE_INOUT_1_5,
            0, 12000, 1.0, 5.0, GXW3StringID.ID2010709, GXW3StringID.ID2010711, GXW3StringID.ID2010714,
            GXW3StringID.ID2010725, GXW3StringID.ID2010719, GXW3StringID.ID2010724, GXW3StringID.ID2010720),
            // 入出力変換ID 1(出力変換), 入出力変換レンジID 3(0-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_OUT, TRANSLATION_TABLE_INOUT_0_5,
            0, 12000, 0.0, 5.0, GXW3StringID.ID2010709, GXW3StringID.ID2010711, GXW3StringID.ID2010714,
            GXW3StringID.ID2010725, GXW3StringID.ID2010719, GXW3StringID.ID2010724, GXW3StringID.ID2010720),
            // 入出力変換ID 1(出力変換), 入出力変換レンジID 4(-10-10A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_OUT, TRANSLATION_TABLE_INOUT_10_10,
            -16000, 16000, -10.0, 10.0, GXW3StringID.ID2010709, GXW3StringID.ID2010711, GXW3StringID.ID2010714,
            GXW3StringID.ID2010725, GXW3StringID.ID2010719, GXW3StringID.ID2010724, GXW3StringID.ID2010720),
            // 入出力変換ID 2(入出力変換), 入出力変換レンジID 0(4-20A) 
            new TranslationTable(TRANSLATION_TABLE_INOUT_INOUT, TRANSLATION_TABLE_INOUT_4_20,
            0, 12000, 4.0, 20.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010714,
            GXW3StringID.ID2010717, GXW3StringID.ID2010720, GXW3StringID.ID2010723, GXW3StringID.ID2010720),
            // 入出力変換ID 2(入出力変換), 入出力変換レンジID 1(0-20A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_INOUT, TRANSLATION_TABLE_INOUT_0_20,
            0, 12000, 0.0, 20.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010714,
            GXW3StringID.ID2010717, GXW3StringID.ID2010720, GXW3StringID.ID2010723, GXW3StringID.ID2010720),
            // 入出力変換ID 2(入出力変換), 入出力変換レンジID 2(1-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_INOUT, TRANSLATION_TABLE_INOUT_1_5,
            0, 12000, 1.0, 5.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010714,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010724, GXW3StringID.ID2010720),
            // 入出力変換ID 2(入出力変換), 入出力変換レンジID 3(0-5A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_INOUT, TRANSLATION_TABLE_INOUT_0_5,
            0, 12000, 0.0, 5.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010714,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010724, GXW3StringID.ID2010720),
            // 入出力変換ID 2(入出力変換), 入出力変換レンジID 4(-10-10A)
            new TranslationTable(TRANSLATION_TABLE_INOUT_INOUT, TRANSLATION_TABLE_INOUT_10_10,
            -16000, 16000, -10.0, 10.0, GXW3StringID.ID2010710, GXW3StringID.ID2010712, GXW3StringID.ID2010714,
            GXW3StringID.ID2010718, GXW3StringID.ID2010720, GXW3StringID.ID2010724, GXW3StringID.ID2010720)
            };

        #region [交換テーブルヘッダ配列定義]
        /// <summary>
        /// 交換テーブルデータ入力ヘッダ
        /// </summary>
        public struct WaveGraphPointRange
        {
            /// <summary>
            /// 入力点の原点
            /// </summary>
            public WavePoint ptOrigin;
            /// <summary>
            /// 入力点の終点
            /// </summary>
            public WavePoint ptMaxXY;
        }

        /// <summary>
        /// 入力点
        /// </summary>
        public struct WavePoint
        {
            /// <summary>
            /// MakeWFPtDataForCSV stores the digital input position in xPos and the table value for
            /// it in yPos; it never sets pointType, so pointType stays 0.
            /// </summary>
            public int xPos;
            public int yPos;
            public uint pointType;
        }
        #endregion

        // 変換テーブル定義の一覧を返す
        public static TranslationTable[] GetTable()
        {
            // Returns the backing array itself, not a copy, so any assignment into its elements
            // changes what GetTable finds from then on.
            return TranslationTableArray;
        }

        //見つからない場合はfalseを返す
        public static bool GetTable(int translationTableId, int translationTableRangeId, ref TranslationTable translationTable)
        {
            // If no entry matches, translationTable keeps the value the caller passed in, for
            // example a default struct whose limits are all 0.
            foreach (TranslationTable table in TranslationTableArray)
            {
                if (table.translationTableId == translationTableId && table.translationTableRangeId == translationTableRangeId)
                {
                    translationTable = table;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 変換テーブルの最小値と最大値と表示IDを保持しているテーブル
        /// </summary>
        public struct TranslationTableInf
        {
            /// <summary>
            /// 変換テーブル番号
            /// </summary>
            public int translationTableNo;
            /// <summary>
            /// 変換テーブル名称
            /// </summary>
            public string translationTableName;
            /// <summary>
            /// 変換テーブル番号
            /// </summary>
            public int translationTableId;
            /// <summary>
            /// 変換テーブルレンジ番号
            /// </summary>
            public int translationTableRangeId;
            /// <summary>
            /// 変換テーブルレコード数
            /// </summary>
            public int translationTableDataSize;
            /// <summary>
            /// 変換テーブルコメント
            /// </summary>
            public string translationTableComment;
            /// <summary>
            /// データ定義
            /// </summary>
            public WaveGraphPointRange wfGraphPointRange;
        }

        //Wdaファイルとか（ユニットアドレス（5）～変換テーブルレコード数（1））
        public struct TranslationTableInfEx
        {
            /// <summary>
            /// MakeWFPtDataForCSV fills all three parts: the ranges and size in
            /// translationTableInfo, one point per digital value in graphPoint, and the marker
            /// strokes in strokePositionAry.
            /// </summary>
            public TranslationTableInf translationTableInfo;
            public WaveGraphPoint graphPoint;

            public List<WaveStroke> strokePositionAry;
        }

        //変換グラフ点
        public struct WaveGraphPoint
        {
            /// <summary>
            /// データテーブルの点リスト
            /// </summary>
            public List<WavePoint> wavePointAry;
        }

        /// <summary>
        /// MakeWFPtDataForCSV sets wavePtnId to WF_PTNO_NON and all three reserved fields to 0.
        /// </summary>
        public struct WaveStroke
        {
            public int xPos;
            public int yPos;
            public int wavePtnId;
            public int reservedData1;
            public int reservedData2;
            public int reservedData3;
        }
        
        public struct TranslationTableBase
        {
            public int digitalValue;
            public int analogValue;
            public string analogStr;
        }

        /// <summary>
        /// The method works in three modes. With backupFlag true it moves filePath to filePath plus
        /// bkFileFormat formatted with the lowest free sequence number, and returns that path in
        /// bkFilePath. With backupFlag false and err false it deletes the backup, which keeps the
        /// new file. With backupFlag false and err true it deletes filePath and moves the backup
        /// back into its place. Any exception is reported as WF_DATA_ERROR_FILE_OPEN.
        /// </summary>
        public static uint ChangeBackupFileStatus(string filePath, ref string bkFilePath, bool backupFlag, string bkFileFormat, bool err = false)
        {
            uint rswResult = SUCCESS;

            string newBkFilePath;
            string bkFilePathBase = filePath;

            string tempStr;
            ushort seqNum = 0;
            try
            {
                // Only the exact empty string is rejected here; a null path does not match
                // string.Empty and continues to the checks below.
                if (string.Empty == filePath)
                {
                    return WF_DATA_ERROR_FILE_OPEN; // 名称無し
                }
                // ファイルが存在しない
                if (false == File.Exists(filePath) && (backupFlag || !err || false == File.Exists(bkFilePath)))
                {
                    // A missing file is not an error. There is nothing to back up, and in this
                    // case bkFilePath is left unchanged. A restore still runs when the backup exists.
                    return SUCCESS;
                }
                // In backup mode a read-only file is refused with WF_DATA_ERROR_NODATA before
                // anything is moved, and bkFilePath is left unchanged.
                if (backupFlag)
                {
                    // 読み取り専用属性の場合は警告
                    if (FileAttributes.ReadOnly == (File.GetAttributes(filePath) & FileAttributes.ReadOnly))
                    {
                        return WF_DATA_ERROR_NODATA; // データ無し
                    }
                    // Tries seqNum 0, 1, 2 and so on until the formatted name is free. For
                    // example, with bkFileFormat ".bk{0}" and data.csv.bk0 already present, the
                    // new name is data.csv.bk1.
                    while (true)
                    {
                        tempStr = "";
                        newBkFilePath = "";
                        tempStr = string.Format(NumberFormat.DefaultInfo, bkFileFormat, seqNum);
                        newBkFilePath = bkFilePathBase + tempStr;
                        if (false == File.Exists(newBkFilePath))
                        {
                            break;
                        }
                        seqNum++;
                        continue;

                    };
                    // After the move nothing exists at filePath, and bkFilePath carries the chosen
                    // name back to the caller, who must pass it to the later commit or restore
                    // call.
                    File.Move(filePath, newBkFilePath);
                    bkFilePath = newBkFilePath;
                }
                else
                {
                    // err chooses between restore and commit; both modes act on the bkFilePath
                    // returned by the earlier backup call.
                    if (true == err)
                    {
                        // The delete has to come first because the two-argument File.Move throws
                        // when the destination already exists.
                        File.Delete(filePath);
                        File.Move(bkFilePath, filePath);
                    }
                    else
                    {
                        // バックアップファイルが存在する
                        File.Delete(bkFilePath);
                    }
                }
            }
            catch
            {
                // Every exception from the file calls maps to this one code, and steps that ran
                // before the throw are not undone: a restore that deleted filePath but then failed
                // to move the backup leaves no file at filePath.
                rswResult = WF_DATA_ERROR_FILE_OPEN; // ファイルが開けない
            }
            return rswResult;
        }

        /// <summary>
        /// 波形パタンファイルの点リストを更新します（csvファイル読込時用）
        /// </summary>
        /// <param name="wfCSVData">CSVデータ列</param>
        /// <param name="wfCSVPtInfEX">点データ列</param>
        public static uint MakeWFPtDataForCSV(ref List<short> wfCSVData, ref TranslationTableInfEx wfCSVPtInfEX)
        {
            // wfCSVData is expected to hold the conversion kind at index 0, the range at index 1,
            // and from index TRANSLATION_TABLE_HEADER_SIZE (100) onward one output value for each
            // digital input. The method returns SUCCESS every time, so a list that is too short
            // shows up as an exception instead of a result code.
            uint rswResult = SUCCESS;

            // データ定義
            wfCSVPtInfEX.translationTableInfo.translationTableId = wfCSVData[0];
            wfCSVPtInfEX.translationTableInfo.translationTableRangeId = wfCSVData[1];
            TranslationTable defData = new TranslationTable();
            // For an unknown pair defData keeps its all-zero default, which makes the size 1 and
            // builds a single point at x 0; CheckWFPtDataForCSV rejects such data because its own
            // lookup fails.
            GetTable(wfCSVPtInfEX.translationTableInfo.translationTableId, wfCSVPtInfEX.translationTableInfo.translationTableRangeId, ref defData);
            // The count includes both ends: for the 4-20 input range it is 12000 - 0 + 1 = 12001,
            // and for -10-10 it is 16000 - (-16000) + 1 = 32001.
            wfCSVPtInfEX.translationTableInfo.translationTableDataSize = defData.digitalMax - defData.digitalMin + 1;
            // Both axes use the digital limits, so the graph range is square, with the origin at
            // (min, min) and the maximum at (max, max).
            wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos = defData.digitalMax;
            wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos = defData.digitalMax;
            wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptOrigin.xPos = defData.digitalMin;
            wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptOrigin.yPos = defData.digitalMin;

            // WavePoint is a struct, so each Add stores a copy, and reusing tempPoint does not
            // change points already in the list.
            WavePoint tempPoint = new WavePoint();
            wfCSVPtInfEX.graphPoint.wavePointAry = new List<WavePoint>();
            // 点定義
            for (int idx = 0; idx < wfCSVPtInfEX.translationTableInfo.translationTableDataSize; idx++)
            {
                // x starts at digitalMin: for -10-10, idx 0 gives x -16000 and idx 32000 gives x
                // 16000.
                tempPoint.xPos = idx + wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
                // Point values start after the 100-entry header, so wfCSVData needs at least 100 +
                // size entries, which is 12101 for 4-20; a shorter list makes the List indexer
                // throw ArgumentOutOfRangeException.
                tempPoint.yPos = wfCSVData[idx + TranslationTableCommon.TRANSLATION_TABLE_HEADER_SIZE];
                wfCSVPtInfEX.graphPoint.wavePointAry.Add(tempPoint);
            }
            WaveStroke tmpStroke = new WaveStroke();
            wfCSVPtInfEX.strokePositionAry = new List<WaveStroke>();
            // Three marker strokes are added, all with y 0 and pattern WF_PTNO_NON: one just
            // before the origin, one at the origin and one at the maximum. For the 4-20 input
            // range their x values are -1, 0 and 12000.
            tmpStroke.xPos = wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptOrigin.xPos - 1;
            tmpStroke.yPos = 0;
            tmpStroke.wavePtnId = TranslationTableCommon.WF_PTNO_NON;
            tmpStroke.reservedData1 = 0;
            tmpStroke.reservedData2 = 0;
            tmpStroke.reservedData3 = 0;
            wfCSVPtInfEX.strokePositionAry.Add(tmpStroke);
            tmpStroke.xPos = wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            wfCSVPtInfEX.strokePositionAry.Add(tmpStroke);
            tmpStroke.xPos = wfCSVPtInfEX.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos;
            wfCSVPtInfEX.strokePositionAry.Add(tmpStroke);

            return rswResult;
        }

        /// <summary>
        /// CSVファイルが交換テーブルの規約通りか確認する
        /// </summary>
        /// <param name="wfCSVPtInfEX">点データ列</param>
        public static bool CheckWFPtDataForCSV(TranslationTableInfEx wfCSVPtInfEX)
        {
            // Runs three checks in order: the pair must exist in TranslationTableArray, the number
            // of points must equal the digital span including both ends, and every yPos must lie
            // within the digital limits. The x positions are not checked.
            TranslationTable defData = new TranslationTable();
            if (GetTable(wfCSVPtInfEX.translationTableInfo.translationTableId, wfCSVPtInfEX.translationTableInfo.translationTableRangeId, ref defData) == false)
            {
                return false;
            }

            // A null wavePointAry throws a NullReferenceException here rather than returning
            // false.
            if(wfCSVPtInfEX.graphPoint.wavePointAry.Count != defData.digitalMax - defData.digitalMin + 1)
            {
                return false;
            }

            foreach (WavePoint point in wfCSVPtInfEX.graphPoint.wavePointAry)
            {
                // Both bounds are inclusive: for -10-10, yPos -16000 and 16000 pass and 16001
                // fails. The digital limits are used here, not analogMin and analogMax.
                if (defData.digitalMin > point.yPos ||
                    defData.digitalMax < point.yPos)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// デバイスメモリエレメントを取得する
        /// </summary>
        /// <returns>デバイスメモリエレメント配列</returns>
        /// <remarks>
        /// プロジェクトデバイスメモリエレメント配下のすべてのデバイスメモリエレメントを取得します。
        /// </remarks>
        public static IElement[] GetDevMemElement()
        {
            // The search runs inside the using block, so the provider is disposed as soon as
            // FindDescendants returns, and the array is returned after that.
            IElement[] findDevMemElementArray = null;
            using (EntityProvider entity = new EntityProvider())
            {
                findDevMemElementArray = ((IElement)entity.FindRoot("Project")).FindDescendants(ProjectInfo.Project.Types.DeviceMemory);
            }
            return findDevMemElementArray;
        }

        /// <summary>
        /// 予約済みデバイス名か判別する
        /// </summary>
        /// <param name="checkStr">判別する文字列</param>
        /// <returns></returns>
        public static bool IsReserveDeviceName(string checkStr)
        {
            // Tests whether the whole string, ignoring case, is one of the Windows reserved device
            // names: AUX, CON, PRN, NUL, COM1 to COM9, LPT1 to LPT9 or CLOCK$. Extra text is not
            // stripped, so "CON.txt" and " CON" return false, and so does null.
            bool retVal = false;

            if (null == checkStr)
            {
                return retVal;
            }

            // Upper-casing with the invariant culture gives the same result in every UI culture;
            // for example, "lpt1" becomes "LPT1".
            checkStr = checkStr.ToUpper(CultureInfo.InvariantCulture);

            if (3 == checkStr.Length)
            {
                if ("AUX" == checkStr)
                {
                    retVal = true;
                }
                else if ("CON" == checkStr)
                {
                    retVal = true;
                }
                else if ("PRN" == checkStr)
                {
                    retVal = true;
                }
                else if ("NUL" == checkStr)
                {
                    retVal = true;
                }
            }
            else if (4 == checkStr.Length)
            {
                string strBase = checkStr.Substring(0, 3);

                if ("COM" == strBase)
                {
                    // The fourth character must parse as a digit from 1 to 9, so COM0 and COMX
                    // return false.
                    string wkStr = checkStr.Substring(3, 1);
                    int wkInt = 0;
                    if (int.TryParse(wkStr, out wkInt)
                       && ((int)1 <= wkInt && (int)9 >= wkInt))
                    {
                        retVal = true;
                    }
                }
                else if ("LPT" == strBase)
                {
                    string wkStr = checkStr.Substring(3, 1);
                    int wkInt = 0;
                    if (int.TryParse(wkStr, out wkInt)
                       && ((int)1 <= wkInt && (int)9 >= wkInt))
                    {
                        retVal = true;
                    }
                }
            }
            else if ("CLOCK$" == checkStr)
            {
                retVal = true;
            }
            return retVal;
        }
    }
}
