/*
 * Builds a fixed set of parameter descriptors and turns them into per-channel rows that can be
 * merged and sorted. The constructor fills one Data object per field with its category, label,
 * device address or address and bit, unit, increment, access, selection labels, access way,
 * database name and sort index. Derived classes override the three empty virtual getters to
 * assemble row lists, each built with MakeGridData from a channel list such as one returned by
 * GetGRList. MergeTargetList then joins several such lists into the first one, matching rows by
 * label, adding missing channels, and sorting the result by index. Rows share Data instances by
 * reference, so every row and channel that points at a descriptor sees the same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{

	/// <summary>
	/// 状態クラス
	/// </summary>
	abstract class State
	{

		#region パラメータ単位

		/// <summary>誤差</summary>
		public State.TempMeasure m_tempMeasure = new State.TempMeasure();

		/// <summary>目標値</summary>
		public State.TargetVal m_targetVal = new State.TargetVal();

		/// <summary>目標値(モニタ）</summary>
		public State.TargetValMonitor m_targetvalMonitor = new State.TargetValMonitor();

		/// <summary>積分時間</summary>
		public State.IntegrationTime m_IntegrationTime = new State.IntegrationTime();

		/// <summary>微分時間</summary>
		public State.DerivativeTime m_DerivativeTime = new State.DerivativeTime();

		/// <summary>調整感度</summary>
		public State.AdjustSensitivity m_AdjustSensitivity = new State.AdjustSensitivity();

		/// <summary>制御対象パラメータ</summary>
		public State.ControlledParameter m_ControlledParameter = new State.ControlledParameter();

		/// <summary>運転モード(ステータス)</summary>
		public State.MoveMode_Status m_MoveMode_Status = new State.MoveMode_Status();

		/// <summary>バックアップ バックアップステータス</summary>
		public State.BackUp_Status m_BackUp_Status = new State.BackUp_Status();

		/// <summary>ATステータス</summary>
		public State.ATState m_ATState = new State.ATState();

		/// <summary>警報フラグ</summary>
		public State.AlarmFlag m_AlarmFlag = new State.AlarmFlag();

		/// <summary>上限設定器</summary>
		public State.UpperLimiter m_UpperLimiter = new State.UpperLimiter();

		/// <summary>下限設定器</summary>
		public State.LowerLimiter m_LowerLimiter = new State.LowerLimiter();

		/// <summary>上昇変化率設定器</summary>
		public State.SetLimiter_Rise m_SetLimiter_Rise = new State.SetLimiter_Rise();

		/// <summary>出力上限設定器</summary>
		public State.UpperOutputLimiter m_UpperOutputLimiter = new State.UpperOutputLimiter();

		/// <summary>警報設定値１</summary>
		public State.AlarmSetVal1 m_AlarmSetVal1 = new State.AlarmSetVal1();

		/// <summary>警報設定値２</summary>
		public State.AlarmSetVal2 m_AlarmSetVal2 = new State.AlarmSetVal2();

		/// <summary>警報設定値３</summary>
		public State.AlarmSetVal3 m_AlarmSetVal3 = new State.AlarmSetVal3();

		/// <summary>警報設定値４</summary>
		public State.AlarmSetVal4 m_AlarmSetVal4 = new State.AlarmSetVal4();

		/// <summary>警報ﾃﾞｯﾄﾞﾊﾞﾝﾄﾞ</summary>
		public State.AlarmDeadZone m_AlarmDeadZone = new State.AlarmDeadZone();

		/// <summary>警報動作回数</summary>
		public State.AlarmDelayTimes m_AlarmDelayTimes = new State.AlarmDelayTimes();

		/// <summary>昇温完了設定範囲</summary>
		public State.TempRiseRange m_TempRiseRange = new State.TempRiseRange();

		/// <summary>昇温完了設定時間</summary>
		public State.TempRiseSoak m_TempRiseSoak = new State.TempRiseSoak();

		/// <summary>昇温完了フラグ</summary>
		public State.TempRiseFlag m_TempRiseFlag = new State.TempRiseFlag();

		/// <summary>誤差補正値</summary>
		public State.ATBias m_ATBias = new State.ATBias();

		/// <summary>運転モード(指令)</summary>
		public State.MoveMode_Order m_MoveMode_Order_Control_Order = new State.MoveMode_Order();

		/// <summary>運転モード(ステータス)</summary>
		public State.MoveMode_Status m_MoveMode_Status_Control_Order = new State.MoveMode_Status();

		/// <summary>AT(指令)</summary>
		public State.AT_Order m_AT_Order_Control_Order = new State.AT_Order();

		/// <summary>ATステータス</summary>
		public State.AT_Status m_AT_Status_Control_Order = new State.AT_Status();

		/// <summary>バックアップ(指令)</summary>
		public State.BackUp_Order m_BackUp_Order_Control_Order = new State.BackUp_Order();

		/// <summary>バックアップステータス</summary>
		public State.BackUp_Status m_BackUp_Status_Control_Order = new State.BackUp_Status();
		        
		#endregion

		#region Common

		/// <summary>
		/// These are the channel numbers a parameter applies to. Per-channel values cover channels
		/// 0 to 3. Mode, backup and temperature-rise settings are listed only under channel 0, so
		/// they form a single row shared by the whole module.
		/// </summary>
		protected readonly int[] CHList_TempMeasure = { 0, 1, 2, 3 };
		/// <summary>
		/// Passing one of these arrays to MakeGridData as TargetCHList gives a single row with one
		/// entry per listed channel. For example, {0, 1, 2, 3} gives four entries and {0} gives
		/// one.
		/// </summary>
		protected readonly int[] CHList_TargetVal = { 0, 1, 2, 3 };
		/// <summary>
		/// readonly only stops the field from being reassigned. The array elements can still be
		/// written, and MakeGridData uses whatever channel numbers the array holds when it is
		/// called.
		/// </summary>
		protected readonly int[] CHList_MoveMode = { 0 };
		protected readonly int[] CHList_BackUp = { 0 };
		protected readonly int[] CHList_TempRiseRange = { 0 };
		protected readonly int[] CHList_TempRiseSork = { 0 };

		#endregion

        
		/// <summary>
		/// 状態クラスの初期化
		/// </summary>
		protected State()
		{
			// The string table is created once here and used for every label below. The labels are
			// the merge keys in AddDictionary and MergeTargetDic, so two parameters that resolve
			// to the same string are merged as one row.
			Mileria.GXW3.Resource.StringTable.Managed.StringTable StringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            
			#region パラメータ単位初期化
			#region 誤差
			// Every descriptor block below sets the same members in roughly the same order:
			// category, label, data type, device, address, unit, increment, access, selection
			// list, common flag, chart type, access way, database name and index. A member left
			// unset keeps its default. For example, m_iBitPos stays 0 on the word entries, which
			// never assign it.
			m_tempMeasure.m_category = CATEGORY.CTRL_PARAM;			   
			m_tempMeasure.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002001);	
			m_tempMeasure.m_data_Type = DATATYPE.SIGNED_WORD;
			m_tempMeasure.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			// Word entries give only an address. The bit entries further down also set m_iBitPos,
			// so they select one bit of a word that several entries share.
			m_tempMeasure.m_iAddress =402;         
			m_tempMeasure.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_tempMeasure.m_minInc = MIN_INC.INPUTRANGE;            
			// READ and RW are the only two access values used in this constructor. This entry and
			// the other READ entries sit next to editable RW entries in the same category.
			m_tempMeasure.m_access = ACCESS.READ;												  
			// A null combo dictionary marks a plain numeric value with no selection list. Code
			// that reads m_Dictionary_ComboVal has to handle null for these entries, while the bit
			// and enum entries keep the dictionary created by the field initializer.
			m_tempMeasure.m_Dictionary_ComboVal = null;      
			m_tempMeasure.m_commflg = COMMON_DATA_FLG.FALSE;
			// The plain numeric entries are charted as MONITOR. Most selection-list entries use
			// IOSIGNAL instead, with the AT status control-order entry as the exception.
			m_tempMeasure.m_chart_Type = CHART_TYPE.MONITOR;
			m_tempMeasure.m_protWay = PROT_WAY.NORMAL;
			m_tempMeasure.m_szVariableName = "tempMeasure";
            // The INDEX value, cast to int, is the key SortTargetList uses. It decides where this
            // row lands after a merge, whatever order the rows were added in.
            m_tempMeasure.m_index =INDEX.CP_PV;
            #endregion

			#region 目標値
			m_targetVal.m_category = CATEGORY.CTRL_PARAM;			   
			m_targetVal.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002002);
			m_targetVal.m_data_Type = DATATYPE.SIGNED_WORD;
			m_targetVal.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			// This RW entry at 430 and the read-only m_targetvalMonitor entry at 406 have
			// different labels and indexes, so a name-based merge keeps them as two separate rows.
			m_targetVal.m_iAddress =430;      
			m_targetVal.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_targetVal.m_minInc = MIN_INC.INPUTRANGE;            
			m_targetVal.m_access = ACCESS.RW;												  
			m_targetVal.m_Dictionary_ComboVal = null;      
			m_targetVal.m_commflg = COMMON_DATA_FLG.FALSE;
			m_targetVal.m_chart_Type = CHART_TYPE.MONITOR;
			m_targetVal.m_protWay = PROT_WAY.NORMAL;
			m_targetVal.m_szVariableName = "targetVal";
            m_targetVal.m_index =INDEX.CP_SV;
            #endregion

			#region 目標値 (モニタ）
			m_targetvalMonitor.m_category = CATEGORY.CTRL_PARAM;
			m_targetvalMonitor.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002003);
			m_targetvalMonitor.m_data_Type = DATATYPE.SIGNED_WORD;
			m_targetvalMonitor.m_deviceType = DEVICE_TYPE.DEVICE_U;	
			// This is a read-only word with the same unit and increment as the entry at 430. It
			// differs from that entry in label, address, access and index.
			m_targetvalMonitor.m_iAddress = 406;			
			m_targetvalMonitor.m_engUnit = ENG_UNIT.INPUTRANGE;		
			m_targetvalMonitor.m_minInc = MIN_INC.INPUTRANGE;	
			m_targetvalMonitor.m_access = ACCESS.READ;															   
			m_targetvalMonitor.m_Dictionary_ComboVal = null;	   
			m_targetvalMonitor.m_commflg = COMMON_DATA_FLG.FALSE;		
			m_targetvalMonitor.m_chart_Type = CHART_TYPE.MONITOR;
			m_targetvalMonitor.m_protWay = PROT_WAY.NORMAL;
			m_targetvalMonitor.m_szVariableName ="targetvalMonitor";
			m_targetvalMonitor.m_index =INDEX.CP_SVMonitor;
			#endregion

			#region 積分時間
			m_IntegrationTime.m_category = CATEGORY.CTRL_PARAM;			   
			m_IntegrationTime.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002004);
			// The integration and derivative times at 432 and 433 are unsigned words in SECOND
			// with a ZERO increment. The entries above are signed words in input-range units.
			m_IntegrationTime.m_data_Type = DATATYPE.UNSIGNED_WORD;
			m_IntegrationTime.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_IntegrationTime.m_iAddress =432;   
			m_IntegrationTime.m_engUnit =ENG_UNIT.SECOND;         
			m_IntegrationTime.m_minInc = MIN_INC.ZERO;            
			m_IntegrationTime.m_access = ACCESS.RW;												  
			m_IntegrationTime.m_Dictionary_ComboVal = null;      
			m_IntegrationTime.m_commflg = COMMON_DATA_FLG.FALSE;
			m_IntegrationTime.m_chart_Type = CHART_TYPE.MONITOR;
			m_IntegrationTime.m_protWay = PROT_WAY.NORMAL;
			m_IntegrationTime.m_szVariableName = "IntegrationTime";
            m_IntegrationTime.m_index =INDEX.CP_I;
            #endregion

			#region 微分時間
			m_DerivativeTime.m_category = CATEGORY.CTRL_PARAM;			   
			m_DerivativeTime.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002005);
			m_DerivativeTime.m_data_Type = DATATYPE.UNSIGNED_WORD;
			m_DerivativeTime.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_DerivativeTime.m_iAddress =433;           
			m_DerivativeTime.m_engUnit =ENG_UNIT.SECOND;         
			m_DerivativeTime.m_minInc = MIN_INC.ZERO;            
			m_DerivativeTime.m_access = ACCESS.RW;												  
			m_DerivativeTime.m_Dictionary_ComboVal = null;      
			m_DerivativeTime.m_commflg = COMMON_DATA_FLG.FALSE;
			m_DerivativeTime.m_chart_Type = CHART_TYPE.MONITOR;
			m_DerivativeTime.m_protWay = PROT_WAY.NORMAL;
			m_DerivativeTime.m_szVariableName = "DerivativeTime";
            m_DerivativeTime.m_index =INDEX.CP_D;
            #endregion

			#region 調整感度
			m_AdjustSensitivity.m_category = CATEGORY.CTRL_PARAM;			   
			m_AdjustSensitivity.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002006);
			m_AdjustSensitivity.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AdjustSensitivity.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			// PERCENT with a FIRST_PLACE increment is the pairing used here and also by the
			// rise-rate, output upper-limit and alarm dead-band entries.
			m_AdjustSensitivity.m_iAddress = 516;         
			m_AdjustSensitivity.m_engUnit = ENG_UNIT.PERCENT;         
			m_AdjustSensitivity.m_minInc =  MIN_INC.FIRST_PLACE;            
			m_AdjustSensitivity.m_access = ACCESS.RW;												  
			m_AdjustSensitivity.m_Dictionary_ComboVal = null;      
			m_AdjustSensitivity.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AdjustSensitivity.m_chart_Type = CHART_TYPE.MONITOR;
			// The access way here is ADJUST_SENSITIVITY, not NORMAL. m_ATBias further down uses
			// the same value.
			m_AdjustSensitivity.m_protWay = PROT_WAY.ADJUST_SENSITIVITY;
			m_AdjustSensitivity.m_szVariableName = "AdjustSensitivity";
            m_AdjustSensitivity.m_index =INDEX.CP_AdjustSensitivity;
            #endregion

			#region 制御対象パラメータ
			m_ControlledParameter.m_category = CATEGORY.CTRL_PARAM;			   
			m_ControlledParameter.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002032);
			m_ControlledParameter.m_data_Type = DATATYPE.UNSIGNED_WORD;
			m_ControlledParameter.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			// This unsigned word at 505 is the only control-parameter entry with a selection list.
			// Its three keys, 0, 1 and 2, are the int values paired with display labels, and the
			// dictionary stays non-null because it is filled here, not cleared.
			m_ControlledParameter.m_iAddress = 505;         
			m_ControlledParameter.m_engUnit = ENG_UNIT.NONE;         
			m_ControlledParameter.m_minInc = MIN_INC.ZERO;            
			m_ControlledParameter.m_access = ACCESS.RW;								  
			// Add relies on the dictionary that the Data field initializer creates. Assigning null
			// to it earlier in this block would make these Add calls throw. Each key can be added
			// only once.
			m_ControlledParameter.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001001));
			m_ControlledParameter.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001002));
			m_ControlledParameter.m_Dictionary_ComboVal.Add(2, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001003)); 
			m_ControlledParameter.m_commflg = COMMON_DATA_FLG.FALSE;
			m_ControlledParameter.m_chart_Type = CHART_TYPE.MONITOR;
			m_ControlledParameter.m_protWay = PROT_WAY.NORMAL;
			m_ControlledParameter.m_szVariableName = "ControlledParameter";
            m_ControlledParameter.m_index =INDEX.CP_ResponseParameter;
            #endregion

			#region 運転モード(ステータス)
			// The mode, backup, AT and alarm status entries share category INPUT_SIGNAL and chart
			// type IOSIGNAL. All four read single bits of word 398.
			m_MoveMode_Status.m_category = CATEGORY.INPUT_SIGNAL;			   
			m_MoveMode_Status.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003010);	
			m_MoveMode_Status.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_MoveMode_Status.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			// The status word at address 398 holds several flags, each read as a single bit: bit 1
			// is the operation mode, bit 4 is AT, bit 8 is backup and bit 12 is the alarm. The
			// command word at 399 uses the same bit positions for mode, AT and backup.
			m_MoveMode_Status.m_iAddress = 398;
			m_MoveMode_Status.m_iBitPos = 1;
			m_MoveMode_Status.m_engUnit = ENG_UNIT.NONE;         
			m_MoveMode_Status.m_minInc = MIN_INC.ZERO;            
			m_MoveMode_Status.m_access = ACCESS.READ;								
			// A single bit can only be 0 or 1, so the two keys cover both states. Mode status uses
			// labels 2001013 and 2001014, while the mode command uses 2001022 and 2001023.
			m_MoveMode_Status.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001013));
			m_MoveMode_Status.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001014));
			// The common-data flag is set on the mode and backup entries, which are the ones
			// listed only under channel 0.
			m_MoveMode_Status.m_commflg = COMMON_DATA_FLG.TRUE;											
			m_MoveMode_Status.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_MoveMode_Status.m_protWay = PROT_WAY.NORMAL;
			m_MoveMode_Status.m_szVariableName = "MoveMode_Status";	
			m_MoveMode_Status.m_index = INDEX.IS_SetOprModeStatus;
            #endregion

			#region バックアップ　バックアップステータス
			m_BackUp_Status.m_category = CATEGORY.INPUT_SIGNAL;			   
			m_BackUp_Status.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003012);
			m_BackUp_Status.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_BackUp_Status.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			// Backup status reads bit 8 of the same word 398 that mode status reads at bit 1. The
			// address alone does not tell the entries apart, and the bit position must be kept
			// with it.
			m_BackUp_Status.m_iAddress =398;
			m_BackUp_Status.m_iBitPos = 8;
			m_BackUp_Status.m_engUnit = ENG_UNIT.NONE;         
			m_BackUp_Status.m_minInc = MIN_INC.ZERO;            
			m_BackUp_Status.m_access = ACCESS.READ;								
			// The label pair 2001004 and 2001005 is shared by the AT, alarm, backup,
			// temperature-rise flag and AT and backup command entries. Changing either string
			// affects all of them.
			m_BackUp_Status.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_BackUp_Status.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));
			m_BackUp_Status.m_commflg = COMMON_DATA_FLG.TRUE;										
			m_BackUp_Status.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_BackUp_Status.m_protWay = PROT_WAY.NORMAL;
			m_BackUp_Status.m_szVariableName = "BackUp_Status";	
			// The IS_ prefixed indexes place the input-signal rows together after sorting, as long
			// as the INDEX values themselves are grouped that way.
			m_BackUp_Status.m_index = INDEX.IS_BackUpCompletedF;
            #endregion

			#region ATステータス
			m_ATState.m_category = CATEGORY.INPUT_SIGNAL;			   
			m_ATState.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003008);
			m_ATState.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_ATState.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_ATState.m_iAddress = 398;         
			// AT status is bit 4 of word 398, between the mode bit 1 and the backup bit 8.
			m_ATState.m_iBitPos =4;
			m_ATState.m_engUnit = ENG_UNIT.NONE;         
			m_ATState.m_minInc = MIN_INC.ZERO;            
			m_ATState.m_access = ACCESS.READ;												  
			m_ATState.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_ATState.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));  
			// The AT and alarm bits keep the common flag FALSE even though they share word 398
			// with the mode and backup bits. The flag therefore follows the entry and not the
			// address.
			m_ATState.m_commflg = COMMON_DATA_FLG.FALSE;
			m_ATState.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_ATState.m_protWay = PROT_WAY.NORMAL;
			m_ATState.m_szVariableName = "ATState";
			m_ATState.m_index =INDEX.IS_ATSatus;
            #endregion

			#region 警報フラグ
			m_AlarmFlag.m_category = CATEGORY.INPUT_SIGNAL;			   
			m_AlarmFlag.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003009);
			m_AlarmFlag.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_AlarmFlag.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_AlarmFlag.m_iAddress = 398;         
			// The alarm flag is bit 12 of word 398, the highest bit position set among these
			// status entries.
			m_AlarmFlag.m_iBitPos =12;
			m_AlarmFlag.m_engUnit = ENG_UNIT.NONE;         
			m_AlarmFlag.m_minInc = MIN_INC.ZERO;            
			m_AlarmFlag.m_access = ACCESS.READ;												  
			m_AlarmFlag.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_AlarmFlag.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));
			m_AlarmFlag.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmFlag.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_AlarmFlag.m_protWay = PROT_WAY.NORMAL;
			m_AlarmFlag.m_szVariableName = "AlarmFlag";
			m_AlarmFlag.m_index =INDEX.IS_WarningF;
            #endregion

			#region 上限設定器
			// The LIMITOR category groups four RW signed words: the upper and lower limits at 511
			// and 512 in input-range units, the rise rate at 513 and the output upper limit at
			// 508, both in percent.
			m_UpperLimiter.m_category = CATEGORY.LIMITOR;
			m_UpperLimiter.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002008);
			m_UpperLimiter.m_data_Type = DATATYPE.SIGNED_WORD;
			m_UpperLimiter.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// The upper and lower limits are separate rows at adjacent addresses, and nothing in
			// this class checks one value against the other.
			m_UpperLimiter.m_iAddress = 511;            
			m_UpperLimiter.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_UpperLimiter.m_minInc = MIN_INC.INPUTRANGE;            
			m_UpperLimiter.m_access = ACCESS.RW;												  
			m_UpperLimiter.m_Dictionary_ComboVal = null;        
			m_UpperLimiter.m_commflg = COMMON_DATA_FLG.FALSE;
			m_UpperLimiter.m_chart_Type = CHART_TYPE.MONITOR;
			m_UpperLimiter.m_protWay = PROT_WAY.NORMAL;
			m_UpperLimiter.m_szVariableName = "UpperLimiter";	
			m_UpperLimiter.m_index = INDEX.L_UpperSetting;
            #endregion

			#region 下限設定器
			m_LowerLimiter.m_category = CATEGORY.LIMITOR;
			m_LowerLimiter.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002009);
			m_LowerLimiter.m_data_Type = DATATYPE.SIGNED_WORD;
			m_LowerLimiter.m_deviceType = DEVICE_TYPE.DEVICE_U;
			m_LowerLimiter.m_iAddress = 512;            
			m_LowerLimiter.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_LowerLimiter.m_minInc = MIN_INC.INPUTRANGE;            
			m_LowerLimiter.m_access = ACCESS.RW;												  
			m_LowerLimiter.m_Dictionary_ComboVal = null;        
			m_LowerLimiter.m_commflg = COMMON_DATA_FLG.FALSE;
			m_LowerLimiter.m_chart_Type = CHART_TYPE.MONITOR;
			m_LowerLimiter.m_protWay = PROT_WAY.NORMAL;
			m_LowerLimiter.m_szVariableName = "LowerLimiter";	
			m_LowerLimiter.m_index = INDEX.L_LowerSetting;
            #endregion

			#region 上昇変化率設定器
			m_SetLimiter_Rise.m_category = CATEGORY.LIMITOR;
			m_SetLimiter_Rise.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002010);
			m_SetLimiter_Rise.m_data_Type = DATATYPE.SIGNED_WORD;
			m_SetLimiter_Rise.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// The rise-rate limit is in percent with one decimal place, unlike the two limits
			// above it, which follow the input range.
			m_SetLimiter_Rise.m_iAddress = 513;            
			m_SetLimiter_Rise.m_engUnit = ENG_UNIT.PERCENT;         
			m_SetLimiter_Rise.m_minInc =  MIN_INC.FIRST_PLACE;            
			m_SetLimiter_Rise.m_access = ACCESS.RW;												  
			m_SetLimiter_Rise.m_Dictionary_ComboVal = null;        
			m_SetLimiter_Rise.m_commflg = COMMON_DATA_FLG.FALSE;
			m_SetLimiter_Rise.m_chart_Type = CHART_TYPE.MONITOR;
			m_SetLimiter_Rise.m_protWay = PROT_WAY.NORMAL;
			m_SetLimiter_Rise.m_szVariableName = "SetLimiter_Rise";	
			m_SetLimiter_Rise.m_index =INDEX.L_SettingChgRate;
            #endregion

			#region 出力上限設定器
			m_UpperOutputLimiter.m_category = CATEGORY.LIMITOR;
			m_UpperOutputLimiter.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002045);
			m_UpperOutputLimiter.m_data_Type = DATATYPE.SIGNED_WORD;
			m_UpperOutputLimiter.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// This entry's address, 508, is lower than the other limiter addresses, but rows are
			// ordered by m_index, so its address has no effect on where it appears.
			m_UpperOutputLimiter.m_iAddress = 508;            
			m_UpperOutputLimiter.m_engUnit = ENG_UNIT.PERCENT;         
			m_UpperOutputLimiter.m_minInc = MIN_INC.FIRST_PLACE;            
			m_UpperOutputLimiter.m_access = ACCESS.RW;												  
			m_UpperOutputLimiter.m_Dictionary_ComboVal = null;        
			m_UpperOutputLimiter.m_commflg = COMMON_DATA_FLG.FALSE;
			m_UpperOutputLimiter.m_chart_Type = CHART_TYPE.MONITOR;
			m_UpperOutputLimiter.m_protWay = PROT_WAY.NORMAL;
			m_UpperOutputLimiter.m_szVariableName = "UpperOutputLimiter";	
			m_UpperOutputLimiter.m_index =INDEX.L_UpperOutput;
            #endregion

			#region 警報設定値１
			// The four alarm settings occupy consecutive addresses 434 to 437. Each is an RW
			// signed word in input-range units with access way ALARM, and only the label, address,
			// database name and index differ.
			m_AlarmSetVal1.m_category = CATEGORY.ALARM;
			m_AlarmSetVal1.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002012);
			m_AlarmSetVal1.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmSetVal1.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_AlarmSetVal1.m_iAddress = 434;	        
			m_AlarmSetVal1.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_AlarmSetVal1.m_minInc = MIN_INC.INPUTRANGE;            
			m_AlarmSetVal1.m_access = ACCESS.RW;	
			m_AlarmSetVal1.m_Dictionary_ComboVal = null;        
			m_AlarmSetVal1.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmSetVal1.m_chart_Type = CHART_TYPE.MONITOR;
			// The ALARM access way is set on all four alarm setting values. The dead band and
			// delay count use their own values.
			m_AlarmSetVal1.m_protWay = PROT_WAY.ALARM;
			m_AlarmSetVal1.m_szVariableName = "AlarmSetVal1";
			m_AlarmSetVal1.m_index = INDEX.AS_Value1;
            #endregion

			#region 警報設定値2
			m_AlarmSetVal2.m_category = CATEGORY.ALARM;
			m_AlarmSetVal2.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002013);
			m_AlarmSetVal2.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmSetVal2.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_AlarmSetVal2.m_iAddress =435;	        
			m_AlarmSetVal2.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_AlarmSetVal2.m_minInc = MIN_INC.INPUTRANGE;            
			m_AlarmSetVal2.m_access = ACCESS.RW;	
			m_AlarmSetVal2.m_Dictionary_ComboVal = null;        
			m_AlarmSetVal2.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmSetVal2.m_chart_Type = CHART_TYPE.MONITOR;
			m_AlarmSetVal2.m_protWay = PROT_WAY.ALARM;
			m_AlarmSetVal2.m_szVariableName = "AlarmSetVal2";
			m_AlarmSetVal2.m_index = INDEX.AS_Value2;
            #endregion

			#region 警報設定値3
			m_AlarmSetVal3.m_category = CATEGORY.ALARM;
			m_AlarmSetVal3.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002014);
			m_AlarmSetVal3.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmSetVal3.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_AlarmSetVal3.m_iAddress =436;	        
			m_AlarmSetVal3.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_AlarmSetVal3.m_minInc = MIN_INC.INPUTRANGE;            
			m_AlarmSetVal3.m_access = ACCESS.RW;	
			m_AlarmSetVal3.m_Dictionary_ComboVal = null;        
			m_AlarmSetVal3.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmSetVal3.m_chart_Type = CHART_TYPE.MONITOR;
			m_AlarmSetVal3.m_protWay = PROT_WAY.ALARM;
			m_AlarmSetVal3.m_szVariableName = "AlarmSetVal3";			
			m_AlarmSetVal3.m_index = INDEX.AS_Value3;
            #endregion

			#region 警報設定値4
			m_AlarmSetVal4.m_category = CATEGORY.ALARM;
			m_AlarmSetVal4.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002015);
			m_AlarmSetVal4.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmSetVal4.m_deviceType = DEVICE_TYPE.DEVICE_U;   
			m_AlarmSetVal4.m_iAddress = 437;	
			m_AlarmSetVal4.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_AlarmSetVal4.m_minInc = MIN_INC.INPUTRANGE;            
			m_AlarmSetVal4.m_access = ACCESS.RW;	
			m_AlarmSetVal4.m_Dictionary_ComboVal = null;        
			m_AlarmSetVal4.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmSetVal4.m_chart_Type = CHART_TYPE.MONITOR;
			m_AlarmSetVal4.m_protWay = PROT_WAY.ALARM;
			m_AlarmSetVal4.m_szVariableName = "AlarmSetVal4";		
			m_AlarmSetVal4.m_index = INDEX.AS_Value4;
            #endregion

			#region 警報ﾃﾞｯﾄﾞﾊﾞﾝﾄﾞ
			m_AlarmDeadZone.m_category = CATEGORY.ALARM;
			m_AlarmDeadZone.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002016);
			m_AlarmDeadZone.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmDeadZone.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// The alarm dead band at 531 uses access way ALARM_DEADZONE and percent units, not
			// input-range units like the alarm setting values.
			m_AlarmDeadZone.m_iAddress = 531;	
			m_AlarmDeadZone.m_engUnit = ENG_UNIT.PERCENT;         
			m_AlarmDeadZone.m_minInc = MIN_INC.FIRST_PLACE;            
			m_AlarmDeadZone.m_access = ACCESS.RW;	
			m_AlarmDeadZone.m_Dictionary_ComboVal = null;        
			m_AlarmDeadZone.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmDeadZone.m_chart_Type = CHART_TYPE.MONITOR;
			m_AlarmDeadZone.m_protWay = PROT_WAY.ALARM_DEADZONE;
			m_AlarmDeadZone.m_szVariableName = "AlarmDeadZone";		
			m_AlarmDeadZone.m_index = INDEX.AS_DeadBand;
            #endregion

			#region 警報動作回数
			m_AlarmDelayTimes.m_category = CATEGORY.ALARM;
			m_AlarmDelayTimes.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002017);
			m_AlarmDelayTimes.m_data_Type = DATATYPE.SIGNED_WORD;
			m_AlarmDelayTimes.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// The alarm delay count at 532 is counted in TIMES with a ZERO increment, and unlike
			// the other alarm entries its access way is NORMAL.
			m_AlarmDelayTimes.m_iAddress = 532;	
			m_AlarmDelayTimes.m_engUnit = ENG_UNIT.TIMES;         
			m_AlarmDelayTimes.m_minInc = MIN_INC.ZERO;            
			m_AlarmDelayTimes.m_access = ACCESS.RW;	
			m_AlarmDelayTimes.m_Dictionary_ComboVal = null;       
			m_AlarmDelayTimes.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AlarmDelayTimes.m_chart_Type = CHART_TYPE.MONITOR;
			m_AlarmDelayTimes.m_protWay = PROT_WAY.NORMAL;
			m_AlarmDelayTimes.m_szVariableName = "AlarmDelayTimes";		
			m_AlarmDelayTimes.m_index = INDEX.AS_DelayNumber;
            #endregion

			#region 昇温完了設定範囲
			// The RISE_TEMP category holds three entries: the range at 506, the soak time at 507,
			// and the read-only flag at 404.
			m_TempRiseRange.m_category = CATEGORY.RISE_TEMP;
			m_TempRiseRange.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002018);
			m_TempRiseRange.m_data_Type = DATATYPE.SIGNED_WORD;
			m_TempRiseRange.m_deviceType = DEVICE_TYPE.DEVICE_U;
			m_TempRiseRange.m_iAddress = 506;	
			m_TempRiseRange.m_engUnit = ENG_UNIT.INPUTRANGE;         
			// This uses the input-range unit with a zero minimum increment, unlike the other
			// input-range entries, which use the input-range increment.
			m_TempRiseRange.m_minInc = MIN_INC.ZERO;            
			m_TempRiseRange.m_access = ACCESS.RW;	
			m_TempRiseRange.m_Dictionary_ComboVal = null;        
			m_TempRiseRange.m_commflg = COMMON_DATA_FLG.FALSE;
			m_TempRiseRange.m_chart_Type = CHART_TYPE.MONITOR;
			// The range entry uses the ROOP_DISCONNECT_DEAD_BAND access way, a different value
			// from the ALARM_DEADZONE used by the alarm dead band.
			m_TempRiseRange.m_protWay = PROT_WAY.ROOP_DISCONNECT_DEAD_BAND;
			m_TempRiseRange.m_szVariableName = "TempRiseRange";		
			m_TempRiseRange.m_index = INDEX.RT_RangeSetting;
            #endregion

			#region 昇温完了設定時間
			m_TempRiseSoak.m_category = CATEGORY.RISE_TEMP;
			m_TempRiseSoak.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002019);
			m_TempRiseSoak.m_data_Type = DATATYPE.SIGNED_WORD;
			m_TempRiseSoak.m_deviceType = DEVICE_TYPE.DEVICE_U;
			// The soak time is a signed word in SECOND, whereas the integration and derivative
			// times are unsigned words in the same unit.
			m_TempRiseSoak.m_iAddress = 507;	
			m_TempRiseSoak.m_engUnit = ENG_UNIT.SECOND;         
			m_TempRiseSoak.m_minInc = MIN_INC.ZERO;            
			m_TempRiseSoak.m_access = ACCESS.RW;	
			m_TempRiseSoak.m_Dictionary_ComboVal = null;        
			m_TempRiseSoak.m_commflg = COMMON_DATA_FLG.FALSE;
			m_TempRiseSoak.m_chart_Type = CHART_TYPE.MONITOR;
			m_TempRiseSoak.m_protWay = PROT_WAY.NORMAL;
			m_TempRiseSoak.m_szVariableName = "TempRiseSoak";		
			m_TempRiseSoak.m_index = INDEX.RT_SoakTimeSetting;
            #endregion

			#region 昇温完了フラグ
			m_TempRiseFlag.m_category = CATEGORY.RISE_TEMP;
			m_TempRiseFlag.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002020);
			// This is a whole unsigned word and not a selected bit, yet it carries a two-entry
			// selection list and IOSIGNAL charting. Only the values 0 and 1 have a label in its
			// dictionary.
			m_TempRiseFlag.m_data_Type = DATATYPE.UNSIGNED_WORD;
			m_TempRiseFlag.m_deviceType = DEVICE_TYPE.DEVICE_U;
			m_TempRiseFlag.m_iAddress = 404;	
			m_TempRiseFlag.m_engUnit = ENG_UNIT.NONE;         
			m_TempRiseFlag.m_minInc = MIN_INC.ZERO;            
			m_TempRiseFlag.m_access = ACCESS.READ;		
			m_TempRiseFlag.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_TempRiseFlag.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));			      
			m_TempRiseFlag.m_commflg = COMMON_DATA_FLG.FALSE;
			m_TempRiseFlag.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_TempRiseFlag.m_protWay = PROT_WAY.NORMAL;
			m_TempRiseFlag.m_szVariableName = "TempRiseFlag";		
			m_TempRiseFlag.m_index = INDEX.RT_JudgmentF;
            #endregion

			#region 誤差補正値
			// This is the only entry in this constructor with category AUTO_TURNING.
			m_ATBias.m_category = CATEGORY.AUTO_TURNING;
			m_ATBias.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2002021);
			m_ATBias.m_data_Type = DATATYPE.SIGNED_WORD;
			m_ATBias.m_deviceType = DEVICE_TYPE.DEVICE_U;  
			// The value at 546 uses input-range units and increment, like the measured and target
			// values.
			m_ATBias.m_iAddress = 546;	          
			m_ATBias.m_engUnit = ENG_UNIT.INPUTRANGE;         
			m_ATBias.m_minInc =  MIN_INC.INPUTRANGE;   
			m_ATBias.m_access = ACCESS.RW;			
			m_ATBias.m_Dictionary_ComboVal = null;        
			m_ATBias.m_commflg = COMMON_DATA_FLG.FALSE;
			m_ATBias.m_chart_Type = CHART_TYPE.MONITOR;
			m_ATBias.m_protWay = PROT_WAY.ADJUST_SENSITIVITY;
			m_ATBias.m_szVariableName = "ATBias";	
			m_ATBias.m_index = INDEX.AT_BiasSetting;
            #endregion
            
			#region 運転モード(指令)
			// The control-order entries write command bits of word 399 with RW access and read the
			// matching status bits of word 398 with READ access, using bit 1 for mode, 4 for AT
			// and 8 for backup.
			m_MoveMode_Order_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   
			m_MoveMode_Order_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003001);
			m_MoveMode_Order_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_MoveMode_Order_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U;    
			m_MoveMode_Order_Control_Order.m_iAddress = 399;        
			m_MoveMode_Order_Control_Order.m_iBitPos = 1;            
			m_MoveMode_Order_Control_Order.m_engUnit = ENG_UNIT.NONE;        
			m_MoveMode_Order_Control_Order.m_minInc = MIN_INC.ZERO;         
			m_MoveMode_Order_Control_Order.m_access = ACCESS.RW;							
			m_MoveMode_Order_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001022));
			m_MoveMode_Order_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001023));
			// The mode and backup command entries carry the common flag TRUE. The AT command entry
			// below keeps it FALSE.
			m_MoveMode_Order_Control_Order.m_commflg = COMMON_DATA_FLG.TRUE;
			m_MoveMode_Order_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;		
			m_MoveMode_Order_Control_Order.m_protWay = PROT_WAY.NORMAL;
			m_MoveMode_Order_Control_Order.m_szVariableName = "MoveMode_Order";		
			m_MoveMode_Order_Control_Order.m_index = INDEX.CO_SetOprModeCommand;
            #endregion

			#region 運転モード(ステータス)
			// This and the following control-order entries are Data instances separate from the
			// status fields above. Changing one object does not change the other, even when the
			// address and bit match.
			m_MoveMode_Status_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   
			// This has the same label, address and bit as m_MoveMode_Status, but it is in the
			// control-order category with its own index. The name-based merge still pairs it with
			// any row that carries the same label.
			m_MoveMode_Status_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003010);	
			m_MoveMode_Status_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_MoveMode_Status_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_MoveMode_Status_Control_Order.m_iAddress = 398;
			m_MoveMode_Status_Control_Order.m_iBitPos = 1;
			m_MoveMode_Status_Control_Order.m_engUnit = ENG_UNIT.NONE;         
			m_MoveMode_Status_Control_Order.m_minInc = MIN_INC.ZERO;            
			m_MoveMode_Status_Control_Order.m_access = ACCESS.READ;	
			m_MoveMode_Status_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001013));
			m_MoveMode_Status_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001014));
			m_MoveMode_Status_Control_Order.m_commflg = COMMON_DATA_FLG.TRUE;											
			m_MoveMode_Status_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_MoveMode_Status_Control_Order.m_protWay = PROT_WAY.NORMAL;
			// The database name repeats the one on m_MoveMode_Status, so database name alone does
			// not tell the two entries apart. Their m_index values differ.
			m_MoveMode_Status_Control_Order.m_szVariableName = "MoveMode_Status";	
			m_MoveMode_Status_Control_Order.m_index = INDEX.CO_SetOprModeStatus;
            #endregion

			#region AT(指令)
			// The AT command is bit 4 of word 399, the same bit position as the AT status bit in
			// word 398.
			m_AT_Order_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   			
			m_AT_Order_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003002);
			m_AT_Order_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_AT_Order_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_AT_Order_Control_Order.m_iAddress = 399;
			m_AT_Order_Control_Order.m_iBitPos = 4;
			m_AT_Order_Control_Order.m_engUnit = ENG_UNIT.NONE;         
			m_AT_Order_Control_Order.m_minInc = MIN_INC.ZERO;            
			m_AT_Order_Control_Order.m_access = ACCESS.RW;	
			m_AT_Order_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_AT_Order_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));
			// The AT command keeps the common flag FALSE, unlike the mode and backup commands.
			m_AT_Order_Control_Order.m_commflg = COMMON_DATA_FLG.FALSE;
			m_AT_Order_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_AT_Order_Control_Order.m_protWay = PROT_WAY.NORMAL;
			m_AT_Order_Control_Order.m_szVariableName = "AT_Order";		
			m_AT_Order_Control_Order.m_index = INDEX.CO_ATCommand;
            #endregion

			#region ATステータス
			m_AT_Status_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   
			// The label 2003011 differs from the 2003008 used by m_ATState, so a name-based merge
			// keeps this entry and m_ATState in separate rows.
			m_AT_Status_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003011);
			m_AT_Status_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_AT_Status_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_AT_Status_Control_Order.m_iAddress = 398;         
			m_AT_Status_Control_Order.m_iBitPos =4;
			m_AT_Status_Control_Order.m_engUnit = ENG_UNIT.NONE;         
			m_AT_Status_Control_Order.m_minInc =MIN_INC.ZERO;            
			m_AT_Status_Control_Order.m_access = ACCESS.READ;
			// A word bit read with three combo values, 0 to 2. Keys 1 and 2 map to labels in the
			// order 2001017 and then 2001016, not in increasing ID order.
			m_AT_Status_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001015));
			m_AT_Status_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001017));
			m_AT_Status_Control_Order.m_Dictionary_ComboVal.Add(2, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001016));
			m_AT_Status_Control_Order.m_commflg = COMMON_DATA_FLG.FALSE;
			// Unlike the other bit entries, this one is charted as a monitor value and not as an
			// I/O signal.
			m_AT_Status_Control_Order.m_chart_Type = CHART_TYPE.MONITOR;
			m_AT_Status_Control_Order.m_protWay = PROT_WAY.NORMAL;
			m_AT_Status_Control_Order.m_szVariableName = "AT_Status";
            m_AT_Status_Control_Order.m_index =INDEX.CO_ATStatus;
            #endregion

			#region バックアップ(指令)
			m_BackUp_Order_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   
			m_BackUp_Order_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003004);
			m_BackUp_Order_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_BackUp_Order_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			// The backup command is bit 8 of word 399 and pairs with the backup status bit 8 of
			// word 398.
			m_BackUp_Order_Control_Order.m_iAddress = 399;         
			m_BackUp_Order_Control_Order.m_iBitPos =8;
			m_BackUp_Order_Control_Order.m_engUnit = ENG_UNIT.NONE;         
			m_BackUp_Order_Control_Order.m_minInc = MIN_INC.ZERO;            
			m_BackUp_Order_Control_Order.m_access = ACCESS.RW;	
			m_BackUp_Order_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_BackUp_Order_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));
			m_BackUp_Order_Control_Order.m_commflg = COMMON_DATA_FLG.TRUE;
			m_BackUp_Order_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;
			m_BackUp_Order_Control_Order.m_protWay = PROT_WAY.NORMAL;
			m_BackUp_Order_Control_Order.m_szVariableName = "BackUp_Order";
            m_BackUp_Order_Control_Order.m_index =INDEX.CO_SetValBackUpCommand;
            #endregion

			#region バックアップステータス
			m_BackUp_Status_Control_Order.m_category = CATEGORY.CTRL_ORDER;			   
			// This label is the same one m_BackUp_Status uses. If both appear in lists passed to
			// MergeTargetList, they merge into one row, and on a channel clash the Data from the
			// earlier list is kept.
			m_BackUp_Status_Control_Order.m_szParamName = StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2003012);
			m_BackUp_Status_Control_Order.m_data_Type = DATATYPE.WORD_SELECT_BIT;
			m_BackUp_Status_Control_Order.m_deviceType = DEVICE_TYPE.DEVICE_U; 
			m_BackUp_Status_Control_Order.m_iAddress = 398;         
			m_BackUp_Status_Control_Order.m_iBitPos =8;
			m_BackUp_Status_Control_Order.m_engUnit = ENG_UNIT.NONE;         
			m_BackUp_Status_Control_Order.m_minInc = MIN_INC.ZERO;            
			m_BackUp_Status_Control_Order.m_access = ACCESS.READ;								
			m_BackUp_Status_Control_Order.m_Dictionary_ComboVal.Add(0, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001004));
			m_BackUp_Status_Control_Order.m_Dictionary_ComboVal.Add(1, StringTable.GetString(GXW3StringID.UnitTool_TempTurningTypeFXV_String_2001005));
			m_BackUp_Status_Control_Order.m_commflg = COMMON_DATA_FLG.TRUE;										
			m_BackUp_Status_Control_Order.m_chart_Type = CHART_TYPE.IOSIGNAL;			
			m_BackUp_Status_Control_Order.m_protWay = PROT_WAY.NORMAL;
			// The database name matches the one on m_BackUp_Status, while the index
			// CO_SetValBackUpCompletedF keeps the sort position distinct.
			m_BackUp_Status_Control_Order.m_szVariableName = "BackUp_Status";	
			m_BackUp_Status_Control_Order.m_index = INDEX.CO_SetValBackUpCompletedF;
            #endregion
            #endregion
		}
		#region デフォルトデータリスト取得(パラメータ単位)

		/// <summary>
		/// デフォルトデータリスト取得(パラメータ単位)
		/// </summary>
		/// <param name="defaultDataList">デフォルトデータリスト</param>
		/// <remarks>派生クラスで実装すること</remarks>
		public virtual void GetDefaultParamList(ENUM_GR gr, ref List<Dictionary<int, Data>> defaultDataList)
		{
		}

		#endregion

		#region デフォルトデータリスト取得(コントロールオーダ単位)

		/// <summary>
		/// デフォルトデータリスト取得(コントロールオーダ単位)
		/// </summary>
		/// <param name="defaultDataList">デフォルトデータリスト</param>
		/// <remarks>派生クラスで実装すること</remarks>
		public virtual void GetDefaultControlOrderList(ENUM_GR gr, ref List<Dictionary<int, Data>> defaultDataList)
		{
		}

		#endregion

		#region 登録デフォルトデータリスト取得

		/// <summary>
		/// 登録デフォルトデータリスト取得
		/// </summary>
		/// <param name="defaultDataList">デフォルトデータリスト</param>
		/// <remarks>派生クラスで実装すること</remarks>
		public virtual void GetRegistDefaultDataList(ENUM_GR gr, ref List<Dictionary<int, Data>> defaultDataList)
		{
		}

		#endregion

        #region GR別リストを取得する

        /// <summary>
        /// Maps a group to its channel list. Any value other than GR1 or GR2 falls back to the list
        /// of all channels.
        /// </summary>
        public static int[] GetGRList(ENUM_GR gr)
        {
            switch (gr)
            {

                // GR1 and GR2 each select their own channel list from ConstValuesCH. The result
                // can be passed directly to MakeGridData as TargetCHList.
                case ENUM_GR.GR1:
                    return ConstValuesCH.CHList_GR1;
                
                case ENUM_GR.GR2:
                    return ConstValuesCH.CHList_GR2;


                // Any other ENUM_GR value reaches this branch, so adding a new group value without
                // a case here silently gives it every channel.
                default:
                    return ConstValuesCH.CHList_All;
            }
        }

        #endregion

		#region グリッドデータ作成

		/// <summary>
		/// グリッドデータ作成
		/// </summary>
		/// <param name="defaultDataList">データリスト</param>
		/// <param name="TargetCHList">処理対象CHリスト</param>
		/// <param name="TargetData">処理対象DATA</param>
		public void MakeGridData(ref List<Dictionary<int, Data>> defaultDataList, int[] TargetCHList, State.Data TargetData)
		{
			// The dictionary is created before the empty check, so on an empty channel list it is
			// simply discarded.
			Dictionary<int, State.Data> dic = new Dictionary<int, State.Data>();

			// An empty channel list adds no row. This keeps the rule that every dictionary in the
			// list has at least one entry, and the merge and sort rely on ElementAt(0).
			if (TargetCHList.Count() == 0)
			{
				// Returning here leaves defaultDataList exactly as it was passed in.
				return;
			}

			// Example: with TargetCHList {0,1,2,3}, the single row becomes {0:d, 1:d, 2:d, 3:d}.
			foreach (int i in TargetCHList)
			{
				// Each listed channel maps to the same Data instance, so a change made through one
				// channel shows in all of them. Dictionary.Add throws if TargetCHList holds a
				// duplicate channel number.
				dic.Add(i, TargetData);
			}

			// Rows are appended in call order. Their order in the list only changes when
			// MergeTargetList sorts the merged result.
			defaultDataList.Add(dic);

		}

		#endregion

        #region ターゲットリスト作成（GR別の処理）

        /// <summary>
		/// ターゲットリストを作成する
		/// </summary>
		/// <param name="inputDicListList">元ネタリスト</param>
		/// <param name="outputDicList">出力先リスト</param>
		public static void MergeTargetList(
			List<List<Dictionary<int, Data>>> inputDicListList,
			out List<Dictionary<int, Data>> outputDicList)
		{
			// 先頭データを元にコピーを作る
			outputDicList = inputDicListList.First();
			// outputDicList is the first input list itself, not a copy. Every later Add and merge
			// changes that list. First() throws when inputDicListList is empty, so callers must
			// pass at least one list.
			if (inputDicListList.Count <= 1)
			{
				// 先頭データのみであれば処理修了
				return;
			}

			// This skips the head list by Equals, which is reference equality for List. A later
			// element that is the same list instance as the head is skipped too.
			foreach (List<Dictionary<int, Data>> inputDicList in inputDicListList)
			{
				// 比較対象が先頭なら読み飛ばす
				if (!inputDicList.Equals(inputDicListList.First()))
				{
					// 統合先の状態確認
					AddDictionary(inputDicList, ref outputDicList);

					// 対象パラメータをマージ
					MergeTargetDic(inputDicList, ref outputDicList);

				}

            }

            //変数番号でソートする
            SortTargetList(ref outputDicList);

		}

		/// <summary>
		/// 比較元にだけ存在する辞書を比較先に追加
		/// </summary>
		/// <param name="inputDicList">比較元</param>
		/// <param name="outputDicList">比較先</param>
		private static void AddDictionary(
			List<Dictionary<int, Data>> inputDicList,
			ref List<Dictionary<int, Data>> outputDicList)
		{
			// パラメータ名リスト作成
			List<string> paramNameList = new List<string>();
			// The names are collected once, from the output list as it stands before this input
			// list is processed. Two rows with the same new name in one input list are therefore
			// both appended.
			foreach (Dictionary<int, Data> customDic in outputDicList)
			{
				// Each row is identified by the parameter name of its first entry. ElementAt(0)
				// throws on an empty dictionary, so every row must hold at least one channel.
				// MakeGridData keeps this rule by never adding an empty row.
				paramNameList.Add((customDic.ElementAt(0).Value as Data).m_szParamName);
			}

			// Matching rows are appended as the same dictionary objects, not as copies.
			// MergeTargetDic then meets each appended row again, finds that it matches its own
			// source row, and adds nothing, because every key is already present.
			foreach (Dictionary<int, Data> dic in inputDicList)
			{
				// パラメータ名で比較
				if (!(paramNameList.Contains((dic.ElementAt(0).Value as Data).m_szParamName)))
				{
					// 統合先に情報がなければ追加
					outputDicList.Add(dic);
				}
			}
		}

		/// <summary>
		/// 対象パラメータをマージ
		/// </summary>
		/// <param name="inputDicList">比較元</param>
		/// <param name="outputDicList">比較先</param>
		private static void MergeTargetDic(
			List<Dictionary<int, Data>> inputDicList,
			ref List<Dictionary<int, Data>> outputDicList)
		{
			// 統合先ループ
			foreach (Dictionary<int, Data> customDic in outputDicList)
			{
				// パラメータ名が同一なら
				string value = (customDic.ElementAt(0).Value as Data).m_szParamName;

				// 比較元ループ
				foreach (Dictionary<int, Data> dic in inputDicList)
				{
					// 対象パラメータが比較元と同一なら
					if (value == (dic.ElementAt(0).Value as Data).m_szParamName)
					{
						// Only channels missing from the output row are added. When the same
						// channel key is already present, the existing Data wins, so the earlier
						// list in the input has priority.
						foreach (KeyValuePair<int, Data> pair in dic)
						{
							// When customDic and dic are the same object, every key is already
							// present and nothing is added while that dictionary is being
							// enumerated. Example: an output row {0:a} and an input row {0:b, 1:b}
							// with the same name give {0:a, 1:b}.
							if (!customDic.ContainsKey(pair.Key))
							{
								// This writes into a dictionary that belongs to the first input
								// list, because outputDicList is that same list object. The
								// caller's first list is therefore changed in place.
								customDic.Add(pair.Key, pair.Value);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 辞書の情報をソートする
		/// </summary>
		/// <param name="dicList">ソート対象リスト</param>
		private static void SortTargetList(ref List<Dictionary<int, Data>> dicList)
		{
            //PD番号でソートする
			dicList.Sort(delegate(Dictionary<int, Data> dic1, Dictionary<int, Data> dic2)
			{
			 // Sorts rows by the m_index of each row's first entry, as an int. Subtraction is used
			 // as the comparer, so the result only orders correctly while the index values stay
			 // small enough that their difference fits in an int. Example: 5 - 12 gives -7, so the
			 // row with index 5 comes first. Ties keep no guaranteed order, because List.Sort is
			 // not stable.
			 return (int)(dic1.ElementAt(0).Value as Data).m_index - (int)(dic2.ElementAt(0).Value as Data).m_index;
			});
			

		}

        #endregion

        #region パラメータクラス
        /// <summary>
		/// パラメータ単位の情報を格納するクラス
		/// </summary>
		public class Data
		{
			/// <summary>カテゴリ</summary>
			public CATEGORY m_category;

			/// <summary>パラメータ名称</summary>
			public string m_szParamName;

			/// <summary>データ種別</summary>
			public DATATYPE m_data_Type;

			/// <summary>プロットタイプ</summary>
			public CHART_TYPE m_chart_Type;

			/// <summary>デバイス種別</summary>
			public DEVICE_TYPE m_deviceType;

			/// <summary>デバイスアドレス</summary>
			public int m_iAddress;

			/// <summary>ビット位置</summary>
			public int m_iBitPos;

			/// <summary>工業単位</summary>
			public ENG_UNIT m_engUnit;

			/// <summary>最小分解能</summary>
			public MIN_INC m_minInc;

			/// <summary>アクセス権</summary>
			public ACCESS m_access;

			/// <summary>コンボボックス定義リスト</summary>
			public Dictionary<int, string> m_Dictionary_ComboVal = new Dictionary<int, string>();

			/// <summary>通信共通データフラグ</summary>
			public COMMON_DATA_FLG m_commflg;

			/// <summary>アクセス法</summary>
			public PROT_WAY m_protWay;

			/// <summary>DB登録名</summary>
			public string m_szVariableName;

			/// <summary>パラメータインデックス</summary>
			public INDEX m_index;
		}
        #endregion

		#region パラメータ単位クラス
		/// <summary>
		/// The parameter classes below add no members. They exist only so that each field has its
		/// own type, and all of their data lives in Data.
		/// </summary>
		public class TempMeasure : Data
		{
		}
		/// <summary>
		/// This is an empty subclass like the one above. An instance is handled by MakeGridData and
		/// the merge purely through its inherited Data members.
		/// </summary>
		public class TargetVal : Data
		{
		}
		public class TargetValMonitor : Data
		{
		}
		public class IntegrationTime : Data
		{
		}
		public class DerivativeTime : Data
		{
		}
		public class AdjustSensitivity : Data
		{
		}
		/// <summary>
		/// ControlledParameter types the one control-parameter field that has a filled selection
		/// list.
		/// </summary>
		public class ControlledParameter : Data
		{
		}
		/// <summary>
		/// ATState types the input-signal AT field. The control-order AT status field uses the
		/// separate AT_Status class.
		/// </summary>
		public class ATState : Data
		{
		}
		public class AlarmFlag : Data
		{
		}
		public class UpperLimiter : Data
		{
		}
		public class LowerLimiter : Data
		{
		}		
		public class UpperOutputLimiter : Data
		{
		}
		public class SetLimiter_Rise : Data
		{
		}
		/// <summary>
		/// Like its siblings, this class inherits only Data members and adds none.
		/// </summary>
		public class SetLimiter_Down : Data
		{
		}		
		public class AlarmSetVal1 : Data
		{
		}
		public class AlarmSetVal2 : Data
		{
		}
		public class AlarmSetVal3 : Data
		{
		}
		public class AlarmSetVal4 : Data
		{
		}
		public class AlarmDeadZone : Data
		{
		}
		public class AlarmDelayTimes : Data
		{
		}
		public class TempRiseRange : Data
		{
		}
		public class TempRiseSoak : Data
		{
		}
		public class TempRiseFlag : Data
		{
		}
		/// <summary>
		/// ATBias types m_ATBias, the only AUTO_TURNING entry the constructor builds.
		/// </summary>
		public class ATBias : Data
		{
		}

		#endregion

		#region COMMON単位クラス
		/// <summary>
		/// The common-unit classes follow the same pattern as the parameter classes: an empty
		/// subclass that inherits all of its state from Data.
		/// </summary>
		public class ATMode : Data
		{
		}
		public class ATErrTime : Data
		{
		}
		public class PIDATBackUp : Data
		{
		}
		#endregion

		#region コントロールオーダー単位クラス

		/// <summary>
		/// MoveMode_Order, MoveMode_Status, AT_Order, AT_Status, BackUp_Order and BackUp_Status
		/// type the control-order fields. MoveMode_Status and BackUp_Status also type the matching
		/// input-signal fields.
		/// </summary>
		public class MoveMode_Order : Data
		{
		}
		public class MoveMode_Status : Data
		{
		}		
		public class AT_Order : Data
		{
		}
		/// <summary>
		/// AT_Status is a different type from ATState, even though both describe bit 4 of word 398.
		/// </summary>
		public class AT_Status : Data
		{
		}
		public class PIDStop_Order : Data
		{
		}
		public class BackUp_Order : Data
		{
		}
		public class BackUp_Status : Data
		{
		}
		/// <summary>
		/// The default order and status classes add no members, so any Data built from them is
		/// merged and sorted only by m_szParamName and m_index.
		/// </summary>
		public class Default_Order : Data
		{
		}
		public class Default_Status : Data
		{
		}
        #endregion

        #region フィードフォワードポプアップ関連
        /// <summary>
        /// The feed-forward classes also hold only inherited Data members. A row built from them
        /// takes part in the label match and index sort like any other row.
        /// </summary>
        public class FeedForwardSignal : Data
		{
		}
		public class FeedForwardState : Data
		{
		}
		#endregion
	}

}
