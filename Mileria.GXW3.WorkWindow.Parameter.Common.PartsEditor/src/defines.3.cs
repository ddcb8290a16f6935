/*
 * Holds the named constants, two enums, one struct of constants and two interfaces shared by the
 * parameter editor controls in this namespace. The constants cover grid row and column indices,
 * sentinel values, allowed ranges, error position codes, key characters and cell style names.
 * Nothing here runs; most static classes group the values for one dialog or grid. Many groups
 * repeat one layout: All and None set to -1, with FixBegin and FixLast giving the bounds of the
 * fixed header band. Several values are defined from other constants, so renumbering a column also
 * moves every constant built from it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //割込みポインタ・割込み優先度設定のVB分
    public static class HighSpeedIO
    {
        /// <summary>
        /// Both defaults are 99 but have different types, uint for the combo value and ushort for
        /// the function ID.
        /// </summary>
        public const uint dwDefaultComboValue = 99;
        public const ushort dwDefaultFunctionID = 99;
        public const string StrEmpty = "";
        public const string StrSpace = " ";
        /// <summary>
        /// Each of these two keys has the same text as its own member name.
        /// </summary>
        public const string InputTitleName = "InputTitleName";
        public const string InputAnswerTime = "InputAnswerTime";

        /// <summary>
        /// The feature keys are all lowercase, so a caller that matches them with an ordinal
        /// comparison must pass lowercase text.
        /// </summary>
        public const string Other           = "other";
        public const string Position        = "position";
        public const string Interrupt       = "interrupt";
        public const string Counter         = "counter";
        public const string LCounter        = "lcounter";
        public const string PMeasure        = "pmeasure";
        public const string PWM             = "pwm";
        public const string PositionData    = "positiondata";

        /// <summary>
        /// Each placeholder token begins with "$" and is plain literal text. The text can differ
        /// from the member name: DescriptionChangeMinValue holds "$MinChgValue", not
        /// "$ChangeMinValue".
        /// </summary>
        public const string DescriptionValue            = "$Value";
        public const string DescriptionUnitStr          = "$UnitStr";
        public const string DescriptionMinValue         = "$MinValue";
        public const string DescriptionMaxValue         = "$MaxValue";
        public const string DescriptionChangeMinValue   = "$MinChgValue";
        public const string DescriptionChangeMaxValue   = "$MaxChgValue";
        public const string DescriptionPointMinValue    = "$PointMinValue";
        public const string DescriptionPointMaxValue    = "$PointMaxValue";
        public const string GroupUnitKind               = "Add";
        public const string ProjectRootName             = "Project";
        public const string StrColon                    = ":";
        /// <summary>
        /// There are eight I/O points per byte. For example, point 13 falls in byte 13 / 8 = 1 at
        /// bit 13 % 8 = 5.
        /// </summary>
        public const ushort IONumInOneByte              = 8;
        public const string GenericInteruptPlusUnitName = "HighSpeedIO11001";
    }

    #region " 定数 "

    internal static class ExtDef
    {
        /// <summary>
        /// The two radix values sit beside the per-set point units: 16 points for a bit set and 1
        /// for a word set.
        /// </summary>
        public const int Radix10                 = 10;
        public const int Radix16                 = 16;
        public const int BitSetUnitPoint         = 16;
        public const int WordSetUnitPoint        =  1;

        /// <summary>
        /// Both status codes are negative, so neither can be mistaken for a zero or positive value.
        /// </summary>
        public const int Empty                   = -1;
        public const int RangeErr                = -2;

        public const int Unit01                  =  1;
        public const int Unit16                  = 16;

        public const int                  DialogSizeDiff = 205;

        /// <summary>
        /// 0x8000 is 32768, and the second variant 0x4000 is 16384, half of it. The extended
        /// maximum 0x10000 is 65536, the same number as LBDeviceExtendPoint. LWDeviceExtendPoint is
        /// 262144 = 4 × 65536.
        /// </summary>
        public const uint                  SamePointMax = 0x8000;
        public const uint                  SamePointMaxMNETH = 0x4000;
        public const uint                  SamePointExtendMax = 0x10000;
        public const uint                  LBDeviceExtendPoint  = 65536;
        public const uint                  LWDeviceExtendPoint = 262144;
    }

    /// <summary>
    /// 【実行フラグ】
    /// </summary>
    internal static class ExecuteFlag
    {
        /// <summary>
        /// SetOnly and Execute are the only two values, 0 and 1.
        /// </summary>
        public const int SetOnly = 0;
        public const int Execute = 1;
    }

    /// <summary>
    /// 【実行条件】
    /// </summary>
    internal static class ExecuteCondion
    {
        /// <summary>
        /// OFF and ON use the same 0 and 1 as ExecuteFlag, but the two classes are separate and one
        /// cannot stand in for the other.
        /// </summary>
        public const int OFF = 0;
        public const int ON  = 1;
    }

    /// <summary>
    /// 【表示入力種別】
    /// </summary>
    internal static class InputType
    {
        /// <summary>
        /// These are 0-based indices for the two display modes; the actual radixes 10 and 16 are in
        /// ExtDef.Radix10 and ExtDef.Radix16.
        /// </summary>
        public const int Dec = 0; // 10進
        public const int Hex = 1; // 16進
    }

    /// <summary>
    /// 【割込みインターバル】
    /// </summary>
    internal static class InterruptInterval
    {
        //割込みインターバルなし
        public const double NonInterval = 0;
    }

    /// <summary>
    /// 【割込みポインタ】
    /// </summary>
    internal static class InterruptPointer
    {
        //同期割込みポインタ範囲外
        public const uint OutOfRangeDevNoMin = 16;
        /// <summary>
        /// The range is bounded by 16 and 49. The named pointers 44, 48 and 49 all fall between
        /// these two limits.
        /// </summary>
        public const uint OutOfRangeDevNoMax = 49;
        
        /// <summary>
        /// The pointer number ceiling is 1023.
        /// </summary>
        public const uint DevNoMax = 1023;
        public const uint SynchroPointer = 44;
        public const uint InnerTimerHighSpeed1 = 49;
        public const uint InnerTimerHighSpeed2 = 48;

        /// <summary>
        /// The synchronous range 28 to 31 lies inside the wider 16 to 49 range above.
        /// </summary>
        public const uint OutOfRangeSyncDevNoMin = 28;
        public const uint OutOfRangeSyncDevNoMax = 31;
    }

    /// <summary>
    /// 【 割込み優先度】
    /// </summary>
    internal static class InterruptPriority
    {
        /// <summary>
        /// Priorities run from 1 to 32. Zero is below Min.
        /// </summary>
        public const uint Min = 1;
        public const uint Max = 32;
    }

    /// <summary>
    /// 【MessageBoxタイプ】
    /// </summary>
    internal static class MsgType
    {
        //*.cs移行用。
        public const int None           =  -1;
        /// <summary>
        /// The message types are numbered 0 to 5, so Max = 6 is their count and can size an array
        /// indexed by type. None at -1 lies outside that array.
        /// </summary>
        public const int RangeOver      =   0;
        public const int OtherLarge     =   1;
        public const int OtherLittle    =   2;
        public const int OverLap        =   3;
        public const int WarningDelete  =   4;
        public const int PasteError     =   5;
        public const int Max            =   6;
    }
    
    internal static class EventFill_ErrorCode
    {
        /// <summary>
        /// The error positions start at 1, and no position is numbered 0.
        /// </summary>
        public const uint ErrPos_StartEventCode     = 1;
        public const uint ErrPos_EndEventCode       = 2;
        public const uint ErrPos_ExcludeEventCode    = 3;
        public const uint ErrPos_StartXY            = 4;
    }
    internal static class EventFill_OutofRange
    {
        /// <summary>
        /// 0xFFF is 4095. The out-of-range markers have different types: StartXY is a uint and
        /// EventCode is an int set to -1.
        /// </summary>
        public const uint StartXY                = 0xFFF;
        public const int EventCode              = -1;
    }

    internal static class LotType
    {
        /// <summary>
        /// The lot sizes 1 and 16 repeat the values of ExtDef.Unit01/Unit16 and
        /// LinkRefExt.Lot1/Lot16. They are separate copies, so changing one does not change the
        /// others.
        /// </summary>
        public const ushort Lot1  = 1;
        public const ushort Lot16 = 16;
    }

    internal static class FixRow
    {
        /// <summary>
        /// Top and Btm are both 0, so this fixed band is row 0 alone. FixedScanFixRow, by contrast,
        /// spans rows 0 and 1.
        /// </summary>
        public const int Top = 0;
        public const int Btm = 0;
    }

    internal static class FixedScanFixRow
    {
        public const int Top = 0;
        public const int Btm = 1;
    }

    internal static class IPRelationInfoType
    {
        /// <summary>
        /// There are four relation kinds, numbered 0 to 3.
        /// </summary>
        public const uint  AutomaticResponse     = 0;
        public const uint  IPAddressCalculation  = 1;
        public const uint  TableConversion       = 2;
        public const uint  Combination           = 3;
    }

    internal static class IPRelationColType
    {
        /// <summary>
        /// OtherEquipment and No share column 0. Max and TotalCols are both 4. FixedCols = 1 puts
        /// only column 0 in the fixed part, leaving NetworkNo (1) through IPAddress (3) after it.
        /// </summary>
        public const int OtherEquipment        = 0;
        public const int No                   = 0;
        public const int NetworkNo            = 1;
        public const int StationNo            = 2;
        public const int IPAddress            = 3;
        public const int Max                  = 4;

        public const int FixedCols             = 1;
        public const int TotalCols             = 4;

        public const int All                  = -1;
    }

    internal static class IPRelationRowType
    {
        /// <summary>
        /// Rows 0 and 1 are the OtherEquipment and Title rows. StartValue is 2, the same number as
        /// FixedRows, so the first value row comes right after the fixed rows.
        /// </summary>
        public const int OtherEquipment       = 0;
        public const int Title                = 1;
        public const int StartValue           = 2;

        public const int FixedRows             = 2;

        public const int All                  = -1;
    }

    internal static class IPRelationLanguage
    {
        /// <summary>
        /// This holds the same "No." text as LinkTransferLanguage.NoString.
        /// </summary>
        public const string NoString             = "No.";
    }

    internal static class IPRelationKeyType
    {
        /// <summary>
        /// MultiMasterKeyType and LinkTransferKeyType repeat these three character values; each
        /// class keeps its own copy.
        /// </summary>
        public const char Delete        = (char) 0x0007; // キーコードはASCIIコード参照
        public const char BackSpace     = (char) 0x000D; // キーコードはASCIIコード参照
        public const char Ctrl          = (char) 0x0008; // キーコードはASCIIコード参照
    }

    internal static class FileRegMode
    {
        /// <summary>
        /// Program and Common are single bits, 0x01 and 0x02. None is 0x00, with no bit set.
        /// </summary>
        public const uint None   = 0x00;
        public const uint Program = 0x01;
        public const uint Common  = 0x02;
    }

    //割込みポインタ・割込み優先度設定
    internal static class MaskPatternItem
    {
        //*.cs移行用。
        public const int iAlwaysMask = 0;
        /// <summary>
        /// The mask pattern items are numbered 0 to 4 with no gaps.
        /// </summary>
        public const int iAlwaysEdit = 1;
        public const int iTopLast = 2;
        public const int iPointTop = 3;
        public const int iFixed = 4;
    }

    internal static class ModuleFuncKind
    {
        //モジュール種別（上位16bit）
        public const ushort Module_RJ71GP21   = 0x0000;
        /// <summary>
        /// MaskedModule keeps the high byte of a 16-bit code and MaskedFunction keeps the low byte.
        /// For example, 0x3001 &amp; 0xFF00 = 0x3000 (Module_RJ71LP21) and 0x3001 &amp; 0x00FF =
        /// 0x01 (Func_Local).
        /// </summary>
        public const ushort Module_QJ71LP21   = 0x1000;
        public const ushort Module_QJ71NT11   = 0x2000;
        public const ushort Module_RJ71LP21   = 0x3000;
        public const ushort Module_RedRJ71LP21 = 0x4000;
        public const ushort Module_RJ71BR11   = 0x5000;

        //機能種別（下位8bit）
        public const ushort Func_Master  = 0x00;
        /// <summary>
        /// All of the function kinds, 0x00 to 0x06, fit in the low byte, so they never collide with
        /// the module bits.
        /// </summary>
        public const ushort Func_Local   = 0x01;
        public const ushort Func_MasterEX   = 0x02;
        public const ushort Func_LocalEX   = 0x03;
        public const ushort Func_RemoteMaster   = 0x04;
        public const ushort Func_10Master   = 0x05;
        public const ushort Func_10Local   = 0x06;

        public const ushort MaskedModule    = 0xFF00;      // モジュール分類用マスク値
        public const ushort MaskedFunction  = 0x00FF;      // 機能種別分類用マスク値
    }

    //  define.hと同一値
    //  マルチマスタ設定定義
    internal static class MultiMasterColType
    {
        /// <summary>
        /// After StationNo and NetworkNo, the columns come in Point, Begin and Last triples, first
        /// for RX/RY (2 to 4) and then for RWr/RWw (5 to 7). Max = 8 is the column count.
        /// </summary>
        public const int StationNo          = 0;
        public const int NetworkNo          = 1;
        public const int RXRYPoint          = 2;
        public const int RXRYBegin          = 3;
        public const int RXRYLast           = 4;
        public const int RWrRWwPoint        = 5;
        public const int RWrRWwBegin        = 6;
        public const int RWrRWwLast         = 7;
        public const int Max                = 8;

        /// <summary>
        /// These error positions run from 1 to 5 and are a separate numbering from the column
        /// indices above.
        /// </summary>
        public const int ErrPos_MultiMaster_Network         = 1;
        public const int ErrPos_MultiMaster_RWTopAddr       = 2;
        public const int ErrPos_MultiMaster_RWSendPoint     = 3;
        public const int ErrPos_MultiMaster_RXYTopAddr      = 4;
        public const int ErrPos_MultiMaster_RXYSendPoint    = 5;

        public const int All                = -1;

        /// <summary>
        /// FixBegin and FixLast both equal StationNo (0), so only column 0 is fixed. EdittingMax is
        /// RWrRWwLast (7), the last column index, not the count.
        /// </summary>
        public const int FixBegin           = StationNo;
        public const int FixLast            = StationNo;
        public const int EdittingMax        = RWrRWwLast;
    }

    internal static class MultiMasterRowType
    {
        /// <summary>
        /// Rows 0 to 2 are fixed. The four master control station rows are 3 to 6, and Max = 7 is
        /// the total row count.
        /// </summary>
        public const int Fix1 = 0;
        public const int Fix2 = 1;
        public const int Fix3 = 2;
        public const int MasterControlSt1 = 3;
        public const int MasterControlSt2 = 4;
        public const int MasterControlSt3 = 5;
        public const int MasterControlSt4 = 6;
        public const int Max = 7;

        public const int All = -1;

        /// <summary>
        /// FixBegin and FixLast span rows 0 to 2.
        /// </summary>
        public const int FixBegin = Fix1;
        public const int FixLast = Fix3;
        /// <summary>
        /// EdittingMax is 4, the number of master control station rows.
        /// </summary>
        public const int EdittingMax = 4;
    }

    internal static class MultiMasterDefault
    {
        /// <summary>
        /// These defaults lie outside the limits in MultiMasterMinMax. The network number default
        /// of 0 is below NetworkNo_Min (1), and 65535 is above both point maxima (16384 and 8192).
        /// </summary>
        public const uint NetworkNo_Default                = 0;               // ネットワークNoのデフォルト値
        public const uint Point_Default                    = 65535;           // 点数のデフォルト値
        public const uint Begin_Default                    = 65535;           // 先頭番号のデフォルト値
    }

    internal static class MultiMasterMinMax
    {
        /// <summary>
        /// Each Min/Max pair gives the lower and upper values for one field: network number 1 to
        /// 239, RX/RY points 1 to 16384, and RWr/RWw points 1 to 8192.
        /// </summary>
        public const uint NetworkNo_Min              = 1;              // ネットワークNo最小値
        public const uint NetworkNo_Max              = 239;            // ネットワークNo最大値
        public const uint RXRYPoint_Min              = 1;              // RX/RY点数最小値
        public const uint RXRYPoint_Max              = 16384;          // RX/RY点数最大値
        public const uint RWrRWwPoint_Min            = 1;              // RWr/RWw点数最小値
        public const uint RWrRWwPoint_Max            = 8192;           // RWr/RWw点数最大値

        /// <summary>
        /// Each length is the digit count of its maximum: 239 has 3 digits, 16384 has 5 and 8192
        /// has 4.
        /// </summary>
        public const int NetworkNo_MaxLenght         = 3;
        public const int RXRYPoint_MaxLenght         = 5;
        public const int RWrRWwPoint_MaxLenght       = 4;
    }

    internal static class MultiMasterWndInfo
    {
        /// <summary>
        /// Each last address is its point maximum minus 1: 0x3FFF = 16383 = 16384 − 1, and 0x1FFF =
        /// 8191 = 8192 − 1. The point maxima are whole multiples of the input units: 16384 / 16 =
        /// 1024 and 8192 / 4 = 2048.
        /// </summary>
        public const uint RecordCount      = 4;
        public const uint RXYLastAddress   = 0x3FFF;            // 0x4000-1
        public const uint RWrwLastAddress  = 0x1FFF;            // 0x2000-1
        public const uint RXYInputUnit     = 16;
        public const uint RWrwInputUnit    = 4;
    }

    internal static class MultiMasterNotLanguage
    {
        public const string RXRY_String          = "RX/RY";
        public const string RWrRWw_String        = "RWr/RWw";
    }

    internal static class MultiMasterKeyType
    {
        public const char Delete        = (char) 0x0007; // キーコードはASCIIコード参照
        public const char BackSpace     = (char) 0x000D; // キーコードはASCIIコード参照
        public const char Ctrl          = (char) 0x0008; // キーコードはASCIIコード参照
    }

    public enum MultiMasterErrorCode
    {
        /// <summary>
        /// The values are explicit: NoError is 0 and UnKnown is 4.
        /// </summary>
        NoError             = 0,        // 無効
        NetworkRangeError   = 1,        // ネットワークNoが無効
        RXRYRangeError      = 2,        // RX/RYデバイスが無効
        RWrwRangeError      = 3,        // RWr/RWwデバイスが無効
        UnKnown             = 4,        // 不明
    }

    public enum HighSpeedIODlgType
    {
        /// <summary>
        /// The numbering starts at 1, so default(HighSpeedIODlgType), which is 0, names no member.
        /// </summary>
        GenInterPulseCatch      = 1,    // 汎用割込みパルスキャッチ
        HighSpeedCounter        = 2,    // 高速カウンタ
        IPulseWidthMeas         = 3,    // パルス幅計測（入力）
        Positioning             = 4,    // 位置決め
        OPulseWidthMeas         = 5,    // パルス幅計測（出力）
    }

    #endregion // " 定数 "

    // 以下、新規定義箇所

    internal static class FlexGridRow
    {
        // ヘッダ行数
        public const int HeaderRow = 1;
    }

    #region 入出力確認設定のVB分

    // グリッド行番号
    internal static class FixedScanRowType
    {
        /// <summary>
        /// Max equals Value (1), so here it is the last row index, not a count. All and None are
        /// both -1, so code cannot tell them apart by value.
        /// </summary>
        public const int Title      = 0;
        public const int Value      = 1;
        public const int Max        = 1;

        public const int All        = -1;
        public const int None       = -1;

        public const int FixBegin   = Title;
        public const int FixLast    = Title;
    }

    // グリッド列番号
    internal static class FixedScanColType
    {
        /// <summary>
        /// Fixed and FixLast are both 2, so FixBegin to FixLast spans columns 0 to 2, and that
        /// includes the Value column. Max = 3 is the column count.
        /// </summary>
        public const int Title      = 0;
        public const int Interval   = 1;
        public const int Value      = 2;
        public const int Max        = 3;

        public const int Fixed      = 2;

        public const int All        = -1;
        public const int None       = -1;

        public const int FixBegin   = Title;
        public const int FixLast    = Fixed;
    }

    internal static class FixedScanExt
    {
        /// <summary>
        /// The tree top level is 0.
        /// </summary>
        public const int TreeTopLevel = 0;
    }

    public struct GridCol
    {
        /// <summary>
        /// GridCol is a struct that holds only constants, so creating an instance carries no data.
        /// Columns 0 to 5 are named, and Max = 6 is their count.
        /// </summary>
        public const int CheckBox       = 0;
        public const int DeviceName     = 1;
        public const int PointMin       = 2;
        public const int PointEdit      = 3;
        public const int TopNo          = 4;
        public const int LastNo         = 5;
        public const int Max            = 6;
    }
    #endregion

    #region 割込みプログラム設定

    // グリッド行番号
    internal static class IntRowType
    {
        /// <summary>
        /// These rows follow the same pattern as FixedScanRowType, but there is no Max constant.
        /// </summary>
        public const int Title      = 0;
        public const int Value      = 1;

        public const int All        = -1;
        public const int None       = -1;

        public const int FixBegin   = Title;
        public const int FixLast    = Title;
    }

    internal static class IntFixRow
    {
        /// <summary>
        /// Btm and SubTitle are both 1, so the subtitle is the bottom row of the two-row fixed
        /// band.
        /// </summary>
        public const int Top        = 0;
        public const int Btm        = 1;
        public const int SubTitle   = 1;
    }

    // グリッド列番号
    internal static class IntColType
    {
        /// <summary>
        /// The columns mirror FixedScanColType, with ProgramName in column 1 instead of Interval.
        /// FixBegin to FixLast again spans columns 0 to 2.
        /// </summary>
        public const int Title          = 0;
        public const int ProgramName    = 1;
        public const int Value          = 2;
        public const int Max            = 3;

        public const int Fixed          = 2;

        public const int All            = -1;
        public const int None           = -1;

        public const int FixBegin       = Title;
        public const int FixLast        = Fixed;
    }

    internal static class IntExt
    {
        /// <summary>
        /// The "no node" ID here is 0, but NetCCompositionExtConst uses 0xFFFFFFFF for the same
        /// purpose. Each value must be tested against its own class's constant.
        /// </summary>
        public const uint NoneNodeID    = 0;
        public const int TopLevel       = 0;
    }
    #endregion

    #region グループラベル設定のVB分

    // グリッド行番号
    internal static class GroupLabelRowType
    {
        /// <summary>
        /// Only Title (0) and Value (1) are named for rows.
        /// </summary>
        public const int Title      = 0;
        public const int Value      = 1;

        public const int All        = -1;
    }

    internal static class GroupLabelFixRow
    {
        /// <summary>
        /// Top and Btm are both 0, so only row 0 is fixed.
        /// </summary>
        public const int Top        = 0;
        public const int Btm        = 0;
    }

    // グリッド列番号
    internal static class GroupLabelColType
    {
        /// <summary>
        /// Value is 1, the same column as ProgramMark. FixLast is GroupLabelName (2), so FixBegin
        /// to FixLast covers all three columns.
        /// </summary>
        public const int No             = 0;
        public const int ProgramMark    = 1;
        public const int GroupLabelName = 2;
        public const int Max            = 3;

        public const int Value          = 1;

        public const int All            = -1;

        public const int None           = -1;

        public const int FixBegin       = No;
        public const int FixLast        = GroupLabelName;
    }

    internal static class GroupLabelFileSelect_ColWidth
    {
        /// <summary>
        /// Only the No and ProgramMark widths are set here, at 50 and 15.
        /// </summary>
        public const int No             = 50;
        public const int ProgramMark    = 15;
    }

    public interface IBaseChannelEditorControl : IBaseEditorControl
    {
        /// <summary>
        /// The contract has two overloads each of ShowSubWindow and InitializeControl. Optional
        /// parameter defaults (bGuidanceflg = false, bShowBaseEditor = true) are taken from the
        /// interface declaration when a call goes through this interface.
        /// </summary>
        void RestoreFX3UDefaultValue(ushort wGroupID);
        /// <summary>
        /// Both getters hand back their list through an out parameter, so every implementation must
        /// assign it on every return path.
        /// </summary>
        bool GetChannelParameterInfo(out List<ParameterChannelItemInfo> ItemInfoList);
        bool GetChannelParameterInfoForSearch(out List<ParameterChannelItemInfo> ItemInfoList);

        void FixColWidth(ushort wGroupID);
        bool CheckEditValue();
        bool CheckRepeatStatus();

        void SetDialogContexMenu(IDialogContexMenu DialogContexMenu);

        void SetNotifyChangeForHighSpeedIO(bool bCancel);
        bool ClearItemError();

        bool ShowSubWindow(ushort wFunctionID, IOCheckMap IOCheckLibrary, bool bButtonClick, bool bGuidanceflg = false);
        bool ShowSubWindow(ushort wFunctionID, bool bButtonClick);
        bool InitializeControl(ulong llElementID, uint dwItemID, ushort wFunctionID, IOCheckMap IOCheckLibrary);
        bool InitializeControl(ulong llElementID, string szItemID);
        bool SwitchingShowSubWindow(ushort wFunctionID, bool bShowBaseEditor = true);

        void SetFocusInputConfirm();
        void UpdateAddHighSpeedIOComboInfo();

        void ClearValue(ushort wGroupID);
    }
    #endregion

    #region FBファイル選択

    // グリッド行番号
    internal static class FbRowType
    {
        /// <summary>
        /// The FB file grid repeats the group label layout value for value.
        /// </summary>
        public const int Title      = 0;
        public const int Value      = 1;

        public const int All        = -1;
    }

    internal static class FbFixRow
    {
        public const int Top        = 0;
        public const int Btm        = 0;
    }

    // グリッド列番号
    internal static class FbColType
    {
        /// <summary>
        /// This mirrors GroupLabelColType, with FbFileName in column 2. Value (1) again shares its
        /// number with ProgramMark, and FixBegin to FixLast spans all three columns.
        /// </summary>
        public const int No             = 0;
        public const int ProgramMark    = 1;
        public const int FbFileName     = 2;
        public const int Max            = 3;

        public const int Value          = 1;

        public const int All            = -1;

        public const int None           = -1;

        public const int FixBegin       = No;
        public const int FixLast        = FbFileName;
    }

    internal static class FbFileSelect_ColWidth
    {
        /// <summary>
        /// These widths repeat the group label widths of 50 and 15.
        /// </summary>
        public const int No             = 50;
        public const int ProgramMark    = 15;
    }
    #endregion

    #region IPフィルタ設定のVB分
    internal static class IPFilterSetting_ColWidth
    {
        /// <summary>
        /// The three widths add up to 135 + 25 + 135 = 295.
        /// </summary>
        public const int StartIPAddress = 135;
        public const int FromCaption    = 25;
        public const int EndIPAddress   = 135;
    }
    #endregion

    #region " 接続機器相手局設定 "
    public interface IChannelPartsEditorControl : IPartsEditorDialogControlFXV, IPartsEditorControl
    {
        /// <summary>
        /// Terminate returns an int status. ShowSubWindow takes the parent Control and the I/O
        /// check map. Implementers must also satisfy both inherited interfaces.
        /// </summary>
        int Terminate();
        void ShowSubWindow(Control ParentControl, IOCheckMap IOCheckLibrary);
    }
    #endregion

    #region Linkデバイス参照設定 (RKLL対応）
    // グリッド列番号
    internal static class LinkRefColType
    {
        /// <summary>
        /// The network side takes columns 1 to 4, Separator is column 5, and the CPU side takes
        /// columns 6 to 10. EditBeginCol to EditLastCol (1 to 10) leaves out TranNo at column 0.
        /// Max = 11 is the column count.
        /// </summary>
        public const int All = -1;
        public const int None = -1;
        public const int TranNo = 0;
        public const int NetDev = 1;
        public const int NetPoint = 2;
        public const int NetTopNo = 3;
        public const int NetBtmNo = 4;
        public const int Separator = 5;
        public const int CpuDevType = 6;
        public const int CpuDev = 7;
        public const int CpuPoint = 8;
        public const int CpuTopNo = 9;
        public const int CpuBtmNo = 10;
        public const int Max = 11;
        public const int EditBeginCol = 1;
        public const int EditLastCol = 10;
    }

    //行情報 
    internal static class LinkRefRow
    {
        /// <summary>
        /// The SB and SW setting types are numbered 0 and 1 below.
        /// </summary>
        public const uint SBSWRows = 2;
    }

    //設定タイプ 
    internal static class LinkRefSettingType
    {
        /// <summary>
        /// Other is 2, the value that follows SB and SW.
        /// </summary>
        public const uint SB = 0;
        public const uint SW = 1;
        public const uint Other = 2;
    }

    //デバイスタイプ 
    internal static class LinkRefDevType
    {
        public const uint Device = 0;
        public const uint GlobalLabel = 1;
        public const uint UnitLabel = 2;
    }

    // 種別
    internal static class LinkRefErrCode
    {
        /// <summary>
        /// The error codes start at 1.
        /// </summary>
        public const uint CpuDev = 1;
        public const uint NetDev = 2;
        public const uint TranPoint = 3;
    }

    internal static class LinkRefOperation
    {
        /// <summary>
        /// Clear is 0 and Default is 1.
        /// </summary>
        public const uint Clear = 0;
        public const uint Default = 1;
    }

    internal static class LinkRefAssingMethod
    {
        /// <summary>
        /// The two assignment methods are numbered 0 and 1.
        /// </summary>
        public const int AssingMethodPointTop = 0;
        public const int AssingMethodTopLast = 1;
    }

    internal static class LinkRefInputType
    {
        /// <summary>
        /// The input kinds are numbered 0 to 6 with no gaps.
        /// </summary>
        public const ushort Header = 0;
        public const ushort InputType = 1;
        public const ushort LabelDev = 2;
        public const ushort Device = 3;
        public const ushort Number = 4;
        public const ushort Arrow = 5;
        public const ushort DeviceText = 6;
    }

    internal static class LinkRefExt
    {
        // 文字列デバイス
        public const string LB_Str = "LB";
        /// <summary>
        /// Each device string is case-sensitive text ("RWr", not "RWR"), so ordinal comparisons
        /// must match the case exactly.
        /// </summary>
        public const string LW_Str = "LW";
        public const string LX_Str = "LX";
        public const string LY_Str = "LY";
        public const string RX_Str = "RX";
        public const string RY_Str = "RY";
        public const string RWr_Str = "RWr";
        public const string RWw_Str = "RWw";
        public const string SB_Str = "SB";
        public const string SW_Str = "SW";
        public const string RD_Str = "RD";

        // 特殊ポイント
        public const uint SBSW_Point = 0x200;
        /// <summary>
        /// EmptyCombo is a single space, not an empty string. The SB/SW point count just above it
        /// is 0x200 = 512.
        /// </summary>
        public const string EmptyCombo = " ";

        // 表示進数
        public const ushort Radix10 = 10;
        public const ushort Radix16 = 16;
        /// <summary>
        /// Radix8 is listed after the decimal and hex radixes.
        /// </summary>
        public const ushort Radix8 = 8;

        // 点数区切り
        public const ushort Lot1 = 1;
        /// <summary>
        /// These lot sizes repeat LotType's values, 1 and 16.
        /// </summary>
        public const ushort Lot16 = 16;

        /// <summary>
        /// The arrow column width is 50.
        /// </summary>
        public const int ArrowWidth = 50; // 矢印カラム幅(カスタム)
    }
    #endregion

    #region リンクリフレッシュ設定（RKLL対応）・リンクデバイスリフレッシュ設定（RKLL対応）のVB分
    internal static class LinkTransferValue
    {
        //デフォルト値
        public const uint DevNo_Default             = 0xFFFFFFFF;
        /// <summary>
        /// The default device number just above, 0xFFFFFFFF, is uint.MaxValue (4294967295). The
        /// series and side selectors each use 0 and 1.
        /// </summary>
        public const ushort LinkTran_Series_Q       = 0;        //Qシリーズ
        public const ushort LinkTran_Series_R       = 1;        //Rシリーズ
        public const string unitKindNameNGNR        = "NGNR";
        public const string unitKindNameNGNL        = "NGNL";
        public const ushort LinkTransDevL           = 0;        //左（L側）
        public const ushort LinkTransDevR           = 1;        //右（R側）
    }

    // キー
    internal static class LinkTransferKeyType
    {
        /// <summary>
        /// These are the same three character values as the other key type classes.
        /// </summary>
        public const char Delete                   = (char) 0x0007; // キーコードはASCIIコード参照
        public const char BackSpace                = (char) 0x000D; // キーコードはASCIIコード参照
        public const char Ctrl                     = (char) 0x0008; // キーコードはASCIIコード参照
    }

    // combo boxの値
    internal static class LinkTransferDataAssuranceCombo
    {
        /// <summary>
        /// DefaultValue is false, and ItemIndex_Default is 1, the same as ItemIndex_No, so both
        /// defaults point to "No".
        /// </summary>
        public const bool DefaultValue             = false;
        public const int ItemIndex_Yes             = 0;
        public const int ItemIndex_No              = 1;
        public const int ItemIndex_Default         = 1;
    }

    // 言語
    internal static class LinkTransferLanguage
    {
        public const string NoString               = "No.";
    }

    // 拡張用プロパティ
    internal static class LinkTransferExt
    {
        /// <summary>
        /// The "no node" ID in this class is 0.
        /// </summary>
        public const uint NoneNodeID                = 0;                  // ノード無しNoneNode
    }

    // グリッド行番号
    internal static class LinkTransferRowType
    {
        /// <summary>
        /// The three fixed rows are 0 to 2. DataTop equals FixCount (3), so data entry i sits at
        /// row 3 + i; for example, entry 4 is at row 7.
        /// </summary>
        public const int Fix1               = 0;
        public const int Fix2               = 1;
        public const int Fix3               = 2;
        public const int FixCount           = 3;
        public const int DataTop            = 3;

        public const int All                = -1;

        public const int FixBegin           = Fix1;
        public const int FixLast            = Fix3;
    }

    // グリッド列番号
    internal static class LinkTransferColType
    {
        /// <summary>
        /// After the No column come four triples of Point, StartDevNo and EndDevNo: bit source, bit
        /// destination, word source and word destination. That gives 1 + 4 × 3 = 13 = Max.
        /// </summary>
        public const int No                 = 0;
        public const int BSrcTransferPoint  = 1;
        public const int BSrcStartDevNo     = 2;
        public const int BSrcEndDevNo       = 3;
        public const int BDstTransferPoint  = 4;
        public const int BDstStartDevNo     = 5;
        public const int BDstEndDevNo       = 6;
        public const int WSrcTransferPoint  = 7;
        public const int WSrcStartDevNo     = 8;
        public const int WSrcEndDevNo       = 9;
        public const int WDstTransferPoint  = 10;
        public const int WDstStartDevNo     = 11;
        public const int WDstEndDevNo       = 12;
        public const int Max                = 13;

        public const int FixCount           = 1;

        // エラーNo-リンクリフレッシュ設定
        public const int ErrPos_LinkTran_SrcUnitSeries = 1;
        /// <summary>
        /// The error positions run from 1 to 7, then SrcUnitEndDevCode jumps to 100. They are a
        /// separate numbering from the column indices.
        /// </summary>
        public const int ErrPos_LinkTran_DstUnitSeries = 2;
        public const int ErrPos_LinkTran_SrcUnitIONo  = 3;
        public const int ErrPos_LinkTran_DstUnitIONo  = 4;
        public const int ErrPos_LinkTran_SrcUnitTopDevCode   = 5;
        public const int ErrPos_LinkTran_DstUnitTopDevCode   = 6;
        public const int ErrPos_LinkTran_TransferPoint      = 7;
        public const int ErrPos_LinkTran_SrcUnitEndDevCode   = 100;

        public const int All                = -1;
        /// <summary>
        /// Only column 0 is fixed. EdittingMax equals Max (13), a count, whereas
        /// MultiMasterColType.EdittingMax is the last column index.
        /// </summary>
        public const int FixBegin           = No;
        public const int FixLast            = No;
        public const int EdittingMax        = Max;
    }
    #endregion

    #region IPアドレス相関設定のVB分
    // IPアクセス禁止設定用定義テーブル
    internal static class IPAccessModeType
    {
        /// <summary>
        /// The bool and index pairs map false to index 0 and true to index 1.
        /// </summary>
        public const bool through = false;
        public const int  throughIndex = 0;

        public const bool shut = true;
        public const int  shutIndex = 1;
    }
    #endregion

    internal static class InitialSettingDialogColNo
    {
        /// <summary>
        /// The columns are numbered 0 to 2.
        /// </summary>
        public const int                 NoCol = 0;
        public const int        StationNo = 1;
        public const int InitialSettingData = 2;
    }

    #region リフレッシュ設定（Q/QnA互換）のVB分
    internal static class ImportExportErr
    {
        // 戻り値の定義
        public const int                    Success = 0;                        // 成功
        /// <summary>
        /// Success is 0 and every failure or cancel is a distinct negative value, so a result below
        /// 0 means nothing was completed.
        /// </summary>
        public const int                 ImportErr = -1;                        // インポートエラー
        public const int          HashCodeOrVersionErr = -2;                    // インポートエラー（ハッシュコード一致しないか、バージョンエラー）
        public const int               DialogCancel = -3;                        // インポートキャンセル
        public const int                 ExportErr = -4;                        // エクスポートエラー
    }
    internal static class InitialSettingDialogForPrintColNo
    {
        /// <summary>
        /// There are ten columns, 0 to 9. The first two match InitialSettingDialogColNo.
        /// </summary>
        public const int No                     = 0;
        public const int StationNo              = 1;
        public const int ExecuteFlag            = 2;
        public const int ActionCondition        = 3;
        public const int ConditionDevice        = 4;
        public const int ConditionDeviceNo      = 5;
        public const int ExecuteCondion         = 6;
        public const int WriteDevice            = 7;
        public const int WriteDeviceNo          = 8;
        public const int WriteData              = 9;
    }
    #endregion

    #region Modbusデバイス設定のVB分

    // グリッド
    internal static class ModbusDevice
    {
        // セルの行番号
        public const ushort RowIndexDev = 3;
        /// <summary>
        /// Rows 0, 1 and 3 are named, and no constant names row 2.
        /// </summary>
        public const ushort RowIndexDevNo = 0;
        public const ushort RowIndexPointNum = 1;

        // セルの列番号
        public const ushort ColIndexCoil = 1;
        /// <summary>
        /// The named columns are 1 to 4, and no constant names column 0.
        /// </summary>
        public const ushort ColIndexInput = 2;
        public const ushort ColIndexInputReg = 3;
        public const ushort ColIndexHolderReg = 4;

        // デバイス点数
        public const ushort PointNumMin = 0;
        /// <summary>
        /// PointNumMax is ushort.MaxValue, so any ushort point count lies within PointNumMin to
        /// PointNumMax.
        /// </summary>
        public const ushort PointNumMax = 65535;

        // デバイスチェック
        public const ushort CheckNone = 0;
        /// <summary>
        /// The check kinds are 0 for none, 1 for bit and 2 for word.
        /// </summary>
        public const ushort CheckBitDev = 1;
        public const ushort CheckWordDev = 2;
    }
    #endregion

    #region ネットワーク構成設定

    // グリッド列番号
    internal static class NetCCompositionColType
    {
        /// <summary>
        /// StaNo and StaKind are columns 0 and 1. Next come Point, Top and Last triples for LB1,
        /// LW1, LB2 and LW2 (2 to 13). Each LX/LY block has four triples plus an IOMaster column:
        /// block 1 is 14 to 26 and block 2 is 27 to 39. RsvStSet, PairingSet and ShareGroup are 40
        /// to 42, and Max = 43 is the count. These indices are literals, so inserting a column
        /// means renumbering every later one by hand.
        /// </summary>
        public const int All = -1;
        public const int None = -1;
        public const int StaNo = 0;
        public const int StaKind = 1;
        public const int LB1Point = 2;
        public const int LB1Top = 3;
        public const int LB1Last = 4;
        public const int LW1Point = 5;
        public const int LW1Top = 6;
        public const int LW1Last = 7;
        public const int LB2Point = 8;
        public const int LB2Top = 9;
        public const int LB2Last = 10;
        public const int LW2Point = 11;
        public const int LW2Top = 12;
        public const int LW2Last = 13;
        public const int MtoL_LY1Point = 14;
        public const int MtoL_LY1Top = 15;
        public const int MtoL_LY1Last = 16;
        public const int MtoL_LX1Point = 17;
        public const int MtoL_LX1Top = 18;
        public const int MtoL_LX1Last = 19;
        public const int LtoM_LX1Point = 20;
        public const int LtoM_LX1Top = 21;
        public const int LtoM_LX1Last = 22;
        public const int LtoM_LY1Point = 23;
        public const int LtoM_LY1Top = 24;
        public const int LtoM_LY1Last = 25;
        public const int LXLY1IOMaster = 26;
        public const int MtoL_LY2Point = 27;
        public const int MtoL_LY2Top = 28;
        public const int MtoL_LY2Last = 29;
        public const int MtoL_LX2Point = 30;
        public const int MtoL_LX2Top = 31;
        public const int MtoL_LX2Last = 32;
        public const int LtoM_LX2Point = 33;
        public const int LtoM_LX2Top = 34;
        public const int LtoM_LX2Last = 35;
        public const int LtoM_LY2Point = 36;
        public const int LtoM_LY2Top = 37;
        public const int LtoM_LY2Last = 38;
        public const int LXLY2IOMaster = 39;
        public const int RsvStSet = 40;
        public const int PairingSet = 41;
        public const int ShareGroup = 42;
        public const int Max = 43;

        // タイトル結合範囲
        public const int LB1TitleStart = LB1Point;
        /// <summary>
        /// The title spans are defined from the column constants, so they follow any renumbering.
        /// For example, LBLW1 spans columns 2 to 7 (six columns), and LXLY1 spans 14 to 26
        /// (thirteen columns, including LXLY1IOMaster).
        /// </summary>
        public const int LB1TitleEnd = LB1Last;
        public const int LW1TitleStart = LW1Point;
        public const int LW1TitleEnd = LW1Last;
        public const int LBLW1TitleStart = LB1Point;
        public const int LBLW1TitleEnd = LW1Last;
        public const int LB2TitleStart = LB2Point;
        public const int LB2TitleEnd = LB2Last;
        public const int LW2TitleStart = LW2Point;
        public const int LW2TitleEnd = LW2Last;
        public const int LBLW2TitleStart = LB2Point;
        public const int LBLW2TitleEnd = LW2Last;
        public const int MtoL_LY1TitleStart = MtoL_LY1Point;
        public const int MtoL_LY1TitleEnd = MtoL_LY1Last;
        public const int MtoL_LX1TitleStart = MtoL_LX1Point;
        public const int MtoL_LX1TitleEnd = MtoL_LX1Last;
        public const int MtoL_LXLY1_MtoLTitleStart = MtoL_LY1Point;
        public const int MtoL_LXLY1_MtoLTitleEnd = MtoL_LX1Last;
        public const int LtoM_LX1TitleStart = LtoM_LX1Point;
        public const int LtoM_LX1TitleEnd = LtoM_LX1Last;
        public const int LtoM_LY1TitleStart = LtoM_LY1Point;
        public const int LtoM_LY1TitleEnd = LtoM_LY1Last;
        public const int LtoM_LXLY1_LtoMTitleStart = LtoM_LX1Point;
        public const int LtoM_LXLY1_LtoMTitleEnd = LtoM_LY1Last;
        public const int LXLY1TitleStart = MtoL_LY1Point;
        public const int LXLY1TitleEnd = LXLY1IOMaster;
        public const int MtoL_LY2TitleStart = MtoL_LY2Point;
        public const int MtoL_LY2TitleEnd = MtoL_LY2Last;
        public const int MtoL_LX2TitleStart = MtoL_LX2Point;
        public const int MtoL_LX2TitleEnd = MtoL_LX2Last;
        public const int MtoL_LXLY2_MtoLTitleStart = MtoL_LY2Point;
        public const int MtoL_LXLY2_MtoLTitleEnd = MtoL_LX2Last;
        public const int LtoM_LX2TitleStart = LtoM_LX2Point;
        public const int LtoM_LX2TitleEnd = LtoM_LX2Last;
        public const int LtoM_LY2TitleStart = LtoM_LY2Point;
        public const int LtoM_LY2TitleEnd = LtoM_LY2Last;
        public const int LtoM_LXLY2_LtoMTitleStart = LtoM_LX2Point;
        public const int LtoM_LXLY2_LtoMTitleEnd = LtoM_LY2Last;
        public const int LXLY2TitleStart = MtoL_LY2Point;
        public const int LXLY2TitleEnd = LXLY2IOMaster;
    }

    internal static class NetCCompositionExtConst
    {
        /// <summary>
        /// Terminater, EditBoxItem and NotRegist are all -1, so they cannot be told apart by value.
        /// DefaultStaCount is 2.
        /// </summary>
        public const int Terminater = -1;
        public const int EditBoxItem = -1;
        public const int DefaultStaCount = 2;
        public const int NotRegist = -1;
        public const int NoneSet = 0;
        public const int SetExist = 1;

        // セルスタイル名
        public const string EditEditable = "Editable";
        /// <summary>
        /// Each style name is case-sensitive text.
        /// </summary>
        public const string NonEditEditable = "NonEditable";
        public const string Combo = "Combo";
        public const string NumEdit = "NumEdit";
        public const string Text = "Text";
        public const string Button = "Button";
        public const string StyleNameAdd = "_";
        public const string ButtonComboList = "|...";

        /// <summary>
        /// "None" markers of three widths: the node ID and the word address use uint.MaxValue,
        /// while the bit address uses 0xFFFF.
        /// </summary>
        public const uint NoneNodeID = 0xFFFFFFFF;
        public const uint NoneSetDevAdrBit = 0xFFFF;
        public const uint NoneSetDevAdrWord = 0xFFFFFFFF;
    }

    internal static class NetCCompositionGridItem
    {
        /// <summary>
        /// The grid cell kinds are numbered 0 to 5, with NoneGrid at 0.
        /// </summary>
        public const ushort NoneGrid = 0;
        public const ushort GridCombo = 1;
        public const ushort GridEdit = 2;
        public const ushort GridDecEdit = 3;
        public const ushort GridHexEdit = 4;
        public const ushort GridButton = 5;
    }

    internal static class NetCCompositionItem
    {
        /// <summary>
        /// The item kinds are numbered 0 to 3, with None at 0.
        /// </summary>
        public const ushort None = 0;
        public const ushort EditBox = 1;
        public const ushort GridItem = 2;
        public const ushort ComboBox = 3;
    }

    internal static class NetCCompositionItemID
    {
        /// <summary>
        /// The IDs step by 0x1000 (4096), from 0x1000 to 0x5000 (20480), and differ only above the
        /// low 12 bits.
        /// </summary>
        public const uint TotalStaCount = 0x1000;
        public const uint LXLY1IOMaster = 0x2000;
        public const uint LXLY2IOMaster = 0x3000;
        public const uint GridItem = 0x4000;
        public const uint DispChange = 0x5000;
    }
    #endregion

    internal static class FixString
    {
        /// <summary>
        /// The numbers here are text, so they compare as strings: "01" does not equal "1", and
        /// "3FF" is not parsed.
        /// </summary>
        public const string CpuName = "CPU";
        public const string UnitExNo = "01";
        public const string ProtocolNo = "00";
        public const string OwnCpuIoNo = "3FF";
        public const string CallTreeInfo = "CallTreeInfo";
        public const string SourceInfo = "SourceInfo";
        public const string SlibFbFile = "SlibFbFile";
    }

    internal static class FrameType
    {
        /// <summary>
        /// Each WithConversion value is its WithoutConversion partner plus 0x10. Each
        /// variable-length-only value is its fixed/variable partner plus 0x08.
        /// </summary>
        public const byte FixedVariableLengthWithoutConversion = 0x41;
        public const byte VariableLengthWithoutConversion = 0x49;
        public const byte FixedVariableLengthWithConversion = 0x51;
        public const byte VariableLengthWithConversion = 0x59;
    }
}
