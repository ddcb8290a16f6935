using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
	/// <summary>
	/// Holds every monitored and settable item for the extended heating/cooling control mode and
	/// builds the per-channel grid lists for the parameter, control-order and register views.
	/// </summary>
	internal class HeatCoolExState : State
	{
		#region Data

        /// <summary>
        /// Channel numbers 0 to 3 used for most rows in every grid list this class builds.
        /// Replacing this array changes the channel set for all rows that reference it at once.
        /// </summary>
        public int[] CHList_HeatCoolEx = new int[] { 0,1,2,3};
		#region モニタエリア
		/// <summary>温度測定値</summary>
		public TempMeasure m_tempMeasure = new TempMeasure();
		#endregion

		#region 基本設定エリア
		/// <summary>目標設定値</summary>
		public TargetVal m_targetVal = new TargetVal();
		/// <summary>現在目標設定値モニタ</summary>
		public TargetValMonitor m_targetvalMonitor = new TargetValMonitor();
		/// <summary>積分時間</summary>
		public IntegrationTime m_IntegrationTime = new IntegrationTime();
		/// <summary>微分時間</summary>
		public DerivativeTime m_DerivativeTime = new DerivativeTime();
		/// <summary>感度調整</summary>
		public AdjustSensitivity m_AdjustSensitivity = new AdjustSensitivity();
		/// <summary>制御対象パラメータ</summary>
		public ControlledParameter m_ControlledParameter = new ControlledParameter();
		/// <summary>温度コンパイルフラグ</summary>
		public TempCompileFlag m_TempCompileFlag = new TempCompileFlag();
		/// <summary>加熱側比例帯</summary>
		private HeatProportionalBand m_HeatProportionalBand = new HeatProportionalBand();
		/// <summary>冷却側比例帯</summary>
		private CoolProportionalBand m_CoolProportionalBand = new CoolProportionalBand();
		/// <summary>加熱側操作量</summary>
		private HeatOperationAmount m_HeatOperationAmount = new HeatOperationAmount();
		/// <summary>冷却側操作量</summary>
		private CoolOperationAmount m_CoolOperationAmount = new CoolOperationAmount();
		/// <summary>操作量(MAN)</summary>
		private ManOutput m_ManOutput = new ManOutput();
		/// <summary>マニュアルリセット</summary>
		private ManualReset m_ManualReset = new ManualReset();
		/// <summary>加熱側制御周期</summary>
		private HeatControlCycle m_HeatControlCycle = new HeatControlCycle();
		/// <summary>冷却側制御周期</summary>
		private CoolControlCycle m_CoolControlCycle = new CoolControlCycle();
		/// <summary>加熱側トランジスタフラグ</summary>
		private HeatTransistorFlg m_HeatTransistorFlg = new HeatTransistorFlg();
		/// <summary>加熱側トランジスタオンディレイ</summary>
		private HeatTransistorOnDelay m_HeatTransistorOnDelay = new HeatTransistorOnDelay();
		/// <summary>冷却側トランジスタフラグ</summary>
		private CoolTransistorFlg m_CoolTransistorFlg = new CoolTransistorFlg();
		/// <summary>冷却側トランジスタオンディレイ</summary>
		private CoolTransistorOnDelay m_CoolTransistorOnDelay = new CoolTransistorOnDelay();
		/// <summary>オートチューニング状態</summary>
		public ATState m_ATState = new ATState();
		#endregion

		#region リミッタエリア
		/// <summary>リミッタ中フラグ</summary>
		public AlarmFlag m_AlarmFlag = new AlarmFlag();
		/// <summary>上限リミッタ</summary>
		public UpperLimiter m_UpperLimiter = new UpperLimiter();
		/// <summary>下限リミッタ</summary>
		public LowerLimiter m_LowerLimiter = new LowerLimiter();
		/// <summary>セットリミッタ（上昇方向)</summary>
		public SetLimiter_Rise m_SetLimiter_Rise = new SetLimiter_Rise();
		/// <summary>セットリミッタ（下降方向)</summary>
		public SetLimiter_Down m_SetLimiter_Down = new SetLimiter_Down();
		/// <summary>操作量出力上限リミッタ</summary>
		public UpperOutputLimiter m_UpperOutputLimiter = new UpperOutputLimiter();
		/// <summary>操作量変化リミッタ</summary>
		public OutChangeLimiter m_OutChangeLimiter = new OutChangeLimiter();
		#endregion

		#region 警報エリア
		/// <summary>警報SV1</summary>
		public AlarmSetVal1 m_AlarmSetVal1 = new AlarmSetVal1();
		/// <summary>警報SV2</summary>
		public AlarmSetVal2 m_AlarmSetVal2 = new AlarmSetVal2();
		/// <summary>警報SV3</summary>
		public AlarmSetVal3 m_AlarmSetVal3 = new AlarmSetVal3();
		/// <summary>警報SV4</summary>
		public AlarmSetVal4 m_AlarmSetVal4 = new AlarmSetVal4();
		/// <summary>警報不感帯</summary>
		public AlarmDeadZone m_AlarmDeadZone = new AlarmDeadZone();
		/// <summary>警報ディレイ回数</summary>
		public AlarmDelayTimes m_AlarmDelayTimes = new AlarmDelayTimes();
		#endregion

		#region 温度上昇機能エリア
		/// <summary>温度上昇幅</summary>
		public TempRiseRange m_TempRiseRange = new TempRiseRange();
		/// <summary>温度上昇ソーク</summary>
		public TempRiseSoak m_TempRiseSoak = new TempRiseSoak();
		/// <summary>温度上昇実行フラグ</summary>
		public TempRiseFlag m_TempRiseFlag = new TempRiseFlag();
		#endregion

		#region オートチューニングエリア
		/// <summary>AT動作点負荷設定</summary>
		public ATBias m_ATBias = new ATBias();
		/// <summary>AT実行モード</summary>
		public ATMode m_ATMode = new ATMode();
		/// <summary>AT動作時間設定</summary>
		public ATErrTime m_ATErrTime = new ATErrTime();
		/// <summary>PIDバックアップ</summary>
		public PIDATBackUp m_PIDATBackUp = new PIDATBackUp();
		#endregion

		#region 外乱抑制エリア
		/// <summary>ノイズ判定位置%</summary>
		public NoiseJudgePosition m_NoiseJudgePosition = new NoiseJudgePosition();
		/// <summary>目標値復帰時のオーバーシュート</summary>
		public TargetValReturnTurn m_TargetValReturnTurn = new TargetValReturnTurn();
		/// <summary>フィードフォワード量</summary>
		public FeedForward m_FeedForward = new FeedForward();
		/// <summary>フィードフォワードチューニング設定</summary>
		public FeedForwardTurning m_FeedForwardTurning = new FeedForwardTurning();
		/// <summary>フィードフォワード変化フラグ</summary>
		public FeedForwardChangeFlg m_FeedForwardChangeFlg = new FeedForwardChangeFlg();
		/// <summary>フィードフォワードチューニング状態</summary>
		public FeedForwardTurningState m_FeedForwardTurningState = new FeedForwardTurningState();
		/// <summary>フィードフォワードチューニングエラーフラグ</summary>
		public FeedForwardTurningErrFlg m_FeedForwardTurningErrFlg = new FeedForwardTurningErrFlg();
		/// <summary>フィードフォワード状態フラグ</summary>
		public FeedForwardReadyFlg m_FeedForwardReadyFlg = new FeedForwardReadyFlg();
		/// <summary>フィードフォワード強制リセット状態フラグ</summary>
		public FeedForwardForceReadyFlg m_FeedForwardForceReadyFlg = new FeedForwardForceReadyFlg();
		#endregion

		#region オーバーシュートエリア
		/// <summary>オーバーシュート強度</summary>
		public OverShootStrength m_OverShootStrength = new OverShootStrength();
		#endregion

		#region 制御オーダエリア
		/// <summary>MV(MANAUL)オーダー</summary>
		public MoveMode_Order m_MoveMode_Order = new MoveMode_Order();
		/// <summary>MV(MANAUL)ステータス</summary>
		public MoveMode_Status m_MoveMode_Status = new MoveMode_Status();
		/// <summary>AT_ORDER</summary>
		public AT_Order m_AT_Order = new AT_Order();
		/// <summary>AT_STATUS</summary>
		public AT_Status m_AT_Status = new AT_Status();
		/// <summary>PID演算停止指令</summary>
		public PIDStop_Order m_PIDStop_Order = new PIDStop_Order();
		/// <summary>バックアップ実行中オーダ</summary>
		public BackUp_Order m_BackUp_Order = new BackUp_Order();
		/// <summary>バックアップ実行中ステータス</summary>
		public BackUp_Status m_BackUp_Status = new BackUp_Status();
		/// <summary>フィードフォワード変動幅</summary>
		public FeedForwardSignal m_FeedForwardSignal = new FeedForwardSignal();
		/// <summary>フィードフォワード状態</summary>
		public FeedForwardState m_FeedForwardState = new FeedForwardState();
		/// <summary>AUTO/MAN切替フラグ</summary>
		public AutoManChange m_AutoManChange = new AutoManChange();
		#endregion

		#region その他
		/// <summary>MAN_MODE演算フラグ</summary>
		private ManModeFlg m_ManModeFlg = new ManModeFlg();
		#endregion

		#endregion

		#region Data クラス

		#region 基本設定エリア
		/// <summary>加熱側比例帯</summary>
		public class HeatProportionalBand : Data
		{
		}

		/// <summary>冷却側比例帯</summary>
		public class CoolProportionalBand : Data
		{
		}

		/// <summary>加熱側操作量</summary>
		public class HeatOperationAmount : Data
		{
		}

		/// <summary>冷却側操作量</summary>
		public class CoolOperationAmount : Data
		{
		}

		/// <summary>操作量(MAN)</summary>
		public class ManOutput : Data
		{
		}

		/// <summary>マニュアルリセット</summary>
		public class ManualReset : Data
		{
		}

		/// <summary>加熱側制御周期</summary>
		public class HeatControlCycle : Data
		{
		}

		/// <summary>冷却側制御周期</summary>
		public class CoolControlCycle : Data
		{
		}

		/// <summary>加熱側トランジスタフラグ</summary>
		public class HeatTransistorFlg : Data
		{
		}

		/// <summary>加熱側トランジスタオンディレイ</summary>
		public class HeatTransistorOnDelay : Data
		{
		}

		/// <summary>冷却側トランジスタフラグ</summary>
		public class CoolTransistorFlg : Data
		{
		}

		/// <summary>冷却側トランジスタオンディレイ</summary>
		public class CoolTransistorOnDelay : Data
		{
		}
		#endregion

		#region リミッタエリア
		/// <summary>操作量出力上限リミッタ</summary>
		public class UpperOutputLimiter : Data
		{
		}

		/// <summary>操作量変化リミッタ</summary>
		public class OutChangeLimiter : Data
		{
		}
		#endregion

		#region 外乱抑制エリア
		/// <summary>ノイズ判定位置%</summary>
		public class NoiseJudgePosition : Data
		{
		}

		/// <summary>目標値復帰時のオーバーシュート</summary>
		public class TargetValReturnTurn : Data
		{
		}

		/// <summary>フィードフォワード量</summary>
		public class FeedForward : Data
		{
		}

		/// <summary>フィードフォワードチューニング設定</summary>
		public class FeedForwardTurning : Data
		{
		}

		/// <summary>フィードフォワード変化フラグ</summary>
		public class FeedForwardChangeFlg : Data
		{
		}

		/// <summary>フィードフォワードチューニング状態</summary>
		public class FeedForwardTurningState : Data
		{
		}

		/// <summary>フィードフォワードチューニングエラーフラグ</summary>
		public class FeedForwardTurningErrFlg : Data
		{
		}

		/// <summary>フィードフォワード状態フラグ</summary>
		public class FeedForwardReadyFlg : Data
		{
		}

		/// <summary>フィードフォワード強制リセット状態フラグ</summary>
		public class FeedForwardForceReadyFlg : Data
		{
		}
		#endregion

		#region その他
		/// <summary>MAN_MODE演算フラグ</summary>
		public class ManModeFlg : State.Data
		{
		}
		#endregion

		#endregion

		#region public メソッド
		///<summary>
		///コンストラクタ
		///</summary>
		public HeatCoolExState(int iCH)
			:base(ENUM_CONTROL_MODE_KIND.CONTROL_MODE_HEAT_AND_COOL_EX)
		{
			// The string table is disposed when this block ends, so every GetString call that
			// fills a parameter name must stay inside the block.
			using (StringTable stringTable = StringTable.CreateStringTable(this))
			{
				// チャネル番号
				m_iCH = iCH;
                // The measurement list covers all four channels, 0 to 3, matching
                // CHList_HeatCoolEx.
                CHList_TempMeasure = new int[] { 0,1,2,3};
                // Holds the same four channels as CHList_HeatCoolEx, but as a separate array
                // object, so changing an element of one leaves the other as it is. Keeping the two
                // in step is up to whoever reassigns either of them.
                CHList_TargetVal = new int[] { 0, 1, 2, 3 };
                //　一旦最小値で作成
                CHList_MoveMode = new int[1];
                // Also one zero-filled entry, so the backup order and status start out on channel
                // 0 alone.
                CHList_BackUp = new int[1];

				#region モニタエリア

				#region 温度測定値
				// Every item below sets the same fields in the same order: group, name, type,
				// device, address, unit, increment, access, combo, common flag, chart type, plot
				// way and variable name.
				m_tempMeasure.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				// GetString is called while the table is still open. The returned string is stored
				// in the item, and because .NET strings are immutable it stays usable after the
				// table is disposed at the end of the using block.
				m_tempMeasure.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002001);// リソースから取得した文字列を格納する
				// A signed word, so readings below zero on the input range can be represented. The
				// target value, the temperature limiters and the four alarm set values use this
				// same signed type.
				m_tempMeasure.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				// U selects the word device, so the address below is a word number. The X and Y
				// items in the status and control-order areas address single bits on those devices
				// instead.
				m_tempMeasure.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Per-loop words for this mode sit in the 400 range (monitors) and the 500 range
				// (settings).
				m_tempMeasure.dAddress = 402;
				// Unit and minimum increment both follow the input range, so the scale shown is
				// not fixed in this class. Every item with the input-range unit also takes the
				// input-range increment except the temperature rise range, which keeps the unit
				// but uses a zero increment.
				m_tempMeasure.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_tempMeasure.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-only: the measurement is a monitor value and is not offered for writing,
				// unlike the target value defined next, which is read-write.
				m_tempMeasure.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// Numeric items replace the combo dictionary with null. The items that call Add on
				// this field show that it already holds a dictionary when the item is created, so
				// this assignment removes it for this item.
				m_tempMeasure.Dictionary_ComboVal = null;
				// FALSE keeps this item per-loop. Its grid rows come from a four-channel array
				// rather than from the one-entry arrays used by the items flagged common in the
				// control-order area.
				m_tempMeasure.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// Numeric values use the monitor chart type. Most two-state items further down,
				// the flags and most order bits, use the I/O-signal type instead.
				m_tempMeasure.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// The normal plot way. Only the sensitivity, the AT bias, the four alarm set
				// values, the alarm dead zone, the noise judgement position and the temperature
				// rise range choose another kind.
				m_tempMeasure.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				// The variable name is the field name without its m_ prefix. Every item in this
				// class that sets szVariableName follows that rule, so a new item keeps the
				// pattern by doing the same.
				m_tempMeasure.szVariableName = "tempMeasure";
				#endregion

				#endregion

				#region 基本設定エリア
				#region 目標設定値
				// The target value and the other per-loop control items share the
				// control-parameter group. The limiter, alarm, temperature rise, auto-tuning,
				// disturbance and overshoot items each use a group of their own further down.
				m_targetVal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_targetVal.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002002);// リソースから取得した文字列を格納する
				m_targetVal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_targetVal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Although this is a setting, its word lies in the 400 range, next to the heating
				// band at 431, the integral and derivative times at 432 and 433 and the alarm set
				// values at 434 to 437.
				m_targetVal.dAddress = 430;
				m_targetVal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_targetVal.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// The target value is read-write, while the current target monitor at 406 is
				// read-only.
				m_targetVal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// No combo list: the target is entered and shown as a number in input-range units,
				// like the measurement.
				m_targetVal.Dictionary_ComboVal = null;
				m_targetVal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetVal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_targetVal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_targetVal.szVariableName = "targetVal";
				#endregion

				#region 現在目標設定値モニタ
				m_targetvalMonitor.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_targetvalMonitor.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002003);// リソースから取得した文字列を格納する
				m_targetvalMonitor.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_targetvalMonitor.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The monitor is a separate word from the 430 setting, so the written target and
				// the value reported here are read independently and can show different numbers in
				// the grid.
				m_targetvalMonitor.dAddress = 406;
				m_targetvalMonitor.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_targetvalMonitor.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-only. Among the three list methods, only the register view adds this item;
				// the parameter view shows the target value at 430 instead.
				m_targetvalMonitor.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_targetvalMonitor.Dictionary_ComboVal = null;
				m_targetvalMonitor.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_targetvalMonitor.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_targetvalMonitor.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_targetvalMonitor.szVariableName = "targetvalMonitor";
				#endregion

				#region 積分時間
				m_IntegrationTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_IntegrationTime.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002004);// リソースから取得した文字列を格納する
				// The integral and derivative times are unsigned second values at adjacent words
				// 432 and 433.
				m_IntegrationTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_IntegrationTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_IntegrationTime.dAddress = 432;
				// Seconds with a zero increment, so the value steps in whole units. The integral
				// and derivative times share this unit with the two control cycles at 504 and 522.
				m_IntegrationTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_IntegrationTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-write, so the integral time can be changed from the grid as well as
				// monitored; the derivative time next to it has the same access.
				m_IntegrationTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_IntegrationTime.Dictionary_ComboVal = null;
				m_IntegrationTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_IntegrationTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_IntegrationTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_IntegrationTime.szVariableName = "IntegrationTime";
				#endregion

				#region 微分時間
				m_DerivativeTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_DerivativeTime.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002005);// リソースから取得した文字列を格納する
				// Unsigned, like the integral time beside it, so only values from zero upward can
				// be represented in this word.
				m_DerivativeTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_DerivativeTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_DerivativeTime.dAddress = 433;
				m_DerivativeTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_DerivativeTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_DerivativeTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_DerivativeTime.Dictionary_ComboVal = null;
				m_DerivativeTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_DerivativeTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_DerivativeTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_DerivativeTime.szVariableName = "DerivativeTime";
				#endregion

				#region 感度調整
				m_AdjustSensitivity.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_AdjustSensitivity.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002006);// リソースから取得した文字列を格納する
				m_AdjustSensitivity.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AdjustSensitivity.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 516 lies among the 500-range settings, after the set limiters at 511 to 514
				// and just before the manual reset at 517.
				m_AdjustSensitivity.dAddress = 516;
				m_AdjustSensitivity.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AdjustSensitivity.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AdjustSensitivity.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AdjustSensitivity.Dictionary_ComboVal = null;
				m_AdjustSensitivity.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AdjustSensitivity.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// This uses the adjust-sensitivity handling. The AT bias below uses the same
				// protWay value.
				m_AdjustSensitivity.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
				m_AdjustSensitivity.szVariableName = "AdjustSensitivity";
				#endregion

				#region 制御対象パラメータ
				m_ControlledParameter.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ControlledParameter.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002032);// リソースから取得した文字列を格納する
				// An unsigned word whose value is shown through the combo list rather than as a
				// number. The NONE unit and zero increment go with that, since there is no scale
				// to apply to a choice.
				m_ControlledParameter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_ControlledParameter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 505 sits just after the heating control cycle at 504 and before the
				// temperature rise range at 506.
				m_ControlledParameter.dAddress = 505;
				m_ControlledParameter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ControlledParameter.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ControlledParameter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// The combo keys are the raw register values 0, 1 and 2, and the value read from
				// address 505 is looked up by these keys.
				m_ControlledParameter.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001001));
				// Dictionary.Add throws ArgumentException on a repeated key, so each key may be
				// added only once per item. Adding another choice means a new key, never a second
				// Add for a key already present.
				m_ControlledParameter.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001002));
				m_ControlledParameter.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001003));
				m_ControlledParameter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ControlledParameter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ControlledParameter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ControlledParameter.szVariableName = "ControlledParameter";
				#endregion

				#region 温度コンパイルフラグ
				// Although read-only and shown as a signal, the compile flag sits in the
				// control-parameter group together with the PID settings and the target value.
				m_TempCompileFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_TempCompileFlag.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002007);// リソースから取得した文字列を格納する
				// This word is read in separate-bit form. The two combo keys 0 and 1 give the text
				// for each bit state.
				m_TempCompileFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
				m_TempCompileFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The word at address 43 is outside the 400 and 500 ranges used by the per-loop
				// items around it.
				m_TempCompileFlag.dAddress = 43;
				m_TempCompileFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TempCompileFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-only; the value is reported by the device and is not offered for writing
				// from the grid.
				m_TempCompileFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// Keys 0 and 1 use the shared string pair 2001004 and 2001005, the pair that most
				// two-state items in this class use for their combo text.
				m_TempCompileFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_TempCompileFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_TempCompileFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// The I/O-signal chart type matches the two-state combo above. The numeric items
				// before it use the monitor type.
				m_TempCompileFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TempCompileFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempCompileFlag.szVariableName = "TempCompileFlag";
				#endregion

				#region 加熱側比例帯
				m_HeatProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatProportionalBand.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002065);// リソースから取得した文字列を格納する
				// Unsigned, so the band cannot be negative. The heating and cooling bands use the
				// same type, unit, increment and access, and differ only in name and address.
				m_HeatProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_HeatProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heating band at 431 and cooling band at 439 are not adjacent. The alarm set
				// values fill 434 to 437 between them.
				m_HeatProportionalBand.dAddress = 431;
				// Input-range unit and increment, the same scale as the target value and the
				// temperature limiters.
				m_HeatProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_HeatProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_HeatProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_HeatProportionalBand.Dictionary_ComboVal = null;
				m_HeatProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatProportionalBand.szVariableName = "HeatProportionalBand";
				#endregion

				#region 冷却側比例帯
				m_CoolProportionalBand.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolProportionalBand.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002066);// リソースから取得した文字列を格納する
				m_CoolProportionalBand.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_CoolProportionalBand.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_CoolProportionalBand.dAddress = 439;
				m_CoolProportionalBand.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_CoolProportionalBand.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-write like the heating band, so both sides can be set independently of each
				// other.
				m_CoolProportionalBand.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_CoolProportionalBand.Dictionary_ComboVal = null;
				m_CoolProportionalBand.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolProportionalBand.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolProportionalBand.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolProportionalBand.szVariableName = "CoolProportionalBand";
				#endregion

				#region 加熱側操作量
				m_HeatOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatOperationAmount.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002067);// リソースから取得した文字列を格納する
				// A signed word although the operation amounts are percentages, so values below
				// zero remain representable in the word.
				m_HeatOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_HeatOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heating and cooling amounts are separate words, 403 and 408, and are read-only
				// monitors.
				m_HeatOperationAmount.dAddress = 403;
				// Percent with the first-place increment. Every percent item in this class, from
				// the operation amounts and manual output to the limiters and the feedforward
				// amount, uses this same pair.
				m_HeatOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_HeatOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_HeatOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatOperationAmount.Dictionary_ComboVal = null;
				m_HeatOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatOperationAmount.szVariableName = "HeatOperationAmount";
				#endregion

				#region 冷却側操作量
				m_CoolOperationAmount.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolOperationAmount.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002068);// リソースから取得した文字列を格納する
				m_CoolOperationAmount.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_CoolOperationAmount.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 408 is five words after the heating amount at 403, the same offset that
				// separates the heating transistor word 405 from the cooling one at 410.
				m_CoolOperationAmount.dAddress = 408;
				m_CoolOperationAmount.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_CoolOperationAmount.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_CoolOperationAmount.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolOperationAmount.Dictionary_ComboVal = null;
				m_CoolOperationAmount.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolOperationAmount.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolOperationAmount.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolOperationAmount.szVariableName = "CoolOperationAmount";
				#endregion

				#region 操作量(MAN)
				m_ManOutput.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ManOutput.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002028);// リソースから取得した文字列を格納する
				// A signed word with the same type and percent scale as the heating and cooling
				// amounts, but read-write where those are read-only.
				m_ManOutput.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ManOutput.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The manual output (519) is read-write with percent units. The heating and
				// cooling operation amounts at 403 and 408 are read-only.
				m_ManOutput.dAddress = 519;
				m_ManOutput.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_ManOutput.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_ManOutput.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ManOutput.Dictionary_ComboVal = null;
				m_ManOutput.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManOutput.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ManOutput.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ManOutput.szVariableName = "ManOutput";
				#endregion

				#region マニュアルリセット
				m_ManualReset.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_ManualReset.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002029);// リソースから取得した文字列を格納する
				// A signed percent word on the same scale as the manual output at 519.
				m_ManualReset.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ManualReset.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ManualReset.dAddress = 517;
				m_ManualReset.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_ManualReset.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				// Read-write, so the reset value is set from the grid like the manual output and
				// the AUTO/MAN word next to it.
				m_ManualReset.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ManualReset.Dictionary_ComboVal = null;
				m_ManualReset.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManualReset.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ManualReset.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ManualReset.szVariableName = "ManualReset";
				#endregion

				#region 加熱側制御周期
				m_HeatControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatControlCycle.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002069);// リソースから取得した文字列を格納する
				// The integral and derivative times use the unsigned type for seconds and the two
				// control cycles use the signed type, so seconds values are carried in two
				// different word types in this class.
				m_HeatControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_HeatControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Heating cycle at 504 and cooling cycle at 522 are both signed words in seconds.
				m_HeatControlCycle.dAddress = 504;
				m_HeatControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				// Zero increment, so the cycle is a whole number of seconds, as the integral and
				// derivative times are.
				m_HeatControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_HeatControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_HeatControlCycle.Dictionary_ComboVal = null;
				m_HeatControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_HeatControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatControlCycle.szVariableName = "HeatControlCycle";
				#endregion

				#region 冷却側制御周期
				m_CoolControlCycle.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolControlCycle.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002070);// リソースから取得した文字列を格納する
				m_CoolControlCycle.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_CoolControlCycle.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_CoolControlCycle.dAddress = 522;
				m_CoolControlCycle.engUnit = ENUM_ENG_UNIT.ENG_UNIT_SECOND;
				m_CoolControlCycle.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolControlCycle.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_CoolControlCycle.Dictionary_ComboVal = null;
				m_CoolControlCycle.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolControlCycle.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_CoolControlCycle.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolControlCycle.szVariableName = "CoolControlCycle";
				#endregion

				#region 加熱側トランジスタフラグ
				m_HeatTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatTransistorFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002061);// リソースから取得した文字列を格納する
				// Select-bit type, unlike the compile flag and the MAN_MODE flag, which use the
				// separate-bit type on words 43 and 44.
				m_HeatTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_HeatTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// A whole-number 405 with the select-bit type. The two heating-side transistor
				// items are the only items in this class built on word 405.
				m_HeatTransistorFlg.dAddress = 405;
				m_HeatTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_HeatTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-only; both heating-side transistor items are monitors, as are the two
				// cooling-side ones.
				m_HeatTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatTransistorFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_HeatTransistorFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_HeatTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// I/O-signal chart type, matching the two-state combo built just above.
				m_HeatTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_HeatTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatTransistorFlg.szVariableName = "HeatTransistorFlg";
				#endregion

				#region 加熱側トランジスタオンディレイ
				m_HeatTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_HeatTransistorOnDelay.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002062);// リソースから取得した文字列を格納する
				m_HeatTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_HeatTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The fraction after the word address picks a bit inside word 405. The transistor
				// flag above sits at 405, so both values come from one word, which is why the data
				// type is the select-bit kind rather than a plain word.
				m_HeatTransistorOnDelay.dAddress = 405.8;
				m_HeatTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_HeatTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_HeatTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_HeatTransistorOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_HeatTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_HeatTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_HeatTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_HeatTransistorOnDelay.szVariableName = "HeatTransistorOnDelay";
				#endregion

				#region 冷却側トランジスタフラグ
				m_CoolTransistorFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolTransistorFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002063);// リソースから取得した文字列を格納する
				m_CoolTransistorFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_CoolTransistorFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The cooling-side word, read-only like its heating counterpart at 405 and
				// carrying the same two-key combo.
				m_CoolTransistorFlg.dAddress = 410;
				m_CoolTransistorFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_CoolTransistorFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolTransistorFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolTransistorFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_CoolTransistorFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_CoolTransistorFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolTransistorFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_CoolTransistorFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolTransistorFlg.szVariableName = "CoolTransistorFlg";
				#endregion

				#region 冷却側トランジスタオンディレイ
				m_CoolTransistorOnDelay.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_PARAM;
				m_CoolTransistorOnDelay.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002064);// リソースから取得した文字列を格納する
				m_CoolTransistorOnDelay.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_CoolTransistorOnDelay.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Same pattern as the heating side: 410.8 is a bit inside word 410, whose flag is
				// defined just above. dAddress must be a floating-point field to accept these
				// fractional values.
				m_CoolTransistorOnDelay.dAddress = 410.8;
				m_CoolTransistorOnDelay.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_CoolTransistorOnDelay.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_CoolTransistorOnDelay.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_CoolTransistorOnDelay.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_CoolTransistorOnDelay.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_CoolTransistorOnDelay.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_CoolTransistorOnDelay.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_CoolTransistorOnDelay.szVariableName = "CoolTransistorOnDelay";
				#endregion

				#region オートチューニング状態
				// This is an input-signal item on the X device, unlike the U-device words around
				// it.
				m_ATState.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
				m_ATState.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003008);// リソースから取得した文字列を格納する
				// A single bit rather than a word, so the value read is 0 or 1 and maps directly
				// onto the two combo keys below.
				m_ATState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				// X is the input-bit device here. The matching order bit on the Y device, Y4, is
				// the AT order item in the control-order area.
				m_ATState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				// X4 is read both as this AT state and as the AT_STATUS bit below. Both
				// definitions point at the same input bit.
				m_ATState.dAddress = 4;
				m_ATState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ATState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-only: an X input bit is reported by the device, not written.
				m_ATState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_ATState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_ATState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_ATState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_ATState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATState.szVariableName = "ATState";
				#endregion

				#endregion

				#region リミッタエリア
				#region リミッタ中フラグ
				// This is in the limiter area but is an input bit on X, not a U word.
				m_AlarmFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_INPUT_SIGNAL;
				m_AlarmFlag.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003009);// リソースから取得した文字列を格納する
				// A single bit, read as 0 or 1 against the shared pair of combo strings.
				m_AlarmFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_AlarmFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				// X12 here is an input bit, distinct from the Y12 PID stop order through
				// deviceType.
				m_AlarmFlag.dAddress = 12;
				m_AlarmFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AlarmFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AlarmFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_AlarmFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_AlarmFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_AlarmFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AlarmFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_AlarmFlag.szVariableName = "AlarmFlag";
				#endregion

				#region 上限リミッタ
				// The limiter group collects the four temperature limiters and the two percent
				// limiters defined later in this area; the limiter flag above is kept in the
				// input-signal group instead.
				m_UpperLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_UpperLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002008);// リソースから取得した文字列を格納する
				m_UpperLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_UpperLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Upper and lower limiters and the two set limiters occupy 511 to 514 in that
				// order.
				m_UpperLimiter.dAddress = 511;
				m_UpperLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_UpperLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-write; the upper limiter at 511 and the lower at 512 are both set as
				// input-range values.
				m_UpperLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_UpperLimiter.Dictionary_ComboVal = null;
				m_UpperLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_UpperLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_UpperLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_UpperLimiter.szVariableName = "UpperLimiter";
				#endregion

				#region 下限リミッタ
				m_LowerLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_LowerLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002009);// リソースから取得した文字列を格納する
				m_LowerLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_LowerLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_LowerLimiter.dAddress = 512;
				m_LowerLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_LowerLimiter.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_LowerLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_LowerLimiter.Dictionary_ComboVal = null;
				m_LowerLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_LowerLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_LowerLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_LowerLimiter.szVariableName = "LowerLimiter";
				#endregion

				#region セットリミッタ（上昇方向)
				m_SetLimiter_Rise.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_SetLimiter_Rise.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002010);// リソースから取得した文字列を格納する
				m_SetLimiter_Rise.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_SetLimiter_Rise.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_SetLimiter_Rise.dAddress = 513;
				m_SetLimiter_Rise.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_SetLimiter_Rise.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_SetLimiter_Rise.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_SetLimiter_Rise.Dictionary_ComboVal = null;
				m_SetLimiter_Rise.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_SetLimiter_Rise.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_SetLimiter_Rise.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_SetLimiter_Rise.szVariableName = "SetLimiter_Rise";
				#endregion

				#region セットリミッタ（下降方向)
				m_SetLimiter_Down.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_SetLimiter_Down.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002011);// リソースから取得した文字列を格納する
				m_SetLimiter_Down.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_SetLimiter_Down.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_SetLimiter_Down.dAddress = 514;
				m_SetLimiter_Down.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_SetLimiter_Down.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_SetLimiter_Down.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_SetLimiter_Down.Dictionary_ComboVal = null;
				m_SetLimiter_Down.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_SetLimiter_Down.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_SetLimiter_Down.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_SetLimiter_Down.szVariableName = "SetLimiter_Down";
				#endregion

				#region 操作量出力上限リミッタ
				m_UpperOutputLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_UpperOutputLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002045);// リソースから取得した文字列を格納する
				m_UpperOutputLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_UpperOutputLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The output upper limiter (508) and change limiter (510) are percent values, not
				// input-range values.
				m_UpperOutputLimiter.dAddress = 508;
				m_UpperOutputLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_UpperOutputLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				// Read-write: the percent limiters are settings, unlike the heating and cooling
				// operation amounts at 403 and 408, which are read-only monitors.
				m_UpperOutputLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_UpperOutputLimiter.Dictionary_ComboVal = null;
				m_UpperOutputLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_UpperOutputLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_UpperOutputLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_UpperOutputLimiter.szVariableName = "UpperOutputLimiter";
				#endregion

				#region 操作量変化リミッタ
				m_OutChangeLimiter.category = ENUM_PARAM_GROUP.PARAM_GROUP_LIMITOR;
				m_OutChangeLimiter.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002047);// リソースから取得した文字列を格納する
				m_OutChangeLimiter.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_OutChangeLimiter.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 510 holds the change limiter; the output upper limiter is at 508, two words
				// before it.
				m_OutChangeLimiter.dAddress = 510;
				m_OutChangeLimiter.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_OutChangeLimiter.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				m_OutChangeLimiter.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_OutChangeLimiter.Dictionary_ComboVal = null;
				m_OutChangeLimiter.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_OutChangeLimiter.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_OutChangeLimiter.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_OutChangeLimiter.szVariableName = "OutChangeLimiter";
				#endregion

				#endregion

				#region 警報エリア
				#region 警報SV1
				// Alarm items form their own group: the four set values at 434 to 437, then the
				// dead zone at 531 and the delay count at 532.
				m_AlarmSetVal1.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal1.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002012);// リソースから取得した文字列を格納する
				m_AlarmSetVal1.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal1.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 434 lies in the 400 range with the target and PID words, while the dead
				// zone and delay count sit in the 500 range.
				m_AlarmSetVal1.dAddress = 434;
				m_AlarmSetVal1.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal1.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				// Read-write, like all six items in the alarm group.
				m_AlarmSetVal1.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal1.Dictionary_ComboVal = null;
				m_AlarmSetVal1.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal1.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// All four alarm set values use the alarm protWay on consecutive words 434 to 437.
				// The dead zone uses its own kind.
				m_AlarmSetVal1.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal1.szVariableName = "AlarmSetVal1";
				#endregion

				#region 警報SV2
				m_AlarmSetVal2.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal2.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002013);// リソースから取得した文字列を格納する
				m_AlarmSetVal2.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal2.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal2.dAddress = 435;
				m_AlarmSetVal2.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal2.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal2.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal2.Dictionary_ComboVal = null;
				m_AlarmSetVal2.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal2.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal2.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal2.szVariableName = "AlarmSetVal2";
				#endregion

				#region 警報SV3
				m_AlarmSetVal3.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal3.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002014);// リソースから取得した文字列を格納する
				m_AlarmSetVal3.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal3.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal3.dAddress = 436;
				m_AlarmSetVal3.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal3.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal3.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal3.Dictionary_ComboVal = null;
				m_AlarmSetVal3.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal3.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal3.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal3.szVariableName = "AlarmSetVal3";
				#endregion

				#region 警報SV4
				m_AlarmSetVal4.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmSetVal4.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002015);// リソースから取得した文字列を格納する
				m_AlarmSetVal4.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmSetVal4.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmSetVal4.dAddress = 437;
				m_AlarmSetVal4.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmSetVal4.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmSetVal4.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmSetVal4.Dictionary_ComboVal = null;
				m_AlarmSetVal4.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmSetVal4.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmSetVal4.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM;
				m_AlarmSetVal4.szVariableName = "AlarmSetVal4";
				#endregion

				#region 警報不感帯
				m_AlarmDeadZone.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmDeadZone.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002016);// リソースから取得した文字列を格納する
				m_AlarmDeadZone.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmDeadZone.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Words 531 and 532 hold the dead zone and the delay count, away from the set
				// values in the 430s.
				m_AlarmDeadZone.dAddress = 531;
				m_AlarmDeadZone.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_AlarmDeadZone.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_AlarmDeadZone.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmDeadZone.Dictionary_ComboVal = null;
				m_AlarmDeadZone.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmDeadZone.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// The dead zone at 531 uses the alarm-dead-zone protWay, unlike the four set
				// values above.
				m_AlarmDeadZone.protWay = ENUM_PROT_WAY.PROT_WAY_ALARM_DEADZONE;
				m_AlarmDeadZone.szVariableName = "AlarmDeadZone";
				#endregion

				#region 警報ディレイ回数
				m_AlarmDelayTimes.category = ENUM_PARAM_GROUP.PARAM_GROUP_ALARM;
				m_AlarmDelayTimes.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002017);// リソースから取得した文字列を格納する
				// A signed word holding a count; it is the only item in this class that uses the
				// times unit.
				m_AlarmDelayTimes.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AlarmDelayTimes.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AlarmDelayTimes.dAddress = 532;
				// The delay is a count, so it uses the times unit with no decimal increment.
				m_AlarmDelayTimes.engUnit = ENUM_ENG_UNIT.ENG_UNIT_TIMES;
				m_AlarmDelayTimes.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AlarmDelayTimes.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AlarmDelayTimes.Dictionary_ComboVal = null;
				m_AlarmDelayTimes.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AlarmDelayTimes.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AlarmDelayTimes.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_AlarmDelayTimes.szVariableName = "AlarmDelayTimes";
				#endregion

				#endregion

				#region 温度上昇機能エリア
				#region 温度上昇幅
				// The temperature rise group has three items: the range at 506, the soak at 507
				// and the run flag read from 404.
				m_TempRiseRange.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseRange.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002018);// リソースから取得した文字列を格納する
				m_TempRiseRange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TempRiseRange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempRiseRange.dAddress = 506;
				m_TempRiseRange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				// Zero increment although the unit follows the input range; every other
				// input-range item in this class also takes the input-range increment.
				m_TempRiseRange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempRiseRange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseRange.Dictionary_ComboVal = null;
				m_TempRiseRange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseRange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// The rise range carries the protWay named for a loop-disconnect dead band, not
				// the normal one.
				m_TempRiseRange.protWay = ENUM_PROT_WAY.PROT_WAY_ROOP_DISCONNECT_DEAD_BAND;
				m_TempRiseRange.szVariableName = "TempRiseRange";
				#endregion

				#region 温度上昇ソーク
				m_TempRiseSoak.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseSoak.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002019);// リソースから取得した文字列を格納する
				m_TempRiseSoak.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TempRiseSoak.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TempRiseSoak.dAddress = 507;
				// Minutes, the same unit as the AT time at 544; these two are the only
				// minute-valued items in this class.
				m_TempRiseSoak.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
				m_TempRiseSoak.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TempRiseSoak.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_TempRiseSoak.Dictionary_ComboVal = null;
				m_TempRiseSoak.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseSoak.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_TempRiseSoak.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempRiseSoak.szVariableName = "TempRiseSoak";
				#endregion

				#region 温度上昇実行フラグ
				m_TempRiseFlag.category = ENUM_PARAM_GROUP.PARAM_GROUP_RISE_TEMP;
				m_TempRiseFlag.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002020);// リソースから取得した文字列を格納する
				m_TempRiseFlag.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_TempRiseFlag.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// This flag is read as a plain unsigned word with an on/off combo rather than as a
				// bit.
				m_TempRiseFlag.dAddress = 404;
				m_TempRiseFlag.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TempRiseFlag.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-only; the flag reports its state through the two-key combo and is not set
				// from here.
				m_TempRiseFlag.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_TempRiseFlag.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_TempRiseFlag.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_TempRiseFlag.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TempRiseFlag.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_TempRiseFlag.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TempRiseFlag.szVariableName = "TempRiseFlag";
				#endregion

				#endregion

				#region オートチューニングエリア
				#region AT動作点負荷設定
				// The auto-tuning group gathers the AT settings at 543, 544, 546 and 547. The AT
				// order and status bits sit in the control-order area instead.
				m_ATBias.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATBias.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002021);// リソースから取得した文字列を格納する
				m_ATBias.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATBias.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATBias.dAddress = 546;
				m_ATBias.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_ATBias.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_ATBias.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATBias.Dictionary_ComboVal = null;
				m_ATBias.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATBias.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// Shares the adjust-sensitivity protWay with the sensitivity item, though it sits
				// in the auto-tuning group.
				m_ATBias.protWay = ENUM_PROT_WAY.PROT_WAY_ADJUST_SENSITIVITY;
				m_ATBias.szVariableName = "ATBias";
				#endregion

				#region AT実行モード
				m_ATMode.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATMode.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002022);// リソースから取得した文字列を格納する
				// A signed word with a two-entry combo, so the mode is chosen by key 0 or 1 rather
				// than typed as a number.
				m_ATMode.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATMode.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The AT mode at 543 and the AT time at 544 are adjacent. The bias at 546 and the
				// backup at 547 follow.
				m_ATMode.dAddress = 543;
				m_ATMode.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ATMode.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATMode.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// Its own string pair, 2001006 and 2001007, not the shared pair used by the flags.
				m_ATMode.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001006));
				m_ATMode.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001007));
				m_ATMode.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATMode.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ATMode.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATMode.szVariableName = "ATMode";
				#endregion

				#region AT動作時間設定
				m_ATErrTime.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_ATErrTime.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002023);// リソースから取得した文字列を格納する
				m_ATErrTime.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_ATErrTime.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_ATErrTime.dAddress = 544;
				// The value is counted in minutes, as the temperature-rise soak is.
				m_ATErrTime.engUnit = ENUM_ENG_UNIT.ENG_UNIT_MINUTES;
				m_ATErrTime.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ATErrTime.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_ATErrTime.Dictionary_ComboVal = null;
				m_ATErrTime.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ATErrTime.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_ATErrTime.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_ATErrTime.szVariableName = "ATErrTime";
				#endregion

				#region PIDバックアップ
				m_PIDATBackUp.category = ENUM_PARAM_GROUP.PARAM_GROUP_AUTO_TURNING;
				m_PIDATBackUp.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002024);// リソースから取得した文字列を格納する
				m_PIDATBackUp.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_PIDATBackUp.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_PIDATBackUp.dAddress = 547;
				m_PIDATBackUp.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_PIDATBackUp.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_PIDATBackUp.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// The PID backup is read-write and shown as an on/off signal.
				m_PIDATBackUp.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_PIDATBackUp.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_PIDATBackUp.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// The I/O-signal chart type goes with the two-key combo, although this item is a
				// writable word rather than a bit.
				m_PIDATBackUp.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_PIDATBackUp.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_PIDATBackUp.szVariableName = "PIDATBackUp";
				#endregion
				#endregion

				#region 外乱抑制エリア
				#region ノイズ判定位置%
				// The disturbance-suppression group covers words 557 to 561 and the feedforward
				// monitor words 416 to 418.
				m_NoiseJudgePosition.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_NoiseJudgePosition.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002057);// リソースから取得した文字列を格納する
				m_NoiseJudgePosition.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_NoiseJudgePosition.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Word 557 starts the run 557 to 562: noise position, return overshoot,
				// feedforward signal, feedforward amount, tuning setting and overshoot strength,
				// in that order.
				m_NoiseJudgePosition.dAddress = 557;
				m_NoiseJudgePosition.engUnit = ENUM_ENG_UNIT.ENG_UNIT_INPUTRANGE;
				m_NoiseJudgePosition.minInc = ENUM_MIN_INC.MIN_INC_INPUTRANGE;
				m_NoiseJudgePosition.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_NoiseJudgePosition.Dictionary_ComboVal = null;
				m_NoiseJudgePosition.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_NoiseJudgePosition.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				// The noise judgement position has its own protWay value. Its unit and increment
				// follow the input range.
				m_NoiseJudgePosition.protWay = ENUM_PROT_WAY.PROT_WAY_NOISE_JUDGE_POSITION;
				m_NoiseJudgePosition.szVariableName = "NoiseJudgePosition";
				#endregion

				#region 目標値復帰時のオーバーシュート
				m_TargetValReturnTurn.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_TargetValReturnTurn.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002058);// リソースから取得した文字列を格納する
				m_TargetValReturnTurn.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_TargetValReturnTurn.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_TargetValReturnTurn.dAddress = 558;
				// No unit and a zero increment: the value is a combo key from 0 to 10, not a
				// measured quantity.
				m_TargetValReturnTurn.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_TargetValReturnTurn.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_TargetValReturnTurn.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// Keys 0 to 10 are the raw values. The first five strings are the same ones used
				// by the overshoot strength below.
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001008));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001009));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001010));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001011));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001012));
				// The string IDs jump from 2001012 to 2001024 at key 5; keys 5 to 10 use six
				// strings that the overshoot strength list does not include.
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(5, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001024));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(6, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001025));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(7, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001026));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(8, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001027));
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(9, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001028));
				// Key 10 is the last entry, so this dictionary holds eleven keys; a value above 10
				// read from 558 has no entry here.
				m_TargetValReturnTurn.Dictionary_ComboVal.Add(10, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001029));
				m_TargetValReturnTurn.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_TargetValReturnTurn.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_TargetValReturnTurn.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_TargetValReturnTurn.szVariableName = "TargetValReturnTurn";
				#endregion

				#region フィードフォワード量
				// The feedforward amount is a percent value at 560. The tuning setting at 561
				// follows it.
				m_FeedForward.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForward.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002052);// リソースから取得した文字列を格納する
				m_FeedForward.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForward.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForward.dAddress = 560;
				m_FeedForward.engUnit = ENUM_ENG_UNIT.ENG_UNIT_PERCENT;
				m_FeedForward.minInc = ENUM_MIN_INC.MIN_INC_FIRST_PLACE;
				// Read-write percent value, on the same scale as the other percent items.
				m_FeedForward.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_FeedForward.Dictionary_ComboVal = null;
				m_FeedForward.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForward.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_FeedForward.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForward.szVariableName = "FeedForward";
				#endregion

				#region フィードフォワードチューニング設定
				m_FeedForwardTurning.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurning.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002053);// リソースから取得した文字列を格納する
				m_FeedForwardTurning.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardTurning.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardTurning.dAddress = 561;
				m_FeedForwardTurning.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurning.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurning.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// Two keys, 0 and 1, with their own strings rather than the common on/off pair.
				m_FeedForwardTurning.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001032));
				m_FeedForwardTurning.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001033));
				m_FeedForwardTurning.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// Shown as a signal because its two keys make it a two-state choice, even though
				// it is a word.
				m_FeedForwardTurning.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurning.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurning.szVariableName = "FeedForwardTurning";
				#endregion

				#region フィードフォワード変化フラグ
				m_FeedForwardChangeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardChangeFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002054);// リソースから取得した文字列を格納する
				m_FeedForwardChangeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardChangeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardChangeFlg.dAddress = 416;
				m_FeedForwardChangeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardChangeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-only, like the other two items that take bits of word 416.
				m_FeedForwardChangeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardChangeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardChangeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardChangeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardChangeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardChangeFlg.szVariableName = "FeedForwardChangeFlg";
				#endregion

				#region フィードフォワードチューニング状態
				m_FeedForwardTurningState.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurningState.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002055);// リソースから取得した文字列を格納する
				m_FeedForwardTurningState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardTurningState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// 416.1 and 416.8 select bits inside word 416, alongside the change flag at 416.
				// Three read-only flags therefore share one device word, so changing one address
				// here can make it overlap another.
				m_FeedForwardTurningState.dAddress = 416.1;
				m_FeedForwardTurningState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurningState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurningState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardTurningState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardTurningState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardTurningState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardTurningState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurningState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurningState.szVariableName = "FeedForwardTurningState";
				#endregion

				#region フィードフォワードチューニングエラーフラグ
				m_FeedForwardTurningErrFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardTurningErrFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002056);// リソースから取得した文字列を格納する
				m_FeedForwardTurningErrFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SELECT_BIT;
				m_FeedForwardTurningErrFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Uses bit 8 of word 416; keep it distinct from the .1 bit used for the tuning
				// state above.
				m_FeedForwardTurningErrFlg.dAddress = 416.8;
				m_FeedForwardTurningErrFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardTurningErrFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardTurningErrFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardTurningErrFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardTurningErrFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardTurningErrFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardTurningErrFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardTurningErrFlg.szVariableName = "FeedForwardTurningErrFlg";
				#endregion

				#region フィードフォワード状態フラグ
				m_FeedForwardReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardReadyFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002059);// リソースから取得した文字列を格納する
				// An unsigned word, not a select-bit item, so the whole of word 417 is the value
				// shown through keys 0 and 1.
				m_FeedForwardReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_FeedForwardReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The ready flag (417) and the forced-reset flag (418) are whole unsigned words,
				// not bits of 416.
				m_FeedForwardReadyFlg.dAddress = 417;
				m_FeedForwardReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardReadyFlg.szVariableName = "FeedForwardReadyFlg";
				#endregion

				#region フィードフォワード強制リセット状態フラグ
				m_FeedForwardForceReadyFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_DISTURB_SUPPRESSION;
				m_FeedForwardForceReadyFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002060);// リソースから取得した文字列を格納する
				m_FeedForwardForceReadyFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_FeedForwardForceReadyFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardForceReadyFlg.dAddress = 418;
				m_FeedForwardForceReadyFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardForceReadyFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardForceReadyFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardForceReadyFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardForceReadyFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardForceReadyFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardForceReadyFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardForceReadyFlg.szVariableName = "FeedForwardForceReadyFlg";
				#endregion
				#endregion

				#region オーバーシュートエリア
				#region オーバーシュート強度
				// Unsigned word at 562, the last of the 557 to 562 block used by the disturbance
				// and overshoot items.
				m_OverShootStrength.category = ENUM_PARAM_GROUP.PARAM_GROUP_OVER_SHOOT;
				m_OverShootStrength.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002025);// リソースから取得した文字列を格納する
				// An unsigned word read as one of the five combo keys below.
				m_OverShootStrength.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_UNSIGNED;
				m_OverShootStrength.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_OverShootStrength.dAddress = 562;
				m_OverShootStrength.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_OverShootStrength.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_OverShootStrength.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// The five keys 0 to 4 reuse the first five strings of the return-overshoot list.
				m_OverShootStrength.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001008));
				m_OverShootStrength.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001009));
				m_OverShootStrength.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001010));
				m_OverShootStrength.Dictionary_ComboVal.Add(3, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001011));
				// Key 4 is the last entry; the strength list stops where the return-overshoot list
				// continues with key 5.
				m_OverShootStrength.Dictionary_ComboVal.Add(4, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001012));
				m_OverShootStrength.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_OverShootStrength.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_OverShootStrength.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_OverShootStrength.szVariableName = "OverShootStrength";
				#endregion
				#endregion

				#region 制御オーダエリア
				#region MV(MANAUL)オーダー
				// The control-order group holds the Y order bits, the X status bits and the
				// feedforward, AUTO/MAN and MAN_MODE words.
				m_MoveMode_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_MoveMode_Order.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003001);// リソースから取得した文字列を格納する
				// A single bit on Y, the output device, so the value written is 0 or 1.
				m_MoveMode_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_MoveMode_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				// The Y and X devices reuse the same numbers: order Y1 pairs with status X1, Y4
				// with X4 and Y8 with X8. deviceType is what keeps these apart, so it must stay
				// paired with dAddress when either is edited.
				m_MoveMode_Order.dAddress = 1;
				m_MoveMode_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_MoveMode_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_MoveMode_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// These two strings differ from the on/off pair used by most flags, so the order's
				// values are shown with their own text.
				m_MoveMode_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001022));
				m_MoveMode_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001023));
				// This is one of the four items flagged common: the MV order and status and the
				// backup order and status. These are the items whose rows are built from the
				// one-entry channel lists.
				m_MoveMode_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_MoveMode_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_MoveMode_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region MV(MANAUL)ステータス
				m_MoveMode_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_MoveMode_Status.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003010);// リソースから取得した文字列を格納する
				m_MoveMode_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_MoveMode_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				// The status bit at X1 mirrors the order at Y1. It is read-only, while the order
				// is read-write.
				m_MoveMode_Status.dAddress = 1;
				m_MoveMode_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_MoveMode_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_MoveMode_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// The status uses yet another string pair, so order and status values can be told
				// apart in the grid.
				m_MoveMode_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001013));
				m_MoveMode_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001014));
				// Common, like its order, so its grid rows come from the same CHList_MoveMode
				// array in both views that add it.
				m_MoveMode_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_MoveMode_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_MoveMode_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region AT_ORDER
				m_AT_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AT_Order.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003002);// リソースから取得した文字列を格納する
				m_AT_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				// Y4, paired with the AT status at X4 defined below.
				m_AT_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				m_AT_Order.dAddress = 4;
				m_AT_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AT_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				// Read-write, whereas the matching status at X4 is read-only.
				m_AT_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_AT_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_AT_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				// Not common, so unlike the MV pair the AT order is listed per channel from
				// CHList_HeatCoolEx.
				m_AT_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AT_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AT_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region AT_STATUS
				m_AT_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AT_Status.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003011);// リソースから取得した文字列を格納する
				m_AT_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_AT_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				// Shares X4 with the AT state item. The three combo keys are raw values, and the
				// string picked for each key is fixed by key, not by the order of the Add calls.
				m_AT_Status.dAddress = 4;
				m_AT_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AT_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AT_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				// Lookup is by key, so the mapping 0, 1, 2 to these three strings is what the
				// display uses. Reordering the lines does not change it.
				m_AT_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001015));
				m_AT_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001017));
				m_AT_Status.Dictionary_ComboVal.Add(2, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001016));
				m_AT_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				// The monitor chart type, although this is a bit; every other X or Y bit item in
				// this class uses the I/O-signal type.
				m_AT_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_MONITOR;
				m_AT_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region PID演算停止指令
				m_PIDStop_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_PIDStop_Order.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003003);// リソースから取得した文字列を格納する
				m_PIDStop_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_PIDStop_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				// Y12 is the PID stop order. X12 is used by the limiter flag, so the number 12
				// appears on both device types with different meanings.
				m_PIDStop_Order.dAddress = 12;
				m_PIDStop_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_PIDStop_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_PIDStop_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_PIDStop_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_PIDStop_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				// Not common, so the PID stop order is listed once per channel in
				// CHList_HeatCoolEx, next to the AT pair.
				m_PIDStop_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_PIDStop_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_PIDStop_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region バックアップ実行中オーダ
				m_BackUp_Order.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_BackUp_Order.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003004);// リソースから取得した文字列を格納する
				m_BackUp_Order.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_BackUp_Order.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_Y;
				// Y8 for the backup order, paired with the status at X8 below.
				m_BackUp_Order.dAddress = 8;
				m_BackUp_Order.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_BackUp_Order.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_BackUp_Order.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				m_BackUp_Order.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_BackUp_Order.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				// Flagged common like the MV order and status. Its rows use CHList_BackUp rather
				// than the four-channel list.
				m_BackUp_Order.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_BackUp_Order.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_BackUp_Order.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region バックアップ実行中ステータス
				m_BackUp_Status.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_BackUp_Status.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003012);// リソースから取得した文字列を格納する
				m_BackUp_Status.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_BIT;
				m_BackUp_Status.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_X;
				// X8, read-only; common like the order, so both take their rows from
				// CHList_BackUp.
				m_BackUp_Status.dAddress = 8;
				m_BackUp_Status.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_BackUp_Status.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_BackUp_Status.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_BackUp_Status.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_BackUp_Status.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_BackUp_Status.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_TRUE;
				m_BackUp_Status.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_BackUp_Status.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#region フィードフォワード変動幅
				m_FeedForwardSignal.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_FeedForwardSignal.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003006);// リソースから取得した文字列を格納する
				// A signed word on the U device, unlike the order-area bit items before it.
				m_FeedForwardSignal.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardSignal.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_FeedForwardSignal.dAddress = 559;
				m_FeedForwardSignal.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardSignal.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardSignal.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// This is a word item in the order group with an on/off combo at address 559. It
				// is read-write, next to the feedforward amount at 560.
				m_FeedForwardSignal.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardSignal.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardSignal.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardSignal.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardSignal.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardSignal.szVariableName = "FeedForwardSignal";
				#endregion

				#region フィードフォワード状態
				m_FeedForwardState.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_FeedForwardState.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003014);// リソースから取得した文字列を格納する
				// A signed word on U, read-only; the grid shows its value through keys 0 and 1.
				m_FeedForwardState.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_FeedForwardState.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// The state word at 415 is read-only and sits just before the feedforward flags at
				// 416 to 418.
				m_FeedForwardState.dAddress = 415;
				m_FeedForwardState.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_FeedForwardState.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_FeedForwardState.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_FeedForwardState.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_FeedForwardState.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_FeedForwardState.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_FeedForwardState.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_FeedForwardState.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				m_FeedForwardState.szVariableName = "FeedForwardState";
				#endregion

				#region AUTO/MAN切替フラグ
				m_AutoManChange.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_AutoManChange.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2003007);// リソースから取得した文字列を格納する
				// A signed word in the order group with its own key pair, 2001020 and 2001021,
				// instead of the shared flag strings.
				m_AutoManChange.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SIGNED;
				m_AutoManChange.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				m_AutoManChange.dAddress = 518;
				m_AutoManChange.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_AutoManChange.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_AutoManChange.access = ENUM_DATA_ACCESS.DATA_ACCESS_RW;
				// The AUTO/MAN word at 518 is read-write. It sits between the manual reset at 517
				// and the manual output at 519.
				m_AutoManChange.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001020));
				m_AutoManChange.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001021));
				m_AutoManChange.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_AutoManChange.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_AutoManChange.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion

				#endregion

				#region その他
				#region MAN_MODE演算フラグ
				// Its group is the control-order group, and it is the last item added to the
				// control-order list.
				m_ManModeFlg.category = ENUM_PARAM_GROUP.PARAM_GROUP_CTRL_ORDER;
				m_ManModeFlg.szParamName = stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2002031);// リソースから取得した文字列を格納する
				// Separate-bit type, shared only with the compile flag at 43.
				m_ManModeFlg.data_Type = ENUM_PARAM_DATATYPE.DATATYPE_WORD_SEPALATE_BIT;
				m_ManModeFlg.deviceType = TempTurningHandller.TEMPTURNING_DEVICE_TYPE.TEMPTURNING_DEVICE_U;
				// Address 44 sits next to the compile flag at 43 and uses the same separate-bit
				// data type.
				m_ManModeFlg.dAddress = 44;
				m_ManModeFlg.engUnit = ENUM_ENG_UNIT.ENG_UNIT_NONE;
				m_ManModeFlg.minInc = ENUM_MIN_INC.MIN_INC_ZERO;
				m_ManModeFlg.access = ENUM_DATA_ACCESS.DATA_ACCESS_R;
				m_ManModeFlg.Dictionary_ComboVal.Add(0, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001004));
				m_ManModeFlg.Dictionary_ComboVal.Add(1, stringTable.GetString(GXW3StringID.ID_INDEX_UnitToolCommon_DataGroup_2001005));
				m_ManModeFlg.commflg = ENUM_COMMON_DATA_FLG.COMMON_DATA_FLG_FALSE;
				m_ManModeFlg.chart_Type = ENUM_CHART_TYPE.PROT_TYPE_IOSIGNAL;
				m_ManModeFlg.protWay = ENUM_PROT_WAY.PROT_WAY_NORMAL;
				#endregion
				#endregion
			}
		}
		#endregion

		#region public ユニット詳細 メソッド
		#region 起動時 パラメータ取得 メソッド
		/// <summary>
		/// [起動時) デフォルトパラメータ取得処理
		/// </summary>
		/// <param name="defaultDataList">[入出力]取得したデフォルトパラメータリスト</param>
		public override void GetDefaultParamList(ref List<Dictionary<int, Data>> defaultDataList)
		{
            // The parameter view shows only the measurement and the target value. The measurement
            // follows CHList_TempMeasure and the target follows CHList_HeatCoolEx, so the two can
            // cover different channels.
            int[] CHListX = CHList_TempMeasure;
            // With the defaults CHList_TempMeasure holds 0 to 3, so this call asks for rows on
            // four channels and the target call below asks for four more. The list is passed on by
            // ref exactly as received and never reassigned here.
            MakeGridData(ref defaultDataList, CHListX, m_tempMeasure);

            // The target value row set follows the class-wide channel list rather than
            // CHList_TargetVal, which the constructor sets but this method does not read.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_targetVal);

		}
		#endregion

		#region 起動時 制御オーダー取得 メソッド
		/// <summary>
		/// [起動時) デフォルト制御オーダー取得処理
		/// </summary>
		/// <param name="defaultDataList">[入出力]取得したデフォルト制御オーダーリスト</param>
		public override void GetDefaultControlOrderList(ref List<Dictionary<int, Data>> defaultDataList)
		{
            // This local four-channel list is separate from the CHList_HeatCoolEx field.
            // Reassigning that field later changes the feedforward, AUTO/MAN and MAN_MODE rows
            // built below only if this line is changed too.
            int[] CHList = new int[] { 0,1,2,3};
            // The MV order and status rows are built from CHList_MoveMode, which holds one entry
            // (channel 0) unless it is replaced.
            int[] CHListX = CHList_MoveMode;
            // The order is added before its status, and both calls share CHListX, so they always
            // get the same channel set.
            MakeGridData(ref defaultDataList, CHListX, m_MoveMode_Order);
            MakeGridData(ref defaultDataList, CHListX, m_MoveMode_Status);

            // The AT and PID stop rows follow CHList_HeatCoolEx, four channels by default.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AT_Order);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AT_Status);

            // The PID stop order follows the AT pair with the same channel array, keeping the
            // three per-channel order rows together.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_PIDStop_Order);

            // The backup order and status rows are built from the one-entry backup list, channel 0
            // by default.
            CHListX = CHList_BackUp;
            // CHListX is reused for the backup pair; CHList_BackUp, like CHList_MoveMode, was
            // created with one zero entry in the constructor.
            MakeGridData(ref defaultDataList, CHListX, m_BackUp_Order);
            MakeGridData(ref defaultDataList, CHListX, m_BackUp_Status);

            // From here on the rows use the fixed local four-channel list. The repeated
            // assignments below give the same list each time.
            CHListX = CHList;
            // The feedforward signal uses the local array, so its channels stay 0 to 3 even if
            // CHList_HeatCoolEx is replaced.
            MakeGridData(ref defaultDataList, CHListX, m_FeedForwardSignal);

            CHListX = CHList;
            // The same local array for the feedforward state; in the register view this item
            // follows CHList_HeatCoolEx instead.
            MakeGridData(ref defaultDataList, CHListX, m_FeedForwardState);

            CHListX = CHList;
            MakeGridData(ref defaultDataList, CHListX, m_AutoManChange);

            CHListX = CHList;
            // The MAN_MODE flag is a private item, and this is one of the two places it is added
            // to a grid.
            MakeGridData(ref defaultDataList, CHListX, m_ManModeFlg);
		}
		#endregion

		#region Register 参照
		/// <summary>
		/// [テストレジスタ表示起動時) データ取得処理
		/// </summary>
		/// <remarks>この処理は送受信処理前に一度だけ呼ばれます。</remarks>
		/// <param name="defaultDataList">[入出力]取得したデフォルトパラメータリスト</param>
		public override void GetRegistDefaultDataList(ref List<Dictionary<int, Data>> defaultDataList)
		{
            // This local four-channel list is used for the measurement, compile-flag and
            // limiter-flag rows. The other rows follow CHList_HeatCoolEx, so they can differ from
            // these if that field is reassigned.
            int[] CHList = new int[] { 0,1,2,3};

            // The measurement uses the local list, so it always gets channels 0 to 3 here even if
            // CHList_TempMeasure differs.
            MakeGridData(ref defaultDataList, CHList, m_tempMeasure);
            // The register view is ordered by function, not by address: target 430, monitor 406,
            // heating band 431, cooling band 439, then integral 432 and derivative 433.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_targetVal);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_targetvalMonitor);
            // The heat and cool proportional bands, operation amounts, cycles and transistor items
            // are private. This register list is the only place in the class where they are added
            // to a grid.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_HeatProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_CoolProportionalBand);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_IntegrationTime);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_DerivativeTime);
            // Heating amount 403 then cooling amount 408, listed as a pair.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_HeatOperationAmount);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_CoolOperationAmount);
            // The AUTO/MAN item is also in the control-order list. Here it follows
            // CHList_HeatCoolEx instead of the local list used there.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AutoManChange);
            // The manual output follows the AUTO/MAN switch, matching the address order 518 then
            // 519.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ManOutput);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AdjustSensitivity);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ManualReset);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_HeatControlCycle);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_CoolControlCycle);
            // The controlled-parameter row comes after the two control cycles, though its word 505
            // lies between their words 504 and 522.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ControlledParameter);
            // The compile flag uses the local four-channel list, as the measurement and the
            // limiter flag do.
            MakeGridData(ref defaultDataList, CHList, m_TempCompileFlag);
            // The MAN_MODE flag follows CHList_HeatCoolEx here but the local list in the
            // control-order view.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ManModeFlg);
            // The four transistor rows run heating flag 405, heating on-delay 405.8, cooling flag
            // 410, cooling on-delay 410.8.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_HeatTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_HeatTransistorOnDelay);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_CoolTransistorFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_CoolTransistorOnDelay);
            // The AT state bit X4 is listed here; the AT status item at the same X address is
            // added only to the control-order list.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ATState);
            // The limiter flag input bit uses the local four-channel list.
            MakeGridData(ref defaultDataList, CHList, m_AlarmFlag);
            // The percent limiters 508 and 510 are listed before the temperature limiters at 511
            // to 514.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_UpperOutputLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_OutChangeLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_UpperLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_LowerLimiter);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_SetLimiter_Rise);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_SetLimiter_Down);
            // Alarm rows run in address order: 434 to 437, then 531 and 532.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmSetVal1);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmSetVal2);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmSetVal3);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmSetVal4);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmDeadZone);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_AlarmDelayTimes);
            // Temperature rise rows: range 506, soak 507, then the flag read from 404.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_TempRiseRange);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_TempRiseSoak);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_TempRiseFlag);
            // The AT rows list the bias at 546 first, then the mode 543, the time 544 and the
            // backup 547.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ATBias);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ATMode);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_ATErrTime);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_PIDATBackUp);
            // Disturbance rows start with the noise position and return overshoot at 557 and 558,
            // then the feedforward amount 560 and tuning setting 561.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_NoiseJudgePosition);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_TargetValReturnTurn);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForward);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardTurning);
            // The feedforward state is shown here with the feedforward settings, and also in the
            // control-order list.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardState);
            // Then the three word-416 items followed by the whole words 417 and 418.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardChangeFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardTurningState);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardTurningErrFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardReadyFlg);
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_FeedForwardForceReadyFlg);
            // The overshoot strength at 562 closes the per-channel rows; only the two common
            // status rows follow.
            MakeGridData(ref defaultDataList, CHList_HeatCoolEx, m_OverShootStrength);
            // Only the status items of the MV and backup pairs appear in the register view. They
            // use the same one-entry lists as in the control-order view.
            MakeGridData(ref defaultDataList, CHList_MoveMode, m_MoveMode_Status);
            // CHList_BackUp is read at this point, so an array assigned after construction is used
            // here too, the same way as in the control-order view.
            MakeGridData(ref defaultDataList, CHList_BackUp, m_BackUp_Status);
		}
		#endregion

		#endregion
	}
}
