/*
 * Keeps a table of high-speed I/O parameter values, keyed by node ID and slot, and redraws the
 * marks of an I/O check grid from it. UpdateOtherObjDataChange records each edited value into
 * m_IOCheckLibrary. UpdateIOCheck, or UpdateIOCheckForAdd for the addition layout, reads those
 * values back for the unit kind and function ID it is given, blanks the affected grid columns and
 * writes a mark on the row of each device a setting occupies. Grid columns and value nodes are
 * found through fixed indexes into the node ID list, and the modified flag of the latest update
 * call is kept in m_bModified for the helpers to pass on. The Get...RepeatCheckIndex methods turn
 * grid rows into repeat-matrix indexes, and InputRepeatCheck and OutputRepeatCheck look pairs of
 * indexes up in built-in matrices to flag the two items as repeats.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Extends the channel item controller for the high-speed I/O tables. Besides the base item
    /// handling, it keeps its own value table, draws occupancy marks into m_ItemRefChecker and
    /// flags repeated items through built-in repeat matrices. DisplayFixedDataInInputConfirm and
    /// the repeat checks choose between the base and addition tables from m_bAddHighSpeedIO.
    /// Callers choose between UpdateIOCheck and UpdateIOCheckForAdd themselves.
    /// </summary>
    public class ParameterHighSpeedIOItemController : ParameterChannelItemController
    {
        private List<uint> m_lstUsedNodeID;

        #region [予約ワード]
        /// <summary>
        /// Copied from the bModified argument at the start of UpdateIOCheck and
        /// UpdateIOCheckForAdd. DisplayFixedDataInInputConfirm, DisplayLongCounterData and the
        /// ForAdd helpers read it. The ForAdd helpers are public, so calling one directly uses
        /// whatever flag the previous update call left here.
        /// </summary>
        private bool m_bModified;
        #endregion

        #region [定数定義]
        /// <summary>
        /// The value 99 serves as a "not chosen" marker in this class. Device values of 99 are
        /// skipped wherever a mark would be drawn. UpdateIOCheck starts its lineSet at
        /// BaseIDDefault so it can tell whether the counter mode switch picked a row block.
        /// </summary>
        private const uint BaseIDDefault = 99;
        private const uint LinesetDefault = 99;
        private const uint LogicDefault = 99;
        private const uint VarDefault = 99;
        private const uint ModeDefault = 99;

        /// <summary>
        /// The value a use flag holds when a feature is switched on. It matches a true Bool, which
        /// UpdateOtherObjDataChange stores as 1. It is also compared with the interrupt mode, where
        /// mode 1 selects the logic-shifted column set.
        /// </summary>
        private const uint CircleMark = 1;
        /*入力*/
        private const uint PositioningNoUseNodeIDNum = 32;
        /// <summary>
        /// Together with PositioningNoUseNodeIDNum, this sets how many command data entries per
        /// axis UpdateIOCheck scans: 32 when the flag node at list index 30 holds 0, and 100
        /// otherwise. PositioningNoUseNodeIDNum / 8 also gives the base unit's positioning axis
        /// count of 4.
        /// </summary>
        private const uint PositioningUseNodeIDNum = 100;
        private const uint RowInterruptNum = 16;
        private const uint ColCounterNum = 8;
        private const uint ColOccInputNum = 16;
        private const uint ColInputConfirmNum = 16;
        /*出力*/
        private const uint ColOutputConfirmNum = 16;
        private const uint ColPulseTestNum = 4;
        private const uint ColPositioningNum = 4;
        private const uint ColPositioningDataNum = 11;
        /// <summary>
        /// ColPWMNum bounds the base PWM input loop at 4 channels, and halved it bounds the
        /// addition PWM output loop at 2 channels. The base PWM output loop uses
        /// ColOutputConfirmNum / 4, which is also 4.
        /// </summary>
        private const uint ColPWMNum = 4;
        
        //入力　割込み データセット番号
        private const uint IndexInterruptRise = 1;
        private const uint IndexInterruptFall = 2;
        private const uint IndexInterruptRiseFall = 3;
        private const uint IndexInterruptRisePulseCatch = 4;
        //出力 パルス出力モード種別　データセット番号
        private const uint IndexPulseOutModeNone = 0;
        /// <summary>
        /// Pulse-output mode values read from an axis's pulse-mode node. A value of 0 fails every
        /// "axis in use" test, 1 draws pulse and sign outputs, and 2 draws CW and CCW outputs.
        /// UpdateIOCheckForAddHPB matches the same values as the literals 1 and 2, so both places
        /// must change together.
        /// </summary>
        private const uint IndexPulseOutModePusi = 1;
        private const uint IndexPulseOutModeCcw = 2;
        //入出力設定情報　位置決め開始要因「外部開始信号」配置　データセット番号
        private const uint IndexStartInfoVal = 1;
        //入出力設定情報　割込み入力「使用／未使用」配置　データセット番号
        private const uint IndexInterruptInputInfo = 1;
        //入出力設定情報　割込み　データセット番号
        private const uint IndexInterruptModeStandard = 1;
        private const uint IndexInterruptModeHighSpeed = 0;
        //入出力設定情報　原点復帰動作　データセット番号
        private const uint IndexOriginRecoverEffective = 1;
        //入出力設定情報　クリア出力　データセット番号
        private const uint IndexClearSignalEffective = 1;
        //入出力設定情報　原点復帰動作　データセット番号
        private const uint IndexPosDataTableDataNoUse = 0;
        //データテーブル指定選択のインデックス番号
        private const uint IndexControlSystemTable = 5;
        //偏差カウンタ開始信号の配置  データセット番号
        private const uint IndexDeviceInput = 1;
        //入力信号種別　入力信号の値設定　データセット番号
        private const uint IndexPulseInputModeSW = 0;
        /// <summary>
        /// Pulse input mode values, stored two nodes past a counter's use flag. The three two-phase
        /// values share one row block, and inner clock writes blanks. A value of 3, or any value
        /// above 7, matches no case in either counter switch.
        /// </summary>
        private const uint IndexPulseInputModeHW = 1;
        private const uint IndexPulseInputModeInput = 2;
        private const uint IndexPulseInputMode2Phase1 = 4;
        private const uint IndexPulseInputMode2Phase2 = 5;
        private const uint IndexPulseInputMode2Phase4 = 6;
        private const uint IndexPulseInputModeInnerClock = 7;
        private const uint DWPulseOutputModerd = 2;
        /*連続テーブル*/
        private const uint OffsetAxisControl = 2;
        private const uint OffsetFallToRise = 16;
        private const uint OffsetRiseFallToRise = 32;
        private const uint OffsetRisePulseCatchToRise = 48;
        //連続テーブル　入力信号の値設定　パルス入力モードから各第何カラム
        private const uint OffsetPulseInterModeToCounterUse = 2;
        /// <summary>
        /// Each base block is 8 rows wide, one row per counter channel, so block plus channel stays
        /// within rows 0 to 31 of the built-in pattern table for channels 0 to 7. For example,
        /// single input (16) on channel 5 reads row 21.
        /// </summary>
        private const uint OffsetToRelativeSW = 0;
        private const uint OffsetToRelativeHW = 8;
        private const uint OffsetToRelativeInput = 16;
        private const uint OffsetToRelativePhase = 24;
        //原点復帰有効データ　各カラムから復帰動作のカラムのオフセット

        private const uint OffsetToActionMode = 1;
        //原点復帰有効データ　各カラムから機種別制御のカラムのオフセット
        private const uint OffsetToPresetInput = 2;
        //原点復帰有効データ　各カラムから昇降速度切り換え速度のカラムのオフセット
        private const uint OffsetToEnableInput = 8;
        //連続テーブル　偏差カウンタ開始信号の配置
        private const uint OffsetToLCountDevice = 1;
        //連続テーブル　割込み入力設定有効データ
        private const uint OffsetPulseToInterSignal = 1;
        //連続テーブル　入力確認　パルス入力モードから各第何カラム
        private const uint OffsetStartInfoToPulseMode = 13;
        /// <summary>
        /// UpdateIOCheck adds these offsets to an axis's pulse-mode node ID (list index 28) to
        /// reach its related settings, and reads each one at the axis slot. With pulse-mode node N,
        /// the external start flag is at N + 13 and its device at N + 14. The column selector is at
        /// N + 16, and the interrupt flag, mode, device and logic are at N + 17 to N + 20.
        /// </summary>
        private const uint OffsetStartDevcToPulseMode = 14;
        private const uint OffsetStartDevcToPulseModeAdd = 15;
        private const uint OffsetStartLogicToPulseMode = 16;
        private const uint OffsetInputConfirmAxis = 9;    // 軸No.
        private const uint OffsetInterruptToPulseMode = 17;
        private const uint OffsetInterruptModeToPulseMode = 18;
        private const uint OffsetInterruptDevcToPulseMode = 19;
        private const uint OffsetInterruptLogicToPulseMode = 20;
        //連続テーブル　出力確認　パルス入力モードから　第何カラム
        private const uint OffsetOutputDevcPCToPulseMode = 1;
        /// <summary>
        /// The output device nodes of an axis: N + 1 holds the first device and N + 2 the second.
        /// OffsetCWCCWToSCCPC is also 2, so the pulse/sign and CW/CCW modes both read their second
        /// device from the same node.
        /// </summary>
        private const uint OffsetOutputDevcSCCToPulseMode = 2;
        private const uint OffsetOutputConfirmAxis = 5;
        private const uint OffsetPulseOutputToSignPulse = 4;
        private const uint OffsetPulseOutputToCWPulse = 2;
        private const uint OffsetPulseOutputToCCWPulse = 12;
        private const uint OffsetCWCCWToSCCPC = 2;//共通パルス出力・偏差カウンタ⇒設定装置カウント／設定装置通過確認（CCW）
        /// <summary>
        /// Origin return settings relative to the pulse-mode node N. N + 22 is the origin return
        /// flag, N + 25 the clear output flag and N + 26 the clear signal device. N + 28 is the
        /// near-point device, N + 31 the zero-signal device and N + 32 the zero-signal logic;
        /// UpdateIOCheck reads the last one through a literal.
        /// </summary>
        private const uint OffsetOriginToPulseMode = 22;
        private const uint OffsetClearToPulseMode = 25;
        private const uint OffsetClearSignalToPulseMode = 26;
private const uint OffsetNearPointDevcToPulseMode = 28;
private const uint OffsetZeroSignalDevcToPulseMode = 31;
private const uint OffsetZeroSignalLogicToPulseMode = 32;

private const uint OffsetInterruptDevc2ToControlSys = 6;
        //連続テーブル　指令データ
        private const uint OffsetPulseOutputToDataUse = 1;
        private const uint OffsetPositioningData = 11;
        //連続テーブル　使用数
        private const uint HSCounterUse = 1;
        /// <summary>
        /// IPWMUse * 2 gives the loop count of 2 for the addition PWM input pass.
        /// </summary>
        private const uint IPWMUse = 1;
        private const uint OPWMUse = 1;
        //連続テーブル　デバイスEXTのオフセット
        //割込み入力　１CH
        private const uint DeviceOffsetIPWMCH1 = 3;
        private const uint DeviceOffsetIPWMCH2 = 4;
        //偏差カウンタ開始信号　１CH
        private const uint DeviceOffsetPosBaseExStartSignCH1 = 7;
        //偏差カウンタ開始信号　２CH
        private const uint DeviceOffsetPosBaseExStartSignCH2 = 6;
        //割込み入力　１CH
        private const uint DeviceOffsetPosBaseInterruptInputCH1 = 4;
        //割込み入力　２CH
        private const uint DeviceOffsetPosBaseInterruptInputCH2 = 3;
        //原点信号　１CH
        private const uint DeviceOffsetPosBaseZeroPointSignCH1 = 5;
        //原点信号　２CH
        private const uint DeviceOffsetPosBaseZeroPointSignCH2 = 2;
        //共通パルス出力　１CH
        private const uint DeviceOffsetPosBasePulseOutputCH1 = 0;
        //共通パルス出力　２CH
        private const uint DeviceOffsetPosBasePulseOutputCH2 = 1;
        //共通符号出力　１CH
        private const uint DeviceOffsetPosBaseSignOutputCH1 = 4;
        //共通符号出力　２CH
        private const uint DeviceOffsetPosBaseSignOutputCH2 = 5;
        //共通CW出力　１CH
        private const uint DeviceOffsetPosBaseCwOutputCH1 = 0;
        //共通CW出力　２CH
        private const uint DeviceOffsetPosBaseCwOutputCH2 = 1;
        //共通CCW出力　１CH
        private const uint DeviceOffsetPosBaseCcwOutputCH1 = 4;
        //共通CCW出力　２CH
        private const uint DeviceOffsetPosBaseCcwOutputCH2 = 5;
        //共通クリア信号　１CH
        private const uint DeviceOffsetPosBaseClearSignCH1 = 2;
        //共通クリア信号　２CH
        private const uint DeviceOffsetPosBaseClearSignCH2 = 3;
        //クリア出力　１CH
        private const uint DeviceOffsetOPWMCH1 = 1;
        //クリア出力　２CH
        private const uint DeviceOffsetOPWMCH2 = 5;

        //原点復帰有効データ　各カラムから最近点のカラムのオフセット
        private const uint OffsetToRelativeSWForAdd = 0;
        /// <summary>
        /// UpdateIOCheckForAddHSC uses the literals 0, 2, 4 and 6, which equal these values.
        /// Addition blocks are 2 rows wide, one row per addition counter channel, so the table rows
        /// used run from 0 to 7.
        /// </summary>
        private const uint OffsetToRelativeHWForAdd = 2;
        private const uint OffsetToRelativeInputForAdd = 4;
        private const uint OffsetToRelativePhaseForAdd = 6;
        //増設情報項目数
        private const uint AxisNumForAdd = 2;
        //占有入力
        private const uint ColNumOccInputForAdd = 8;
        //入力確認
        private const uint ColNumInputForAdd = 8;
        //出力確認
        private const uint ColNumOutputForAdd = 8;
        //割込み
        private const uint RowNumInterruptForAdd = 8;
        //入力確認
        private const uint RowNumPosBaseInputForAdd = 16;
        //出力確認
        private const uint RowNumPosBaseOutputForAdd = 10;

        //連続テーブル　原点復帰有効データ　近点信号   
        private const uint OffsetNearPointToPulseModeForAdd = 29;

        /// <summary>
        /// Input repeat-matrix indexes. GetInputRepeatCheckIndex returns the same numbers as
        /// literals: 0 to 3 for the interrupt rows, 4 to 7 for the four counter patterns and 8 for
        /// the pulse width rows. InputCheckMatrixOffset matches the 15 it subtracts from
        /// positioning rows.
        /// </summary>
        private const int InputCheckMatrixInterruptRise = 0;
        private const int InputCheckMatrixInterruptFall = 1;
        private const int InputCheckMatrixInterruptRiseFall = 2;
        private const int InputCheckMatrixInterruptPulseCatch = 3;
        private const int InputCheckMatrixHSCounterA = 4;
        private const int InputCheckMatrixHSCounterB = 5;
        private const int InputCheckMatrixHSCounterP = 6;
        private const int InputCheckMatrixHSCounterE = 7;
        private const int InputCheckMatrixPWM        = 8;
        private const int InputCheckMatrixOffset = 15;

        /// <summary>
        /// Output repeat-matrix indexes returned by GetOutputRepeatCheckIndex. UpdateIOCheck and
        /// its helpers also use several of them as raw indexes into the node ID list. For example,
        /// OutputCheckMatrixPWMCH1 reads list index 20 and OutputCheckMatrixAxis4CW reads list
        /// index 17, so changing a value here moves both a matrix index and a grid column or value
        /// node.
        /// </summary>
        private const int OutputCheckMatrixAxis1Pulse          = 0;
        private const int OutputCheckMatrixAxis1Sign           = 1;
        private const int OutputCheckMatrixAxis1CW             = 2;
        private const int OutputCheckMatrixAxis1CCW            = 3;
        private const int OutputCheckMatrixAxis1ClearSignal    = 4;
        private const int OutputCheckMatrixAxis2Pulse          = 5;
        private const int OutputCheckMatrixAxis2Sign           = 6;
        private const int OutputCheckMatrixAxis2CW             = 7;
        private const int OutputCheckMatrixAxis2CCW            = 8;
        private const int OutputCheckMatrixAxis2ClearSignal    = 9;
        private const int OutputCheckMatrixAxis3Pulse          = 10;
        private const int OutputCheckMatrixAxis3Sign           = 11;
        private const int OutputCheckMatrixAxis3CW             = 12;
        private const int OutputCheckMatrixAxis3CCW            = 13;
        private const int OutputCheckMatrixAxis3ClearSignal    = 14;
        private const int OutputCheckMatrixAxis4Pulse          = 15;
        private const int OutputCheckMatrixAxis4Sign           = 16;
        private const int OutputCheckMatrixAxis4CW             = 17;
        private const int OutputCheckMatrixAxis4CCW            = 18;
        private const int OutputCheckMatrixAxis4ClearSignal    = 19;
        private const int OutputCheckMatrixPWMCH1              = 20;
        private const int OutputCheckMatrixPWMCH2              = 21;
        private const int OutputCheckMatrixPWMCH3              = 22;
        private const int OutputCheckMatrixPWMCH4              = 23;

        /// <summary>
        /// The cell value in a repeat-check matrix which means that the two compared rows refer to
        /// the same signal. It makes InputRepeatCheck and OutputRepeatCheck flag both items.
        /// </summary>
        private const int Repeat = 1;

        //増設用　入力確認チェックマトリクス
        private const int InputCheckMatrixInterruptRiseForAdd = 0;
        private const int InputCheckMatrixInterruptFallForAdd = 1;
        private const int InputCheckMatrixInterruptRiseFallForAdd = 2;
        private const int InputCheckMatrixInterruptPulseCatchForAdd = 3;
        private const int InputCheckMatrixHSCounterAForAdd = 4;
        private const int InputCheckMatrixHSCounterBForAdd = 5;
        private const int InputCheckMatrixHSCounterPForAdd = 6;
        private const int InputCheckMatrixHSCounterECH1ForAdd = 7;
        private const int InputCheckMatrixHSCounterECH2ForAdd = 8;
        private const int InputCheckMatrixPWMForAdd = 9;
        /// <summary>
        /// Addition counterparts of the input matrix indexes. The CH1 and CH2 counter rows get
        /// separate entries for their fourth pattern. InputCheckMatrixOffsetForAdd matches the 6
        /// that GetInputRepeatCheckIndexForAdd subtracts from positioning rows.
        /// </summary>
        private const int InputCheckMatrixOffsetForAdd = 6;

        //増設用　出力確認チェックマトリクス
        private const int OutputCheckMatrixAxis1PulseForAdd       = 0;
        private const int OutputCheckMatrixAxis1SignForAdd        = 1;
        private const int OutputCheckMatrixAxis1CWForAdd          = 2;
        private const int OutputCheckMatrixAxis1CCWForAdd         = 3;
        private const int OutputCheckMatrixAxis1ClearSignalForAdd = 4;
        private const int OutputCheckMatrixAxis2PulseForAdd       = 5;
        private const int OutputCheckMatrixAxis2SignForAdd        = 6;
        private const int OutputCheckMatrixAxis2CWForAdd          = 7;
        private const int OutputCheckMatrixAxis2CCWForAdd         = 8;
        private const int OutputCheckMatrixAxis2ClearSignalForAdd = 9;
        private const int OutputCheckMatrixPWMCH1ForAdd           = 10;
        private const int OutputCheckMatrixPWMCH2ForAdd           = 11;
        #endregion
        #region [繰り返しチェックマトリクス情報。内容が増えたときは参照しない行を0にしてカウンタを足していく。
        /// <summary>
        /// Row numbers of the base input check grid. Title rows and RequestTime have no matrix
        /// index and map to 0 in GetInputRepeatCheckIndex. Each axis has nine positioning rows, so
        /// axis n starts at row 24 + 9 * (n - 1), giving 24, 33, 42 and 51.
        /// </summary>
        private enum InputRepeat
        {
            Title = 0,//タイトル行
            RequestTimeTitle = 1,
            RequestTime = 2,//ゼロリターン指令入力待ち時間
            InterruptTitle = 3,
            Rise = 4,//上昇
            Fall = 5,//下降
            RiseAndFall = 6,//上下降
            PulseCatchTitle = 7,
            PulseCatch = 8,//上昇(パルスキャッチ)
            HighSpeedCountTitle = 9,
            HighSpeedCountCH1 = 10,  
            HighSpeedCountCH2 = 11,  
            HighSpeedCountCH3 = 12,  
            HighSpeedCountCH4 = 13,
            HighSpeedCountCH5 = 14,
            HighSpeedCountCH6 = 15,
            HighSpeedCountCH7 = 16,
            HighSpeedCountCH8 = 17,
            PulseWidthMeaureTitle = 18,
            PulseWidthMeaureCH1 = 19,
            PulseWidthMeaureCH2 = 20,
            PulseWidthMeaureCH3 = 21,
            PulseWidthMeaureCH4 = 22,
            PositionDecideTitle = 23,
            Axis1ExternalStartSignalPlusLogic = 24,
            Axis1ExternalStartSignalMinusLogic = 25,
            Axis1InputSignal1HighSpeed = 26,
            Axis1InputSignal1StandardPlusLogic = 27,
            Axis1InputSignal1StandardMinusLogic = 28,
            Axis1DoguSignal = 29,
            Axis1ZeroSignalPlusLogic = 30,
            Axis1ZeroSignalMinusLogic = 31,
            Axis1InputSignal2 = 32,
            Axis2ExternalStartSignalPlusLogic = 33,
            Axis2ExternalStartSignalMinusLogic = 34,
            Axis2InputSignal1HighSpeed = 35,
            Axis2InputSignal1StandardPlusLogic = 36,
            Axis2InputSignal1StandardMinusLogic = 37,
            Axis2DoguSignal = 38,
            Axis2ZeroSignalPlusLogic = 39,
            Axis2ZeroSignalMinusLogic = 40,
            Axis2InputSignal2 = 41,
            Axis3ExternalStartSignalPlusLogic = 42,
            Axis3ExternalStartSignalMinusLogic = 43,
            Axis3InputSignal1HighSpeed = 44,
            Axis3InputSignal1StandardPlusLogic = 45,
            Axis3InputSignal1StandardMinusLogic = 46,
            Axis3DoguSignal = 47,
            Axis3ZeroSignalPlusLogic = 48,
            Axis3ZeroSignalMinusLogic = 49,
            Axis3InputSignal2 = 50,
            Axis4ExternalStartSignalPlusLogic = 51,
            Axis4ExternalStartSignalMinusLogic = 52,
            Axis4InputSignal1HighSpeed = 53,
            Axis4InputSignal1Standard_PlusLogic = 54,
            Axis4InputSignal1Standard_MinusLogic = 55,
            Axis4DoguSignal = 56,
            Axis4ZeroSignalPlusLogic = 57,
            Axis4ZeroSignalMinusLogic = 58,
            Axis4InputSignal2 = 59,
        }
        /// <summary>
        /// Addition layout of the input grid, with two counter channels, two pulse width channels
        /// and two axes. Each axis has seven positioning rows: axis 1 covers rows 16 to 22 and axis
        /// 2 covers rows 23 to 29.
        /// </summary>
        private enum InputRepeatForAdd
        {
            Title = 0,//タイトル行
            RequestTimeTitle = 1,
            RequestTime = 2,//ゼロリターン指令入力待ち時間
            InterruptTitle = 3,
            Rise = 4,//上昇
            Fall = 5,//下降
            RiseAndFall = 6,//上下降
            PulseCatchTitle = 7,
            PulseCatch = 8,//上昇(パルスキャッチ)
            HighSpeedCountTitle = 9,
            HighSpeedCountCH1 = 10,
            HighSpeedCountCH2 = 11,
            PulseWidthMeaureTitle = 12,
            PulseWidthMeaureCH1 = 13,
            PulseWidthMeaureCH2 = 14,
            PositionDecideTitle = 15,
            Axis1ExternalStartSignalPlusLogic = 16,
            Axis1ExternalStartSignalMinusLogic = 17,
            Axis1InputSignal1HighSpeed = 18,
            Axis1InputSignal1StandardPlusLogic = 19,
            Axis1InputSignal1StandardMinusLogic = 20,
            Axis1DoguSignal = 21,
            Axis1ZeroSignalPlusLogic = 22,
            Axis2ExternalStartSignalPlusLogic = 23,
            Axis2ExternalStartSignalMinusLogic = 24,
            Axis2InputSignal1HighSpeed = 25,
            Axis2InputSignal1StandardPlusLogic = 26,
            Axis2InputSignal1StandardMinusLogic = 27,
            Axis2DoguSignal = 28,
            Axis2ZeroSignalPlusLogic = 29,
        };
        /// <summary>
        /// Row numbers of the base output grid. Each of the four axes has five rows (pulse, sign,
        /// CW, CCW and clear), starting at row 2, and four PWM rows follow a PWM title row.
        /// </summary>
        private enum OutputRepeat
        {
            Title = 0,//タイトル行
            PositionDecideTitle = 1,
            Axis1Pulse = 2,
            Axis1Sign = 3,
            Axis1CW = 4,
            Axis1CCW = 5,
            Axis1ClearSignal = 6,
            Axis2Pulse = 7,
            Axis2Sign = 8,
            Axis2CW = 9,
            Axis2CCW = 10,
            Axis2ClearSignal = 11,
            Axis3Pulse = 12,
            Axis3Sign = 13,
            Axis3CW = 14,
            Axis3CCW = 15,
            Axis3ClearSignal = 16,
            Axis4Pulse = 17,
            Axis4Sign = 18,
            Axis4CW = 19,
            Axis4CCW = 20,
            Axis4ClearSignal = 21,
            PWMTitle = 22,
            PWMCH1 = 23,
            PWMCH2 = 24,
            PWMCH3 = 25,
            PWMCH4 = 26,
        }
        /// <summary>
        /// Addition output grid with two axes and two PWM rows. It keeps the base row numbers for
        /// axes 1 and 2 and moves the PWM title up to row 12.
        /// </summary>
        private enum OutputRepeatForAdd
        {
            Title = 0,//タイトル行
            PositionDecideTitle = 1,
            Axis1Pulse = 2,
            Axis1Sign = 3,
            Axis1CW = 4,
            Axis1CCW = 5,
            Axis1ClearSignal = 6,
            Axis2Pulse = 7,
            Axis2Sign = 8,
            Axis2CW = 9,
            Axis2CCW = 10,
            Axis2ClearSignal = 11,
            PWMTitle = 12,
            PWMCH1 = 13,
            PWMCH2 = 14,
        };

        #endregion
        #region [IOチェック文字列管理]
        /// <summary>
        /// IOチェックのライブラリクラスを初期化する
        /// </summary>
        public void InitializeIOCheckLibrary()
        {
            // This must run before any update, because every other method indexes these objects.
            m_IOCheckLibrary = new IOCheckMap();
            m_lstUsedNodeID = new List<uint>();
        }
        /// <summary>
        /// 編集可能項目のデータ変更通知
        /// </summary>
        /// <param name="args">ハンドルされたパラメータイベント引数</param>
        public void UpdateOtherObjDataChange( ParamEventArgs args )
        {
            // dwValue stays 0 unless the argument carries an unsigned value or a true Bool, so a
            // null parameter and a false Bool both store 0. dwParam1 names the node to update.
            uint dwValue = 0;
            uint dwNodeID = 0;
            bool bCondition = false;

            dwNodeID = args.dwParam1;
            //データ定値取得
            if( args.IntParam != null )
            {
                if( args.IntParam is Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger )
                {
                    ( (CGCParam_IntermediateParam_UInteger)args.IntParam ).GetUInteger( ref dwValue );

                }
                else if( args.IntParam is Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_Bool )
                {
                    ( (CGCParam_IntermediateParam_Bool)args.IntParam ).GetCondition( ref bCondition );
                    // Storing true as 1 lets Boolean settings compare equal to CircleMark in the
                    // update passes.
                    if( bCondition == true )
                    {
                        dwValue = 1;
                    }
                }
            }

            int swIndex = args.iParam1;
            // A positive iParam1 is a 1-based array slot, stored at slot minus 1. Zero means a
            // scalar. Negative values are ignored. A value of an unknown type is stored as 0.
            if( 0 < swIndex ) // 配列定数
            {
                m_IOCheckLibrary[dwNodeID, swIndex - 1] = dwValue;
            }
            else if( 0 == swIndex ) // 単発
            {
                m_IOCheckLibrary[dwNodeID] = dwValue;
            }
        }

        /// <summary>
        /// データ変更判定があったものの編集チェック判断の管理を行う
        /// </summary>
        public void UpdateIOCheck( string szUnitKind, ushort wFunctionID, bool bModified)
        {
            // The five unit-kind blocks below compare szUnitKind with five different literals, so
            // at most one of them runs per call. The locals declared here are shared between them.
            uint lineNo = 0x00;
            uint rowNum = 99;//リセット設定値99
            uint axis = 99;
            uint lineSet = BaseIDDefault;
            uint externalStart = 99;
            uint logic = 99;
            uint mode = 99;
            uint var = 99;            
            bool bInternalLogic = false;

            // The flag is kept in a field so that the helper methods called below pass the same
            // modified state to every cell they write.
            m_bModified = bModified;
            // Loop counters reused by the blocks below. Each for statement sets them again, so a
            // count never carries from one block into the next.
            int iCntI = 0;
            int iCntJ = 0;

            #region [HighSpeedIO1グローバルラインセット(1行)]
            // The four SetNodeIDValue calls blank the rise, fall, rise/fall and pulse-catch
            // columns first, so that marks from an earlier pass do not survive a setting being
            // switched off. This runs for every function ID except 1.
            if ("HighSpeedIO11001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                // List index 7 gives the first of four adjacent interrupt columns. The writes
                // below reach the other three as nodeID + n - 1 for n = 2, 3 and 4, which is
                // nodeID + 1 to nodeID + 3.
                uint nodeID = GetNodeIDList()[7];
                m_ItemRefChecker.SetNodeIDValue(nodeID, " ", bModified);
                m_ItemRefChecker.SetNodeIDValue((nodeID + 2 - 1), " ", bModified);
                m_ItemRefChecker.SetNodeIDValue((nodeID + 3 - 1), " ", bModified);
                m_ItemRefChecker.SetNodeIDValue((nodeID + 4 - 1), " ", bModified);
                lineNo = 99;
                // There are 8 * 2 = 16 interrupt input channels. Each channel owns one row of the
                // check grid, and rows are 1-based, so channel 0 goes to row 1.
                for (iCntI = 0; iCntI < 8 * 2; iCntI++)
                {
                    lineNo = (uint)(iCntI + 1);
                    // rowNum holds a node ID here, not a row. List index 20, the value of
                    // OutputCheckMatrixPWMCH1, names the node whose slots 0 to 15 hold each
                    // channel's interrupt mode. For example, mode Fall in slot 4 marks column
                    // nodeID + 1 on row 5.
                    rowNum = m_dwNodeIDList[OutputCheckMatrixPWMCH1];
                    string strVal = "";
                    // The mode stored for the channel picks the column. Rise goes in nodeID, fall
                    // in nodeID+1, rise/fall in nodeID+2, and pulse catch in nodeID+3. Any other
                    // value, including 0, leaves the channel unmarked.
                    switch (m_IOCheckLibrary[rowNum, iCntI])
                    {
                        case (uint)InputCheckMode.Rise://上昇    
                            // All four cases write the same resource string. Only the target
                            // column differs, so the mark by itself does not show which mode was
                            // chosen.
                            strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                            m_ItemRefChecker[nodeID, lineNo].SetValueString(strVal, bModified);
                            break;
                        case (uint)InputCheckMode.Fall://下降    
                            strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                            m_ItemRefChecker[(nodeID + 2 - 1), lineNo].SetValueString(strVal, bModified);
                            break;
                        case (uint)InputCheckMode.RiseFall://上下降
                            strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                            m_ItemRefChecker[(nodeID + 3 - 1), lineNo].SetValueString(strVal, bModified);
                            break;
                        // Pulse catch marks two columns, the plain rise column and the pulse-catch
                        // column, because the same input occupies both.
                        case (uint)InputCheckMode.RisePulseCatch://上昇(パルスキャッチ)
                            strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                            m_ItemRefChecker[nodeID, lineNo].SetValueString(strVal, m_bModified);
                            m_ItemRefChecker[(nodeID + 4 - 1), lineNo].SetValueString(strVal, bModified);
                            break;
                    }
                }
            }
            #endregion
            #region [HighSpeedIO2グローバルラインセット(1行+8行:固定値)]
            // Node index 37 acts as a switch. When it is 0, the standard counter path runs and
            // reads the mode table. Any other value takes the long-counter path, which fetches its
            // occupancy strings from the parameter data.
            if ("HighSpeedIO12001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                uint nodeID = GetNodeIDList()[37];

                if (m_IOCheckLibrary[nodeID] == 0)
                {
                    // List index 21 (the value of OutputCheckMatrixPWMCH2) is the counter use flag
                    // node. The pulse input mode sits two nodes further on, and
                    // DisplayFixedDataInInputConfirm reads the nodes 1, 3 and 8 past the same
                    // flag.
                    rowNum = GetNodeIDList()[OutputCheckMatrixPWMCH2];
                    // Eight high-speed counter channels. Each channel's column is cleared before
                    // it is redrawn, so a channel that is no longer used is left blank.
                    for (iCntI = 0; iCntI < 8; iCntI++)
                    {
                        // List index 9 gives the first counter column, so channel c uses column
                        // list[9] + c. DisplayFixedDataInInputConfirm and DisplayLongCounterData
                        // compute the same column, so they write into the column cleared here.
                        uint nodeID2 = GetNodeIDList()[9];
                        m_ItemRefChecker.SetNodeIDValue((nodeID2 + (uint)iCntI), " ", bModified);
                        bInternalLogic = false;
                       
                        // A channel is drawn only when its use flag equals CircleMark (1). The
                        // pulse input mode stored two nodes further on selects the block of rows
                        // in the built-in table.
                        if (CircleMark == m_IOCheckLibrary[rowNum, iCntI])
                        {//割込み、パルスキャッチ、パルス幅実測、外部スタート信号Ｇ、内部スタート信号＋ロジック
                            switch (m_IOCheckLibrary[rowNum + 2, iCntI])
                            {
                                // Mode values map to row blocks in steps of 8. SW is 0, HW is 8,
                                // single input is 16, and all three two-phase multipliers share
                                // 24. Inner clock sets no block and only switches on the
                                // blank-output path.
                                case IndexPulseInputModeSW:
                                    lineSet = OffsetToRelativeSW;
                                    break;
                                case IndexPulseInputModeHW:
                                    lineSet = OffsetToRelativeHW;
                                    break;
                                case IndexPulseInputModeInput:
                                    lineSet = OffsetToRelativeInput;
                                    break;
                                case IndexPulseInputMode2Phase1:
                                case IndexPulseInputMode2Phase2:
                                case IndexPulseInputMode2Phase4:
                                    lineSet = OffsetToRelativePhase;
                                    break;
                                case IndexPulseInputModeInnerClock:
                                    bInternalLogic = true;
                                    break;
                            }
                            // lineSet starts at BaseIDDefault (99). While it still holds 99, no
                            // block has been chosen and nothing is drawn.
                            if (BaseIDDefault != lineSet)
                            {
                                DisplayFixedDataInInputConfirm(iCntI, bInternalLogic, lineSet);
                            }
                        }
                    }
                }
                else
                {
                    // Long-counter mode takes the use flag from list index 35 instead of 21, and
                    // the kind from the node right after it. The two counter paths therefore read
                    // separate value nodes but draw into the same columns.
                    rowNum = GetNodeIDList()[35];
                    lineNo = 0x00;
                    for (lineNo = 0; lineNo < 8; lineNo++)
                    {
                        uint nodeID2 = GetNodeIDList()[9];
                        m_ItemRefChecker.SetNodeIDValue((nodeID2 + lineNo), " ", bModified);

                        int swLineNo = (int)lineNo;
                        // In long-counter mode the kind value is read from the node right after
                        // the flag node, that is rowNum + 1. DisplayLongCounterData receives the
                        // 0-based channel.
                        if (CircleMark == m_IOCheckLibrary[rowNum, swLineNo])
                        {
                            DisplayLongCounterData(rowNum + 1, lineNo);//LHC+SW＿DATA＿H
                        }
                    }
                }
            }
            #endregion
            #region [HighSpeedIO3グローバルラインセット]
            // Like the two blocks above, this block runs for every function ID except 1.
            if ("HighSpeedIO13001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                lineNo = 99;
                // Four PWM input channels. Each has its own column, which is blanked first. A
                // channel is marked only when its flag is CircleMark.
                for (iCntI = 0; iCntI < ColPWMNum; iCntI++)
                {
                    // List index 10 gives the first PWM input column, one column per channel, so
                    // channel 2 draws into list[10] + 2.
                    uint nodeID = GetNodeIDList()[10] + (uint)iCntI;
                    m_ItemRefChecker.SetNodeIDValue(nodeID, " ", bModified);
                    // lineNo holds the PWM input use flag node (list index 27), not a row number.
                    // It is the same for every channel; the slot tells the channels apart.
                    lineNo = GetNodeIDList()[27];

                    if (CircleMark == m_IOCheckLibrary[lineNo, iCntI])
                    {
                        // The node after the flag holds the 0-based device number, so the mark
                        // goes on row device + 1. A value of 99 means no device is assigned and
                        // nothing is drawn.
                        rowNum = m_IOCheckLibrary[lineNo + 1, iCntI];
                        if (99 != rowNum)
                        {
                            m_ItemRefChecker[nodeID, (rowNum + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                    }
                }
            }
            #endregion
            #region [HighSpeedIO4グローバルラインセット]
            // This block has no function-ID guard. Function ID 0 draws the input side, 1 draws the
            // output side, and 99 draws both.
            if ("HighSpeedIO21001".Equals(szUnitKind))
            {
                // List index 28 is the pulse-mode node. Slot iCntI holds the mode of axis iCntI,
                // and every per-axis setting is reached by an offset from this node.
                uint nodeID = m_dwNodeIDList[28];
                lineNo = 99;
                // PositioningNoUseNodeIDNum / 8 = 32 / 8 = 4 positioning axes, handled one per
                // iteration.
                for (iCntI = 0; iCntI < PositioningNoUseNodeIDNum/8; iCntI++)
                {
                    // lineNo is set to the same node as nodeID. The external-start and
                    // clear-signal reads go through lineNo and the others through nodeID, and both
                    // give the same node.
                    lineNo = nodeID;

                    if (0 == wFunctionID || 99 == wFunctionID)
                    {
                        // Each axis owns 9 consecutive input columns. For example, axis 2 starts
                        // at GetNodeIDList()[11] + 18.
                        uint nodeID2 = GetNodeIDList()[11] + (uint)iCntI * 9;
                        for (iCntJ = 0; iCntJ < 9; iCntJ++)
                        {
                            m_ItemRefChecker.SetNodeIDValue((nodeID2 + (uint)iCntJ), " ", m_bModified);
                        }
                        // Every input mark needs the axis pulse mode at nodeID to be non-zero,
                        // meaning the axis is in use, and the individual feature flag to be
                        // CircleMark.
                        if (m_IOCheckLibrary[nodeID, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(nodeID + OffsetStartInfoToPulseMode), iCntI])//外部開始信号コンディション表示処理
                        {
                            // The value 16 rows past the pulse-mode node picks which of the axis's
                            // 9 columns receives the external start mark.
                            axis = m_IOCheckLibrary[lineNo + 16, iCntI];
                            // The device is stored 0-based, so device 4 ends up on row 5.
                            externalStart = m_IOCheckLibrary[(lineNo + OffsetStartDevcToPulseMode), iCntI];
                            // A device of 99 means none is assigned. The continue skips every
                            // remaining input and output mark for this axis in this pass, not just
                            // this one.
                            if (99 == externalStart)
                            {
                                continue;
                            }
                            // The axis block start plus the N + 16 value picks the column. For
                            // axis slot 1 with a value of 2, the column is list[11] + 9 + 2 =
                            // list[11] + 11.
                            nodeID2 = GetNodeIDList()[11] + (uint)iCntI * 9 + axis;
                            m_ItemRefChecker[nodeID2, (externalStart + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                        if (m_IOCheckLibrary[nodeID, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(nodeID + OffsetInterruptToPulseMode), iCntI])//割込み入力コンディション表示処理
                        {
                            mode = m_IOCheckLibrary[(nodeID + OffsetInterruptModeToPulseMode), iCntI];
                            logic = m_IOCheckLibrary[(nodeID + OffsetInterruptLogicToPulseMode), iCntI];
                            var = m_IOCheckLibrary[(nodeID + OffsetInterruptDevcToPulseMode), iCntI];
                            // The interrupt mode selects the column set. Mode 1 uses the
                            // Axis3CCW-indexed set, shifted by logic. Mode 0 uses the
                            // Axis3CW-indexed set with no logic shift. Any other mode draws
                            // nothing.
                            if (CircleMark == mode)
                            {
                                // For axis slot 2 with logic 1 and device 3, the column is
                                // list[13] + 18 + 1 = list[13] + 19, and the mark goes on row 4.
                                nodeID2 = GetNodeIDList()[OutputCheckMatrixAxis3CCW] + (uint)iCntI * 9 + logic;
                                m_ItemRefChecker[nodeID2, (var + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                            }
                            else if (0 == mode)
                            {
                                // Mode 0 does not use the logic value read above. The column is
                                // list[12] plus the axis block, and the row is still device + 1.
                                nodeID2 = GetNodeIDList()[OutputCheckMatrixAxis3CW] + (uint)iCntI * 9;
                                m_ItemRefChecker[nodeID2, (var + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                            }
                        }
                        // The origin-return flag governs two marks: the near-point signal here and
                        // the zero signal below. Each has its own device and its own skip on 99.
                        if (m_IOCheckLibrary[nodeID, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(nodeID + OffsetOriginToPulseMode), iCntI])//原点復帰動作コンディション表示処理：近点信号
                        {
                            var = m_IOCheckLibrary[(nodeID + OffsetNearPointDevcToPulseMode), iCntI];
                            if (99 == var)
                            {
                                continue;
                            }
                            // The near-point column is list index 14 (the value of
                            // OutputCheckMatrixAxis3ClearSignal) plus the axis block, with no
                            // logic shift.
                            nodeID2 = m_dwNodeIDList[OutputCheckMatrixAxis3ClearSignal] + (uint)iCntI * 9;
                            m_ItemRefChecker[nodeID2, (var + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                        if (m_IOCheckLibrary[nodeID, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(nodeID + OffsetOriginToPulseMode), iCntI])//原点復帰動作コンディション表示処理：原点信号
                        {
                            var = m_IOCheckLibrary[nodeID + OffsetZeroSignalDevcToPulseMode, iCntI];
                            if (99 == var)
                            {
                                continue;
                            }
                            // The zero-signal logic (pulse-mode node + 32) shifts the column
                            // within the axis block in the same way the interrupt logic does.
                            logic = m_IOCheckLibrary[nodeID + 32, iCntI];
                            // For axis slot 0 with logic 1 and device 2, this marks column
                            // list[15] + 1 on row 3.
                            nodeID2 = m_dwNodeIDList[15] + (uint)iCntI * 9 + logic;
                            m_ItemRefChecker[nodeID2, (var + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }

                        if (m_IOCheckLibrary[nodeID, iCntI] != 0)//指令データコンディション表示処理
                        {
                            // The command data table gives each axis a stride of 11 nodes. The
                            // flag node at index 30 sets the entry count: 32 entries when it is 0,
                            // otherwise 100.
                            uint nodeID3 = m_dwNodeIDList[32] + (uint)iCntI * 11;
                            uint iMaxI = 0;
                            uint mNodeFlag = m_dwNodeIDList[30];
                            if (m_IOCheckLibrary[mNodeFlag] == 0)
                            {
                                iMaxI = PositioningNoUseNodeIDNum;
                            }
                            else
                            {
                                iMaxI = PositioningUseNodeIDNum;
                            }
                            for (iCntJ = 0; iCntJ < iMaxI; iCntJ++)
                            {
                                // Only entries whose control-system selection equals 5
                                // (IndexControlSystemTable) use a device. That device is read 6
                                // nodes further on and marked unless it is 99.
                                if (5 == m_IOCheckLibrary[nodeID3, iCntJ])
                                {
                                    // The device sits six nodes past the entry's selection node
                                    // and is read at the same entry slot.
                                    var = m_IOCheckLibrary[nodeID3 + 6, iCntJ];
                                    if (99 != var)
                                    {
                                        // Every matching entry marks the same column, list index
                                        // 16 plus the axis block. Entries that share a device land
                                        // on one row, and entries with different devices add more
                                        // rows.
                                        nodeID2 = m_dwNodeIDList[OutputCheckMatrixAxis4Sign] + (uint)iCntI * 9;
                                        m_ItemRefChecker[nodeID2, (var + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                    }

                                }
                            }

                        }
                    }
                    if (1 == wFunctionID || 99 == wFunctionID)
                    {

                        // On the output side each axis owns 5 consecutive columns. For example,
                        // axis 3 starts at the Axis4CW-indexed node + 10.
                        int orderNodeD = (int)m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (int)iCntI * 5;
                        uint nodeIDTemp=(uint)orderNodeD;
                        nodeIDTemp = (uint)orderNodeD;
                        for (iCntJ = 0; iCntJ < 5; iCntJ++)
                        {
                            m_ItemRefChecker.SetNodeIDValue((nodeIDTemp + (uint)iCntJ), " ", m_bModified);
                        }

                        // Pulse mode 1 draws pulse and sign output in columns +0 and +1. Mode 2
                        // draws CW and CCW output in columns +2 and +3. Mode 0 marks nothing here.
                        switch (m_IOCheckLibrary[nodeID, iCntI])
                        {
                            case IndexPulseOutModePusi:
                            {
                                var = m_IOCheckLibrary[(nodeID + OffsetOutputDevcPCToPulseMode), iCntI];
                                if (99 == var)
                                {
                                    // As on the input side, continue abandons the rest of this
                                    // axis, which includes the clear-signal mark below.
                                    continue;
                                }
                                // For axis slot 1 with devices 0 and 3 at N + 1 and N + 2, this
                                // marks column list[17] + 5 on row 1 and column list[17] + 6 on
                                // row 4.
                                nodeIDTemp = m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (uint)iCntI * 5;
                                m_ItemRefChecker[nodeIDTemp, var + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                var = m_IOCheckLibrary[(nodeID + OffsetOutputDevcSCCToPulseMode), iCntI];
                                if (99 == var)
                                {
                                    continue;
                                }
                                m_ItemRefChecker[nodeIDTemp + 1, var + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                break;
                            }
                            case IndexPulseOutModeCcw:
                            {
                                var = m_IOCheckLibrary[(nodeID + OffsetOutputDevcPCToPulseMode), iCntI];
                                if (99 == var)
                                {
                                    continue;
                                }
                                // The + 2 moves to the CW column. For axis slot 0 with devices 2
                                // and 5, CW goes on column list[17] + 2, row 3, and CCW goes on
                                // column list[17] + 3, row 6.
                                nodeIDTemp = m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (uint)iCntI * 5 + 2;
                                m_ItemRefChecker[nodeIDTemp, var + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                var = m_IOCheckLibrary[(nodeID + OffsetCWCCWToSCCPC), iCntI];
                                if (99 == var)
                                {
                                    continue;
                                }
                                m_ItemRefChecker[nodeIDTemp + 1, var + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                break;
                            }
                            default:
                                break;
                        }
                        // A clear signal is drawn only when three conditions hold: the axis is in
                        // use, origin return is on, and clear output is on. It goes in column +4
                        // of the axis block.
                        if (m_IOCheckLibrary[nodeID, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(nodeID + OffsetOriginToPulseMode), iCntI] && CircleMark == m_IOCheckLibrary[(lineNo + OffsetClearToPulseMode), iCntI])//クリア信号コンディション表示処理
                        {
                            // The clear signal device comes from N + 26. Unlike the pulse devices,
                            // a 99 here skips only this mark.
                            var = m_IOCheckLibrary[(lineNo + OffsetClearSignalToPulseMode), iCntI];
                            if (99 != var)
                            {
                                // The column is list index 18, the value of
                                // OutputCheckMatrixAxis4CCW, plus the axis times 5.
                                nodeIDTemp = m_dwNodeIDList[OutputCheckMatrixAxis4CCW] + (uint)iCntI * 5;
                                m_ItemRefChecker[nodeIDTemp, var + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                            }
                        }
                    }
                }
            }
            #endregion
            #region [HighSpeedIO4グローバルラインセット]
            // Function ID 0 never draws this table. 16 / 4 = 4 PWM output channels, one column
            // each.
            if ("HighSpeedIO22001".Equals(szUnitKind) && 0 != wFunctionID)
            {
                lineNo = 99;
                for (iCntI = 0; iCntI < ColOutputConfirmNum / 4; iCntI++)
                {
                    // List index 19, the value of OutputCheckMatrixAxis4ClearSignal, gives the
                    // first PWM output column, so channel c draws into list[19] + c.
                    uint nodeID2 = m_dwNodeIDList[OutputCheckMatrixAxis4ClearSignal] + (uint)iCntI * 1;
                    m_ItemRefChecker.SetNodeIDValue(nodeID2, " ", m_bModified);
                    // Index 2 * 16 + 2 = 34 holds the PWM output use flag. The node after it holds
                    // the 0-based device, which is marked on row device + 1 unless it is 99.
                    lineNo = m_dwNodeIDList[2 * 16 + 2];//グローバルラインセットHighSpeedIO3_1
                    if (CircleMark == m_IOCheckLibrary[lineNo, iCntI])
                    {
                        axis = m_IOCheckLibrary[lineNo + 1, iCntI];
                        if (99 != axis)
                        {
                            m_ItemRefChecker[nodeID2, (axis + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 入力確認コンディション表示処理
        /// </summary>
        private void DisplayFixedDataInInputConfirm(int iCntI, bool blInternalLogic, uint dwLineSet)
        {
            // Writes rows 1 to iMaxJ of one counter column, one cell per device. Each cell comes
            // from a built-in pattern table, and a space is written where no pattern applies.
            uint iMaxJ = 0;
            ushort swComboBoxBuiltInIndex = 0;
            uint swComboBoxNo;

            // With the addition unit, the column count comes from the device info, with a floor of
            // 8 that also applies if the lookup fails. The built-in table index is 17, the value
            // of OutputCheckMatrixAxis4CW. The base unit always uses 16 columns and table 5.
            if (m_bAddHighSpeedIO)
            {
                uint dwClearCW = 0;
                // Only the second out value, the device count, is used here. A count below 8 is
                // raised to 8.
                if (false == HighSpeedIOAddition.GetXDevNoInfo(m_llElementID, ref dwClearCW, ref iMaxJ))
                {
                    iMaxJ = 8;
                }
                if (iMaxJ < 8)
                {
                    iMaxJ = 8;
                }
                swComboBoxBuiltInIndex = OutputCheckMatrixAxis4CW;
            }
            else
            {
                iMaxJ = 16;
                swComboBoxBuiltInIndex = 5;
            }
            // The column is the one UpdateIOCheck and UpdateIOCheckForAddHSC cleared for this
            // channel: list index 9 plus the channel.
            swComboBoxNo = GetNodeIDList()[9] + (uint)iCntI;
            for (int iCnt = 0; iCnt < (int)iMaxJ; iCnt++)
            {
                string strValue = " ";
                // In inner-clock mode no pattern is read, so every cell of the column gets a
                // space.
                if (false == blInternalLogic)
                {
                    // The table row is the mode block plus the channel. For example, HW (8) on
                    // channel 3 reads row 11, and column iCnt gives device iCnt + 1.
                    int line = System.Convert.ToInt32(dwLineSet + iCntI);
                    int row = System.Convert.ToInt32(iCnt);
                    // Both pattern strings are fetched for every cell and compared with the table
                    // value by string equality. Only table cells holding exactly one of these
                    // strings go through the extra checks below.
                    string NormallyOpen = StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_2);
                    string NormallyClosed = StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_3);
                    strValue = BuiltInArray.GetString(GetBuiltInUnitArray(swComboBoxBuiltInIndex), line, row);
                    // The normally-open pattern counts only when the node after the use flag is 0
                    // and the node three past the flag is non-zero. Otherwise it is blanked.
                    if (NormallyOpen == strValue)
                    {
                        uint ikind = 0;
                        uint nodeID = 0;
                        ikind = GetNodeIDList()[OutputCheckMatrixPWMCH2] + 1;
                        nodeID = ikind + 2;
                        if ((m_IOCheckLibrary[ikind, iCntI] != 0) || (m_IOCheckLibrary[nodeID, iCntI] == 0))
                        {
                            strValue = " ";
                        }
                    }
                    else if (NormallyClosed == strValue)
                    {
                        uint isweepkind = 0;
                        // The normally-closed pattern is kept only when the node eight past the
                        // use flag holds a non-zero value for this channel.
                        isweepkind = GetNodeIDList()[OutputCheckMatrixPWMCH2] + 8;
                        if (m_IOCheckLibrary[isweepkind, iCntI] == 0)
                        {
                            strValue = " ";
                        }
                    }
                }
                // The device row is 1-based, so position 0 of the pattern table lands on row 1.
                uint dwDevici = (uint)(iCnt + 1);
                m_ItemRefChecker[swComboBoxNo, dwDevici].SetValueString(strValue, m_bModified);
            }
        }
        /// <summary>
        /// パルス出力コンディション判定チェック
        /// </summary>
        public bool JudgePulseOutputMode(uint dwCntI, uint dwBaseNID)
        {
            // For channels 0 and 1, a non-zero value at dwBaseNID is enough to return true. From
            // channel 2 on, the node two before dwBaseNID must also hold something other than 2.
            // For example, channel 3 with 1 at the base and 2 two nodes earlier returns false.
            if (2 > dwCntI)
            {
                if (m_IOCheckLibrary[dwBaseNID] != 0)
                {
                    return true;
                }
            }
            else
            {
                if ((m_IOCheckLibrary[dwBaseNID] != 0) && (2 != m_IOCheckLibrary[dwBaseNID - 2]))
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Fills one long-counter channel's column with strings from the parameter data, one per
        /// device row starting at row 1.
        /// </summary>
        private void DisplayLongCounterData(uint dwNodeID, uint dwCntI)
        {
            uint dwKind = 0;
            List<string> strValueArray = new List<string>();
            string strValue = "";
            int swCntI = (int)dwCntI;

            // The kind value is read at the channel's slot of the node passed in. UpdateIOCheck
            // passes the node after the long-counter flag.
            dwKind = m_IOCheckLibrary[dwNodeID, swCntI];

            // A new accessor is created and connected on every call, that is, once for every
            // channel whose flag is set.
            ParameterDataAccessor pda = new ParameterDataAccessor();

            // If the connection or the fetch fails, the method returns silently, and the column
            // stays blank as the caller already cleared it.
            if (false == pda.ConnectParameterData(m_llElementID))
            {
                return;
            }
            // The accessor gets the 1-based channel, so channel index 0 is requested as 1,
            // together with the node and the kind read above.
            if (false == pda.GetOccupyInputArray(dwNodeID, dwCntI + 1, dwKind, ref strValueArray))
            {
                return;
            }

            // One row is written for each string returned, starting at row 1. The number of rows
            // filled follows the list length, not a fixed device count.
            for (uint i = 0; i < strValueArray.Count; i++)
            {
                uint nodeID = GetNodeIDList()[9] + dwCntI;
                strValue = strValueArray[(int)i];
                m_ItemRefChecker[nodeID, (i + 1)].SetValueString(strValue, m_bModified);
            }

        }
        #endregion
        #region [IOチェック文字列管理（増設用）]
        /// <summary>
        /// データ変更判定があったものの編集チェック判断の管理を行う
        /// </summary>
        public void UpdateIOCheckForAdd(string szUnitKind, ushort wFunctionID, bool bModified)
        {
            // As in UpdateIOCheck, the flag is stored first so that each ForAdd helper below
            // passes it to the cells it writes. The unit-kind and function-ID conditions are the
            // same, and each block is handed to a helper sized for the addition unit.
            m_bModified = bModified;
            #region [HighSpeedIO1グローバルラインセット(8行)]
            if ("HighSpeedIO11001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                UpdateIOCheckForAddHIO();
            }
            #endregion
            #region [HighSpeedIO2グローバルラインセット(2行)]
            if ("HighSpeedIO12001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                UpdateIOCheckForAddHSC();
            }
            #endregion
            #region [HighSpeedIO3グローバルラインセット(2行)]
            if ("HighSpeedIO13001".Equals(szUnitKind) && 1 != wFunctionID)
            {
                UpdateIOCheckForAddIPWM();
            }
            #endregion
            #region [HighSpeedIO4グローバルラインセット]
            if ("HighSpeedIO21001".Equals(szUnitKind))
            {
                UpdateIOCheckForAddHPB(wFunctionID);
            }
            #endregion
            #region [HighSpeedIO4グローバルラインセット]
            if ("HighSpeedIO22001".Equals(szUnitKind) && 0 != wFunctionID)
            {
                UpdateIOCheckForAddOPWM();
            }
            #endregion
        }

        /// <summary>
        /// 高速Ｉ／Ｏ基本パラメータ増設情報テーブル使用なしのコンディション表示
        /// </summary>
        public void UpdateIOCheckForAddHIO()
        {
            int iCntI = 0;
            uint lineNo = 0x00;
            m_lstUsedNodeID = new List<uint>();
            lineNo = 99;
            uint rowNum = 0x00;
            // This pass has no function-ID test of its own; UpdateIOCheckForAdd applies it. The
            // four interrupt columns are blanked the same way as in the base pass before the 8
            // channels are redrawn.
            uint nodeID = GetNodeIDList()[7];
            m_ItemRefChecker.SetNodeIDValue(nodeID, " ", m_bModified);
            m_ItemRefChecker.SetNodeIDValue((nodeID + 2 - 1), " ", m_bModified);
            m_ItemRefChecker.SetNodeIDValue((nodeID + 3 - 1), " ", m_bModified);
            m_ItemRefChecker.SetNodeIDValue((nodeID + 4 - 1), " ", m_bModified);
            for (iCntI = 0; iCntI < 8; iCntI++)
            {
                // The roles are swapped compared with UpdateIOCheck: here rowNum is the grid row,
                // channel + 1, and lineNo is the mode node at list index 20. Only slots 0 to 7 are
                // read, so only rows 1 to 8 are drawn.
                rowNum = (uint)(iCntI + 1);
                lineNo = m_dwNodeIDList[OutputCheckMatrixPWMCH1];
                string strVal = "";
                switch (m_IOCheckLibrary[lineNo, iCntI])
                {
                    case (uint)InputCheckMode.Rise://上昇    
                        strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                        m_ItemRefChecker[nodeID, rowNum].SetValueString(strVal, m_bModified);
                        break;
                    case (uint)InputCheckMode.Fall://下降    
                        strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                        m_ItemRefChecker[(nodeID + 2 - 1), rowNum].SetValueString(strVal, m_bModified);
                        break;
                    case (uint)InputCheckMode.RiseFall://上下降
                        strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                        m_ItemRefChecker[(nodeID + 3 - 1), rowNum].SetValueString(strVal, m_bModified);
                        break;
                    case (uint)InputCheckMode.RisePulseCatch://上昇(パルスキャッチ)
                        strVal = StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE);
                        m_ItemRefChecker[nodeID, rowNum].SetValueString(strVal, m_bModified);
                        m_ItemRefChecker[(nodeID + 4 - 1), rowNum].SetValueString(strVal, m_bModified);
                        break;
                }
            }
        }
        /// <summary>
        /// 高速Ｉ／Ｏ基本パラメータ増設情報テーブル使用なしのコンディション表示
        /// </summary>
        public void UpdateIOCheckForAddHSC()
        {
            int iCntJ = 0;
            uint lineNo = 99;
            uint lineSet = 99;
            bool bInternalLogic = false;
            // Two addition counter channels, drawn into columns list[9] and list[9] + 1.
            for (iCntJ = 0; iCntJ < 2; iCntJ++)
            {
                uint nodeID = GetNodeIDList()[9];
                m_ItemRefChecker.SetNodeIDValue( (nodeID + (uint)iCntJ)  , " ", m_bModified);
                bInternalLogic = false;

                lineNo = GetNodeIDList()[OutputCheckMatrixPWMCH2];
                if (CircleMark == m_IOCheckLibrary[lineNo, iCntJ])
                {//割込み、パルスキャッチ、パルス幅実測、外部スタート信号Ｇ、内部スタート信号＋ロジック
                    // Addition mode values map to 2-row blocks: SW is 0, HW is 2, single input is
                    // 4 and two-phase is 6. If the addition flag is set, HW on channel 1 reads
                    // table row 3.
                    switch (m_IOCheckLibrary[lineNo + 2, iCntJ])
                    {
                        case IndexPulseInputModeSW:
                            lineSet = 0;
                            break;
                        case IndexPulseInputModeHW:
                            lineSet = 2;
                            break;
                        case IndexPulseInputModeInput:
                            lineSet = 4;
                            break;
                        case IndexPulseInputMode2Phase1:
                        case IndexPulseInputMode2Phase2:
                        case IndexPulseInputMode2Phase4:
                            lineSet = 6;
                            break;
                        case IndexPulseInputModeInnerClock:
                            bInternalLogic = true;
                            break;
                    }
                    // 99 means no mode block has been chosen, so the channel is not drawn.
                    if (99 != lineSet)
                    {
                        DisplayFixedDataInInputConfirm(iCntJ, bInternalLogic, lineSet);
                    }
                }
            }
        }
        /// <summary>
        /// 高速Ｉ／Ｏ基本パラメータ増設情報テーブル使用なしのコンディション表示
        /// </summary>
        public void UpdateIOCheckForAddIPWM()
        {
            int iCntI = 0;
            uint lineNo = 99;
            uint rowNum = 0x00;
            uint row;
            m_lstUsedNodeID = new List<uint>();

            lineNo = 99;
            // Two PWM input channels on fixed devices. Channel 0 is marked on row 4 (3 + 1) and
            // channel 1 on row 5 (4 + 1). The stored device value is not read.
            for (iCntI = 0; iCntI < IPWMUse * 2; iCntI++)
            {
                lineNo = GetNodeIDList()[27];
                // rowNum names the column here, list index 10 plus the channel, which is the same
                // column as in the base PWM input pass. The flag is read from list index 27.
                rowNum = GetNodeIDList()[10] + (uint)iCntI;
                m_ItemRefChecker.SetNodeIDValue(rowNum, " ", m_bModified);

                if (CircleMark == m_IOCheckLibrary[lineNo, iCntI])
                {
                    if (iCntI == 0)
                    {
                        row = DeviceOffsetIPWMCH1 + 1;
                    }
                    else
                    {
                        row = DeviceOffsetIPWMCH2 + 1;
                    }
                    m_ItemRefChecker[rowNum, row].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                }
            }
        }
        /// <summary>
        /// 高速Ｉ／Ｏ基本パラメータ増設情報テーブル使用なしのコンディション表示
        /// </summary>
        public void UpdateIOCheckForAddHPB(ushort wFunctionID)
        {
            int iCntI = 0;
            uint iCntJ = 0;
            uint lineNo = 99;
            uint Regist = 0;
            uint rowNo2 = 99;
            uint axis = 99;

            lineNo = 99;
            // AxisNumForAdd gives two axes, slots 0 and 1. Each has a 9-column input block and a
            // 5-column output block laid out as in the base pass.
            for (iCntI = 0; iCntI < AxisNumForAdd; iCntI++)
            {
                // Unlike the base pass, the nine input columns of each axis are blanked before the
                // function-ID test. A call with function ID 1 therefore clears them without
                // redrawing them.
                uint nodeID = GetNodeIDList()[11] + (uint)iCntI * 9;
                iCntJ = 0x00;
                for (iCntJ = 0; iCntJ < 9; iCntJ++)
                {
                    m_ItemRefChecker.SetNodeIDValue((nodeID + iCntJ), " ", m_bModified);
                }

                // lineNo is the pulse-mode node at list index 28, the same node the base pass
                // uses, read at slot 0 or 1.
                lineNo = m_dwNodeIDList[28];
                if (0 == wFunctionID || 99 == wFunctionID)
                {
                    if (m_IOCheckLibrary[lineNo, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(lineNo + OffsetStartInfoToPulseMode), iCntI])//外部開始信号コンディション表示処理
                    {
                        axis = m_IOCheckLibrary[lineNo + 16, iCntI];
                        // The external start row is fixed per axis: row 8 for CH1 and row 7 for
                        // CH2. No device is read here, so there is no skip on 99.
                        if (iCntI == 0)
                        {
                            rowNo2 = DeviceOffsetPosBaseExStartSignCH1 + 1;
                        }
                        else
                        {
                            rowNo2 = DeviceOffsetPosBaseExStartSignCH2 + 1;
                        }
                        // nodeID is reused for the mark column. For axis slot 1 with a selector
                        // value of 3, it becomes list[11] + 12, drawn on row 7.
                        nodeID = GetNodeIDList()[11] + (uint)iCntI * 9 + axis;
                        m_ItemRefChecker[nodeID, rowNo2].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);

                    }

                    if (m_IOCheckLibrary[lineNo, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(lineNo + OffsetInterruptToPulseMode), iCntI])//割込み入力コンディション表示処理
                    {
                        // Regist holds the interrupt mode, and axis is reused for the logic value.
                        // The row is fixed at 5 for CH1 and 4 for CH2.
                        Regist = m_IOCheckLibrary[(lineNo + OffsetInterruptModeToPulseMode), iCntI];
                        axis = m_IOCheckLibrary[(lineNo + OffsetInterruptLogicToPulseMode), iCntI];
                        if (iCntI == 0)
                        {
                            rowNo2 = DeviceOffsetPosBaseInterruptInputCH1 + 1;
                        }
                        else
                        {
                            rowNo2 = DeviceOffsetPosBaseInterruptInputCH2 + 1;
                        }
                        // The mode choice follows the base unit: 1 uses the logic-shifted
                        // CCW-indexed set, 0 uses the CW-indexed set, and any other value draws
                        // nothing.
                        if (CircleMark == Regist)
                        {
                            nodeID = GetNodeIDList()[OutputCheckMatrixAxis3CCW] + (uint)iCntI * 9 + axis;
                            m_ItemRefChecker[nodeID, (rowNo2)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                        else if (0 == Regist)
                        {
                            nodeID = GetNodeIDList()[OutputCheckMatrixAxis3CW] + (uint)iCntI * 9;
                            m_ItemRefChecker[nodeID, (rowNo2)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                    }

                    if (m_IOCheckLibrary[lineNo, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(lineNo + OffsetOriginToPulseMode), iCntI])//原点復帰動作コンディション表示処理
                    {
                        // The near point uses offset 29 here instead of the base unit's 28, and it
                        // is skipped when the value is 99.
                        Regist = m_IOCheckLibrary[(lineNo + OffsetNearPointToPulseModeForAdd), iCntI];
                        // The near-point column is list index 14 plus the axis block. Unlike the
                        // other addition input marks, its row comes from the stored device.
                        nodeID = m_dwNodeIDList[OutputCheckMatrixAxis3ClearSignal] + (uint)iCntI * 9;
                        if (99 != Regist)
                        {
                            m_ItemRefChecker[nodeID, (Regist + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                        }
                    }
                    if (m_IOCheckLibrary[lineNo, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(lineNo + OffsetOriginToPulseMode), iCntI])//原点復帰動作コンディション表示処理
                    {
                        // The zero signal has no table device or logic here. It is marked on row 6
                        // for CH1 and row 3 for CH2.
                        if (iCntI == 0)
                        {
                            rowNo2 = DeviceOffsetPosBaseZeroPointSignCH1 + 1;
                        }
                        else
                        {
                            rowNo2 = DeviceOffsetPosBaseZeroPointSignCH2 + 1;
                        }
                        uint nodeID2 = m_dwNodeIDList[15] + (uint)iCntI * 9;
                        m_ItemRefChecker[nodeID2, (rowNo2)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                    }
                }
                if (1 == wFunctionID || 99 == wFunctionID)
                {

                    // The output block of each axis is five columns from list index 17. This clear
                    // runs only when the output side is drawn, as in the base pass.
                    nodeID = m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (uint)iCntI * 5;
                    for (iCntJ = 0; iCntJ < 5; iCntJ++)
                    {
                        m_ItemRefChecker.SetNodeIDValue((nodeID + iCntJ), " ", m_bModified);
                    }
                    // The literal cases 1 and 2 are the same pulse/sign and CW/CCW modes as
                    // IndexPulseOutModePusi and IndexPulseOutModeCcw. A value of 99 for a device
                    // abandons the rest of this axis.
                    switch (m_IOCheckLibrary[lineNo, iCntI])
                    {
                        case 1:
                            {
                                // For axis slot 0 with devices 0 and 4 at N + 1 and N + 2, this
                                // marks column list[17] on row 1 and column list[17] + 1 on row 5.
                                Regist = m_IOCheckLibrary[(lineNo + 1), iCntI];
                                if (99 == Regist)
                                {
                                    continue;
                                }
                                nodeID = m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (uint)iCntI * 5;
                                m_ItemRefChecker[nodeID, Regist + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                Regist = m_IOCheckLibrary[(lineNo + 2), iCntI];
                                if (99 == Regist)
                                {
                                    continue;
                                }
                                m_ItemRefChecker[nodeID + 1, Regist + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                            }
                            break;
                        case 2:
                            {
                                // In CW/CCW mode, the same two device nodes feed columns list[17]
                                // + 2 and list[17] + 3 of the axis block.
                                Regist = m_IOCheckLibrary[(lineNo + 1), iCntI];
                                if (99 == Regist)
                                {
                                    continue;
                                }
                                nodeID = m_dwNodeIDList[OutputCheckMatrixAxis4CW] + (uint)iCntI * 5 + 2;
                                m_ItemRefChecker[nodeID, Regist + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                                Regist = m_IOCheckLibrary[(lineNo + 2), iCntI];
                                if (99 == Regist)
                                {
                                    continue;
                                }
                                m_ItemRefChecker[nodeID + 1, Regist + 1].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                            }
                            break;
                    }
                    // The clear signal uses a fixed row, 3 for CH1 and 4 for CH2, under the same
                    // three conditions as the base unit.
                    if (m_IOCheckLibrary[lineNo, iCntI] != 0 && CircleMark == m_IOCheckLibrary[(lineNo + OffsetOriginToPulseMode), iCntI] && CircleMark == m_IOCheckLibrary[(lineNo + OffsetClearToPulseMode), iCntI])//クリア信号コンディション表示処理
                    {
                        if (iCntI == 0)
                        {
                            rowNo2 = DeviceOffsetPosBaseClearSignCH1 + 1;
                        }
                        else
                        {
                            rowNo2 = DeviceOffsetPosBaseClearSignCH2 + 1;
                        }
                        nodeID = m_dwNodeIDList[OutputCheckMatrixAxis4CCW] + (uint)iCntI * 5;
                        m_ItemRefChecker[nodeID, rowNo2].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                    }
                }
            }
        }
        /// <summary>
        /// 高速Ｉ／Ｏ基本パラメータ増設情報テーブル使用なしのコンディション表示
        /// </summary>
        public void UpdateIOCheckForAddOPWM()
        {
            int iCntJ = 0;
            uint lineNo = 99;
            uint lineSet = 0;
            uint rowNum = 0x00;
            lineNo = 99;
            // ColPWMNum / 2 = 2 PWM output channels on fixed device rows: 2 for CH1 and 6 for CH2.
            for (iCntJ = 0; iCntJ < ColPWMNum/2; iCntJ++)
            {
                // rowNum names the column, list index 19 plus the channel, as in the base PWM
                // output pass. The flag comes from list index 34.
                rowNum = m_dwNodeIDList[OutputCheckMatrixAxis4ClearSignal] + (uint)iCntJ;
                m_ItemRefChecker.SetNodeIDValue(rowNum, " ", m_bModified);
                lineNo = m_dwNodeIDList[2 * 16 + 2];//グローバルラインセットHighSpeedIO3_1
                if (CircleMark == m_IOCheckLibrary[lineNo, iCntJ])
                {
                    lineSet = m_IOCheckLibrary[lineNo + 1, iCntJ];
                    if (iCntJ == 0)
                    {
                        lineSet = DeviceOffsetOPWMCH1;
                    }
                    else
                    {
                        lineSet = DeviceOffsetOPWMCH2;
                    }
                    m_ItemRefChecker[rowNum, (lineSet + 1)].SetValueString(StringResource.Instance.GetString(GXW3StringID.ID_ERR_STRING_GLOBAL_HIGH_SPEED_IO_RISE), m_bModified);
                }
            }
        }
        #endregion
        #region [繰り返しチェック管理]
        /// <summary>
        /// 入力確認での繰り返しチェック部分で何行目に参照を行っているのか返す。なるべく参照欄をまとめる。参照を行わない行はすべて0を入れる。
        /// </summary>
        public int GetInputRepeatCheckIndex(int iRow, string szValue)//FOR GetFixed
        {
            //	中盤の連続ラインセットのパターン参照を1行目で行ってエラーを削減し、２行目で全体をまとめて参照欄をまとめるというやり方をしているので、
            //	同じ値をエラーにして参照する場合は+15を行って繰り返しマトリックスに番号を書く。
            int swIndex = 0;

            // Rows 0 to 23 (the limit is the value of OutputCheckMatrixPWMCH4) form the function
            // section. Rows outside it map by offset, and everything else gives 0.
            if (iRow >= 0 && iRow <= OutputCheckMatrixPWMCH4)
            {
                // Title rows and RequestTime inside the range match no case and return 0, the same
                // value as Rise. So 0 stands both for the Rise index and for "no reference".
                switch (iRow)
                {
                    case (int)InputRepeat.Rise:
                        swIndex = 0;
                        break;
                    case (int)InputRepeat.Fall:
                        swIndex = 1;
                        break;
                    case (int)InputRepeat.RiseAndFall:
                        swIndex = 2;
                        break;
                    case (int)InputRepeat.PulseCatch:
                        swIndex = 3;
                        break;
                    case (int)InputRepeat.HighSpeedCountCH1:
                    case (int)InputRepeat.HighSpeedCountCH2:
                    case (int)InputRepeat.HighSpeedCountCH3:
                    case (int)InputRepeat.HighSpeedCountCH4:
                    case (int)InputRepeat.HighSpeedCountCH5:
                    case (int)InputRepeat.HighSpeedCountCH6:
                    case (int)InputRepeat.HighSpeedCountCH7:
                    case (int)InputRepeat.HighSpeedCountCH8:
                        // A counter row's index depends on its displayed pattern, not on the
                        // channel, so all eight channels can share matrix rows 4 to 7. An
                        // unrecognised pattern gives 0.
                        if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_0)))
                        {
                            swIndex = 4;// "2相1倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_1)))
                        {
                            swIndex = 5;// "2相2倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_2)))
                        {
                            swIndex = 6;// "2相4倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_3)))
                        {
                            swIndex = 7;// "BINサインA";
                        }
                        break;
                    case (int)InputRepeat.PulseWidthMeaureCH1:
                    case (int)InputRepeat.PulseWidthMeaureCH2:
                    case (int)InputRepeat.PulseWidthMeaureCH3:
                    case (int)InputRepeat.PulseWidthMeaureCH4:
                        swIndex = 8;
                        break;
                }
            }
            else
            {
                if ((iRow >= (int)InputRepeat.Axis1ExternalStartSignalPlusLogic) && (iRow <= (int)InputRepeat.Axis4InputSignal2))
                {
                    // Positioning rows 24 to 59 follow on in order after index 8. For example, 24
                    // - 15 = 9 and 59 - 15 = 44.
                    swIndex = iRow - 15;
                }
                else
                {
                    swIndex = 0;
                }
            }
            return swIndex;
        }
        /// <summary>
        /// 出力確認での繰り返しチェック部分で何行目に参照を行っているのか返す。なるべく参照欄をまとめる。参照を行わない行はすべて0を入れる
        /// </summary>
        public int GetOutputRepeatCheckIndex(int iRow)//FOR GetFixed
        {
            int swIndex = 0;
            // Axis rows map to their row minus 2, and PWM rows to their row minus 3, which skips
            // the PWM title. For example, Axis3CW (row 14) gives 12 and PWMCH2 (row 24) gives 21.
            // Title rows and values outside the enum give 0.
            switch (iRow)
            {
                case (int)OutputRepeat.Axis1Pulse:
                    swIndex = OutputCheckMatrixAxis1Pulse;
                    break;
                case (int)OutputRepeat.Axis1Sign:
                    swIndex = OutputCheckMatrixAxis1Sign;
                    break;
                case (int)OutputRepeat.Axis1CW:
                    swIndex = OutputCheckMatrixAxis1CW;
                    break;
                case (int)OutputRepeat.Axis1CCW:
                    swIndex = OutputCheckMatrixAxis1CCW;
                    break;
                case (int)OutputRepeat.Axis1ClearSignal:
                    swIndex = OutputCheckMatrixAxis1ClearSignal;
                    break;
                case (int)OutputRepeat.Axis2Pulse:
                    swIndex = OutputCheckMatrixAxis2Pulse;
                    break;
                case (int)OutputRepeat.Axis2Sign:
                    swIndex = OutputCheckMatrixAxis2Sign;
                    break;
                case (int)OutputRepeat.Axis2CW:
                    swIndex = OutputCheckMatrixAxis2CW;
                    break;
                case (int)OutputRepeat.Axis2CCW:
                    swIndex = OutputCheckMatrixAxis2CCW;
                    break;
                case (int)OutputRepeat.Axis2ClearSignal:
                    swIndex = OutputCheckMatrixAxis2ClearSignal;
                    break;
                case (int)OutputRepeat.Axis3Pulse:
                    swIndex = OutputCheckMatrixAxis3Pulse;
                    break;
                case (int)OutputRepeat.Axis3Sign:
                    swIndex = OutputCheckMatrixAxis3Sign;
                    break;
                case (int)OutputRepeat.Axis3CW:
                    swIndex = OutputCheckMatrixAxis3CW;
                    break;
                case (int)OutputRepeat.Axis3CCW:
                    swIndex = OutputCheckMatrixAxis3CCW;
                    break;
                case (int)OutputRepeat.Axis3ClearSignal:
                    swIndex = OutputCheckMatrixAxis3ClearSignal;
                    break;
                case (int)OutputRepeat.Axis4Pulse:
                    // The literal 15 is the same value as OutputCheckMatrixAxis4Pulse. Rows that
                    // are not listed, such as title rows, return 0.
                    swIndex = 15;
                    break;
                case (int)OutputRepeat.Axis4Sign:
                    swIndex = OutputCheckMatrixAxis4Sign;
                    break;
                case (int)OutputRepeat.Axis4CW:
                    swIndex = OutputCheckMatrixAxis4CW;
                    break;
                case (int)OutputRepeat.Axis4CCW:
                    swIndex = OutputCheckMatrixAxis4CCW;
                    break;
                case (int)OutputRepeat.Axis4ClearSignal:
                    swIndex = OutputCheckMatrixAxis4ClearSignal;
                    break;
                case (int)OutputRepeat.PWMCH1:
                    swIndex = OutputCheckMatrixPWMCH1;
                    break;
                case (int)OutputRepeat.PWMCH2:
                    swIndex = OutputCheckMatrixPWMCH2;
                    break;
                case (int)OutputRepeat.PWMCH3:
                    swIndex = OutputCheckMatrixPWMCH3;
                    break;
                case (int)OutputRepeat.PWMCH4:
                    swIndex = OutputCheckMatrixPWMCH4;
                    break;
            }
            return swIndex;
        }
        /// <summary>
        /// 入力確認での繰り返しチェック部分で何行目に参照を行っているのか返す。なるべく参照欄をまとめる。参照を行わない行はすべて0を入れる。
        /// </summary>
        public int GetInputRepeatCheckIndexForAdd(int iRow, string szValue)//FOR GetFixed
        {
            //	中盤の連続ラインセットのパターン参照を1行目で行ってエラーを削減し、２行目で全体をまとめて参照欄をまとめるというやり方をしているので、
            //	同じ値をエラーにして参照する場合は+15を行って繰り返しマトリックスに番号を書く。
            int swIndex = 0;

            // In the addition layout the function section is rows 0 to 15. The two counter
            // channels differ only in their fourth pattern: CH1 maps to 7 and CH2 maps to 8.
            if (iRow >= 0 && iRow <= 15)
            {
                // Counter CH1 and CH2 share the results 4 to 6 and differ only on the fourth
                // pattern. Both pulse width rows give 9. Row 15, the positioning title, is inside
                // the range but has no case, so it gives 0.
                switch (iRow)
                {
                    case (int)InputRepeatForAdd.Rise:
                        swIndex = 0;
                        break;
                    case (int)InputRepeatForAdd.Fall:
                        swIndex = 1;
                        break;
                    case (int)InputRepeatForAdd.RiseAndFall:
                        swIndex = 2;
                        break;
                    case (int)InputRepeatForAdd.PulseCatch:
                        swIndex = 3;
                        break;
                    case (int)InputRepeatForAdd.HighSpeedCountCH1:
                        if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_0)))
                        {
                            swIndex = 4;// "2相1倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_1)))
                        {
                            swIndex = 5;// "2相2倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_2)))
                        {
                            swIndex = 6;// "2相4倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_3)))
                        {
                            swIndex = 7;// "BINサインA";
                        }
                        break;
                    case (int)InputRepeatForAdd.HighSpeedCountCH2:
                        if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_0)))
                        {
                            swIndex = 4;// "2相1倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_1)))
                        {
                            swIndex = 5;// "2相2倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_2)))
                        {
                            swIndex = 6;// "2相4倍";
                        }
                        else if (szValue.Equals(StringResource.Instance.GetString(GXW3StringID.ID_STRING_PARAM_PATTERN_HSCOUNTER_3)))
                        {
                            swIndex = 8;// "SWサイン＋パルス";
                        }
                        break;
                    case (int)InputRepeatForAdd.PulseWidthMeaureCH1:
                    case (int)InputRepeatForAdd.PulseWidthMeaureCH2:
                        swIndex = 9;
                        break;
                }
            }
            else
            {
                 if ((iRow >= (int)InputRepeatForAdd.Axis1ExternalStartSignalPlusLogic)
                     && (iRow <= (int)InputRepeatForAdd.Axis2ZeroSignalPlusLogic))
                 {
                     // Addition positioning rows 16 to 29 follow index 9. For example, 16 - 6 = 10
                     // and 29 - 6 = 23.
                     swIndex = iRow - 6;
                 }
                 else
                 {
                     swIndex = 0;
                 }
            }
            return swIndex;
        }
        /// <summary>
        /// 出力確認での繰り返しチェック部分で何行目に参照を行っているのか返す。なるべく参照欄をまとめる。参照を行わない行はすべて0を入れる
        /// </summary>
        public int GetOutputRepeatCheckIndexForAdd(int iRow)//FOR GetFixed
        {
            int swIndex = 0;
            // Axis rows 2 to 11 map to 0 to 9 (row minus 2), and PWM rows 13 and 14 map to 10 and
            // 11 (row minus 3). Any other row, including the PWM title at row 12, gives 0.
            switch (iRow)
            {
                case (int)OutputRepeatForAdd.Axis1Pulse:
                    swIndex = OutputCheckMatrixAxis1PulseForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis1Sign:
                    swIndex = OutputCheckMatrixAxis1SignForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis1CW:
                    swIndex = OutputCheckMatrixAxis1CWForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis1CCW:
                    swIndex = OutputCheckMatrixAxis1CCWForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis1ClearSignal:
                    swIndex = OutputCheckMatrixAxis1ClearSignalForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis2Pulse:
                    swIndex = OutputCheckMatrixAxis2PulseForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis2Sign:
                    swIndex = OutputCheckMatrixAxis2SignForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis2CW:
                    swIndex = OutputCheckMatrixAxis2CWForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis2CCW:
                    swIndex = OutputCheckMatrixAxis2CCWForAdd;
                    break;
                case (int)OutputRepeatForAdd.Axis2ClearSignal:
                    swIndex = OutputCheckMatrixAxis2ClearSignalForAdd;
                    break;
                case (int)OutputRepeatForAdd.PWMCH1:
                    swIndex = OutputCheckMatrixPWMCH1ForAdd;
                    break;
                case (int)OutputRepeatForAdd.PWMCH2:
                    swIndex = OutputCheckMatrixPWMCH2ForAdd;
                    break;
            }
            return swIndex;
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public ParameterHighSpeedIOItemController(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }
        /// <summary>
        /// 繰り返しチェックの呼び出し。条件は、高速アクセスデバイス（割込み入力）テーブルのすべてのオブジェクトの入力元コードが同じ場合
        /// </summary>
        public void InputRepeatCheck(uint dwItemID, uint dwCheckItemID, int swIndex, int swCheckIndex)
        {
            // The addition flag selects one of the two built-in input matrices. swIndex and
            // swCheckIndex are passed as the two indexes of the matrix lookup.
            uint swCheck = 0;
            if (m_bAddHighSpeedIO)
            {
                swCheck = BuiltInArray.GetInteger(GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWInputRepeatCheckMatrix),
                    swIndex,
                    swCheckIndex);
            }
            else
            {
                swCheck = BuiltInArray.GetInteger(GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_InputRepeatCheckMatrix),
                    swIndex,
                    swCheckIndex);
            }
            // Only a cell equal to Repeat flags the items, and both items are set to true. This
            // method never clears the flag.
            if (Repeat == swCheck)//比較する2行が参照している2つの値が同じである    
            {
                ParameterChannelItemInfo pci = GetItemInfo_ItemID(dwItemID);
                ParameterChannelItemInfo pci2 = GetItemInfo_ItemID(dwCheckItemID);
                pci.ItemRepeat = true;
                pci2.ItemRepeat = true;
            }
        }
        /// <summary>
        /// 同上
        /// </summary>
        public void OutputRepeatCheck(uint dwItemID, uint dwCheckItemID, int swIndex, int swCheckIndex)
        {
            // Same steps as InputRepeatCheck, using the two output matrices. A matching cell marks
            // both items as repeats, and nothing is unmarked here.
            uint swCheck = 0;
            if (m_bAddHighSpeedIO)
            {
                swCheck = BuiltInArray.GetInteger(GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_AddPLSWOutputRepeatCheckMatrix),
                    swIndex,
                    swCheckIndex);
            }
            else
            {
                swCheck = BuiltInArray.GetInteger(GetBuiltInUnitArray((ushort)ItemBuiltInUnitKind.ItemBuiltInUnitKind_OutputRepeatCheckMatrix),
                    swIndex,
                    swCheckIndex);
            }
            if (Repeat == swCheck)//比較する2行が参照している2つの値が同じである 
            {
                ParameterChannelItemInfo pci = GetItemInfo_ItemID(dwItemID);
                ParameterChannelItemInfo pci2 = GetItemInfo_ItemID(dwCheckItemID);

                pci.ItemRepeat = true;
                pci2.ItemRepeat = true;
            }
        }
        /// <summary>
        /// 無効アイテムリストを取得
        /// </summary>
        public void GetInValiableItemList(uint dwItemID, ref List<uint> dwInvalidItemIDList)
        {
            // An invalid item returns at once and leaves the caller's list as it was.
            ParameterChannelItemInfo pci = GetItemInfo_ItemID(dwItemID);
            if (!pci.ItemValid)
            {
                return;
            }
            ushort wBaseRowNumber = 0;
            List<uint> dwItemIDList = new List<uint>();

            // Only the invalid ID list reaches the caller. The base row number and the control
            // item list are locals, and their results are dropped.
            pci.GetCtrlItemIDList(ref wBaseRowNumber, ref dwItemIDList, ref dwInvalidItemIDList);
        }
        /// <summary>
        /// 備考欄に応答時間のチェックがあるかどうか判定する
        /// </summary>
        public bool CheckInputAnswerTime(uint dwItemID)
        {
            int iCellNo = 0;
            int iCellRow = 0;

            // The item's display column and row identify its cell. Every other item in the same
            // column but a different row is checked.
            ParameterChannelItemInfo pci = this.GetItemInfo_ItemID(dwItemID);
            iCellNo = pci.DispCol;
            iCellRow = pci.DispRow;
            foreach (ParameterChannelItemInfo info in this)
            {
                if (iCellNo == info.DispCol && iCellRow != info.DispRow)
                {
                    string strValue = "";

                    info.GetValueString(ref strValue);
                    // A value counts as used unless it is empty or a single space. The first used
                    // cell ends the scan with true, and a column with no other used cell gives
                    // false.
                    if (strValue != "" && strValue != " ")//使用有効
                    {
                        return true;
                    }
                }                
            }
            return false;
        }
    }
}
