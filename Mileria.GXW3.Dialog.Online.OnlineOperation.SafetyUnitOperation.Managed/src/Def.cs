/*
 * Defines the shared constants and small data types for operating safety units: the grid's column
 * indices and default widths, station kinds, communication error codes, unit and LED command
 * status codes, operation modes, and the records that carry one unit's settings and results.
 * GridCol indices and ColWidth entries share names one to one for the visible columns, so a column
 * added to one needs a matching entry in the other. CommandArgs moves one unit's addressing, CRC
 * and results between the dialog and the communication side. ListItem pairs a unit number with the
 * name shown for it.
 */
using System;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    // ＵＩコントロールのカラム番号
    #region GridCol
    public class GridCol
    {
        // Checkboxコントロールの有無
        public const Int32 CheckBox = 0; // チェックボックス
        public const Int32 StationNo = 1; // ステーション番号
        public const Int32 Base = 2; // ベース
        public const Int32 SlotNo = 3; // スロット番号
        public const Int32 UnitName = 4; // ユニット名
        public const Int32 UnitStatus = 5; // ユニット状態
        public const Int32 LEDStatus = 6; // LEDステータス
        /// <summary>
        /// One past the last column index (LEDStatus = 6), so it equals the column count, 7; a loop
        /// from 0 to Max - 1 visits CheckBox through LEDStatus.
        /// </summary>
        public const Int32 Max = 7; // 最大値
        /// <summary>
        /// 100 lies outside the 0 to Max range, so it cannot collide with a grid column index and
        /// is skipped by any loop bounded by Max.
        /// </summary>
        public const Int32 ProgressUnitName = 100; // ユニット名(プログレス用)
    }
    #endregion

        // ＵＩコントロールのデフォルトの幅
    #region ColWidth
    public class ColWidth
    {
        // Checkboxコントロールの有無
        public const Int32 CheckBox = 40; // チェックボックス
        /// <summary>
        /// Each width matches the GridCol index of the same name; the seven widths add up to 700
        /// (40 + 3 × 70 + 160 + 2 × 145).
        /// </summary>
        public const Int32 StationNo = 70; // ステーション番号
        public const Int32 Base = 70; // ベース
        public const Int32 SlotNo = 70; // スロット番号
        public const Int32 UnitName = 160; // ユニット名
        public const Int32 UnitStatus = 145; // ユニット状態
        public const Int32 LEDStatus = 145; // LED状態
    }
    #endregion

    #region StationKind
    /// <summary>
    /// Station kind codes are consecutive UInt32 values from 0x00 to 0x04, with Master at zero.
    /// </summary>
    public class CCIEFStationKind
    {
        public const UInt32 Master = 0x00; // マスタ局
        public const UInt32 Local = 0x01;  // ローカル局
        public const UInt32 SubMaster = 0x02; // サブマスタ局
        public const UInt32 MotionMaster = 0x03; // MELSECNET/MotionマスタDRAG局
        public const UInt32 MasterLR = 0x04; // MELSECNET/Hローカル局
    }
    #endregion

    public class ExtConst
    {
        // ＵＩコントロールの列情報を配列で設定する際に付与するヘッダの数
        public const Int32 GridHeaderRowMax = 1;

        // 無効な列番号
        public const Int32 NotFind = -1;

        // 空文字列
        public const string EmptyString = "";

        // 開始ユニット番号
        public const UInt32 StartUnitNo = 1;

        // レスポンス結果
        public const bool ON = true;
        public const bool OFF = false;

        // エラーの場合はシステムエラーを格納する
        public const GXW3StringID SystemErr = (GXW3StringID)0;

        // 通信エラーコード
        public const UInt32 Success = 0;
        /// <summary>
        /// These repeat the values of CommuErrCode.Success and CommuErrCode.Fail as separate const
        /// declarations, so changing one pair leaves the other unchanged, and const values are
        /// copied into the code that uses them at compile time.
        /// </summary>
        public const UInt32 Fail = 0x01;
    }


    // 通信エラーコードの定義
    public class CommuErrCode
    {
        // エラーなし
        public const UInt32 Success = 0;

        /// <summary>
        /// Generic failure, 0x01, kept apart from the specific codes below, all of which are above
        /// 0x4000.
        /// </summary>
        public const UInt32 Fail = 0x01;

        // 通信異常
        public const UInt32 Timeout = 0x00C00000;

        // CRCチェックエラー
        public const UInt32 UnmatchCRC = 0x00008801;

        // 有効化確認NG
        public const UInt32 ValidationNG1 = 0x00008802;

        // 無効化確認NG
        public const UInt32 ValidationNG2 = 0x00008803;

        // 未対応のユニット
        public const UInt32 Unsupported = 0x00008804;

        // 信頼性確認NG
        public const UInt32 ConfirmNG = 0x00008805;

        // 安全伝送リトライオーバ
        public const UInt32 UnsupportRT = 0x00004001;

        // 安全データ送受信リトライオーバ
        public const UInt32 UnsupportSRT = 0x00004002;
    }
    /// <summary>
    /// Codes start at 1 and no member is 0, so a zero-initialised value matches none of them;
    /// ESLedStatus follows the same 1 to 4 pattern.
    /// </summary>
    public class ESUnitStatus
    {
        // ESユニットが実行するコマンドのステータスコード
        /// <summary>
        /// 無効化
        /// </summary>
        public const UInt32 Invalidation = 0x00000001;
        /// <summary>
        /// 無効化リセット待ち
        /// </summary>
        public const UInt32 WaitResetInv = 0x00000002;
        /// <summary>
        /// 有効化
        /// </summary>
        public const UInt32 Activation = 0x00000003;
        /// <summary>
        /// 有効化リセット待ち
        /// </summary>
        public const UInt32 WaitResetAct = 0x00000004;
    }

    public class ESLedStatus
    {
        // ESユニットが実行するコマンドのステータスコード
        /// <summary>
        /// 消灯要求
        /// </summary>
        public const UInt32 OFF = 0x00000001;

        /// <summary>
        /// 点灯要求
        /// </summary>
        public const UInt32 ON = 0x00000002;

        /// <summary>
        /// 点滅要求(低)
        /// </summary>
        public const UInt32 BLINK_Low = 0x00000003;

        /// <summary>
        /// 点滅要求(高)
        /// </summary>
        public const UInt32 BLINK_High = 0x00000004;
    }
    #region OperationMode
    /// <summary>
    /// SAFETY_MODE is 0, so an unset UInt32 mode compares equal to safety mode rather than test
    /// mode.
    /// </summary>
    public class OpeMode
    {
        public const UInt32 SAFETY_MODE = 0; // 安全モード
        public const UInt32 TEST_MODE = 1; // テストモード

    }
    #endregion

    #region ST_SAFETY_COMMU_UNIT_INFO
    /// <summary>
    /// Per-unit record holding the stored safety communication setting plus the two status results
    /// read back. As a value type it is copied on assignment, so a copy taken from a collection
    /// indexer must be stored back after Initialize or any field change.
    /// </summary>
    public struct ST_SAFETY_COMMU_UNIT_INFO
    {
        public ST_PARAM_SAFETYCOMMUNICATION_SETTING stParameterData; // 設定内容
        public UnitStatus eUnitStatus; // 有効無効ステータス取得結果

        public UnitStatus eLEDStatus; // 実行停止ステータス取得結果

        /// <summary>
        /// Resets the record to a fresh parameter struct and both statuses to UnitStatus.None, the
        /// same status CommandArgs starts with.
        /// </summary>
        public void Initialize()
        {
            stParameterData = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
            eUnitStatus = UnitStatus.None;
            eLEDStatus = UnitStatus.None;
        }
    }
    #endregion
    #region ST_GRID_INFO
    /// <summary>
    /// Column descriptor for the grid; the constructor takes all six settings in field order, so
    /// each column is defined in one expression.
    /// </summary>
    public struct ST_GRID_INFO
    {
        public GXW3StringID CollTitleID;  // 項目名
        public bool ColEditting;          // 編集できるかどうかのフラグ
        public bool ColWidthAllow;        // 列の幅が調整できるかどうか
        public int ColWidth;              // 列の幅
        public System.Type ColType;       // データ型
        public TextAlignEnum ColAlign;    // 配置位置
        public ST_GRID_INFO(GXW3StringID strID, bool editting, bool widthAllow, int width, System.Type type, TextAlignEnum align)
        {
            CollTitleID = strID;
            ColEditting = editting;
            ColWidthAllow = widthAllow;
            ColWidth = width;
            ColType = type;
            ColAlign = align;
        }
    }
    #endregion

    #region CommandArgs
    // ＵＩ，通信クラス間授受パラメータ定義
    public class CommandArgs : EventArgs
    {
        // ネットワーク番号
        public UInt32 NetworkNo { get; set; }

        // ステーション番号
        public UInt32 StationNo { get; set; }

        // 通信Ｉ／Ｏ番号
        public UInt16 HeadIO { get; set; }

        // CRC32
        public UInt32 CRC32 { get; set; }

        // エラーコード
        public UInt32 ErrorCode { get; set; }

        // ユニット状態
        public UnitStatus UnitStatus { get; set; }

        // LEDユニット状態
        public UnitStatus LEDStatus { get; set; }

        /// <summary>
        /// Starts every numeric field at 0 and both statuses at UnitStatus.None, so a new instance
        /// reports ErrorCode 0, equal to CommuErrCode.Success, until the communication side stores
        /// a result.
        /// </summary>
        public CommandArgs()
        {
            NetworkNo = 0;
            StationNo = 0;
            HeadIO = 0;
            CRC32 = 0;
            ErrorCode = 0;
            UnitStatus = UnitStatus.None;
            LEDStatus = UnitStatus.None;
        }
    }
    #endregion

    #region ListItem
    public class ListItem
    {
        public UInt32 UnitNo { get; set; }
        public String UnitName { get; set; }

        public ListItem(UInt32 unitNo, String unitName)
        {
            UnitNo = unitNo;
            UnitName = unitName;
        }
        /// <summary>
        /// Returns only UnitName, so any control or string conversion that uses ToString shows the
        /// name, not the number; a null name gives null.
        /// </summary>
        public override String ToString()
        {
            return UnitName;
        }
    }
    #endregion
}
