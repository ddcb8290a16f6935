/*
 * Holds the parameter sets of five functions (Main, two axes and two counters), keyed by function
 * name, and keeps them consistent with each other. Every write goes through SetParam. It stores
 * the value, runs the collaboration actions registered for that ID to adjust the limits and
 * Enabled states of dependent items, and recomputes IsError for each touched item along with the
 * speed and counter consistency flags. It then raises ParamChanged once with the queued items.
 * ParamCheck only reads: it runs staged per-function checks and, for "ALL", the cross-function
 * rule table. ParamEndSetting forces Main signal assignments, and DataSnapShotRequest and
 * ParamCancel save and restore a deserialized copy of each function.
 */
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.Serialization;
using System;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
	/// <summary>
	/// パラメータ設定値の管理を行うデータモデル
	/// </summary>
	public class ParamModel : Control.IParam
	{
		/// <summary>
		/// パラメータ設定データ Key：ファンクション名 Value：ファンクションのパラメータデータ
		/// </summary>
		private Dictionary<string, ParamDataBase> m_paramDataDic = new Dictionary<string, ParamDataBase>();

		/// <summary>
		/// テンポラリのパラメータ設定データ Key：ファンクション名 Value：ファンクションのパラメータデータ
		/// </summary>
		private Dictionary<string, ParamDataBase> m_paramDataDicTemp = new Dictionary<string, ParamDataBase>();

		/// <summary>
		/// パラメータ連携情報
		/// </summary>
		private IList<ParamCollaborationData> m_paramCollaborationDataList = new List<ParamCollaborationData>();

		/// <summary>
		/// エラー条件のパラメータ情報
		/// </summary>
		ReadOnlyCollection<ErrorDefinitionData> m_errorDefinitionDataList;

		/// <summary>
		/// 値が変更されたパラメータを格納するキュー
		/// </summary>
		private IList<ParamBase> m_parameterChangedList = new List<ParamBase>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ParamModel()
		{
			// Each function keeps a live data set and a separately deserialized copy from the
			// start, so ParamCancel has a snapshot even if DataSnapShotRequest is never called.
			ParamDataBase dataTmp = null;

			// 内部のパラメータ（メイン）
			MainParamData mainParam = new MainParamData();
			// DeepCopyParam serializes the new object and reads it back, so the temp entry is a
			// separate instance with the same starting values, or null if the copy fails.
			// DataSnapShotRequest and ParamCancel never accept Main, so this is the only place the
			// Main temp entry is written.
			dataTmp = DeepCopyParam<MainParamData>(mainParam);
			// This literal key has to equal ParamIDUtil.MainFunc. CheckAll indexes this entry
			// through that constant, and GetParam finds a Main ID's data by the function name
			// GetFunc extracts from the ID.
			this.m_paramDataDic.Add("Main", mainParam);
			this.m_paramDataDicTemp.Add("Main", dataTmp);

			// 軸パラメータ
			for (int axis = 0; axis < 2; axis++)
			{
				// Axis numbers are 1-based: loop indexes 0 and 1 become axis 1 and axis 2, both
				// for the data object and for its dictionary key.
				PosiParamData posiParam = new PosiParamData(axis + 1);
				dataTmp = DeepCopyParam<PosiParamData>(posiParam);
				// The key comes from the same GetFunc(FormatAxis, n) call that ParamCheck,
				// ParamEndSetting, ParamCancel and DataSnapShotRequest compare their target
				// against, so those string comparisons match these entries. Dictionary.Add throws
				// on a duplicate key, and each key is added exactly once here.
				this.m_paramDataDic.Add(ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, axis + 1), posiParam);
                // The copy is stored under the same key, so ParamCancel has an entry for each axis
                // before any snapshot is requested.
                this.m_paramDataDicTemp.Add(ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, axis + 1), dataTmp);
			}

			// カウンタパラメータ
			for (int ch = 0; ch < 2; ch++)
			{
				// Counter channels use the same 1-based numbering as the axes. This gives the two
				// counter keys used by CheckCh, OverrideSignalSettingCounter and the counter error
				// rules.
				CounterParamData counterParam = new CounterParamData(ch + 1);
				dataTmp = DeepCopyParam<CounterParamData>(counterParam);
				// GetParam resolves an ID by extracting its function name and requiring that name
				// to be a key here. An ID that names a channel or axis other than 1 or 2 therefore
				// throws FormatException.
				this.m_paramDataDic.Add(ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch + 1), counterParam);
				this.m_paramDataDicTemp.Add(ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch + 1), dataTmp);
			}

			// パラメータ連携をセットする
			this.InitParamCollaborationData();

			// エラー条件項目を設定する
			this.InitErrorDefinitionData();
		}

		/// <summary>
		/// パラメータ連携定義リストを初期化する
		/// </summary>
		private void InitParamCollaborationData()
		{
			// Each entry maps one source parameter ID to the actions run after it is set in
			// SetParam.
			this.m_paramCollaborationDataList = new List<ParamCollaborationData>();
			// One variable is reused for every entry, and each new object pairs a source ID string
			// with its action array. SetParam finds an entry by exact string equality with the ID
			// it was given, so these IDs must be built exactly like the parameters' own IDName
			// values. The finished list has 58 entries: 4 Xn plus 6 Yn in Main, 17 per axis and 7
			// per counter channel.
			ParamCollaborationData paramCollaborationTmp = null;

			//--------------
			// 軸番号間の整合性設定 
			//--------------
			// パラメータの割り付け(2軸時信号)
			for (int xn = 0; xn < 4; xn++)
			{
				// For xn from 0 to 3 this registers the InputSignalFunc item of Xn0 to Xn3 in
				// Main. A change to any of them runs InputSignlaFuncXn0toXn3, which toggles the
				// InputResponse item in the same Xn category.
				paramCollaborationTmp = new ParamCollaborationData
					(ParamIDUtil.GetIdName(
						ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, xn, ParamIDUtil.InputSignalFunc)
					, new Action<string>[]{
						this.InputSignlaFuncXn0toXn3
						});

				// SetParam scans this list linearly on every write. The entry count therefore
				// affects each set, including the repeated writes made by SetAllParamInit,
				// ParamDefault and ParamCancel.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

			}

			// パラメータの割り付け(2軸時信号)
			for (int yn = 2; yn < 8; yn++)
			{
				// The range 2 to 7 registers six Yn entries. Yn0 and Yn1 get none, so this path
				// never changes the Enabled state of their ErrorOutputMode items; only the last
				// two rules of region (35) look at those items.
				paramCollaborationTmp = new ParamCollaborationData
					(ParamIDUtil.GetIdName(
						ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, yn, ParamIDUtil.OutputSignalFunc)
					, new Action<string>[]{
						this.OutputSignlaFuncYn2toYn7
						});

				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

			}


			//---------------
			// 軸パラメータ間の整合性設定
			//---------------
			for (int axis = 0; axis < 2; axis++)
			{

				//---
				// SWストローク上限―下限範囲設定
				//---
				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.PosiParam, ParamIDUtil.SWStrokeUpperLimt)
				, new Action<string>[]{
					this.SWStrokeUpperLimit});
				// Setting the upper SW stroke limit moves the lower-limit item's UpperLimit, so
				// the range check rejects a lower value above the upper one. For example, an upper
				// limit of 5000 makes a lower value of 6000 fail in SetParam's check loop.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.PosiParam, ParamIDUtil.SWStrokeLowerLimit)
				, new Action<string>[]{
					this.SWStrokeLowerLimit});
				// This is the mirror entry: setting the lower limit moves the upper item's
				// LowerLimit, so the pair keeps lower ≤ upper whichever side is edited.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);



				//---
				// パラメータ設定の速度整合性
				//---
				//  速度上限、速度切替速度、原点復帰速度、クリープ速度、復帰方式
				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.PosiParam, ParamIDUtil.SpeedLimit)
				, new Action<string>[]{
					this.SpeedLimit});
				// The speed limit becomes the UpperLimit of the bias speed item of the same axis.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.PosiParam, ParamIDUtil.BiasSpeed)
				, new Action<string>[]{
					this.BiasSpeed});
				// The bias speed becomes the LowerLimit of the speed limit item, completing the
				// pair so that each bounds the other.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);


				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new Action<string>[]{
					this.ReturnMethod});
				// The return method toggles Enabled for the eight detail items of the
				// return-to-origin category. Because creep and return speed are among them, this
				// also decides whether CheckSpeedComplex checks the speed chain at all.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnSpeed)
				, new Action<string>[]{
					this.ReturnSpeed});
				// Return speed caps creep speed, and creep speed (next entry) sets the floor of
				// return speed. Together they enforce creep ≤ return through the plain numeric
				// range check.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.CreepSpeed)
				, new Action<string>[]{
					this.CreepSpeed});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);



				//--------
				// No設定連携
				//--------
				// 制御方式
				for (int no = 0; no < 10; no++)
				{
					
					// Points are numbered 1 to 10 here. CheckPosiDataControlMode and the point-1
					// expansion in CheckInterFuncError walk the same range, and each point's
					// control method toggles only that point's own detail items.
					paramCollaborationTmp = new ParamCollaborationData
					(ParamIDUtil.GetIdName(
						ParamIDUtil.FormatAxis, axis + 1, ParamIDUtil.FormatAxisNo, no + 1, ParamIDUtil.ControlMethod)
					, new Action<string>[]{
						this.ControlMethod});
					this.m_paramCollaborationDataList.Add(paramCollaborationTmp);
				}

			} // end for (int axis = 0; axis < 2; axis++)

			//------------
			// カウンタパラメータ間の整合性設定
			//------------
			for (int ch = 0; ch < 2; ch++)
			{
				// func and cat are built once per channel and reused for every entry of that
				// channel, until cat is switched to the application category below.
				string func = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch + 1);
				string cat = ParamIDUtil.FormatCounterBasic;
				// Operation mode, count source, Z trigger and counter mode all run the same
				// CounterParameterCollaboration. It rebuilds Enabled for the whole channel from
				// the current operation mode together with these values.
				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.OperationMode)
				, new Action<string>[]{ 
					this.CounterParameterCollaboration});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.CountSource)
				, new Action<string>[]{ 
					this.CounterParameterCollaboration});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.ZTrigger)
				, new Action<string>[]{ 
					this.CounterParameterCollaboration});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.CounterMode)
				, new Action<string>[]{ 
					this.CounterParameterCollaboration});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				// The counter upper and lower limits work like the SW stroke pair: each sets the
				// opposite item's bound, keeping lower ≤ upper.
				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.CounterUpperLimit)
				, new Action<string>[]{
					this.CounterUpperLimit});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.CounterLowerLimit)
				, new Action<string>[]{
					this.CounterLowerLimit});
				// Pulse input mode and counting speed have no entry of their own. SetParam still
				// reruns the counter consistency checks for them, because it matches those checks
				// by parameter name rather than through this list.
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);

				// The counter function is in the application category but dispatches through the
				// same operation-mode handler.
				cat = ParamIDUtil.FormatCounterApp;
				paramCollaborationTmp = new ParamCollaborationData
				(ParamIDUtil.GetIdName(
					func, cat, ParamIDUtil.CounterFunc)
				, new Action<string>[]{ 
					this.CounterParameterCollaboration});
				this.m_paramCollaborationDataList.Add(paramCollaborationTmp);



			} // end for (int ch = 0; ch < 2; ch++)
		}

		/// <summary>
		/// エラー条件項目を初期化する
		/// </summary>
		private void InitErrorDefinitionData()
		{
			// Rules are collected here in the order CheckAll tests them. In CheckInterFuncError a
			// rule applies only when every error target holds one of its listed values. It then
			// fires if it has no required targets, or if any required target's value lies outside
			// its required set. Forty rules are built: one in each of regions (1) to (34) and six
			// in region (35).
			IList<ErrorDefinitionData> tmpList = new List<ErrorDefinitionData>();
			// focusParam is the item ID that a fired rule returns in its CheckResultData, together
			// with the rule's ErrorID.
			String focusParam = null;
			ErrorDefinitionData errorDefinitionTmp = null;
			ErrorTarget errorTargetTmp = null;
			RequiredTarget requiredTargetTmp = null;

			// The error targets of one rule are combined with AND. CheckInterFuncError leaves the
			// rule at the first target whose current value is not in its set.
			List<ErrorTarget> errorTargetList = new List<ErrorTarget>();
			// Required targets are checked one by one, and a single unmet required target is
			// enough for an applicable rule to fire.
			List<RequiredTarget> requiredTargetList = new List<RequiredTarget>();


			#region (1) Xn4=FA（受信データサンプリング）の場合
			// The two lists are reused for every rule and cleared first. This only works if
			// ErrorDefinitionData copies them in its constructor, because the same list objects
			// are passed for all rules.
			errorTargetList.Clear();
			// Rule (1) has no required targets, so it fires as soon as all four error targets
			// match: axis 1 Use and CH1 Use both equal 1, any axis-1 point has control method 3 or
			// 4, and CH1 operation mode is 3.
			requiredTargetList.Clear();

			// 軸1=ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸1(ASTA）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3, 4 })
				);
			// Although this ID names point 1, CheckInterFuncError widens a point-1 ControlMethod
			// target to all ten points. The condition therefore holds when any point of axis 1 is
			// 3 or 4.
			errorTargetList.Add(errorTargetTmp);

			//CH1を使用で、計数動作=受信データサンプリング
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// The Xn6 InputSignalFunc item is the focus reported when this rule fires.
			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);
			

			// MainMsg1 is the result CheckAll returns if this is the first rule in the list to
			// fire.
			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg1, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (2) Xn4=FB（受信データPIO取込）の場合
			// Rule (2) keeps the use and control-method targets of rule (1) but requires CH1
			// operation mode NORMAL and CH1 counter function 3. It still has no required targets.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1=ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸1(ASTA）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3 , 4})
				);
			errorTargetList.Add(errorTargetTmp);

			//CH1を使用で、計数動作=通常計数
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH1　と　Xn6が同じ場合使用不可
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);


			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg2, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (3) Xn4=F9（PIO出力）の場合
			// Rule (3) differs from rule (2) only in the counter function value, which must be
			// PIO_PRESET.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1=ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸1(ASTA）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH1を使用で、計数動作=通常計数
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH1　と　Xn6が同じ場合使用不可
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CounterFunc.PIO_PRESET })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg3, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (4) Xn5=FA（受信データサンプリング）の場合
			// Rules (4) to (6) repeat rules (1) to (3) for axis 2 and CH2, with the Xn7 item as
			// focus and MainMsg4 to MainMsg6 as results.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2=ASTBあるいはCH2=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸2(ASTB）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH2を使用で、計数動作=受信データサンプリング
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// Xn7 takes the role Xn6 has in rules (1) to (3).
			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);
			

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg4, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (5) Xn5=FB（受信データPIO取込）の場合
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2=ASTBあるいはCH2=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸2(ASTB）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH2を使用で、計数動作=通常計数
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH2　と　Xn7が同じ場合使用不可
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);


			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg5, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (6) Xn5=F9（PIO出力）の場合
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2=ASTBあるいはCH2=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			//軸2(ASTB）を使用し、ポイント1が制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 3, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH2を使用で、計数動作=通常計数
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL })
				);
			errorTargetList.Add(errorTargetTmp);

			//CH2　と　Xn7が同じ場合使用不可
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CounterFunc.PIO_PRESET })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);


			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg6, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (7) 軸機能ファンクションのMA機能使用時の整合性(エラー条件1)
			// Rule (7) applies when axis 1 is in use and its return method is 0, 2 or 4. It then
			// needs Xn4, Xn10, Yn2, Yn4 and Yn6 all set to SIGNAL_RECOGNIZE_AFTER_STANDBY, which
			// are exactly the writes OverrideSignalSettingAxis1 makes for those return methods.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 0, 2, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn4=CB*	原点センサ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 4, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY})
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Xn10=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn2*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 2, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			// The focus is fixed to Xn4. A fired rule points at this item even when a different
			// required signal is the one that is missing.
			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 4, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg7, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (8) 軸機能ファンクションのMA機能使用時の整合性(エラー条件2)
			// Rule (8) covers return method 1. Xn4 is not required here, so the focus moves to
			// Xn10.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn10=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn2*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 2, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg8, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (9) 軸機能ファンクションのMA機能使用時の整合性(エラー条件3)
			// Rule (9) covers return method 3: Xn4 is required but Xn10 is not.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn4=CB*	原点センサ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 4, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn2*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 2, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 4, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg9, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (10) 軸機能ファンクションのMA機能使用時の整合性(エラー条件4)
			// Rule (10) covers return method 5 and requires only Xn10, Yn4 and Yn6.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 5 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn10=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg10, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (11) 軸機能ファンクションのMA機能使用時の整合性(エラー条件5)
			// Rule (11) covers return method 6. Only Yn4 and Yn6 are required, and the focus is
			// the Yn4 OutputSignalFunc item.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 1, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 6 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg11, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (12) 軸機能ファンクションのMA機能使用時の整合性(エラー条件6)
			// Rule (12) keys on control method instead of return method. Any axis-1 point with
			// control method 1, 2, 6 or 7 requires Yn4 and Yn6.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// いずれかのポイントの制御方式が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 1, 2, 6, 7 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg11, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (13) 軸機能ファンクションのMA機能使用時の整合性(エラー条件7)
			// Rule (13) requires Xn6 in addition to Yn4 and Yn6 when any point uses FS or PS. This
			// is the same condition OverrideSignalSettingAxis1 tests before it writes Xn6.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸1(ASTA）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// いずれかのポイントの制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 1, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.ControlMethod.FS或いはM型サーボ, (int)ModelConst.Enum.ControlMethod.PS或いはM型サーボ })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn6=CB*	動作オーバーライド
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn4=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn6=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg12, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (14) 軸機能ファンクションのMB機能使用時の整合性(エラー条件1)
			// Rules (14) to (20) repeat rules (7) to (13) for axis 2, with the signals shifted to
			// Xn5, Xn11, Yn3, Yn5, Yn7 and Xn7.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 2, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 0, 2, 4 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn5=CB*	原点センサ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 5, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Xn11=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn3*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 3, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 5, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg13, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (15) 軸機能ファンクションのMB機能使用時の整合性(エラー条件2)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 2, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn11=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn3*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 3, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg14, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (16) 軸機能ファンクションのMB機能使用時の整合性(エラー条件3)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 2, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn5=CB*	原点センサ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 5, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn3*	相対位置決め指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 3, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 5, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg15, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (17) 軸機能ファンクションのMB機能使用時の整合性(エラー条件4)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 2, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 5 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn11=CB*	駆動完了信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg16, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (18) 軸機能ファンクションのMB機能使用時の整合性(エラー条件5)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 原点復帰パラメータ内の【復帰方法】が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis
				, 2, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod)
				, new HashSet<int>(new int[] { 6 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg17, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (19) 軸機能ファンクションのMB機能使用時の整合性(エラー条件6)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// いずれかのポイントの制御方式が以下の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { 1, 2, 6, 7 })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg17, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (20) 軸機能ファンクションのMB機能使用時の整合性(エラー条件7)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// 軸2(ASTB）を使用
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// いずれかのポイントの制御方式＝FS or PS
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, 2, ParamIDUtil.FormatAxisNo, 1, ParamIDUtil.ControlMethod)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.ControlMethod.FS或いはM型サーボ, (int)ModelConst.Enum.ControlMethod.PS或いはM型サーボ })
				);
			errorTargetList.Add(errorTargetTmp);

			// 必要項目
			// Xn7=CB*	動作オーバーライド
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn5=CB*	方向指定指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Yn7=CB*	原点復帰指令
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg18, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (21) CH1ファンクションの整合性(エラー条件1)
			// Rule (21) applies when CH1 is in use, counts in NORMAL, FREQUENCY or RotationSpeed
			// mode from the external control signal, and has pulse input mode 0, 2, 4, 5, 6 or 7.
			// In that case both Xn0 and Xn1 must be BUILT_IN_CONTROLLER_CH1.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.FREQUENCY,(int)ModelConst.Enum.OperationMode.RotationSpeed})
				);
			errorTargetList.Add(errorTargetTmp);

			// カウントの対象
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[1] { (int)ModelConst.Enum.CountSource.外部制御信号 })
				);
			errorTargetList.Add(errorTargetTmp);

			// パルス入力方式
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode)
				, new HashSet<int>(new int[] { 0, 2, 4, 5, 6, 7 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=1)に対する必要項目
			// Xn0=CB*	Z相信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Xn1=CB*	カウントラッチ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 1, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg19, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (22) CH1ファンクションの整合性(エラー条件2)
			// Rule (22) covers pulse input modes 1 and 3, where only Xn0 is required.
			// OverrideSignalSettingCounter splits the modes the same way with its set {1, 3},
			// writing the latch slot only for modes outside it.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.FREQUENCY,(int)ModelConst.Enum.OperationMode.RotationSpeed })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウントの対象
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[1] { (int)ModelConst.Enum.CountSource.外部制御信号 })
				);
			errorTargetList.Add(errorTargetTmp);

			// パルス入力方式
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode)
				, new HashSet<int>(new int[] { 1, 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=1)に対する必要項目
			// Xn0=CB*	Z相信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg20, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (23) CH1ファンクションの整合性(エラー条件3)
			// Rule (23) ignores the operation mode: a CH1 counter function of PRESET or PIO_PRESET
			// requires Xn6.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// アプリケーション設定の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CounterFunc.PRESET , (int)ModelConst.Enum.CounterFunc.PIO_PRESET })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=1)に対する必要項目
			// Xn6=CB*	プリセット信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg21, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (24) CH1ファンクションの整合性(エラー条件4)
			// Rule (24): PULSE mode on CH1 also requires Xn6, which OverrideSignalSettingCounter
			// writes in its PULSE branch.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PULSE })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=1)に対する必要項目
			// Xn6=CB*	プリセット信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg22, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (25) CH1ファンクションの整合性(エラー条件5)
			// Rule (25): PWM mode on CH1 requires Yn0 to be CNT_SIGNAL_CH1, and Yn0 is the focus.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// ASTAあるいはCH1=型を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PWM })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=1)に対する必要項目
			// Yn0=CB*	エラー信号出力
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OutputSignal.CNT_SIGNAL_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg23, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (26) CH2ファンクションの整合性(エラー条件1)
			// Rules (26) to (30) repeat rules (21) to (25) for CH2 using Xn2, Xn3, Xn7 and Yn1.
			// The required value stays BUILT_IN_CONTROLLER_CH1 (CNT_SIGNAL_CH1 for Yn1), the same
			// value OverrideSignalSettingCounter writes for either channel.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.FREQUENCY, (int)ModelConst.Enum.OperationMode.RotationSpeed})
				);
			errorTargetList.Add(errorTargetTmp);

			// カウントの対象
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[1] { (int)ModelConst.Enum.CountSource.外部制御信号 })
				);
			errorTargetList.Add(errorTargetTmp);

			// パルス入力方式
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode)
				, new HashSet<int>(new int[] { 0, 2, 4, 5, 6, 7 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=2)に対する必要項目
			// Xn2=CB*	Z相信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);
			// Xn3=CB*	カウントラッチ信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 3, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg24, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (27) CH2ファンクションの整合性(エラー条件2)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.FREQUENCY, (int)ModelConst.Enum.OperationMode.RotationSpeed, })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウントの対象
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[1] { (int)ModelConst.Enum.CountSource.外部制御信号 })
				);
			errorTargetList.Add(errorTargetTmp);

			// パルス入力方式
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode)
				, new HashSet<int>(new int[] { 1, 3 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=2)に対する必要項目
			// Xn2=CB*	Z相信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg25, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (28) CH2ファンクションの整合性(エラー条件3)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// アプリケーション設定の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CounterFunc.PRESET, (int)ModelConst.Enum.CounterFunc.PIO_PRESET })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=2)に対する必要項目
			// Xn7=CB*	プリセット信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg26, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (29) CH2ファンクションの整合性(エラー条件4)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PULSE,  })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=2)に対する必要項目
			// Xn7=CB*	プリセット信号
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg27, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (30) CH2ファンクションの整合性(エラー条件5)
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用の時
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ動作の設定
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PWM,  })
				);
			errorTargetList.Add(errorTargetTmp);

			// カウンタ(no=2)に対する必要項目
			// Yn1=CB*	エラー信号出力
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OutputSignal.CNT_SIGNAL_CH1 })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.OutputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg28, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (31) カウンタファンクションの整合性(エラー条件1)
			// Rule (31) has no required targets. If CH1 is in use with the clock-pulse count
			// source while CH2's Use is 0, it fires MainMsg37 at CH2's Use item.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1を使用していて
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);
			// CH1のカウントの対象が時計パルスの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CountSource.時計パルス })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH2が未使用の場合はエラー
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 0 })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg37, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (32) カウンタファンクションの整合性(エラー条件2)
			// Rule (32) is rule (31) with the two channels swapped.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用していて
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH2のカウントの対象が時計パルスの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CountSource.時計パルス })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH1が未使用の場合はエラー
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 0 })
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg38, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (33) カウンタファンクションの整合性(エラー条件3)
			// Rule (33): with both channels in use and CH1 counting clock pulses, CH2's operation
			// mode must be NORMAL or PWM. Here a required target lives in a counter function
			// rather than in Main.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1とCH2を使用していて
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH1のカウントの対象が時計パルスの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CountSource.時計パルス })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH2の計数動作は通常計数かPWM出力であること
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.PWM })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg29, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (34) カウンタファンクションの整合性(エラー条件4)
			// Rule (34) mirrors rule (33) with CH2 counting clock pulses and CH1's operation mode
			// constrained.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1とCH2を使用していて
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH2のカウントの対象が時計パルスの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.CountSource.時計パルス })
				);
			errorTargetList.Add(errorTargetTmp);

			// CH1の計数動作は通常計数かPWM出力であること
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.NORMAL, (int)ModelConst.Enum.OperationMode.PWM })
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg30, focusParam);
			tmpList.Add(errorDefinitionTmp);
			#endregion

			#region (35) カウンタエラーが出力されても異常状態が存在しない場合
			// The first four rules of this region have no required targets. Each fires when a
			// channel in use has one of its own Xn items set to
			// SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC: Xn0 and Xn1 for CH1, Xn2 and Xn3 for CH2.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1を使用で、Xn0=本体ファンクションの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC }) // BXn
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg31, focusParam);
			tmpList.Add(errorDefinitionTmp);

			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1を使用で、Xn1=本体ファンクションの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 1, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC }) // BXn
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 1, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg32, focusParam);
			tmpList.Add(errorDefinitionTmp);

			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用で、Xn2=本体ファンクションの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC }) // BXn
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg33, focusParam);
			tmpList.Add(errorDefinitionTmp);

			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用で、Xn3=本体ファンクションの場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 3, ParamIDUtil.InputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.InputSignal.SIGNAL_RECOGNIZE_WITH_SPECIFIED_LOGIC }) // BXn
				);
			errorTargetList.Add(errorTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 3, ParamIDUtil.InputSignalFunc);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg34, focusParam);
			tmpList.Add(errorDefinitionTmp);

			// The fifth rule in this region applies to CH1 in PWM mode with Yn0 assigned
			// CNT_SIGNAL_CH1, and it checks Yn0's ErrorOutputMode item.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH1を使用で、PWM出力でERRORの出力がNON以外の場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 1, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PWM }) // PWM出力
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OutputSignal.CNT_SIGNAL_CH1 }) // PWM出力
				);
			errorTargetList.Add(errorTargetTmp);
			// For this rule the required value is NON, so the rule reports an error whenever the
			// Yn0 error output mode is anything other than NON.
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.ErrorOutputMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.ErrorOutputMode.NON }) // NON以外
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.ErrorOutputMode);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg35, focusParam);
			tmpList.Add(errorDefinitionTmp);

			// The sixth rule mirrors the fifth for CH2, using Yn1 and Yn1's ErrorOutputMode item.
			errorTargetList.Clear();
			requiredTargetList.Clear();

			// CH2を使用で、PWM出力でERRORの出力がNON以外の場合
			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.Func, ParamIDUtil.Use)
				, new HashSet<int>(new int[] { 1 })
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.FormatCounter, 2, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OperationMode.PWM }) // PWM出力
				);
			errorTargetList.Add(errorTargetTmp);

			errorTargetTmp = new ErrorTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.OutputSignalFunc)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.OutputSignal.CNT_SIGNAL_CH1 }) // PWM出力
				);
			errorTargetList.Add(errorTargetTmp);
			requiredTargetTmp = new RequiredTarget(
				ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.ErrorOutputMode)
				, new HashSet<int>(new int[] { (int)ModelConst.Enum.ErrorOutputMode.NON }) // NON以外
				);
			requiredTargetList.Add(requiredTargetTmp);

			focusParam = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.ErrorOutputMode);

			errorDefinitionTmp = new ErrorDefinitionData(errorTargetList, requiredTargetList, ErrorID.MainMsg36, focusParam);
			tmpList.Add(errorDefinitionTmp);

			#endregion

			// The rule list is fixed after construction, and CheckAll evaluates it in this order.
			this.m_errorDefinitionDataList = new ReadOnlyCollection<ErrorDefinitionData>(tmpList);
		}

		/// <summary>
		/// 指定されたパラメータデータをディープコピーする
		/// </summary>
		/// <typeparam name="T">パラメータデータ型</typeparam>
		/// <param name="source">コピー元</param>
		/// <returns>コピー結果</returns>
		/// <remarks>
		/// 戻り値がnullの場合、コピーに失敗している
		/// </remarks>
		private T DeepCopyParam<T>(T source)
			where T : ParamDataBase
		{
			// The serializer is built for the exact runtime type, because a serializer built for
			// ParamDataBase does not know the derived types' data contracts.
			T inst = default(T);
			// GetType gives the runtime type even when T is ParamDataBase, which is how
			// DataSnapShotRequest gets a correctly typed copy. A null source throws
			// NullReferenceException here, before the try block.
			Type type = source.GetType();
			Type typeTmp = null;

			// The comparison is exact, so a class derived from one of these three types falls
			// through to the null result.
			if (type == typeof(MainParamData))
			{
				typeTmp = typeof(MainParamData);
			}
			else if (type == typeof(PosiParamData))
			{
				typeTmp = typeof(PosiParamData);
			}
			else if (type == typeof(CounterParamData))
			{
				typeTmp = typeof(CounterParamData);
			}
			else
			{
				// Types other than the three known parameter data types are not copied and give
				// null.
				return default(T);
			}

			try
			{
				// The serializer is created inside the try, so a failure to build the data
				// contract for typeTmp also ends in a null result. The copy holds only what the
				// serializer writes for that contract.
				DataContractSerializer ser = new DataContractSerializer(typeTmp);
				// The stream is disposed on every path, including when WriteObject or ReadObject
				// throws.
				using (MemoryStream ms = new MemoryStream())
				{
					// MemoryStreamに書き出す
					ser.WriteObject(ms, source);

					// ストリームのシーク位置を戻す
					ms.Position = 0;

					// ディープコピーしたオブジェクトを読み込む
					inst = (T)ser.ReadObject(ms);
				}
			}
			catch(System.Exception)
			{
				// Any serialization failure is swallowed, and the caller sees null.
				return default(T);
			}

			// inst is reached only after a successful round trip. The cast to T holds because the
			// object read back has typeTmp, which is the runtime type of source.
			return inst;
		}

		/// <summary>
		/// パラメータ変更通知イベント
		/// </summary>
		public event EventHandler<ParamChangedArgs> ParamChanged;

		/// <summary>
		/// コントロールへパラメータ設定値を書き込む
		/// </summary>
		/// <param name="targetIDName">対象パラメータ名</param>
		/// <param name="value">変更後アイテム名称</param>
		/// <returns>ErrorID</returns>
		/// <remarks>
		/// <para>指定されたパラメータに指定した値を書き込む</para>
		/// <para>戻り値はErrorIDを参照</para>
		/// </remarks>
		public ErrorID ParamChangeRequest(string targetIDName, int value)
		{
			// result starts as NoError, so a parameter with neither range interface goes straight
			// to SetParam.
			ErrorID result = ErrorID.NoError;

			// A parameter that implements neither interface skips validation and is always
			// written.
			INumericRange numericRange = this.GetParam(targetIDName)
				as INumericRange;

			// GetParam throws FormatException for an unknown ID, so in that case this method
			// throws instead of returning an ErrorID.
			ISelectableRange selectableRange = this.GetParam(targetIDName)
				as ISelectableRange;

			// If a parameter implements both interfaces, only its numeric range is checked here,
			// although SetParam's loop then flags it against both.
			if (null != numericRange)
			{
				// 数値範囲チェックを行う
				result = this.ParamNumericRangeCheck(targetIDName, value);
			}
			else if (null != selectableRange)
			{
				// 選択肢チェックを行う
				result = this.ParamSelectableRangeCheck(targetIDName, value);
			}

			// When a check fails, nothing is written, nothing is queued and no event is raised.
			// For example, with limits 0 to 100, a value of 150 returns OutOfRangeError and
			// CurrentValue keeps its old value.
			if (ErrorID.NoError == result)
			{
				// パラメータ値の変更
				this.SetParam(targetIDName, value);
			}

			return result;
		}

		/// <summary>
		/// 設定値を変更する
		/// </summary>
		/// <param name="targetIDName">対象パラメータ名</param>
		/// <param name="value">変更後アイテム名称</param>
		/// <remarks>
		/// 指定されたパラメータに指定した値を設定する
		/// </remarks>
        public void SetParam(string targetIDName, int value)
		{
			// Trace for setting an axis-1 BiasSpeed to 300: the value is stored and queued, and
			// the BiasSpeed action raises the SpeedLimit item's LowerLimit to 300 and queues it.
			// Both items are range-checked. Because BiasSpeed is a speed item,
			// CheckSpeedComplex(1) runs and ChangeSpeedComplexError flags and queues all four
			// speeds. A single ParamChanged event then carries each of those items once.
			ParamBase param = this.GetParam(targetIDName);
			// SetParam writes CurrentValue with no range check; range and selectable errors are
			// only recorded later as IsError on the parameter, so out-of-range values can be
			// stored and shown as errors.
			param.CurrentValue = value;
			// Every parameter touched during this call is queued here; the queue is deduplicated
			// and sent in one ParamChanged event, then cleared by OnParameterChanged.
			this.m_parameterChangedList.Add(param);

			// Only the first collaboration entry whose SourceIDName matches is used, so
			// registering a second entry for the same source ID has no effect.
			ParamCollaborationData collaborationData = this.m_paramCollaborationDataList
				.Where(item => item.SourceIDName == targetIDName).FirstOrDefault();
			// A parameter with no registered entry skips straight to the checks below, so only the
			// written item itself is checked and reported.
			if (null != collaborationData)
			{
				// The list lookup is repeated here and yields the same first entry found above.
				IList<Action<String>> actionList = this.m_paramCollaborationDataList
					.Where(item => item.SourceIDName == targetIDName).FirstOrDefault().ActionList;

				// Each action receives the written ID and derives its dependent IDs from that ID's
				// function and category parts.
				foreach (Action<String> action in actionList)
				{
					// Collaboration actions can change Enabled, limits and values of other
					// parameters and queue them, so they must run before the range checks below,
					// which read the updated limits.
					action(targetIDName);
				}
			}

			// Distinct removes repeated references, so a parameter queued by both the setter and a
			// collaboration action is checked once.
			IList<ParamBase> tmpList = this.m_parameterChangedList.Distinct().ToList();
			#region 値が変更されたパラメータを全てチェックし値がおかしいものをエラー化する
			// tmpList is a snapshot of the queue. The speed and counter helpers below add more
			// items to the queue itself; those items go out in the event and set their own
			// IsError, but this loop does not range-check them again.
			foreach (var tmpParam in tmpList)
			{
				// Both checks run on every queued parameter; a parameter that has only one kind of
				// range simply gets NoError from the other check.
				ErrorID errorID = this.ParamNumericRangeCheck(tmpParam.IDName, tmpParam.CurrentValue);
				ErrorID errorIDSelect = this.ParamSelectableRangeCheck(tmpParam.IDName, tmpParam.CurrentValue);

				if (ErrorID.OutOfRangeError == errorID
					|| ErrorID.OutOfSelectableError == errorIDSelect)
				{
					// IsError is recomputed from scratch here, so an earlier cross-parameter error
					// flag on a queued parameter is cleared unless the speed or counter checks
					// below set it again.
					tmpParam.IsError = true;
				}
				else
				{
					tmpParam.IsError = false;
				}
			}
			#endregion

			#region 変更されたパラメータからエラー条件によりエラーになる可能性がある情報をセットする
			// These two variables are reassigned for every queued item. The function and
			// parameter-name parts decide which whole-function consistency check runs.
			string strFunc = null;
			string strParamName = null;
			// The consistency checks run once per matching queued item. A write that queues all
			// four speed items therefore reruns CheckSpeedComplex four times, each time with the
			// same result.
			foreach (var tmpParam in tmpList)
			{
				// 軸の場合
				strFunc = ParamIDUtil.GetFunc(tmpParam.IDName);
				// ReturnMethod is in the speed list because changing it toggles Enabled on creep
				// and return speed, and that state decides whether CheckSpeedComplex checks the
				// chain at all.
				strParamName = ParamIDUtil.GetParamName(tmpParam.IDName);
				// 速度整合性が必要な場合
				if (new string[] { 
					ParamIDUtil.SpeedLimit
					, ParamIDUtil.BiasSpeed
					, ParamIDUtil.ReturnSpeed
					, ParamIDUtil.CreepSpeed
				    , ParamIDUtil.ReturnMethod
				}.Contains(strParamName))
				{
					// 整合性チェックを行う
					if ( ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1) == strFunc)
					{
						// The whole speed chain of the axis is checked and flagged together,
						// because a change to one speed can make another speed in the chain
						// invalid.
						this.ChangeSpeedComplexError(this.CheckSpeedComplex(1), 1);
					}
					else if ( ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2) == strFunc)
					{
						// A speed-named item of Main or a counter matches neither axis, so it does
						// not trigger a speed recheck.
						this.ChangeSpeedComplexError(this.CheckSpeedComplex(2), 2);
					}
				}

				// カウンタの場合
				strFunc = ParamIDUtil.GetFunc(tmpParam.IDName);
				// These lines recompute the same values as above. The counter block is evaluated
				// independently of the speed block.
				strParamName = ParamIDUtil.GetParamName(tmpParam.IDName);
				// カウント整合性が必要な場合
				if (new string[] { 
					ParamIDUtil.OperationMode
					, ParamIDUtil.CountSource
					, ParamIDUtil.PulseInputMode
					, ParamIDUtil.CountingSpeed
				}.Contains(strParamName))
				{
					// 整合性チェックを行う
					if (ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 1) == strFunc)
					{
						// Count source and counting speed are rechecked for the whole channel
						// whenever any of these four counter settings changes, since each check
						// depends on more than one of them.
						this.ChangeCountSourceComplexError(this.CheckCountSource(1), 1);
						// CheckCountingSpeed returns an ErrorID, and the flag method takes a bool
						// meaning "consistent", so the result is compared with NoError.
						this.ChangeCountingSpeedComplexError(ErrorID.NoError == this.CheckCountingSpeed(1), 1);
					}
					else if (ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 2) == strFunc)
					{
						this.ChangeCountSourceComplexError(this.CheckCountSource(2), 2);
						this.ChangeCountingSpeedComplexError(ErrorID.NoError == this.CheckCountingSpeed(2), 2);
					}
				}

			}
			#endregion

			// The event is raised at the end of every SetParam call, including nested calls from
			// OverrideSignalSetting and ParamDefault, so one outer operation can raise several
			// events.
			this.OnParameterChanged();
		}

		/// <summary>
		/// パラメータを一括初期書き込みする
		/// </summary>
		/// <param name="allParamDic">パラメータ書き込み対象情報</param>
		/// <returns>エラーが起こっているファンクションの一覧</returns>
		/// <remarks>
		/// パラメータを一括初期書き込みする
		/// </remarks>
		public ReadOnlyCollection<string> SetAllParamInit(Dictionary<string, int> allParamDic)
		{
			// The dictionary is applied twice. In the first pass, collaboration actions can
			// tighten limits on parameters whose final values are set later. The second pass
			// rechecks every value against the limits that now hold.
			foreach (var tmpParamPair in allParamDic)
			{
				// Each SetParam call raises its own ParamChanged, so n dictionary entries give 2n
				// events. An unknown key makes GetParam throw part way through, leaving the
				// earlier entries already written.
				this.SetParam(tmpParamPair.Key, tmpParamPair.Value);
			}

			// Dictionary enumeration order is not guaranteed, so this second pass is what makes
			// the result independent of the order of the input.
			foreach (var tmpParamPair in allParamDic)
			{
				this.SetParam(tmpParamPair.Key, tmpParamPair.Value);
			}

			// retFuncList collects the function keys, Main included, that have any item with
			// IsError set after both passes.
			IList<string> retFuncList = new List<string>();
			// All five functions are scanned, not only those named in allParamDic, so a function
			// flagged by a collaboration action is reported as well.
			foreach (var tmpPair in this.m_paramDataDic)
			{
				// The function-level IsError is only set to true here, never cleared, so a
				// function that was flagged earlier stays flagged.
				if (tmpPair.Value.ParamList.Any(param => param.IsError))
				{
					tmpPair.Value.IsError = true;
					retFuncList.Add(tmpPair.Key);
				}
			}

			return new ReadOnlyCollection<string>(retFuncList);
		}

		/// <summary>
		/// 指定したパラメータを返す
		/// </summary>
		/// <param name="targetIDName">対象のパラメータ</param>
		/// <returns>対象のパラメータ名</returns>
		/// <remarks>
		/// 指定したパラメータを返す
		/// </remarks>
		public ParamBase GetParam(string targetIDName)
		{
			// Each of the three checks throws FormatException, so an unknown ID name always fails
			// loudly and never returns null.
			if (!ParamIDUtil.CheckIdNameFormat(targetIDName))
			{
				// The ID is first rejected if ParamIDUtil reports its overall format as invalid.
				throw new FormatException("FormatError : " + targetIDName);
			}

			// GetFunc takes the function part of the ID, which must be one of the five keys added
			// by the constructor.
			string func = ParamIDUtil.GetFunc(targetIDName);
			if (!this.m_paramDataDic.ContainsKey(func))
			{
				throw new FormatException("FormatError : " + targetIDName);
			}

			// The function name taken from the ID selects the dictionary entry, and the full ID
			// name must then match a parameter in that entry exactly.
			ReadOnlyCollection<ParamBase> ret =
				this.m_paramDataDic[func].ParamList;
			// ParamList is searched linearly, and the First call below repeats the search. If two
			// parameters shared an IDName, the earlier one would be returned.
			if (!ret.Any(p => p.IDName == targetIDName))
			{
				throw new FormatException("FormatError : " + targetIDName);
			}

			return ret.First(p => p.IDName == targetIDName);
		}

		/// <summary>
		/// 全パラメータを返す
		/// </summary>
		/// <returns>全パラメータ名</returns>
		/// <remarks>
		/// 全パラメータを返す
		/// </remarks>
		public ReadOnlyCollection<ParamBase> GetAllParam()
		{
			// A new list is filled on each call and wrapped read-only. The ParamBase objects
			// inside are the live instances, so changing their members changes the model directly.
			List<ParamBase> ret = new List<ParamBase>();
			foreach (var tmp in this.m_paramDataDic)
			{
                // Functions appear in the dictionary's enumeration order, each contributing its
                // ParamList in that list's own order.
                ret.AddRange(tmp.Value.ParamList);
			}

			return new ReadOnlyCollection<ParamBase>(ret);
		}
		

		/// <summary>
		/// ファンクションのエラー状態を返す
		/// </summary>
		/// <param name="targetFunc">対象ファンクション名 AXIS1～CH2</param>
		/// <returns>エラーが出ている場合はtrue その以外はfalse</returns>
		/// <remarks>
		/// AXIS1～CH2以外を指定した場合は例外を返す
		/// </remarks>
		public bool GetFuncError(string targetFunc)
		{
			// Any key of the dictionary is accepted here, Main included; any other name throws
			// FormatException.
			if(!this.m_paramDataDic.ContainsKey(targetFunc))
			{
				throw new FormatException("FormatError : " + targetFunc); 
			}

			// The flag is set by SetAllParamInit and cleared by ParamDefault and ParamEndSetting.
			// ParamCancel swaps in the snapshot object along with the IsError it held. SetParam
			// and ParamCheck do not change this flag.
			return this.m_paramDataDic[targetFunc].IsError;
		}

		/// <summary>
		/// パラメータをデフォルト値に戻す
		/// </summary>
		/// <param name="target">変更の対象となるファンクション</param>
		/// <remarks>
		/// 指定されたファンクションのパラメータをデフォルト値に戻す
		/// </remarks>
		public void ParamDefault(string target)
		{
			// "ALL" is a special target that covers every function, including Main. Any other
			// target must be a key of the parameter dictionary.
			if ("ALL" == target)
			{
				// パラメータ全体のデフォルト値に戻す
				foreach (var paramData in this.m_paramDataDic)
				{
					// Enumerating m_paramDataDic while calling SetParam is allowed, because
					// SetParam changes parameters and never the dictionary itself.
					foreach (var param in paramData.Value.ParamList)
					{
						// Defaults go through SetParam, so collaboration actions and events fire
						// for each parameter; the order of ParamList decides which limits are in
						// force when each default is written.
						this.SetParam(param.IDName, param.DefaultValue);
					}

					// The function error flag is cleared without rechecking, even if
					// cross-function rules still fail after the reset.
					paramData.Value.IsError = false;
				}
			}
			else if (this.m_paramDataDic.ContainsKey(target))
			{
				// Each default is written through SetParam, so resetting one function raises one
				// event per item of that function.
				foreach (var param in this.m_paramDataDic[target].ParamList)
				{
					this.SetParam(param.IDName, param.DefaultValue);
				}

				this.m_paramDataDic[target].IsError = false;
			}
			else
			{
				// An unknown target throws before anything has been changed.
				throw new FormatException("FormatError : " + target); 
			}
			
		}


		/// <summary>
		/// パラメータのうち、相関チェックを行わなければならないものをチェックする
		/// </summary>
		/// <param name="target">対象ファンクション</param>
		/// <returns>検査結果</returns>
		/// <remarks>
		/// <para>パラメータのうち、相関チェックを行わなければならないものをチェックし、選択されている値にエラーがある場合は
		/// その先頭に該当する項目名とエラーを返す。</para>
		/// <para>エラーがない場合は空の項目名とNoErrorを返す</para>
		/// </remarks>
		public CheckResultData ParamCheck(string target)
		{
			// The default result is replaced in every accepted branch. The method only reads the
			// model; it never changes IsError or raises ParamChanged.
			CheckResultData checkResult = new CheckResultData("", ErrorID.NoError);

			if ("ALL" == target)
			{
				// "ALL" runs every per-function check and then the cross-function rules; the
				// single-function targets skip the cross-function rules.
				checkResult = this.CheckAll();
			}
			else if (ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1) == target)
			{
				// A single-function check covers that function's own items and its internal
				// consistency, not the cross-function rule table.
				checkResult = this.CheckAxis(1);
			}
			else if (ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2) == target)
			{
				checkResult = this.CheckAxis(2);
			}
			else if (ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 1) == target)
			{
				checkResult = this.CheckCh(1);
			}
			else if (ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 2) == target)
			{
				checkResult = this.CheckCh(2);
			}
			else
			{
				// Main is not a valid target here; only ALL, the two axes and the two counters are
				// accepted.
				throw new FormatException(target); 
			}
			
			return checkResult;
		}

		/// <summary>
		/// 現在の設定値を組込機能設定データ保持部のパラメータに書き込む
		/// </summary>
		/// <param name="target">対象ファンクション</param>
		/// <remarks>
		/// 現在の設定値を組込機能設定保持部のパラメータの選択番号に書き込む
		/// </remarks>
		public void ParamEndSetting(string target)
		{
			string funcTmp = null;

			// Targets are tried in the order axis 1, axis 2, CH1, CH2. The first match runs its
			// override and returns.
			funcTmp = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1);
			if (target == funcTmp)
			{
				// The signal overrides write Main parameters through SetParam, so finishing an
				// axis or counter can change Xn/Yn assignments that other functions rely on.
				this.OverrideSignalSettingAxis1();
				// The finished function's error flag is cleared whatever the override did, with no
				// recheck afterwards.
				this.m_paramDataDic[target].IsError = false;
				return;
			}

			funcTmp = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2);
			if (target == funcTmp)
			{
				this.OverrideSignalSettingAxis2();
				this.m_paramDataDic[target].IsError = false;
				return;
			}

			funcTmp = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 1);
			if (target == funcTmp)
			{
				// Both counter channels reach OverrideSignalSettingCounter through thin wrappers
				// that supply each channel's signal IDs.
				this.OverrideSignalSettingCh1();
				this.m_paramDataDic[target].IsError = false;
				return;
			}

			funcTmp = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 2);
			if (target == funcTmp)
			{
				this.OverrideSignalSettingCh2();
				this.m_paramDataDic[target].IsError = false;
				return;
			}

			// Main and unknown targets throw with no message.
			throw new FormatException(); 
		}


		/// <summary>
		/// 組込機能設定を開始した時の状態に戻す
		/// </summary>
		/// <param name="target">対象ファンクション</param>
		/// <remarks>
		/// 組込機能設定を開始した時の状態に戻す
		/// </remarks>
		public void ParamCancel(string target)
		{
			// Only the two axis and two counter functions can be cancelled. Main and unknown names
			// throw FormatException with no message.
			IList<string> targetFuncNameList =
				new List<string>{ 
					ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 1)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 2)
				};
			if (!targetFuncNameList.Contains(target))
			{
				throw new FormatException();
			}

			// The snapshot object itself becomes the live data, not a copy. Edits made after the
			// cancel therefore also change the stored snapshot, until DataSnapShotRequest is
			// called again.
			ParamDataBase cancelBefData = this.m_paramDataDicTemp[target];
			// Replacing the entry also brings back the function-level IsError stored in the
			// snapshot.
			this.m_paramDataDic[target] = cancelBefData;

			// Each value is written again through SetParam so that collaboration actions restore
			// the dependent limits and Enabled states, and listeners are notified.
			foreach (var param in cancelBefData.ParamList)
			{
				// Each parameter is written with its own CurrentValue, so the stored value stays
				// the same. SetParam still reruns actions and checks for it and raises one event
				// per item, in ParamList order.
				this.SetParam(param.IDName, param.CurrentValue);
			}

		}

		/// <summary>
		/// 組込機能設定が開始した時点でスナップショットを作成する
		/// </summary>
		/// <param name="target">対象ファンクション</param>
		/// <remarks>
		/// 組込機能設定が開始した時点でスナップショットを作成する
		/// </remarks>
		public void DataSnapShotRequest(string target)
		{
			ParamDataBase tmpParam = null;

			// 対象のファンクションをチェック
			IList<string> targetFuncNameList =
				new List<string>{ 
					ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 1)
					, ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, 2)
				};
			// Main is never snapshotted; ParamCancel guards itself with the same four-name list.
			if (!targetFuncNameList.Contains(target))
			{
				throw new FormatException();
			}

			// DeepCopyParam is called with T = ParamDataBase, but it dispatches on the runtime
			// type, so a copy of the right derived type is returned.
			tmpParam = this.DeepCopyParam<ParamDataBase>(this.m_paramDataDic[target]);

			// If serialization fails, DeepCopyParam returns null and that null is stored as the
			// snapshot.
			this.m_paramDataDicTemp[target] = tmpParam;
		}

		#region 整合性を取るメソッド
		/// <summary>
		/// Xn0～Xn3のいずれかが変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIdName">Xn0～Xn3のどれか</param>
		private void InputSignlaFuncXn0toXn3(string sourceIdName)
		{
			string func = ParamIDUtil.GetFunc(sourceIdName);
			// The category is the Xn slot of the source, so the response item is looked up in that
			// same slot.
			string cat = ParamIDUtil.GetCategory(sourceIdName);

			ParamBase sourceParam = this.GetParam(sourceIdName);

			ISelectableRange sourceSelectableRange = sourceParam as ISelectableRange;
			if (null == sourceSelectableRange)
			{
				// A source without a selectable table is left alone, and nothing extra is queued.
				return;
			}

			string strResponse = ParamIDUtil.GetIdName(func, cat, ParamIDUtil.InputResponse);

			// GetParam throws FormatException if the slot has no InputResponse item.
			ParamBase targetParam = this.GetParam(strResponse);

			// 選択肢チェック
			if (!sourceSelectableRange.SelectableTable.Contains(sourceParam.CurrentValue))
			{
				// A value outside the source's table leaves the response item untouched;
				// SetParam's check loop flags the source itself.
				return;
			}

			// 内蔵カウンタへの割付の場合は応答時間は使用不可
			if ((int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1 == sourceParam.CurrentValue)
			{
				// Only Enabled changes here; the response value is kept, whereas the Yn handler
				// also resets its dependent value. OverrideSignalSettingCounter writes
				// BUILT_IN_CONTROLLER_CH1 to Xn0 through Xn3, so finishing a counter disables the
				// matching response items.
				if (targetParam.Enabled )
				{
					targetParam.Enabled = false;
				}
			}
			else
			{
				// Any other valid input signal enables the response item again.
				if (!targetParam.Enabled)
				{
					targetParam.Enabled = true;
				}
			}

			// The response parameter is queued even when its Enabled state did not change, so the
			// UI always refreshes it.
			this.m_parameterChangedList.Add(targetParam);
		}

		/// <summary>
		/// Yn2～Yn7のいずれかが変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIdName">Yn2～Yn7のどれか</param>
		private void OutputSignlaFuncYn2toYn7(string sourceIdName)
		{
			string func = ParamIDUtil.GetFunc(sourceIdName);
			string cat = ParamIDUtil.GetCategory(sourceIdName);

			ParamBase sourceParam = this.GetParam(sourceIdName);

			ISelectableRange sourceSelectableRange = sourceParam as ISelectableRange;
			if (null == sourceSelectableRange)
			{
				return;
			}

			// The dependent item is the ErrorOutputMode in the same Yn slot as the source.
			string strResponse = ParamIDUtil.GetIdName(func, cat, ParamIDUtil.ErrorOutputMode);

			ParamBase targetParam = this.GetParam(strResponse);

			// 選択肢チェック
			if (!sourceSelectableRange.SelectableTable.Contains(sourceParam.CurrentValue))
			{
				return;
			}

			// 出力信号がなしで固定
			if ((int)ModelConst.Enum.OutputSignal.NON == sourceParam.CurrentValue)
			{
				// Output signal NON disables the error output mode and also resets it.
				targetParam.Enabled = false;
				// The default is assigned directly rather than through SetParam, so no
				// collaboration runs for it. It is range-checked only because it is queued below
				// and SetParam's loop picks it up.
				targetParam.CurrentValue = targetParam.DefaultValue;
			}
			else
			{
				// Any other valid output enables the error output mode again with its current
				// value.
				targetParam.Enabled = true;
			}

			this.m_parameterChangedList.Add(targetParam);
		}

		/// <summary>
		/// SWストローク範囲設定値の上限が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">SWストローク範囲設定値の上限のいずれか</param>
		private void SWStrokeUpperLimit(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			// The source's category is reused, so the lower-limit item must sit in the same
			// category as the upper one.
			string cat = ParamIDUtil.GetCategory(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, cat, ParamIDUtil.SWStrokeLowerLimit);
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).UpperLimit = sourceParam.CurrentValue;
			// Queuing the destination makes SetParam range-check it against its new limit within
			// the same call.
			this.m_parameterChangedList.Add(destParam);
		}

		/// <summary>
		/// SWストローク範囲設定値の下限が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">SWストローク範囲設定値の下限のいずれか</param>
		private void SWStrokeLowerLimit(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			string cat = ParamIDUtil.GetCategory(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, cat, ParamIDUtil.SWStrokeUpperLimt);
			// The lower limit becomes the floor of the upper-limit item. For example, a lower
			// limit of -100 makes any upper value below -100 fail.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).LowerLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}

		/// <summary>
		/// 速度上限が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">速度上限のいずれか</param>
		private void SpeedLimit(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.PosiParam, ParamIDUtil.BiasSpeed);
			// The category is fixed to PosiParam rather than taken from the source ID. For
			// example, a speed limit of 5000 allows bias speeds up to 5000.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).UpperLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}
		/// <summary>
		/// 速度切替速度が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">速度切替速度のいずれか</param>
		private void BiasSpeed(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.PosiParam, ParamIDUtil.SpeedLimit);
			// The speed limit item is looked up in PosiParam of the same axis.
			ParamBase destParam = this.GetParam(paramName);

			// 速度切替速度が1未満の場合は1で固定
			INumericRange numericRange = destParam as INumericRange;
			// The speed limit's minimum follows the bias speed but is never below 1. For example,
			// a bias of 0 gives a minimum of 1, and a bias of 300 gives 300.
			if (sourceParam.CurrentValue < 1)
			{
				numericRange.LowerLimit = 1;
			}
			else
			{
				numericRange.LowerLimit = sourceParam.CurrentValue;
			}
			
			this.m_parameterChangedList.Add(destParam);
		}

		/// <summary>
		/// 【復帰方法】が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">【復帰方法】のいずれか</param>
		private void ReturnMethod(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			// The category is fixed to the return-to-origin category for both the source and its
			// eight targets.
			string cat = ParamIDUtil.ReturnToOrigineParam;
			ParamBase sourceParam = this.GetParam(sourceIDName);
			ISelectableRange srcSelectableRange = sourceParam as ISelectableRange;
			if (null == srcSelectableRange)
			{
				// A non-selectable source is ignored, and nothing is queued.
				return;
			}

			// 連携先のパラメータを取得
			string[] arDestParamStr = new string[]{
				ParamIDUtil.ReturnDirection
				, ParamIDUtil.OrigineAddress
				, ParamIDUtil.ReturnSpeed
				, ParamIDUtil.CreepSpeed
				, ParamIDUtil.ReturnADTime
				, ParamIDUtil.ReturnDSTime
				, ParamIDUtil.DogOn
				, ParamIDUtil.ReturnDwellTime
			};

			// All eight target parameters are looked up before the selection check, so an ID
			// missing from the category throws even when the value is invalid.
			IList<ParamBase> destParamList = new List<ParamBase>();
			foreach (var tmpName in arDestParamStr)
			{
				paramName = ParamIDUtil.GetIdName(func, cat, tmpName);
				ParamBase destParam = this.GetParam(paramName);
				destParamList.Add(destParam);
			}

			// 選択肢チェック
			if (!srcSelectableRange.SelectableTable.Contains(sourceParam.CurrentValue))
			{
				// A value outside the table leaves all eight items as they were.
				return;
			}

			// 特定の値の場合はオフ、それ以外はオン
			bool enabledValue = false;
			// Return method 6 disables every return-to-origin detail; every other valid method
			// enables them all.
			if (6 == sourceParam.CurrentValue)
			{
				enabledValue = false;
			}
			else
			{
				enabledValue = true;
			}

			foreach (var param in destParamList)
			{
				// ReturnSpeed and CreepSpeed are among these items, so return method 6 also
				// switches off the speed-chain check in CheckSpeedComplex.
				param.Enabled = enabledValue;
				this.m_parameterChangedList.Add(param);
			}


		}
		/// <summary>
		/// 原点復帰速度が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">原点復帰速度のいずれか</param>
		private void ReturnSpeed(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.CreepSpeed);
			// Creep speed's UpperLimit follows return speed. For example, with a return speed of
			// 1000, a creep speed of 1200 fails the range check.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).UpperLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}
		/// <summary>
		/// クリープ速度が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">クリープ速度のいずれか</param>
		private void CreepSpeed(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnSpeed);
			// Return speed's LowerLimit follows creep speed, so the pair enforces creep ≤ return
			// whichever side is edited.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).LowerLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}

		/// <summary>
		/// 制御方式が変更されたときに呼ばれるメソッド
		/// </summary>
		/// <param name="sourceIDName">制御方式のいずれか</param>
		private void ControlMethod(string sourceIDName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(sourceIDName);
			// The category is the point number of the source, so only that point's five detail
			// items are affected.
			string cat = ParamIDUtil.GetCategory(sourceIDName);
			ParamBase sourceParam = this.GetParam(sourceIDName);
			ISelectableRange srcSelectableRange = sourceParam as ISelectableRange;
			if (null == srcSelectableRange)
			{
				return;
			}

			// 連携先のパラメータを取得
			string[] arDestParamStr = new string[] { 
				ParamIDUtil.ADTime, ParamIDUtil.DSTime
				, ParamIDUtil.DwellTime, ParamIDUtil.CommandSpeed
				, ParamIDUtil.PosiAddress
			};

			// All five items are looked up before the value check, so a missing item throws even
			// when the source value is invalid.
			IList<ParamBase> destParamList = new List<ParamBase>();
			foreach (var tmpName in arDestParamStr)
			{
				paramName = ParamIDUtil.GetIdName(func, cat, tmpName);
				ParamBase destParam = this.GetParam(paramName);
				destParamList.Add(destParam);
			}

			// First throws if PosiAddress is not in the list, but the list above always builds it
			// from the same name table.
			INumericRange posiAddress = destParamList.First( p => ParamIDUtil.GetParamName(p.IDName) == ParamIDUtil.PosiAddress)
				as INumericRange;

			// 選択肢チェック
			if (!srcSelectableRange.SelectableTable.Contains(sourceParam.CurrentValue))
			{
				// For an invalid control method, no limits or Enabled states are changed.
				return;
			}

			// 使用しない場合はオフ、それ以外はオン
			bool enabledValue = false;
			if ((int)ModelConst.Enum.ControlMethod.使用しない == sourceParam.CurrentValue)
			{
				 enabledValue = false;
				 // When a point is not used, its position address gets no lower bound, so an old
				 // negative value cannot be flagged on a disabled field.
				 posiAddress.LowerLimit = int.MinValue;
			}
			else
			{
				// 位置指定範囲変更
				enabledValue = true;
				if ((int)ModelConst.Enum.ControlMethod.FS或いはM型サーボ == sourceParam.CurrentValue
					|| (int)ModelConst.Enum.ControlMethod.PS或いはM型サーボ == sourceParam.CurrentValue)
				{
					// Only the FS and PS control methods restrict the position address to values
					// of 0 or more. All other used methods allow negative addresses.
					posiAddress.LowerLimit = 0;
				}
				else
				{
					// Every other used method removes the floor again. Switching from FS or PS to
					// another method therefore stops a negative address from being flagged.
					posiAddress.LowerLimit = int.MinValue;
				}
			}


			foreach (var param in destParamList)
			{
				// All five items share one Enabled state: off for 使用しない, on for every other valid
				// method.
				param.Enabled = enabledValue;
				this.m_parameterChangedList.Add(param);
			}
		}


		/// <summary>
		/// カウンタファンクションの計数動作が変更されたときに呼ばれるイベント
		/// </summary>
		/// <param name="sourceIdName">変更した項目名</param>
		private void CounterParameterCollaboration(string sourceIdName)
		{
			// Every counter collaboration source, basic or application, passes through here. Only
			// its function part is used.
			string func = ParamIDUtil.GetFunc(sourceIdName);

			// The list holds the basic items followed by the application items, in the order of
			// BasicSettings and ApplicationSettings.
			List<ParamBase> counterParamList = this.GetCounterParams(func);

			// Every counter collaboration source dispatches on the current operation mode, so
			// changing the count source or Z trigger also recomputes the enabled state of the
			// whole channel.
			int nowOperationModeValue 
				= counterParamList.First(p => ParamIDUtil.OperationMode == ParamIDUtil.GetParamName(p.IDName)).CurrentValue;

			// The int is cast to the enum without a range check, so a value outside the named
			// members reaches default.
			switch ((ModelConst.Enum.OperationMode)nowOperationModeValue)
			{
				case ModelConst.Enum.OperationMode.NORMAL: 
					this.OperationMode_Normal(counterParamList);
					break;
				case ModelConst.Enum.OperationMode.FREQUENCY: 
					this.OperationMode_Frequency(counterParamList);
					break;
				case ModelConst.Enum.OperationMode.RotationSpeed: 
					this.OperationMode_RotationSpeed(counterParamList);
					break;
				case ModelConst.Enum.OperationMode.PULSE: 
					this.OperationMode_Pulse(counterParamList);
					break;
				case ModelConst.Enum.OperationMode.PWM: 
					this.OperationMode_PWM(counterParamList);
		
					break;
				// An unknown mode leaves Enabled states untouched, but the parameters are still
				// queued below.
				default:
					break;
			}

			// The whole basic and application list is queued, because any mode branch may have
			// toggled any of them.
			foreach (var param in counterParamList)
			{
				this.m_parameterChangedList.Add(param);
			}
		}

		/// <summary>
		/// カウンタの基本設定とアプリケーション設定を返す
		/// </summary>
		/// <param name="func">ファンクション</param>
		/// <returns>カウンタ機能の基本設定とアプリケーション設定</returns>
		/// <remarks>
		/// 基本設定とアプリケーション設定を返す
		/// </remarks>
		private List<ParamBase> GetCounterParams(string func)
		{
			string strParamName = null;
			ParamBase tmpParam = null;
			List<ParamBase> counterParamList = new List<ParamBase>();

			// カウント式の基本設定
			for (int no = 0; no  < ParamIDUtil.BasicSettings.Count(); no ++)
			{
				// Each name in BasicSettings is combined with the channel and the basic category.
				// GetParam throws if the channel lacks any of them.
				strParamName = ParamIDUtil.GetIdName(
					func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.BasicSettings[no]);
				tmpParam = this.GetParam(strParamName);
				counterParamList.Add(tmpParam);
			}
			// アプリケーション設定
			for (int no = 0; no  < ParamIDUtil.ApplicationSettings.Count(); no ++)
			{
				// Application items are gathered the same way, so every mode handler can find its
				// items with First.
				strParamName = ParamIDUtil.GetIdName(
					func, ParamIDUtil.FormatCounterApp, ParamIDUtil.ApplicationSettings[no]);
				tmpParam = this.GetParam(strParamName);
				counterParamList.Add(tmpParam);
			}

			// These are the same ParamBase instances held in the dictionary, so the mode handlers
			// change the live items.
			return counterParamList;
		}


		/// <summary>
		/// カウンタの基本設定の計数動作の項目の連携(通常計数の場合)
		/// </summary>
		/// <param name="counterParamList">カウンタファンクションのパラメータ</param>
		private void OperationMode_Normal(List<ParamBase> counterParamList)
		{
			// basicList leaves out the operation mode item, so no mode handler ever disables the
			// item that selects the mode.
			List<ParamBase> basicList = counterParamList
				.Where(p => ParamIDUtil.FormatCounterBasic == ParamIDUtil.GetCategory(p.IDName))
				.Where(p => ParamIDUtil.OperationMode != ParamIDUtil.GetParamName(p.IDName)).ToList();
			// Normal mode first enables every basic item except the mode itself, then disables the
			// ones that do not apply. The order matters: reversing it would re-enable them.
			foreach (var param in basicList)
			{
				param.Enabled = true;
			}

			// First throws InvalidOperationException if a name is missing from basicList, so every
			// handler depends on BasicSettings containing these names.
			ParamBase countSource 
				= basicList.First(p => ParamIDUtil.CountSource == ParamIDUtil.GetParamName(p.IDName));
			ParamBase pulseInputMode
				= basicList.First(p => ParamIDUtil.PulseInputMode == ParamIDUtil.GetParamName(p.IDName));
			ParamBase countingSpeed 
				= basicList.First(p => ParamIDUtil.CountingSpeed == ParamIDUtil.GetParamName(p.IDName));
			// Pulse input mode and counting speed apply only to an external control signal source.
			if ((int)ModelConst.Enum.CountSource.外部制御信号 != countSource.CurrentValue)
			{
				pulseInputMode.Enabled = false;
				countingSpeed.Enabled = false;
			}

			ParamBase zTrigger 
				= basicList.First(p => ParamIDUtil.ZTrigger == ParamIDUtil.GetParamName(p.IDName));
			ParamBase presetRequestDetection 
				= basicList.First(p => ParamIDUtil.PresetRequestDetection == ParamIDUtil.GetParamName(p.IDName));
			// When the Z trigger is linked to the preset signal, the preset request detection item
			// is disabled.
			if ((int)ModelConst.Enum.ZTrigger.プリセット信号連動指定 == zTrigger.CurrentValue)
			{
				presetRequestDetection.Enabled = false;
			}


			ParamBase counterMode 
				= basicList.First(p => ParamIDUtil.CounterMode == ParamIDUtil.GetParamName(p.IDName));
			ParamBase counterUpperLimit
				= basicList.First(p => ParamIDUtil.CounterUpperLimit == ParamIDUtil.GetParamName(p.IDName));
			ParamBase counterLowerLimit 
				= basicList.First(p => ParamIDUtil.CounterLowerLimit == ParamIDUtil.GetParamName(p.IDName));
			// The counter upper and lower limits stay enabled only in the range counter mode.
			if ((int)ModelConst.Enum.CounterMode.範囲 != counterMode.CurrentValue)
			{
				counterUpperLimit.Enabled = false;
				counterLowerLimit.Enabled = false;
			}

			// アプリケーション設定はカウンタ機能以外不要
			IList<ParamBase> applicationList 
				= counterParamList.Where(p => ParamIDUtil.FormatCounterApp == ParamIDUtil.GetCategory(p.IDName)).ToList();
			// All application settings are disabled first. The counter function is then enabled
			// again, and the sampling time only for reception data sampling.
			foreach (var param in applicationList)
			{
				param.Enabled = false;
			}

			ParamBase counterFunc = applicationList.First(p => ParamIDUtil.CounterFunc == ParamIDUtil.GetParamName(p.IDName));
			ParamBase counterSamplingTime = applicationList.First(p => ParamIDUtil.SamplingTime == ParamIDUtil.GetParamName(p.IDName));
			counterFunc.Enabled = true;
			// For example, counter function RECEPTION_DATA_SAMPLING leaves the counter function
			// and sampling time enabled and every other application item disabled.
			if ((int)ModelConst.Enum.CounterFunc.RECEPTION_DATA_SAMPLING == counterFunc.CurrentValue)
			{
				counterSamplingTime.Enabled = true;
			}
		}

		/// <summary>
		/// カウンタの基本設定の計数動作の項目の連携(周波数計の場合)
		/// </summary>
		/// <param name="counterParamList">カウンタファンクションのパラメータ</param>
		private void OperationMode_Frequency(List<ParamBase> counterParamList)
		{
			List<ParamBase> basicList = counterParamList
				.Where(p => ParamIDUtil.FormatCounterBasic == ParamIDUtil.GetCategory(p.IDName))
				.Where(p => ParamIDUtil.OperationMode != ParamIDUtil.GetParamName(p.IDName)).ToList();
			foreach (var param in basicList)
			{
				// Frequency, rotation speed, pulse and PWM modes start from everything disabled
				// and enable only what the mode uses.
				param.Enabled = false;
			}

			ParamBase countSource 
				= basicList.First(p => ParamIDUtil.CountSource == ParamIDUtil.GetParamName(p.IDName));
			// Only the count source is enabled again, and pulse input mode and counting speed
			// follow it exactly as in normal mode.
			countSource.Enabled = true;

			ParamBase pulseInputMode
				= basicList.First(p => ParamIDUtil.PulseInputMode == ParamIDUtil.GetParamName(p.IDName));
			ParamBase countingSpeed 
				= basicList.First(p => ParamIDUtil.CountingSpeed == ParamIDUtil.GetParamName(p.IDName));
			if ((int)ModelConst.Enum.CountSource.外部制御信号 == countSource.CurrentValue)
			{
				pulseInputMode.Enabled = true;
				countingSpeed.Enabled = true;
			}

			// アプリケーション設定
			IList<ParamBase> applicationList 
				= counterParamList.Where(p => ParamIDUtil.FormatCounterApp == ParamIDUtil.GetCategory(p.IDName)).ToList();
			foreach (var param in applicationList)
			{
				param.Enabled = false;
			}

			ParamBase frequencyTimes 
				= applicationList.First(p => ParamIDUtil.FrequencyTimes == ParamIDUtil.GetParamName(p.IDName));
			ParamBase frqencyUnitTime 
				= applicationList.First(p => ParamIDUtil.FrequencyUnitTime == ParamIDUtil.GetParamName(p.IDName));

			// The two frequency items are the only application settings left enabled.
			frequencyTimes.Enabled = true;
			frqencyUnitTime.Enabled = true;
		}

		/// <summary>
		/// カウンタの基本設定の計数動作の項目の連携(回転数計の場合)
		/// </summary>
		/// <param name="counterParamList">カウンタファンクションのパラメータ</param>
		private void OperationMode_RotationSpeed(List<ParamBase> counterParamList)
		{
			List<ParamBase> basicList = counterParamList
				.Where(p => ParamIDUtil.FormatCounterBasic == ParamIDUtil.GetCategory(p.IDName))
				.Where(p => ParamIDUtil.OperationMode != ParamIDUtil.GetParamName(p.IDName)).ToList();
			foreach (var param in basicList)
			{
				param.Enabled = false;
			}

			ParamBase countSource 
				= basicList.First(p => ParamIDUtil.CountSource == ParamIDUtil.GetParamName(p.IDName));
			// Rotation-speed mode uses the same basic-item rule as frequency mode.
			countSource.Enabled = true;

			ParamBase pulseInputMode
				= basicList.First(p => ParamIDUtil.PulseInputMode == ParamIDUtil.GetParamName(p.IDName));
			ParamBase countingSpeed 
				= basicList.First(p => ParamIDUtil.CountingSpeed == ParamIDUtil.GetParamName(p.IDName));
			if ((int)ModelConst.Enum.CountSource.外部制御信号 == countSource.CurrentValue)
			{
				pulseInputMode.Enabled = true;
				countingSpeed.Enabled = true;
			}

			// アプリケーション設定
			List<ParamBase> applicationList 
				= counterParamList.Where(p => ParamIDUtil.FormatCounterApp == ParamIDUtil.GetCategory(p.IDName)).ToList();
			foreach (var param in applicationList)
			{
				param.Enabled = false;
			}

			ParamBase rotationSpeedTimes 
				= applicationList.First(p => ParamIDUtil.RotationSpeedTimes == ParamIDUtil.GetParamName(p.IDName));
			ParamBase rotationSpeedUnitTime 
				= applicationList.First(p => ParamIDUtil.RotationSpeedUnitTime == ParamIDUtil.GetParamName(p.IDName));
			// Find on the List returns null when the name is missing, which would throw on the
			// next use of pulsePerOne.
			ParamBase pulsePerOne 
				= applicationList.Find( p => ParamIDUtil.PulsePerOne == ParamIDUtil.GetParamName(p.IDName));

			// The three rotation-speed items are the only application settings left enabled.
			rotationSpeedTimes.Enabled = true;
			rotationSpeedUnitTime.Enabled = true;
			pulsePerOne.Enabled = true;
		}

		/// <summary>
		/// カウンタの基本設定の計数動作の項目の連携(パルス出力の場合)
		/// </summary>
		/// <param name="counterParamList">カウンタファンクションのパラメータ</param>
		private void OperationMode_Pulse(List<ParamBase> counterParamList)
		{
			List<ParamBase> basicList = counterParamList
				.Where(p => ParamIDUtil.FormatCounterBasic == ParamIDUtil.GetCategory(p.IDName))
				.Where(p => ParamIDUtil.OperationMode != ParamIDUtil.GetParamName(p.IDName)).ToList();
			foreach (var param in basicList)
			{
				// Pulse mode leaves every basic item except the mode itself disabled.
				param.Enabled = false;
			}

			// アプリケーション設定
			IList<ParamBase> applicationList 
				= counterParamList.Where(p => ParamIDUtil.FormatCounterApp == ParamIDUtil.GetCategory(p.IDName)).ToList();
			foreach (var param in applicationList)
			{
				param.Enabled = false;
			}

			ParamBase pulseTarget = applicationList.First(p => ParamIDUtil.PulseTarget == ParamIDUtil.GetParamName(p.IDName));
			// The pulse target is the only application item enabled in pulse mode.
			pulseTarget.Enabled = true;

		}

		/// <summary>
		/// カウンタの基本設定の計数動作の項目の連携(PWM出力の場合)
		/// </summary>
		/// <param name="counterParamList">カウンタファンクションのパラメータ</param>
		private void OperationMode_PWM(List<ParamBase> counterParamList)
		{
			List<ParamBase> basicList = counterParamList
				.Where(p => ParamIDUtil.FormatCounterBasic == ParamIDUtil.GetCategory(p.IDName))
				.Where(p => ParamIDUtil.OperationMode != ParamIDUtil.GetParamName(p.IDName)).ToList();
			foreach (var param in basicList)
			{
				// In PWM mode every basic and application item other than the operation mode stays
				// disabled.
				param.Enabled = false;
			}

			// アプリケーション設定
			IList<ParamBase> applicationList 
				= counterParamList.Where(p => ParamIDUtil.FormatCounterApp == ParamIDUtil.GetCategory(p.IDName)).ToList();
			foreach (var param in applicationList)
			{
				param.Enabled = false;
			}

		}


		/// <summary>
		/// カウンタの動作の計数動作のカウント範囲上限が変更された場合に呼ばれるイベント
		/// </summary>
		/// <param name="soruceIdName">変更した項目名</param>
		private void CounterUpperLimit(string soruceIdName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(soruceIdName);
			ParamBase sourceParam = this.GetParam(soruceIdName);

			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CounterLowerLimit);
			// The lower-limit item's UpperLimit follows the upper limit, as with the SW stroke
			// pair.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).UpperLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}

		/// <summary>
		/// カウンタの動作の計数動作のカウント範囲下限が変更された場合に呼ばれるイベント
		/// </summary>
		/// <param name="soruceIdName">変更した項目名</param>
		private void CounterLowerLimit(string soruceIdName)
		{
			string paramName = null;

			// 変更したパラメータの取得
			string func = ParamIDUtil.GetFunc(soruceIdName);
			ParamBase sourceParam = this.GetParam(soruceIdName);
			// 連携先のパラメータを取得
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CounterUpperLimit);
			// The upper-limit item's LowerLimit follows the lower limit, so both edits keep lower
			// ≤ upper.
			ParamBase destParam = this.GetParam(paramName);
			(destParam as INumericRange).LowerLimit = sourceParam.CurrentValue;
			this.m_parameterChangedList.Add(destParam);
		}
		#endregion

		#region '設定完了時のメソッド
		/// <summary>
		/// 組込軸1機能の信号オーバーライド
		/// </summary>
		private void OverrideSignalSettingAxis1()
		{
			string tmpParamName = null;
			// 組込軸機能のデータが入っているか
			ParamBase param = null; 
			ParamBase returnMethod = null;


			// 軸名を得る
			string func = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 1);

			// 組込機能が使用していない場合は何もしない
			tmpParamName = ParamIDUtil.GetIdName(func, ParamIDUtil.Func, ParamIDUtil.Use);
			// Use is compared only with Use.OFF, so any other value counts as in use.
			param = this.GetParam(tmpParamName);
			// A disabled axis forces no signal assignments.
			if (param.CurrentValue == (int)ModelConst.Enum.Use.OFF)
			{
				return;
			}

			// 整合性が必要なパラメータ
			string xn4 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 4, ParamIDUtil.InputSignalFunc);
			// The IDs are built once here. Every write below goes through SetParam and raises its
			// own ParamChanged event.
			string xn10 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 10, ParamIDUtil.InputSignalFunc);
			string yn2 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 2, ParamIDUtil.OutputSignalFunc);
			string yn4 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 4, ParamIDUtil.OutputSignalFunc);
			string yn6 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 6, ParamIDUtil.OutputSignalFunc);

			// 原点復帰の設定が不要かどうか
			tmpParamName = ParamIDUtil.GetIdName(func, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod);
			// The return method decides which of Xn4, Xn10 and Yn2 are forced.
			returnMethod = this.GetParam(tmpParamName);
			HashSet<int> nonReturnOrigineValue = new HashSet<int>(new int[] { 0, 2, 4 });
			// Return methods 0, 2 and 4 need Xn4, Xn10 and Yn2. Method 1 needs Xn10 and Yn2,
			// method 3 needs Xn4 and Yn2, and method 5 needs Xn10. These sets match error rules 7
			// to 10, so finishing the axis satisfies those checks.
			if(nonReturnOrigineValue.Contains(returnMethod.CurrentValue))
			{
				// Xn4 and Xn10 have no collaboration entry, but Yn2, Yn4 and Yn6 do. Each of those
				// writes therefore also runs OutputSignlaFuncYn2toYn7, which enables the slot's
				// error output mode unless the written value equals OutputSignal.NON.
				this.SetParam(xn4, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				this.SetParam(xn10, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				this.SetParam(yn2, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (1 == returnMethod.CurrentValue)
			{
				this.SetParam(xn10, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				this.SetParam(yn2, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (3 == returnMethod.CurrentValue)
			{
				this.SetParam(xn4, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				this.SetParam(yn2, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (5 == returnMethod.CurrentValue)
			{
				// Return method 6, or any unlisted value, forces none of Xn4, Xn10 or Yn2.
				this.SetParam(xn10, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}

			// Yn4 and Yn6 are needed for every return method, which matches rules 7 to 12.
			this.SetParam(yn4, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			this.SetParam(yn6, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);

			// 位置決め動作が必要かどうか
			HashSet<int> neededPositingValue = new HashSet<int>(new int[] { 
				(int)ModelConst.Enum.ControlMethod.FS或いはM型サーボ
				, (int)ModelConst.Enum.ControlMethod.PS或いはM型サーボ
			});

			// If any of the ten points uses FS or PS, Xn6 is also assigned, matching rule 13.
			if (this.CheckPosiDataControlMode(func, neededPositingValue))
			{
				// CheckPosiDataControlMode scans points 1 to 10 and stops at the first point that
				// uses FS or PS.
				string xn6 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);
				this.SetParam(xn6, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}



		}

		/// <summary>
		/// 組込軸2機能の信号オーバーライド
		/// </summary>
		private void OverrideSignalSettingAxis2()
		{
			string tmpParamName = null;
			// 組込軸機能のデータが入っているか
			ParamBase param = null; 
			ParamBase returnMethod = null;

			// 軸名を得る
			string func = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, 2);

			// 組込機能が使用していない場合は何もしない
			tmpParamName = ParamIDUtil.GetIdName(func, ParamIDUtil.Func, ParamIDUtil.Use);
			param = this.GetParam(tmpParamName);
			// Axis 2 uses the same OFF test as axis 1.
			if ((int)ModelConst.Enum.Use.OFF == param.CurrentValue)
			{ 
				return;
			}

			// 整合性が必要なパラメータ
			string xn5 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 5, ParamIDUtil.InputSignalFunc);
			string xn11 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 11, ParamIDUtil.InputSignalFunc);
			string yn3 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 3, ParamIDUtil.OutputSignalFunc);
			string yn5 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 5, ParamIDUtil.OutputSignalFunc);
			string yn7 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 7, ParamIDUtil.OutputSignalFunc);

			// 原点復帰の設定が不要かどうか
			tmpParamName = ParamIDUtil.GetIdName(func, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnMethod);
			returnMethod = this.GetParam(tmpParamName);
			// Axis 2 uses the same rules as axis 1, shifted to Xn5, Xn11, Yn3, Yn5, Yn7 and Xn7,
			// matching rules 14 to 20.
			HashSet<int> nonReturnOrigineValue = new HashSet<int>(new int[] { 0, 2, 4 });
			if(nonReturnOrigineValue.Contains(returnMethod.CurrentValue))
			{
				SetParam(xn5, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				SetParam(xn11, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				SetParam(yn3, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (1 == returnMethod.CurrentValue)
			{
				SetParam(xn11, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				SetParam(yn3, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (3 == returnMethod.CurrentValue)
			{
				SetParam(xn5, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
				SetParam(yn3, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
			else if (5 == returnMethod.CurrentValue)
			{
				// Return method 6, or any unlisted value, forces only Yn5 and Yn7 below.
				SetParam(xn11, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}

			SetParam(yn5, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			SetParam(yn7, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);

			// 位置決め動作が必要かどうか
			HashSet<int> neededPositingValue = new HashSet<int>(new int[] { 
				(int)ModelConst.Enum.ControlMethod.FS或いはM型サーボ
				, (int)ModelConst.Enum.ControlMethod.PS或いはM型サーボ
			});

			// Xn7 is forced only when some axis-2 point uses FS or PS.
			if (this.CheckPosiDataControlMode(func, neededPositingValue))
			{
				string xn7 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);
				SetParam(xn7, (int)ModelConst.Enum.InputResponse.SIGNAL_RECOGNIZE_AFTER_STANDBY);
			}
		}

		/// <summary>
		/// カウンタ1機能の信号オーバーライド
		/// </summary>
		private void OverrideSignalSettingCh1()
		{
			string xn0 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 0, ParamIDUtil.InputSignalFunc);
			string xn1 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 1, ParamIDUtil.InputSignalFunc);
			string xn6 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 6, ParamIDUtil.InputSignalFunc);
			string yn0 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 0, ParamIDUtil.OutputSignalFunc);

			// CH1 passes Xn0, Xn1, Xn6 and Yn0, the slots its rules (21) to (25) check.
			this.OverrideSignalSettingCounter(1, xn0, xn1, xn6, yn0);
		}

		/// <summary>
		/// カウンタ2機能の信号オーバーライド
		/// </summary>
		private void OverrideSignalSettingCh2()
		{
			string xn2 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 2, ParamIDUtil.InputSignalFunc);
			string xn3 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 3, ParamIDUtil.InputSignalFunc);
			string xn7 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainXn, 7, ParamIDUtil.InputSignalFunc);
			string yn1 = ParamIDUtil.GetIdName(ParamIDUtil.MainFunc, ParamIDUtil.FormatMainYn, 1, ParamIDUtil.OutputSignalFunc);
			// CH2 passes Xn2, Xn3, Xn7 and Yn1, the slots its rules (26) to (30) check.
			this.OverrideSignalSettingCounter(2, xn2, xn3, xn7, yn1);
		}

		/// <summary>
		/// カウンタの信号の必要性のパラメータの設定
		/// </summary>
		/// <param name="ch">カウンタチャネル</param>
		/// <param name="xn0Or2">Xn0とXn2</param>
		/// <param name="xn1Or3">Xn1とXn3</param>
		/// <param name="xn6Or7">Xn6とXn7</param>
		/// <param name="yn0Or1">Yn0とYn1</param>
		private void OverrideSignalSettingCounter(int ch, string xn0Or2, string xn1Or3, string xn6Or7, string yn0Or1)
		{
			string paramName = null;

			// 組込機能が使用していない場合は何もしない
			string func = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.Func, ParamIDUtil.Use);
			ParamBase param = this.GetParam(paramName);
			// A channel whose Use is OFF gets no signal changes.
			if (param.CurrentValue == (int)ModelConst.Enum.Use.OFF)
			{
				return;
			}

			// 整合性が必要なパラメータのデータを取得する
			// 動作モード
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode);
			// Four items are read up front; each GetParam call throws if the channel lacks that
			// item.
			ParamBase operationMode = this.GetParam(paramName);
			// カウントの対象
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource);
			ParamBase countSource = this.GetParam(paramName);
			// パルス入力方式
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode);
			ParamBase pulseMode = this.GetParam(paramName);
			// カウンタ機能
			paramName = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatCounterApp, ParamIDUtil.CounterFunc);
			ParamBase counterFunc = this.GetParam(paramName);

			// 片方でよいパラメータの組み合わせ
			HashSet<int> yn0Or1inputKind = new HashSet<int> { 1, 3 };

			// 必要な信号にパラメータを入れ込む
			HashSet<int> xn6Or7inputKind = new HashSet<int> { 
				(int)ModelConst.Enum.CounterFunc.PRESET, 
				(int)ModelConst.Enum.CounterFunc.PIO_PRESET, 
			};

			// 動作モードが使用以外は不要パラメータはなし
			switch ((ModelConst.Enum.OperationMode)operationMode.CurrentValue)
			{
				// In normal mode the Z-phase and latch slots are forced only when the source is
				// the external control signal, and the preset slot only for the PRESET and
				// PIO_PRESET counter functions. For example, NORMAL with an external source, pulse
				// input mode 2 and PRESET writes xn0Or2, xn1Or3 and xn6Or7.
				case ModelConst.Enum.OperationMode.NORMAL:
					// カウント対象が外部信号
					if ((int)ModelConst.Enum.CountSource.外部制御信号 == countSource.CurrentValue)
					{
						// The first two Xn slots of each channel have collaboration entries, so
						// this write also disables their input response items.
						this.SetParam(xn0Or2, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1); // CH1_Z相信号
						// パルス入力方式
						if (!yn0Or1inputKind.Contains(pulseMode.CurrentValue)) //差動2つ必要
						{
							this.SetParam(xn1Or3, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1); // CH1_CNT_CH2_CNT_Latch
						}
					}


					// カウンタ機能がプリセット要求かPIO値プリセット
					if (xn6Or7inputKind.Contains(counterFunc.CurrentValue))
					{
						SetParam(xn6Or7, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1);
					}

					break;
				// Frequency and rotation-speed modes always force the Z-phase slot, and force the
				// latch slot outside pulse modes 1 and 3, without looking at the count source.
				case ModelConst.Enum.OperationMode.FREQUENCY:
				case ModelConst.Enum.OperationMode.RotationSpeed:
					this.SetParam(xn0Or2, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1);
					// パルス入力方式
					if (!yn0Or1inputKind.Contains(pulseMode.CurrentValue)) //差動2つ必要
					{
						this.SetParam(xn1Or3, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1);
					}
					break;
				case ModelConst.Enum.OperationMode.PULSE:
					// Pulse mode forces only the preset slot, matching rules (24) and (29).
					this.SetParam(xn6Or7, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1);
					break;
				case ModelConst.Enum.OperationMode.PWM:
					// The PWM output is set using the InputSignal built-in-controller value, while
					// error rules 25 and 30 check Yn against OutputSignal.CNT_SIGNAL_CH1.
					this.SetParam(yn0Or1, (int)ModelConst.Enum.InputSignal.BUILT_IN_CONTROLLER_CH1);
					break;
				default:
					// Any other mode value forces no signals.
					break;
			}
		}


		#endregion

		#region 最終チェック系

		/// <summary>
		/// すべてのデータをチェックする
		/// </summary>
		/// <returns>
		/// チェック結果
		/// </returns>
		private CheckResultData CheckAll()
		{
			// Each stage stops at the first error, so only the first failing item is reported:
			// axis 1, then axis 2, then CH1, CH2, Main choices, and finally the cross-function
			// rules in definition order.
			CheckResultData checkResult = null;

			// CheckAxis and CheckCh run even for functions whose Use is off, so a disabled axis or
			// channel can still stop the check with an error.
			checkResult = this.CheckAxis(1);
			if (ErrorID.NoError != checkResult.ErrorID)
			{
				return checkResult;
			}
			checkResult = this.CheckAxis(2);
			if (ErrorID.NoError != checkResult.ErrorID)
			{
				return checkResult;
			}
			checkResult = this.CheckCh(1);
			if (ErrorID.NoError != checkResult.ErrorID)
			{
				return checkResult;
			}
			checkResult = this.CheckCh(2);
			if (ErrorID.NoError != checkResult.ErrorID)
			{
				return checkResult;
			}

			// Main系のパラメータで選択式のパラメータは個々でチェック
			List<ParamBase> mainParamList = this.m_paramDataDic[ParamIDUtil.MainFunc].ParamList
				.Where(p => p is ISelectableRange).ToList();

			// Main items are checked only against their selectable tables; Main gets no numeric
			// range check here.
			ErrorID errorTmp = ErrorID.NoError;
			foreach (var param in mainParamList)
			{
				errorTmp = this.ParamSelectableRangeCheck(param.IDName, param.CurrentValue);

				if (ErrorID.OutOfSelectableError == errorTmp)
				{
					checkResult = new CheckResultData(param.IDName, errorTmp);
					return checkResult;
				}
			}

			// 仕様の要求する束縛条件があるかどうか
			foreach (var errorData in this.m_errorDefinitionDataList)
			{
				// 設定によってエラーが発生しているかどうか
				checkResult = this.CheckInterFuncError(errorData);
				// The first rule that fires ends the scan, and later rules are not evaluated.
				if (ErrorID.NoError != checkResult.ErrorID)
				{
					return checkResult;
				}

			}

			// Reaching this point means every stage passed.
			checkResult = new CheckResultData("", ErrorID.NoError);
			return checkResult;
		}

		/// <summary>
		/// 軸データの相関チェックを行う
		/// </summary>
		/// <param name="axis">軸1か2</param>
		/// <returns>チェック結果</returns>
		/// <remarks>
		/// チェック
		/// </remarks>
		private CheckResultData CheckAxis(int axis)
		{
			CheckResultData checkResult = new CheckResultData("", ErrorID.NoError);

			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, axis);
			ReadOnlyCollection<ParamBase> paramDataList = this.m_paramDataDic[funcHead].ParamList;
			// Selectable items are checked first, then numeric ranges, then the speed chain. Each
			// stage returns its first failing item in ParamList order.
			List<ParamBase> posiParamList = paramDataList.Where( p => p is ISelectableRange).ToList();

			ErrorID errorTmp = ErrorID.NoError;
			// Disabled items are checked like enabled ones; these loops never consult Enabled.
			foreach (var param in posiParamList)
			{
				errorTmp = this.ParamSelectableRangeCheck(param.IDName, param.CurrentValue);

				if (ErrorID.OutOfSelectableError == errorTmp)
				{
					checkResult = new CheckResultData(param.IDName, errorTmp);
					return checkResult;
				}
			}

			//数値範囲のチェック
			List<ParamBase> rangedList = paramDataList.Where( p => p is INumericRange).ToList();

			errorTmp = ErrorID.NoError;
			foreach (var param in rangedList)
			{
				errorTmp = this.ParamNumericRangeCheck(param.IDName, param.CurrentValue);

				if (ErrorID.OutOfRangeError == errorTmp)
				{
					checkResult = new CheckResultData(param.IDName, errorTmp);
					return checkResult;
				}
			}


			// 速度系の整合性チェック
			if (!this.CheckSpeedComplex(axis))
			{
				// A speed-chain failure is always reported against the SpeedLimit item with
				// PosiMsg6, whichever of the four speeds breaks the order.
				checkResult = new CheckResultData(ParamIDUtil.GetIdName(ParamIDUtil.FormatAxis, axis
					, ParamIDUtil.PosiParam, ParamIDUtil.SpeedLimit), ErrorID.PosiMsg6);
				return checkResult;
			}

			return checkResult;
		}

		/// <summary>
		/// 指定した軸の速度の整合性をチェックする
		/// </summary>
		/// <param name="axis">軸1か2</param>
		/// <returns>整合性が取れている場合true</returns>
		private bool CheckSpeedComplex(int axis)
		{
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, axis);
			string paramHead = null;
			
			// クリープ速度と原点復帰速度が有効かどうかで判断する
			paramHead = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.CreepSpeed);
			ParamBase creepParam  = this.GetParam(paramHead);
			paramHead = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnSpeed);
			ParamBase returnParam  = this.GetParam(paramHead);
			// If return-to-origin speeds are disabled (return method 6), the speed chain is not
			// checked.
			if (!creepParam.Enabled || ! returnParam.Enabled)
			{
				return true;
			}

			// Bias speed and speed limit are read only after the early return for disabled
			// return-to-origin speeds.
			paramHead = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.PosiParam, ParamIDUtil.BiasSpeed);
			ParamBase biasParam  = this.GetParam(paramHead);
			paramHead = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.PosiParam, ParamIDUtil.SpeedLimit);
			ParamBase limitParam  = this.GetParam(paramHead);

			// The required order is bias ≤ creep ≤ return ≤ speed limit. For example, 100 ≤ 200 ≤
			// 1000 ≤ 5000 passes, while a creep speed of 2000 with a return speed of 1000 fails.
			if ( biasParam.CurrentValue <= creepParam.CurrentValue
				&& creepParam.CurrentValue <= returnParam.CurrentValue
				&& returnParam.CurrentValue <= limitParam.CurrentValue)
			{
				return  true;
			}
			else
			{
				// For example, a bias of 600 with a creep speed of 500 fails at the first
				// comparison, even if return speed and speed limit are in order.
				return false;
			}
		}

		/// <summary>
		/// カウンタの相関チェックを行う
		/// </summary>
		/// <param name="ch">チャネル</param>
		/// <returns>チェック結果</returns>
		/// <remarks>
		/// チェック
		/// </remarks>
		private CheckResultData CheckCh(int ch)
		{
			CheckResultData checkResult = new CheckResultData("", ErrorID.NoError);

			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			ReadOnlyCollection<ParamBase> paramDataList = this.m_paramDataDic[funcHead].ParamList;
			// The counter order differs from the axis order: selectable items, count source,
			// counting speed, then numeric ranges. A numeric error is reported only if both
			// consistency checks pass.
			List<ParamBase> posiParamList = paramDataList.Where( p => p is ISelectableRange).ToList();

			ErrorID errorTmp = ErrorID.NoError;
			foreach (var param in posiParamList)
			{
				errorTmp = this.ParamSelectableRangeCheck(param.IDName, param.CurrentValue);

				if (ErrorID.OutOfSelectableError == errorTmp)
				{
					checkResult = new CheckResultData(param.IDName, errorTmp);
					return checkResult;
				}
			}

			// カウントの対象が整合性が合わない場合
			if(!this.CheckCountSource(ch))
			{
				// A count-source mismatch is reported at the CountSource item with CounterMsg3.
				checkResult = new CheckResultData(
					ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource), ErrorID.CounterMsg3);
				return checkResult;
			}

			// 計数モードのパルス入力方式の場合の計数速度の設定
			errorTmp = this.CheckCountingSpeed(ch);
			if (ErrorID.NoError != errorTmp)
			{
				// The ErrorID from CheckCountingSpeed, either mode-specific or
				// OutOfSelectableError, is reported at the CountingSpeed item.
				checkResult = new CheckResultData(
					ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountingSpeed), errorTmp);
				return checkResult;
			}

			// 数値範囲のチェック
			List<ParamBase> rangedList = paramDataList.Where( p => p is INumericRange).ToList();

			errorTmp = ErrorID.NoError;
			foreach (var param in rangedList)
			{
				errorTmp = this.ParamNumericRangeCheck(param.IDName, param.CurrentValue);

				if (ErrorID.OutOfRangeError == errorTmp)
				{
					checkResult = new CheckResultData(param.IDName, errorTmp);
					return checkResult;
				}
			}


			return checkResult;
		}

		/// <summary>
		/// カウンタ機能の計数の対象の整合性チェック
		/// </summary>
		/// <param name="ch">ch数</param>
		/// <returns>整合性がとれているか</returns>
		/// <remarks>
		/// <para>整合性が取れていればTrue、それ以外はFalse</para>
		/// </remarks>
		private bool CheckCountSource(int ch)
		{
			string strParamName = null;
			HashSet<int> okCounterSource = null;
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource);

			ParamBase countSource = this.GetParam(strParamName);
			// 活用していない場合はチェックしない
			if (!countSource.Enabled)
			{
				// A disabled count source, as in pulse and PWM modes, always passes.
				return true;
			}

			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode);
			// The operation mode is compared as an int, so an unlisted value goes to default.
			int nowOperationMode = this.GetParam(strParamName).CurrentValue;
			switch (nowOperationMode)
			{
				case (int)ModelConst.Enum.OperationMode.NORMAL:
					okCounterSource = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSource.時計パルス, 
							(int)ModelConst.Enum.CountSource.時計パルス1000, 
							(int)ModelConst.Enum.CountSource.時計パルス3By4, 
							(int)ModelConst.Enum.CountSource.ASTA基本パルス, 
							(int)ModelConst.Enum.CountSource.ASTB基本パルス, 
							(int)ModelConst.Enum.CountSource.外部制御信号,
						});
					break;
				case (int)ModelConst.Enum.OperationMode.FREQUENCY:
				case (int)ModelConst.Enum.OperationMode.RotationSpeed:
					// For example, FREQUENCY mode with a clock-pulse source returns false, because
					// these two modes accept only the external control signal.
					okCounterSource = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSource.外部制御信号
						});
					break;
				case (int)ModelConst.Enum.OperationMode.PULSE:
				case (int)ModelConst.Enum.OperationMode.PWM:
				// Pulse, PWM and unknown modes accept the same sources as normal mode. Frequency
				// and rotation speed modes accept only an external signal.
				default:
					okCounterSource = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSource.時計パルス, 
							(int)ModelConst.Enum.CountSource.時計パルス1000, 
							(int)ModelConst.Enum.CountSource.時計パルス3By4, 
							(int)ModelConst.Enum.CountSource.ASTA基本パルス, 
							(int)ModelConst.Enum.CountSource.ASTB基本パルス, 
							(int)ModelConst.Enum.CountSource.外部制御信号,
						});
					break;
			}

			// Every branch, default included, assigns okCounterSource before Contains is called.
			return okCounterSource.Contains(countSource.CurrentValue);
		}

		/// <summary>
		/// 計数速度の整合性チェック
		/// </summary>
		/// <param name="ch">チャネル数</param>
		/// <returns>整合性が取れている時NoError その他エラーを返す</returns>
		private ErrorID CheckCountingSpeed(int ch)
		{
			ErrorID retID = ErrorID.NoError;
			string strParamName = null;
			HashSet<int> checkList = null;
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountingSpeed);
			ParamBase countSpeedParam = this.GetParam(strParamName);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode);
			ParamBase pulseInputMode= this.GetParam(strParamName);

			// 不要な場合はチェックしない
			if (!countSpeedParam.Enabled || !pulseInputMode.Enabled)
			{
				// The check applies only when both items are enabled. The mode handlers enable
				// both only for an external count source in normal, frequency or rotation-speed
				// mode.
				return ErrorID.NoError;
			}

			// Each pulse input mode has its own message ID and its own allowed speeds. Any speed
			// in the allowed set overrides the ID with NoError.
			switch (pulseInputMode.CurrentValue)
			{
				// 単相パルスNO
				case 0:
					// retID is preloaded with the message for the mode and cleared below if the
					// speed is in checkList. For example, mode 0 with ASTA1000 returns NoError,
					// while mode 0 with ASTB1000 returns CounterMsg4_1.
					retID = ErrorID.CounterMsg4_1;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
				    });
					break;
				// 単相パルスLEADER
				case 1:
					retID = ErrorID.CounterMsg4_2;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
				    });
					break;
				// 差動パルス1
				case 2:
				case 3:
					// 設定値が決まっていないのでOutOfSelectableError
                    retID = ErrorID.OutOfSelectableError;
					// Modes 2 and 3 also accept ASTB1000, and a rejected speed yields
					// OutOfSelectableError.
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
							(int)ModelConst.Enum.CountSpeed.ASTB1000,
				    });
					break;
				// 差動パルス2
				case 4:
					retID = ErrorID.CounterMsg4_3;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
				    });
					break;
				// 位相差2
				case 5:
					// Mode 5 accepts only the two base-pulse speeds.
					retID = ErrorID.CounterMsg4_4;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
				    });
					break;
				// 位相差8
				case 6:
					retID = ErrorID.CounterMsg4_5;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
				    });
					break;
				default:
					// Unlisted modes use the same four-speed table and the same
					// OutOfSelectableError as modes 2 and 3.
					retID = ErrorID.OutOfSelectableError;
					checkList = new HashSet<int>(
						new int[] { 
							(int)ModelConst.Enum.CountSpeed.ASTA基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTB基本パルス,
							(int)ModelConst.Enum.CountSpeed.ASTA1000,
							(int)ModelConst.Enum.CountSpeed.ASTB1000,
				    });
					break;
			}

			if (checkList.Contains(countSpeedParam.CurrentValue))
			{
				retID = ErrorID.NoError;
			}

			return retID;
		}



		/// <summary>
		/// 複数のパラメータエラーをチェックし有効なエラーだけ返す
		/// </summary>
		/// <param name="errorDef">エラーの定義</param>
		/// <returns>NoErrorだったらエラーしていない, NoError以外だったらエラー発生</returns>
		/// <remarks>
		/// 複数のパラメータエラーをチェックする
		/// </remarks>
		private CheckResultData CheckInterFuncError(ErrorDefinitionData errorDef)
		{
			ParamBase tmpParam = null;

			// エラー条件
			foreach (var errorCond in errorDef.ErrorConditionList)
			{
				// 軸のポイント1の制御方式の場合は全ポイントを対象とする
				if (ParamIDUtil.ControlMethod == ParamIDUtil.GetParamName(errorCond.TargetIDName)
					&& string.Format(CultureInfo.InvariantCulture, ParamIDUtil.FormatAxisNo, 1) == ParamIDUtil.GetCategory(errorCond.TargetIDName))
				{
					// string.Format with FormatAxisNo and 1 rebuilds the point-1 category, so only
					// a target that names point 1 is widened to all ten points. A target on any
					// other point is compared directly in the else branch.
					string func = ParamIDUtil.GetFunc(errorCond.TargetIDName);
					if (!this.CheckPosiDataControlMode(func, errorCond.TargetValueTable))
					{
						// 条件を満たさないので検証不要
						return new CheckResultData("", ErrorID.NoError);
					}
				}
				else
				{
					// GetParam throws FormatException if a rule names an ID that does not exist.
					tmpParam = this.GetParam(errorCond.TargetIDName);
					if (!errorCond.TargetValueTable.Contains(tmpParam.CurrentValue))
					{
						// 条件を満たさないので検証不要
						return new CheckResultData("", ErrorID.NoError);
					}
				}
			}

			// 判定
			if (!errorDef.RequiredConditonList.Any())
			{
				// A rule without required targets fires as soon as every error target matches, for
				// example rules (1) to (6), (31) and (32).
				return new CheckResultData(errorDef.FocusParam, errorDef.ErrorID);
			}

			// Every required item must hold a listed value; the first one that fails reports the
			// rule's focus parameter.
			foreach (var requiredCond in errorDef.RequiredConditonList)
			{
				tmpParam = this.GetParam(requiredCond.TargetIDName);
				if (!requiredCond.RequiredValueTable.Contains(tmpParam.CurrentValue))
				{
					return new CheckResultData(errorDef.FocusParam, errorDef.ErrorID);
				}
			}

			return new CheckResultData("", ErrorID.NoError);
		}

		/// <summary>
		/// 位置決めファンクションのデータで指定のControlMethodの値をもっているかチェックする
		/// </summary>
		/// <param name="func">ファンクション</param>
		/// <param name="targetValueTable">チェック対象の値</param>
		/// <returns>１ポイントでも該当があればtrueを返す</returns>
		private bool CheckPosiDataControlMode(string func, HashSet<int> targetValueTable)
		{
			bool retBool = false;
			string idname = null;
			// The search stops at the first of the ten points whose control method is in the
			// table.
			for (int no = 0; no < 10; no++)
			{
				// IDs are built with point numbers 1 to 10, the same points
				// InitParamCollaborationData registers.
				idname = ParamIDUtil.GetIdName(func, ParamIDUtil.FormatAxisNo, no + 1, ParamIDUtil.ControlMethod);
				ParamBase param = this.GetParam(idname);
				if (targetValueTable.Contains(param.CurrentValue))
				{
					retBool = true;
					break;
				}
			}

			// false means no point holds any of the listed values, which is also the result for an
			// empty table.
			return retBool;
		}


		#endregion

		#region パラメータ数値範囲チェック


		/// <summary>
		/// 指定したパラメータ名の値の範囲チェック
		/// </summary>
		/// <param name="targetIdName">対象のパラメータ名</param>
		/// <param name="value">判定値</param>
		/// <returns>NoError：OK OutOfRangeErrorで範囲外</returns>
		private ErrorID ParamNumericRangeCheck(string targetIdName, int value)
		{
			ErrorID retID = ErrorID.NoError;
			INumericRange numericRange = this.GetParam(targetIdName)
				as INumericRange;
			// A parameter without a numeric range always passes.
			if (null != numericRange)
			{
				// Both limits are inclusive: with limits 0 to 100, the values 0 and 100 pass and
				// 101 fails.
				if (value > numericRange.UpperLimit || value < numericRange.LowerLimit)
				{
					retID = ErrorID.OutOfRangeError;
				}
			}

			return retID;
		}

		/// <summary>
		/// 指定したパラメータ名の値の選択肢チェック
		/// </summary>
		/// <param name="targetIdName">対象のパラメータ名</param>
		/// <param name="value">判定値</param>
		/// <returns>NoError：OK OutOfSelectableErrorで選択肢外</returns>
		private ErrorID ParamSelectableRangeCheck(string targetIdName, int value)
		{
			ErrorID retID = ErrorID.NoError;
			ISelectableRange selectableRange = this.GetParam(targetIdName)
				as ISelectableRange;
			// A parameter without a selectable table always passes.
			if (null != selectableRange)
			{
				// Membership is exact: a value missing from SelectableTable fails even if it lies
				// between listed values.
				if (!selectableRange.SelectableTable.Contains(value))
				{
					retID = ErrorID.OutOfSelectableError;
				}
			}

			return retID;
		}

		#endregion

		#region その他メソッド

		/// <summary>
		/// パラメータ値が変更されたのでイベントを発生させる
		/// </summary>
		private void OnParameterChanged()
		{
			// ToList makes a new list, so clearing the queue afterwards does not empty the list
			// that handlers received. The event argument is built and the queue cleared even when
			// the queue is empty.
			ParamChangedArgs arg = new ParamChangedArgs(
				this.m_parameterChangedList
					.Distinct()
					.ToList());

			// イベントバインドが一つもしていない時は飛ばす
			if (null != this.ParamChanged)
			{
				// Handlers run synchronously before the queue is cleared. A handler that calls
				// SetParam sends the items still queued in that nested call's own event.
				this.ParamChanged(this, arg);
			}
			
			this.m_parameterChangedList.Clear();
		}

		/// <summary>
		/// カウンタの計数速度の項目が整合性がとれているかどうかをエラー化する
		/// </summary>
		/// <param name="countingSpeedComplexCheckResult">整合性がとれているかどうか</param>
		/// <param name="ch">チャネル数</param>
		private void ChangeCountingSpeedComplexError(bool countingSpeedComplexCheckResult, int ch)
		{
			string strParamName = null;
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			IList<ParamBase> destParamList = new List<ParamBase>();

			// The pair flagged is pulse input mode and counting speed, the two items
			// CheckCountingSpeed compares.
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.PulseInputMode);
			ParamBase pulseInputMode = this.GetParam(strParamName);
			destParamList.Add(pulseInputMode);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountingSpeed);
			ParamBase countSpeed = this.GetParam(strParamName);
			destParamList.Add(countSpeed);

			foreach (ParamBase param in destParamList)
			{
				// A failed consistency result marks both items. Otherwise each item keeps only its
				// own selectable-range error.
				if (!countingSpeedComplexCheckResult)
				{
					param.IsError = true;
				}
				else if ( ErrorID.OutOfSelectableError == this.ParamSelectableRangeCheck(param.IDName, param.CurrentValue))
				{
					param.IsError = true;
				}
				else
				{
					param.IsError = false;
				}

				// Both items are queued so the event carries their error state, even when it did
				// not change.
				this.m_parameterChangedList.Add(param);
			}
		}

		/// <summary>
		/// カウンタの計数対象の項目が整合性がとれているかどうかをエラー化する
		/// </summary>
		/// <param name="countSourceComplexCheckResult">整合性がとれているかどうか</param>
		/// <param name="ch">チャネル数</param>
		private void ChangeCountSourceComplexError(bool countSourceComplexCheckResult, int ch)
		{
			string strParamName = null;
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatCounter, ch);
			IList<ParamBase> destParamList = new List<ParamBase>();

			// The pair flagged is operation mode and count source, the two items CheckCountSource
			// compares. For example, FREQUENCY with a clock-pulse source marks both items as
			// errors.
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.OperationMode);
			ParamBase operationMode = this.GetParam(strParamName);
			destParamList.Add(operationMode);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.FormatCounterBasic, ParamIDUtil.CountSource);
			ParamBase countSource = this.GetParam(strParamName);
			destParamList.Add(countSource);

			foreach (ParamBase param in destParamList)
			{
				if (!countSourceComplexCheckResult)
				{
					param.IsError = true;
				}
				else if ( ErrorID.OutOfSelectableError == this.ParamSelectableRangeCheck(param.IDName, param.CurrentValue))
				{
					param.IsError = true;
				}
				else
				{
					param.IsError = false;
				}

				// Queued here, these items reach the event after SetParam's check loop has already
				// run, so the flag set here is the one listeners see.
				this.m_parameterChangedList.Add(param);
			}
		}

		/// <summary>
		/// 速度、原点復帰方式、原点復帰速度、クリープ速度項目の整合性に関するエラーを設定する
		/// </summary>
		/// <param name="speedComplexCheckResult">整合性チェック結果</param>
		/// <param name="axis">軸1か2</param>
		private void ChangeSpeedComplexError(bool speedComplexCheckResult, int axis)
		{
			string strParamName = null;
			string funcHead = ParamIDUtil.GetFunc(ParamIDUtil.FormatAxis, axis);
			IList<ParamBase> destParamList = new List<ParamBase>();

			// The four speeds of the chain are gathered in one list so that one consistency result
			// applies to all of them.
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.PosiParam, ParamIDUtil.SpeedLimit);
			ParamBase tmpSpeedLimit= this.GetParam(strParamName);
			destParamList.Add(tmpSpeedLimit);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.PosiParam, ParamIDUtil.BiasSpeed);
			ParamBase tmpBiasSpeed = this.GetParam(strParamName);
			destParamList.Add(tmpBiasSpeed);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.ReturnSpeed);
			ParamBase tmpReturnSpeed = this.GetParam(strParamName);
			destParamList.Add(tmpReturnSpeed);
			strParamName = ParamIDUtil.GetIdName(funcHead, ParamIDUtil.ReturnToOrigineParam, ParamIDUtil.CreepSpeed);
			ParamBase tmpCreepSpeed= this.GetParam(strParamName);
			destParamList.Add(tmpCreepSpeed);

			foreach (ParamBase param in destParamList)
			{
				// A failed speed chain marks all four speeds; otherwise each keeps only its own
				// numeric-range error.
				if (!speedComplexCheckResult)
				{
					param.IsError = true;
				}
				else if( ErrorID.OutOfRangeError == this.ParamNumericRangeCheck(param.IDName, param.CurrentValue))
				{
					// When the chain is consistent, each speed's IsError reflects only its own
					// numeric range.
					param.IsError = true;
				}
				else
				{
					param.IsError = false;
				}

				// All four speeds are queued whether or not their flag changed, so listeners
				// refresh the whole chain together.
				this.m_parameterChangedList.Add(param);
			}

		}

	
		#endregion

	}
}
