/*
 * Defines the data model for a built-in function settings editor. It holds records for error and
 * required-input conditions, event and result payloads, and three parameter sets for positioning,
 * counter and main settings. Each ParamDataBase subclass builds its whole fixed list of ParamBase
 * entries in its constructor, pairing an ID name from ParamIDUtil with a default and either a
 * numeric upper/lower range or a set of selectable values. ParamBase carries the per-parameter
 * state the rest of the program reads and updates: current value, enabled flag and error flag. The
 * DataContract attributes serialize these sets through their private fields, while the public
 * properties are marked to be skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    #region 入出力規約

    /// <summary>
    /// エラー条件に関するデータ定義
    /// </summary>
    public class ErrorDefinitionData
    {
        /// <summary>
        /// ターゲットエラーの条件リスト
        /// </summary>
        private List<ErrorTarget> m_errorConditionList;

        /// <summary>
        /// 必須入力リスト
        /// </summary>
        private List<RequiredTarget> m_requiredConditionList;

        /// <summary>
        /// エラーID
        /// </summary>
        private ErrorID m_errorID;

        /// <summary>
        /// フォーカスダイアログに渡すパラメータのIDName
        /// </summary>
        private string m_focusParam;

        #region プロパティ

        /// <summary>
        /// ターゲットエラーの条件リストを取得するプロパティ
        /// </summary>
        public List<ErrorTarget> ErrorConditionList
        {
            // Returns the list object held by this instance, not a copy, so a caller that adds or
            // removes conditions through it changes this definition directly.
            get
            {
                return this.m_errorConditionList;
            }
        }

        /// <summary>
        /// 必須入力リストを取得するプロパティ
        /// </summary>
        public List<RequiredTarget> RequiredConditonList
        {
            // Like ErrorConditionList, this hands out the internal list itself rather than a copy.
            get
            {
                return this.m_requiredConditionList;
            }
        }

        /// <summary>
        /// エラーIDを取得するプロパティ
        /// </summary>
        public ErrorID ErrorID
        {
            get
            {
                return this.m_errorID;
            }
        }

        /// <summary>
        /// フォーカスダイアログに渡すパラメータのIDNameを取得するプロパティ
        /// </summary>
        public string FocusParam
        {
            get
            {
                return this.m_focusParam;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorDefinitionData(IList<ErrorTarget> errorConditionList, IList<RequiredTarget> requiredConditonList, ErrorID errorID, string focusParam)
        {
            // Each list is copied into a new List, so later changes to the caller's collections do
            // not reach this object, though the ErrorTarget and RequiredTarget elements are the
            // same objects. A null list makes the List constructor throw ArgumentNullException, so
            // pass an empty list when there are no conditions; errorID and focusParam are stored
            // as given.
            this.m_errorConditionList = new List<ErrorTarget>(errorConditionList);
            this.m_requiredConditionList = new List<RequiredTarget>(requiredConditonList);
            this.m_errorID = errorID;
            this.m_focusParam = focusParam;
        }
    }

    /// <summary>
    /// ターゲットエラーの条件を満たす場合のデータ定義
    /// </summary>
    public class ErrorTarget
    {
        #region プロパティ

        /// <summary>
        /// ターゲットのIDNameを取得するプロパティ
        /// </summary>
        public string TargetIDName
        {
            get
            {
                return this.m_targetIDName;
            }
        }

        /// <summary>
        /// ターゲットの値のテーブルを取得するプロパティ
        /// </summary>
        public HashSet<int> TargetValueTable
        {
            // Returns this target's own HashSet, so edits made through the property change this
            // target.
            get
            {
                return this.m_targetValueTable;
            }
        }        
        #endregion

        /// <summary>
        /// ターゲットのIDNameフィールド
        /// </summary>
        private string m_targetIDName;

        /// <summary>
        /// ターゲットの値のテーブル
        /// </summary>
        private HashSet<int> m_targetValueTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetIDName"></param>
        /// <param name="targetValueTable"></param>
        public ErrorTarget(string targetIDName, HashSet<int> targetValueTable)
        {
            this.m_targetIDName = targetIDName;
            // The value set is copied into a new HashSet, so the caller may reuse or change its
            // own set afterwards. A null set throws ArgumentNullException.
            m_targetValueTable = new HashSet<int>(targetValueTable);
        }
    }

    /// <summary>
    /// 必須入力を満たす場合のデータ定義
    /// </summary>
    public class RequiredTarget
    {
        #region プロパティ

        /// <summary>
        /// ターゲットのIDNameを取得するプロパティ
        /// </summary>
        public string TargetIDName
        {
            get
            {
                return this.m_targetIDName;
            }
        }

        /// <summary>
        /// 必須入力となる値のテーブルを取得するプロパティ
        /// </summary>
        public HashSet<int> RequiredValueTable
        {
            get
            {
                // Returns the internal copy, not the set the constructor received.
                return this.m_requiredValueTable;
            }
        }

        #endregion

        /// <summary>
        /// ターゲットのIDNameフィールド
        /// </summary>
        private string m_targetIDName;

        /// <summary>
        /// 必須入力となる値のテーブル
        /// </summary>
        private HashSet<int> m_requiredValueTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetIDName"></param>
        /// <param name="requiredValueTable"></param>
        public RequiredTarget(string targetIDName, HashSet<int> requiredValueTable)
        {
            this.m_targetIDName = targetIDName;
            // Same copy rule as ErrorTarget: the required values get their own HashSet, and a null
            // set throws ArgumentNullException.
            m_requiredValueTable = new HashSet<int>(requiredValueTable);
        }
    }
    #endregion

    #region ParameterListData
    /// <summary>
    /// P/Pi追従用通知イベントの引数
    /// </summary>
    public class ParamChangedArgs : EventArgs
    {
        /// <summary>
        /// パラメータのリスト
        /// </summary>
        private ReadOnlyCollection<ParamBase> m_paramList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramList"></param>
        public ParamChangedArgs(IList<ParamBase> paramList)
        {
            // ReadOnlyCollection wraps paramList without copying it, so changes the sender later
            // makes to that list show through ParamList, while handlers cannot add or remove
            // entries. The ParamBase items stay mutable, and a null list throws
            // ArgumentNullException.
            this.m_paramList = new ReadOnlyCollection<ParamBase>(paramList);
        }

        /// <summary>
        /// パラメータリスト取得プロパティ
        /// </summary>
        public ReadOnlyCollection<ParamBase> ParamList
        {
            get
            {
                return this.m_paramList;
            }
        }
    }

    /// <summary>
    /// エラー名、エラー番号、フォーカスICをまとめたデータ
    /// </summary>
    public class CheckResultData
    {
        /// <summary>
        /// フォーカスICに移動する際に渡すパラメータのIDName
        /// </summary>
        private string m_focusIDName;

        /// <summary>
        /// エラー番号
        /// </summary>
        private ErrorID m_errorID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckResultData(string focusIDName, ErrorID errorID)
        {
            // Both values are stored as given and cannot change afterwards, since the class
            // exposes getters only.
            this.m_focusIDName = focusIDName;
            this.m_errorID = errorID;
        }

        /// <summary>
        /// フォーカスICに移動する際に渡すパラメータのIDNameを取得するプロパティ
        /// </summary>
        public string FocusIDName
        {
            get
            {
                return this.m_focusIDName;
            }
        }

        /// <summary>
        /// エラー番号を取得するプロパティ
        /// </summary>
        public ErrorID ErrorID
        {
            get
            {
                return this.m_errorID;
            }
        }
    }

    /// <summary>
    /// 連携・データ送信に必要な情報をまとめたデータ
    /// </summary>
    public class ParamCollaborationData
    {
        /// <summary>
        /// 連携・データ送信を行うパラメータのIDName
        /// </summary>
        private string m_sourceIDName;

        /// <summary>
        /// パラメータ連携で実行すべき処理を格納した型のリスト
        /// </summary>
        private ReadOnlyCollection<Action<string>> m_actionList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sourceIDName">連携・データ送信を行うパラメータのIDName</param>
        /// <param name="actionList">パラメータ連携で実行すべき処理を格納した型のリスト</param>
        public ParamCollaborationData(string sourceIDName, IList<Action<string>> actionList)
        {
            this.m_sourceIDName = sourceIDName;
            // The action list is wrapped, not copied, so the caller's list remains the backing
            // store behind ActionList; a null list throws ArgumentNullException.
            this.m_actionList = new ReadOnlyCollection<Action<string>>(actionList);
        }

        /// <summary>
        /// 連携・データ送信を行うパラメータのIDNameを取得するプロパティ
        /// </summary>
        public string SourceIDName
        {
            get
            {
                return this.m_sourceIDName;
            }
        }

        /// <summary>
        /// パラメータ連携で実行すべき処理を格納した型のリストを取得するプロパティ
        /// </summary>
        public ReadOnlyCollection<Action<string>> ActionList
        {
            get
            {
                return this.m_actionList;
            }
        }
    }
    #endregion

    #region ParamData

    #region 抽象クラス
    /// <summary>
    /// リストダイアログに関するデータに共通する親クラス
    /// </summary>
    [DataContract(IsReference = false)]
    [KnownType(typeof(NumericRangeParam))]
    [KnownType(typeof(SelectableRangeParam))]
    abstract public class ParamDataBase
    {
        /// <summary>
        /// パラメータリスト
        /// </summary>
        [DataMember]
        protected IList<ParamBase> m_paramList;

        /// <summary>
        /// エラー検出処理の結果
        /// </summary>
        [DataMember]
        protected bool m_isError;

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        virtual public ReadOnlyCollection<ParamBase> ParamList
        {
            // Builds a fresh read-only wrapper around m_paramList on each call. The wrapper is a
            // live view, and callers can still change each entry's CurrentValue, Enabled and
            // IsError through it. The property is skipped by serialization because m_paramList
            // itself is the data member, and the KnownType attributes let the serializer restore
            // the NumericRangeParam and SelectableRangeParam objects held in that
            // IList<ParamBase>.
            get
            {
                return new ReadOnlyCollection<ParamBase>(this.m_paramList);
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        virtual public bool IsError
        {
            // This set-level error flag is separate from the IsError flag of each ParamBase, and
            // nothing in this class keeps the two in step.
            get
            {
                return this.m_isError;
            }

            set
            {
                this.m_isError = value;
            }
        }
    }
    #endregion

    ///説明:内蔵機能の位置決め設定用データクラス
    [DataContract(IsReference = false)]
    [KnownType(typeof(NumericRangeParam))]
    [KnownType(typeof(SelectableRangeParam))]
    public class PosiParamData : ParamDataBase
    {
        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        override public ReadOnlyCollection<ParamBase> ParamList
        {
            // Returns the same kind of live read-only wrapper as the base property.
            get
            {
                return new ReadOnlyCollection<ParamBase>(this.m_paramList);
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        override public bool IsError
        {
            // Reads and writes the same m_isError field as the base property.
            get
            {
                return this.m_isError;
            }

            set
            {
                this.m_isError = value;
            }
        }     

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PosiParamData(int axis)
        {
			// Builds the positioning set for one axis: 17 axis-wide entries followed by six
			// entries for each of ten positioning points, 77 in all, added in a fixed order. The
			// axis number goes with the "AXIS{0:0}" format to ParamIDUtil.GetIdName for every
			// entry. DataContractSerializer does not run this constructor when deserializing, so a
			// restored object takes its list from the serialized m_paramList.
			m_paramList = new List<ParamBase>();
			m_isError = false;

			// These locals are reused by every block, so each block must set every value it
			// passes; otherwise a value left by the block before would carry over.
			ParamBase param = null;
			int defaultValue;
			HashSet<int> selectableValue = null;
			int upperLimit;
			int lowerLimit;

			//PosiParam_PosiParam_Use
			defaultValue = 0;
			// A SelectableRangeParam takes the ID name, the default and the set of allowed values;
			// the default 0 is one of the allowed values 0 and 1.
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "Func", "Use"),defaultValue,selectableValue);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:PulseOutputMode
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1,2,3 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "PulseOutputMode"),defaultValue,selectableValue);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:PosiParam:Pi RotateDirection
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "RotateDirection"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:SWStrokeUpperLimit
			defaultValue = int.MaxValue;
			// The range covers all of int, and the default sits at its top end, int.MaxValue.
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			// NumericRangeParam takes its arguments as (idName, default, upper, lower), with upper
			// before lower, so swapping the two would give an inverted range.
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "SWStrokeUpperLimt"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:SWStrokeLowerLimit
			defaultValue = int.MinValue;
			// This mirrors the upper stroke limit: same full range, with the default at the bottom
			// end, int.MinValue.
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "SWStrokeLowerLimit"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:Speed Limit
			defaultValue = 10000;
			// The speed limit ranges from 1 to 200000 with default 10000, so zero is outside the
			// range.
			upperLimit = 200000;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "SpeedLimit"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:BiasSpeed
			defaultValue = 0;
			// BiasSpeed ranges from 0 to 10000 with default 0.
			upperLimit =10000;
			lowerLimit = 0;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "BiasSpeed"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//PosiParam_PosiParam:AD Method
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "PosiParam", "ADMethod"), defaultValue, selectableValue);
			this.m_paramList.Add(param);	
	
			//ActinP_PosiParam:ReturnToOrigineParam:ReturnMethod
			defaultValue = 0;
			// Seven return methods, numbered 0 to 6, default 0.
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2,3,4,5,6 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnMethod"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:ReturnDirection
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnDirection"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:Origine Address
			defaultValue = 0;
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "OrigineAddress"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:ReturnSpeed
			defaultValue = 1;
			upperLimit = 200000;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnSpeed"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:CreepSpeed
			defaultValue = 1;
			// Upper and lower are both 1, so the only value inside the range is 1, which is also
			// the default.
			upperLimit = 1;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "CreepSpeed"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:ReturnADTime
			defaultValue = 1000;
			// ReturnADTime and ReturnDSTime share the range 0 to 32767 with default 1000.
			upperLimit = 32767;
			lowerLimit = 0;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnADTime"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:ReturnDSTime
			defaultValue = 1000;
			upperLimit = 32767;
			lowerLimit = 0;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnDSTime"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:DogOn
			defaultValue = 0;
			// DogOn ranges from 0 up to int.MaxValue, so negative values fall outside it.
			upperLimit = int.MaxValue;
			lowerLimit = 0;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "DogOn"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ActinP_PosiParam:ReturnToOrigineParam:ReturnDwellTime
			defaultValue = 0;
			// ReturnDwellTime ranges from 0 to 65535, the same range as each point's DwellTime.
			upperLimit = 65535;
			lowerLimit = 0;
			param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "ReturnToOrigineParam", "ReturnDwellTime"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);
			
            // i runs from 0 to 9, and i + 1 goes with the "No{0:0}" format, so points are numbered
            // 1 to 10. Each pass appends ControlMethod, ADTime, DSTime, DwellTime, CommandSpeed
            // and PosiAddress in that order, so point n's six entries start at list index 17 + 6 ×
            // (n − 1). For example, point 3 starts at index 29.
            for (int i = 0; i < 10; i++)
            {
				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:ControlMethod
				defaultValue = 0;
				// Eight control methods, numbered 0 to 7.
				selectableValue = new HashSet<int>(new int[] { 0,1,2,3,4,5,6,7 });
				param = new SelectableRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "ControlMethod"), defaultValue, selectableValue);
				this.m_paramList.Add(param);

				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:ADTime
				defaultValue = 1000;
				upperLimit = 32767;
				lowerLimit = 0;
				param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "ADTime"), defaultValue, upperLimit, lowerLimit);
				this.m_paramList.Add(param);

				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:DSTime
				defaultValue = 1000;
				upperLimit = 32767;
				lowerLimit = 0;
				param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "DSTime"), defaultValue, upperLimit, lowerLimit);
				this.m_paramList.Add(param);

				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:DwellTime
				defaultValue = 0;
				upperLimit = 65535;
				lowerLimit = 0;
				param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "DwellTime"), defaultValue, upperLimit, lowerLimit);
				this.m_paramList.Add(param);

				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:CommandSpeed
				defaultValue = 0;
				// CommandSpeed allows 0, unlike SpeedLimit and ReturnSpeed, whose lower bound is
				// 1.
				upperLimit = 200000;
				lowerLimit = 0;
				param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "CommandSpeed"), defaultValue, upperLimit, lowerLimit);
				this.m_paramList.Add(param);

				//PosiParam_No.1/No.2/No.3/No.4/No.5/No.6/No.7/No.8/No.9/No.10:PosiAddress
				defaultValue = 0;
				// PosiAddress accepts any int value, with default 0.
				upperLimit = int.MaxValue;
				lowerLimit = int.MinValue;
				param = new NumericRangeParam(ParamIDUtil.GetIdName("AXIS{0:0}", axis, "No{0:0}", i + 1, "PosiAddress"), defaultValue, upperLimit, lowerLimit);
				this.m_paramList.Add(param);
            }
        }
    }

    /// <summary>
    /// 内蔵機能のカウンター設定用データクラス
    /// </summary>
    [DataContract(IsReference = false)]
    [KnownType(typeof(NumericRangeParam))]
    [KnownType(typeof(SelectableRangeParam))]

    public class CounterParamData : ParamDataBase
    {
		/// <summary>
		/// シリアライズ対象外
		/// </summary>
		[IgnoreDataMember]
		override public ReadOnlyCollection<ParamBase> ParamList
		{
			get
			{
				// Returns a live read-only wrapper over m_paramList, as the base property does.
				return new ReadOnlyCollection<ParamBase>(this.m_paramList);
			}
		}

		/// <summary>
		/// シリアライズ対象外
		/// </summary>
		[IgnoreDataMember]
		override public bool IsError
		{
			get
			{
				return this.m_isError;
			}

			set
			{
				this.m_isError = value;
			}
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CounterParamData(int ch)
        {
			// Builds the counter set for one channel: one Use entry, 16 BasicSetting entries and 8
			// ApplicationSetting entries, 25 in all, in that order.
			m_paramList = new List<ParamBase>();
			m_isError = false;

            ParamBase param = null;
            int defaultValue;
            HashSet<int> selectableValue = null;
            int upperLimit;
            int lowerLimit;

			// The channel part of the ID is formed once with ParamIDUtil.GetFunc and passed as the
			// first part of all 25 ID names in this set.
			string idName_ch = ParamIDUtil.GetFunc("CH{0:0}", ch);

			//arCounterFunc_Use
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, "Func", "Use"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//BasicSetting
			string idName_basicSetting = "BasicSetting";

			//arCounterFunc_BasicSetting:OperationMode
			defaultValue = 0;
			// Five operation modes, 0 to 4, default 0.
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3, 4 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "OperationMode"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:CountSource
			defaultValue = 0;
			// Six count sources, 0 to 5.
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2,3,4,5});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "CountSource"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:PulseInputMode
			defaultValue = 0;
			// Eight pulse input modes, 0 to 7.
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3, 4, 5,6,7});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "PulseInputMode"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:CountingSpeed
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "CountingSpeed"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:ZTrigger
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "ZTrigger"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:PresetRequestDetection
			defaultValue = 0;
			// The BasicSetting entries from PresetRequestDetection through FunctionInputLogic are
			// all two-way choices of 0 or 1, defaulting to 0.
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "PresetRequestDetection"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:CounterMode
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "CounterMode"), defaultValue, selectableValue);
			this.m_paramList.Add(param);
			
			//arCounterFunc_BasicSetting:PresetSetting
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "PresetSetting"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:InterruptSettingNo1
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] {0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "InterruptSettingNo1"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:InterruptSettingNo2
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "InterruptSettingNo2"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:FunctionInputLogic
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "FunctionInputLogic"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:PresetValue
			defaultValue = 0;
			// PresetValue and the two output points that follow accept any int value, default 0.
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "PresetValue"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:OutputPointNo1
			defaultValue = 0;
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "OutputPointNo1"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:OutputPointNo2
			defaultValue = 0;
			upperLimit = int.MaxValue;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "OutputPointNo2"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:CounterUpperLimit
			defaultValue = 0;
			upperLimit = int.MaxValue;
			// The lower bound is the literal 0 rather than lowerLimit, which still holds
			// int.MinValue from the block above, so the range is 0 to int.MaxValue.
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "CounterUpperLimit"), defaultValue, upperLimit, 0);
			this.m_paramList.Add(param);

			//arCounterFunc_BasicSetting:CounterLowerLimit
			defaultValue = 0;
			// CounterLowerLimit mirrors CounterUpperLimit with the range int.MinValue to 0. The
			// shared default 0 is the top of this range and the bottom of the other.
			upperLimit = 0;
			lowerLimit = int.MinValue;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_basicSetting, "CounterLowerLimit"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//ApplicationSetting
			string idName_applicationSetting = "ApplicationSetting";

			//arCounterFunc_ApplicationSetting:CounterFunc
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3, 4 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "CounterFunc"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:SamplingTime
			defaultValue = 1;
			// SamplingTime ranges from 1 to 65535 with default 1.
			upperLimit = 65535;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "SamplingTime"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:FrequencyTimes
			defaultValue = 1;
			// FrequencyTimes and RotationSpeedTimes both range from 1 to 100 with default 1, and
			// each unit-time entry picks from 0, 1 or 2.
			upperLimit = 100;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "FrequencyTimes"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:FrequencyUnitTime
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "FrequencyUnitTime"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:RotationSpeedTimes
			defaultValue = 1;
			upperLimit = 100;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "RotationSpeedTimes"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:RotationSpeedUnitTime
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1, 2 });
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "RotationSpeedUnitTime"), defaultValue, selectableValue);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:PulsePerOne
			defaultValue = 1;
			// PulsePerOne ranges from 1 to 200000 with default 1.
			upperLimit = 200000;
			lowerLimit = 1;
			param = new NumericRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "PulsePerOne"), defaultValue, upperLimit, lowerLimit);
			this.m_paramList.Add(param);

			//arCounterFunc_ApplicationSetting:PulseTarget
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1});
			param = new SelectableRangeParam(ParamIDUtil.GetIdName(idName_ch, idName_applicationSetting, "PulseTarget"), defaultValue, selectableValue);
			this.m_paramList.Add(param);
        }
    }

    /// <summary>
    /// 内蔵機能のメイン設定用データクラス
    /// </summary>
    [DataContract(IsReference = false)]
    [KnownType(typeof(NumericRangeParam))]
    [KnownType(typeof(SelectableRangeParam))]
    public class MainParamData : ParamDataBase
    {
        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        override public ReadOnlyCollection<ParamBase> ParamList
        {
            get
            {
                // Returns a live read-only wrapper over m_paramList, as the base property does.
                return new ReadOnlyCollection<ParamBase>(this.m_paramList);
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        override public bool IsError
        {
            get
            {
                return this.m_isError;
            }

            set
            {
                this.m_isError = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainParamData()
        {
            // Builds the main set, which takes no axis or channel argument: 16 input signal
            // functions, 16 input responses, 8 output signal functions, 8 error output modes and
            // one RAS LED entry, 49 in all. m_isError is not assigned here, so it keeps the false
            // default of a bool field.
            this.m_paramList = new List<ParamBase>();
            
            ParamBase param = null;
            string paramName = null;
            int defaultValue;
            HashSet<int> selectableValue = null;

			//arMain_Main_Xn0InputSignalFunc
			defaultValue = 0;
			// Inputs run from 0x0 to 0xF, and i goes with the "Xn{0:X}" format. Inputs below 0x4
			// allow 0, 1, 2 and 4 but not 3; inputs 0x4 to 0x9 allow 0 to 4; inputs 0xA to 0xF
			// allow 0 to 3. For example, input 0xB takes the last branch.
			for (int i = 0; i < 0x10; i++)
			{
				paramName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", i, "InputSignalFunc");
				if (i < 0x4)
				{
					selectableValue = new HashSet<int>(new int[] { 0, 1,2,4 });
				}
				else if (0x4 <= i && i < 0x0a)
				{
					selectableValue = new HashSet<int>(new int[] { 0, 1, 2,3,4 });
				}
				else
				{
					selectableValue = new HashSet<int>(new int[] { 0, 1, 2, 3 });
				}
				// A new HashSet is built on each pass, so every entry receives its own set object.
				param = new SelectableRangeParam(paramName, defaultValue, selectableValue);

				this.m_paramList.Add(param);
			}

			//arMain_Main_Xn0InputResponse
			for (int i = 0; i < 0x10; i++)
			{
				paramName = ParamIDUtil.GetIdName("Main", "Xn{0:X}", i, "InputResponse");
				// Here the default depends on the input. Inputs 0x0 to 0x5 default to 5 and allow
				// 0 to 5; inputs 0x6 to 0xF default to 7 and allow 1, 5, 6, 7, 8 and 9. Each
				// branch sets defaultValue itself, so the 0 set before the previous loop plays no
				// part here.
				if (i < 0x06)
				{
					defaultValue = 5;
					selectableValue = new HashSet<int>(new int[] { 0, 1,2,3,4,5});
				}
				else
				{
					defaultValue = 7;
					selectableValue = new HashSet<int>(new int[] { 1,5,6,7,8,9});
				}
				param = new SelectableRangeParam(paramName, defaultValue, selectableValue);

				this.m_paramList.Add(param);
			}

			//arMain_Main_Yn0OutputSignalFunc
			defaultValue = 0;
			// The reset of defaultValue to 0 just above is needed because the response loop leaves
			// it at 7. Outputs 0 and 1 allow 0 or 4, outputs 2 and 3 allow 0, 3 or 4, and outputs
			// 4 to 7 allow 0 or 3.
			for (int i = 0; i < 0x8; i++)
			{
				paramName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", i, "OutputSignalFunc");
				if (i < 2)
				{
					selectableValue = new HashSet<int>(new int[] { 0,4});
				}
				else if (i >= 2 && i < 4)
				{
					selectableValue = new HashSet<int>(new int[] { 0,3,4});
				}
				else
				{
					selectableValue = new HashSet<int>(new int[] {0,3});
				}
				param = new SelectableRangeParam(paramName, defaultValue, selectableValue);

				this.m_paramList.Add(param);
			}

			//arMain_Main_Yn0ErrorOutputMode
			defaultValue = 0;
            // One set object is built once and passed to all eight ErrorOutputMode entries, unlike
            // the loops above, which build a new set for each entry.
            selectableValue = new HashSet<int>(new int[] { 0, 1 });
			for (int i = 0; i < 0x8; i++)
            {
				paramName = ParamIDUtil.GetIdName("Main", "Yn{0:X}", i, "ErrorOutputMode");
				param = new SelectableRangeParam(paramName, defaultValue, selectableValue);

                this.m_paramList.Add(param);
            }

			//arMain_Main_RASLED
			defaultValue = 0;
			selectableValue = new HashSet<int>(new int[] { 0, 1 });
					
			// A single entry whose ID is built from three fixed parts, with no index.
			paramName = ParamIDUtil.GetIdName("Main", "RAS", "LED");
			param = new SelectableRangeParam(paramName, defaultValue, selectableValue);

			this.m_paramList.Add(param);
        }
    }
    #endregion

    #region 機能追加無し
    /// <summary>
    /// 数値レンジパラメータ
    /// </summary>
    [DataContract(IsReference = false)]
    public class NumericRangeParam : ParamBase, INumericRange
    {
        /// <summary>
        /// 上限値
        /// </summary>
        [DataMember]
        private int m_upperLimit;

        /// <summary>
        /// 下限値
        /// </summary>
        [DataMember]
        private int m_lowerLimit;

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public int UpperLimit
        {
            get
            {
                // The limits are stored as given; this class does not compare them with each other
                // or check CurrentValue against them.
                return this.m_upperLimit;
            }

            set
            {
                this.m_upperLimit = value;
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public int LowerLimit
        {
            get
            {
                return this.m_lowerLimit;
            }

            set
            {
                this.m_lowerLimit = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="upperLimit"></param>
        /// <param name="lowerLimit"></param>
        public NumericRangeParam(string idName, int defaultValue, int upperLimit, int lowerLimit) : base(idName, defaultValue)
        {
            // The limits are stored as given; the base constructor has already set the ID, the
            // default and the current value.
            this.m_upperLimit = upperLimit;
            this.m_lowerLimit = lowerLimit;
        }
    }

    /// <summary>
    /// リストダイアログのパラメータの親クラス(内部型)
    /// </summary>
    [DataContract(IsReference = false)]
    abstract public class ParamBase
    {
        #region フィールド
        /// <summary>
        /// ID名
        /// </summary>
        [DataMember]
        private string m_idName;

        /// <summary>
        /// 現在値
        /// </summary>
        [DataMember]
        private int m_currentValue;

        /// <summary>
        /// デフォルト値
        /// </summary>
        [DataMember]
        private int m_defaultValue;

        /// <summary>
        /// パラメータ選択可能かどうか
        /// </summary>
        [DataMember]
        private bool m_enabled;

        /// <summary>
        /// パラメータにエラーがあるかどうか
        /// </summary>
        [DataMember]
        private bool m_isError;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idName"></param>
        /// <param name="defaultValue"></param>
        public ParamBase(string idName, int defaultValue)
        {
            // A new parameter starts with its current value equal to the default, enabled, and not
            // in error. Only CurrentValue, Enabled and IsError have setters, so IDName and
            // DefaultValue are fixed once built. Serialization writes the five private fields, and
            // the properties are marked to be skipped, so each value is written once.
            this.m_idName = idName;
            this.m_currentValue = defaultValue;
            this.m_defaultValue = defaultValue;
            this.m_enabled = true;
            this.m_isError = false;
        }

        #region プロパティ

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public string IDName
        {
            get
            {
                return this.m_idName;
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public int CurrentValue
        {
            get
            {
                return this.m_currentValue;
            }

            // Any int is accepted here, with no range or selection check.
            set
            {
                this.m_currentValue = value;
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public int DefaultValue
        {
            get
            {
                return this.m_defaultValue;
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }

            set
            {
                this.m_enabled = value;
            }
        }

        /// <summary>
        /// シリアライズ対象外
        /// </summary>
        [IgnoreDataMember]
        public bool IsError
        {
            get
            {
                return this.m_isError;
            }

            set
            {
                this.m_isError = value;
            }
        }
        #endregion
    }
    #endregion
}
