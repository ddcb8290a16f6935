/*
 * Reads the parameter-screen definitions for the "_IO" unit from a Profile through an
 * IProfileAccessor and turns them into ParamUIData entries that carry an id, display name and
 * guidance, plus unit text or a list of choices where needed. GetParamUIData first finds the
 * FunctionArgument part that belongs to this assembly (GetFunctionArgumentPartInfo) and indexes
 * that part's elements by function mark (GetFunctionArgumentDictionary). It then walks the key
 * tables of IOParamDefine and ParamIDUtil in a fixed order, looking up each key and building one
 * entry per key. Choice lists come either from enum parts or from condition tables, and both are
 * turned into integer-keyed dictionaries sorted by key. The accessor is created and initialized in
 * the constructor and released by Dispose, so every lookup has to happen before disposal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    /// <summary>
    /// Profile操作クラス
    /// </summary>
    public class ProfileAccessOperation : IDisposable
    {
        #region 定数

        /// <summary>
        /// セクション名
        /// </summary>
        public const string DeviceSec = "DeviceSec";

        /// <summary>
        /// エントリ名
        /// </summary>
        public const string P_SpecialToolInfo = "P_SpecialToolInfo";

        /// <summary>
        /// Profileに使用するユニット名
        /// </summary>
        public const string UnitName = "_IO";

        /// <summary>
        /// 項目コード(関数マーク)
        /// </summary>
        private const uint ItemCodeFuncMark = 3;

        /// <summary>
        /// 項目コード(名称)
        /// </summary>
        private const uint ItemCodeName = 4;

        /// <summary>
        /// 項目コード(キー)
        /// </summary>
        private const uint ItemCodeKey = 6;

        /// <summary>
        /// 項目コード(値域)
        /// </summary>
        private const uint ItemCodeValiCd = 8;

        /// <summary>
        /// 項目コード(値)
        /// </summary>
        private const uint ItemCodeVali = 18;

        /// <summary>
        /// 項目コード(関数参照)
        /// </summary>
        private const uint ItemCodeFuncRef = 19;

        /// <summary>
        /// 項目コード(ガイダンス)
        /// </summary>
        private const uint ItemCodeGuidance = 55;

        #endregion

        #region フィールド

        /// <summary>
        /// Profile reader created and initialized for UnitName in the constructor.
        /// GetFunctionArgumentPartInfo and ConvertStrToInt both use it, and Dispose sets it to
        /// null, so calls through it after disposal end in a NullReferenceException.
        /// </summary>
        private IProfileAccessor m_accessor;
        /// <summary>
        /// Supplies the localized unit labels and the position-data column headers. It is stored as
        /// given, with no null check.
        /// </summary>
        private StringTable m_stringTable;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProfileAccessOperation(StringTable stringTable)
        {
            // The accessor is created and initialized for UnitName here, before any method of this
            // class queries it.
            m_accessor = new ProfileAccessor();
            m_accessor.Initialize(UnitName);
            // The caller's string table is kept by reference and read on every GetParamUIData
            // call.
            m_stringTable = stringTable;
        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// パラメータ画面に必要なデータをProfileから取得する
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<ParamUIData> GetParamUIData()
        {
            // Entries are added in display order. If an exception stops the walk, the catch below
            // swallows it and the caller receives only the entries added before the failure.
            List<ParamUIData> paramUIDataCollection = new List<ParamUIData>();

            //単位
            const string IdenName = "Main";
            // Each unit label is resolved once per call and reused for every row that needs it.
            string milliSecondUnit = m_stringTable.GetString(GXW3StringID.LID_TEXTBOX_TIMEPARAMEDIT_UNIT);
            string degreePerSecondUnit = m_stringTable.GetString(GXW3StringID.LID_TEXTBOX_ANGLEPARAMEDIT_UNIT);
            string microSecondUnit = m_stringTable.GetString(GXW3StringID.LID_TEXTBOX_HIGHRESOLUTIONTIMEPARAMEDIT_UNIT);
            string zPulseUnit = m_stringTable.GetString(GXW3StringID.LID_TEXTBOX_ABZ_PULSE_PARAMEDIT_UNIT);
            string iGzUnit = "";
            // Each name array below is checked with Contains in one section only. The unit string
            // it selects is fixed by the branch at that use site, so check that branch before
            // moving a name from one array to another.
            string[] millisecondUnitParam = new string[] { "SWStrokeUpperLimt", "SWStrokeLowerLimit" };
            string[] degreePerSecondUnitParam = new string[] { "SpeedLimit", "BiasSpeed" };
            string[] microSecondUnitParam = new string[] { "OrigineAddress", "DogOn" };
            string[] millisecondUnitParam2 = new string[] { "ReturnSpeed", "CreepSpeed" };
            string[] microSecondUnitParam3 = new string[] { "ReturnADTime", "ReturnDSTime", "ReturnDwellTime" };
            string[] millisecondUnitParam4 = new string[] { "PosiAddress" };
            string[] degreePerSecondUnitParam2 = new string[] { "CommandSpeed" };
            string[] microSecondUnitParam4 = new string[] { "ADTime", "DSTime", "DwellTime" };
            string[] zPulseUnitParam = new string[] { "PresetValue", "OutputPointNo1", "OutputPointNo2", "CounterUpperLimit", "CounterLowerLimit" };
            string[] kHzUnitParam = new string[] { "FrequencyTimes", "RotationSpeedTimes" };
            string[] millimeterUnitParam = new string[] { "PulsePerOne" };
            string[] microSecondUnitParam5 = new string[] { "SamplingTime" };


            // Any exception in the lookups ends the walk and is swallowed by the empty catch, so
            // the returned list is cut short at the first failing entry and the call itself does
            // not fail. Examples are KeyNotFoundException when a key from IOParamDefine is missing
            // from the dictionary, or ArgumentOutOfRangeException from ElementAt.
            try
            {
                //※必ず、Profileのデータと定義されたデータが合致すること。

                ClrMSF_Profile_PartInfo functionArgPartInfo = GetFunctionArgumentPartInfo();
                // Maps each function mark to the element it references. Every key looked up below
                // must be present here.
                Dictionary<string, ClrMSF_Profile_ElemInfo> functionArgDic = GetFunctionArgumentDictionary(functionArgPartInfo);

                // These locals, and paramUIData, are shared by all sections. Each iteration
                // overwrites them before using them.
                string keyName = null;
                ClrMSF_Profile_ElemInfo elemInfo;
                string idName;

                ParamUIData paramUIData = null;

                // 入力端子関数;
                string[] inputKeys0 = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalFunc];
                // One row per key. The index i goes into the id, so id i always belongs to key i
                // of this list.
                for (int i = 0; i < inputKeys0.Count(); ++i)
                {
                    keyName = inputKeys0[i];
                    elemInfo = functionArgDic[keyName];
                    // {0:X} is the standard hexadecimal format specifier, so under ordinary string
                    // formatting index 10 would appear as A. Input rows use the Xn prefix; the
                    // output sections below use Yn.
                    idName = ParamIDUtil.GetIdName(IdenName, "Xn{0:X}", i, "InputSignalFunc");
                    paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                    paramUIDataCollection.Add(paramUIData);
                }
                // 入力端子応答モード;
                string[] inputKeys1 = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalResponse];
                // Same layout as the signal-function rows, with a different final id part.
                for (int i = 0; i < inputKeys1.Count(); ++i)
                {
                    keyName = inputKeys1[i];
                    elemInfo = functionArgDic[keyName];
                    idName = ParamIDUtil.GetIdName(IdenName, "Xn{0:X}", i, "InputResponse");
                    paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                    paramUIDataCollection.Add(paramUIData);
                }
                // 出力端子関数;
                string[] inputKeys2 = IOParamDefine.InputKeyDic[InputKeyEnum.OutputSignalFunc];
                // Output terminals use the Yn prefix with the same hexadecimal index.
                for (int i = 0; i < inputKeys2.Count(); ++i)
                {
                    keyName = inputKeys2[i];
                    elemInfo = functionArgDic[keyName];
                    idName = ParamIDUtil.GetIdName(IdenName, "Yn{0:X}", i, "OutputSignalFunc");
                    paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                    paramUIDataCollection.Add(paramUIData);
                }

                // 出力端子異常モード;
                string[] inputKeys3 = IOParamDefine.InputKeyDic[InputKeyEnum.ErrorOutputMode];
                // Same Yn index pattern as the output-function rows, so each output terminal gets
                // one function row and one error-mode row.
                for (int i = 0; i < inputKeys3.Count(); ++i)
                {
                    keyName = inputKeys3[i];
                    elemInfo = functionArgDic[keyName];
                    idName = ParamIDUtil.GetIdName(IdenName, "Yn{0:X}", i, "ErrorOutputMode");
                    paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                    paramUIDataCollection.Add(paramUIData);
                }

                // LED設定;
                keyName = IOParamDefine.InputKeyDic[InputKeyEnum.LEDSetting].ElementAt(0);
                // Only the first key of the LED setting list is read, so this section always
                // produces exactly one RAS/LED row.
                elemInfo = functionArgDic[keyName];
                idName = ParamIDUtil.GetIdName(IdenName, "RAS", "LED");
                paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                paramUIDataCollection.Add(paramUIData);

                //AXIS2項目以降は、AXIS1項目の構成に準じる
                for (int n = 0; n < 2; ++n)
                {
                    // 軸機能使用;				
                    {
                        // n selects the axis: AxisFuncEnums, AxisBasicEnums and AxisReturnEnums
                        // are all indexed by n, and the ids use n + 1. Axis 1 and axis 2 therefore
                        // get the same row layout.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.AxisFuncEnums[n]].ElementAt(0);
                        elemInfo = functionArgDic[keyName];
                        idName = ParamIDUtil.GetIdName("AXIS{0:0}", n + 1, "Func", "Use");
                        paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                        paramUIDataCollection.Add(paramUIData);
                    }

                    // 軸動作データ
                    for (int i = 0; i < ParamIDUtil.PosiParams.Count(); ++i)
                    {
                        // ElementAt(i) pairs the i-th Profile key with the i-th name in
                        // ParamIDUtil.PosiParams, so both lists must be in the same order. If the
                        // key list is shorter, ElementAt throws and the catch truncates the
                        // result.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.AxisBasicEnums[n]].ElementAt(i);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.PosiParams[i];
                        idName = ParamIDUtil.GetIdName("AXIS{0:0}", n + 1, "PosiParam", paramName);
                        // These three names are selection items and get a value list. Every other
                        // position parameter becomes a plain entry, which is rewrapped with a unit
                        // only if its name appears in one of the arrays below.
                        if (paramName == "PulseOutputMode" ||
                            paramName == "RotateDirection" ||
                            paramName == "ADMethod")
                        {
                            paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                        }
                        else
                        {
                            paramUIData = CreateParamUIData(idName, elemInfo);

                            if (millisecondUnitParam.Contains(paramName))
                            {
                                // Rewrapping keeps the id, display name and guidance of the plain
                                // entry and only adds the unit text.
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, milliSecondUnit);
                            }
                            else if (degreePerSecondUnitParam.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, degreePerSecondUnit);
                            }
                        }
                        paramUIDataCollection.Add(paramUIData);
                    }
                    // 軸復帰原点データ
                    for (int i = 0; i < ParamIDUtil.ReturnToOrigineParams.Count(); ++i)
                    {
                        // Pairs the i-th return-to-origin key with the i-th name in
                        // ParamIDUtil.ReturnToOrigineParams, under the same ordering rule as the
                        // position parameters.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.AxisReturnEnums[n]].ElementAt(i);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.ReturnToOrigineParams[i];
                        idName = ParamIDUtil.GetIdName("AXIS{0:0}", n + 1, "ReturnToOrigineParam", paramName);
                        // Only these two names get value lists. The rest are plain entries, and
                        // the three arrays checked below pick their unit.
                        if (paramName == "ReturnMethod" ||
                            paramName == "ReturnDirection")
                        {
                            paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                        }
                        else
                        {
                            paramUIData = CreateParamUIData(idName, elemInfo);

                            if (microSecondUnitParam.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, milliSecondUnit);
                            }
                            else if (millisecondUnitParam2.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, degreePerSecondUnit);
                            }
                            else if (microSecondUnitParam3.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, microSecondUnit);
                            }
                        }
                        paramUIDataCollection.Add(paramUIData);
                    }
                }

                // 軸 位置データ;
                string[] headers = new string[]{
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0101),   // 制御方式
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0102),   // 位置アドレス
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0103),   // 速度
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0104),   // ＡＤ時間
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0105),   // ＤＳ時間
				m_stringTable.GetString(GXW3StringID.LID_IOPARAM_1019_0106)    // ドェル時間
			};
                // 軸 位置データ(軸1);
                for (int i = 0; i < IOParamDefine.Axis1PosiDataEnums.Count(); ++i)
                {
                    // j indexes both PosiDataParams and headers. headers holds six strings, so a
                    // seventh parameter name would make headers[j] throw IndexOutOfRangeException,
                    // and the catch would end the list there.
                    for (int j = 0; j < ParamIDUtil.PosiDataParams.Count(); ++j)
                    {
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.Axis1PosiDataEnums[i]].ElementAt(j);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.PosiDataParams[j];
                        // The id carries axis 1 and a 1-based point number; for example, i = 0
                        // becomes point 1.
                        idName = ParamIDUtil.GetIdName("AXIS{0:0}", 1, "No{0:0}", i + 1, paramName);
                        string header = headers[j];
                        if (paramName == "ControlMethod")
                        {
                            paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                            // The cast cannot yield null, because CreateParamUIDataWithValues is
                            // declared to return ParamUIDataWithValues and every path in it
                            // returns a new instance.
                            ParamUIDataWithValues paramUIDataWithValues = paramUIData as ParamUIDataWithValues;
                            // The Profile display name is replaced by the column header, while the
                            // Profile's value list and guidance are kept.
                            paramUIData = new ParamUIDataWithValues(paramUIData.IDName, header, paramUIData.Guidance, paramUIDataWithValues.DisplayValues);
                        }
                        else
                        {
                            paramUIData = CreateParamUIData(idName, elemInfo);
                            // Plain position-data entries also take the column header as their
                            // display name, and only then get a unit.
                            paramUIData = new ParamUIData(paramUIData.IDName, header, paramUIData.Guidance);

                            if (millisecondUnitParam4.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, milliSecondUnit);
                            }
                            else if (degreePerSecondUnitParam2.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, degreePerSecondUnit);
                            }
                            else if (microSecondUnitParam4.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, microSecondUnit);
                            }
                        }
                        paramUIDataCollection.Add(paramUIData);
                    }
                }
                // 軸 位置データ(軸2);
                for (int i = 0; i < IOParamDefine.Axis2PosiDataEnums.Count(); ++i)
                {
                    for (int j = 0; j < ParamIDUtil.PosiDataParams.Count(); ++j)
                    {
                        // Same as the axis 1 block, except that it reads Axis2PosiDataEnums and
                        // fixes axis number 2 in the id.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.Axis2PosiDataEnums[i]].ElementAt(j);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.PosiDataParams[j];
                        idName = ParamIDUtil.GetIdName("AXIS{0:0}", 2, "No{0:0}", i + 1, paramName);
                        string header = headers[j];
                        if (paramName == "ControlMethod")
                        {
                            paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                            ParamUIDataWithValues paramUIDataWithValues = paramUIData as ParamUIDataWithValues;
                            paramUIData = new ParamUIDataWithValues(paramUIData.IDName, header, paramUIData.Guidance, paramUIDataWithValues.DisplayValues);
                        }
                        else
                        {
                            paramUIData = CreateParamUIData(idName, elemInfo);
                            paramUIData = new ParamUIData(paramUIData.IDName, header, paramUIData.Guidance);

                            if (millisecondUnitParam4.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, milliSecondUnit);
                            }
                            else if (degreePerSecondUnitParam2.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, degreePerSecondUnit);
                            }
                            else if (microSecondUnitParam4.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, microSecondUnit);
                            }
                        }
                        paramUIDataCollection.Add(paramUIData);
                    }
                }

                // Counter-channel section: n selects the ChFuncEnums, ChBasicEnums and ChAppEnums
                // entries, and the ids use CH1 and CH2.
                for (int n = 0; n < 2; ++n)
                {
                    // カウント機能;
                    {
                        // Only the first key is used, giving one Func/Use row per channel.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.ChFuncEnums[n]].ElementAt(0);
                        elemInfo = functionArgDic[keyName];
                        idName = ParamIDUtil.GetIdName("CH{0:0}", n + 1, "Func", "Use");
                        paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                        paramUIDataCollection.Add(paramUIData);
                    }

                    // 基本設定;
                    for (int i = 0; i < ParamIDUtil.BasicSettings.Count(); ++i)
                    {
                        // Pairs the i-th basic-setting key with the i-th name in
                        // ParamIDUtil.BasicSettings. Both lists must be in the same order.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.ChBasicEnums[n]].ElementAt(i);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.BasicSettings[i];
                        idName = ParamIDUtil.GetIdName("CH{0:0}", n + 1, "BasicSetting", paramName);
                        // The listed names are selection items and get value lists. Any other
                        // basic setting becomes a plain entry, which gets a unit only if its name
                        // is in zPulseUnitParam.
                        switch (paramName)
                        {
                            case "CountingSpeed":
                            case "CountSource":
                            case "PresetSetting":
                            case "PresetRequestDetection":
                            case "OperationMode":
                            case "PulseInputMode":
                            case "ZTrigger":
                            case "FunctionInputLogic":
                            case "CounterMode":
                            case "InterruptSettingNo1":
                            case "InterruptSettingNo2":
                                paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                                break;
                            default:
                                paramUIData = CreateParamUIData(idName, elemInfo);

                                if (zPulseUnitParam.Contains(paramName))
                                {
                                    paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, iGzUnit);
                                }
                                break;
                        }
                        paramUIDataCollection.Add(paramUIData);
                    }
                    // アプリケーション設定;
                    for (int i = 0; i < ParamIDUtil.ApplicationSettings.Count(); ++i)
                    {
                        // Pairs the i-th application-setting key with the i-th name in
                        // ParamIDUtil.ApplicationSettings.
                        keyName = IOParamDefine.InputKeyDic[IOParamDefine.ChAppEnums[n]].ElementAt(i);
                        elemInfo = functionArgDic[keyName];
                        string paramName = ParamIDUtil.ApplicationSettings[i];
                        idName = ParamIDUtil.GetIdName("CH{0:0}", n + 1, "ApplicationSetting", paramName);
                        // These four names get value lists. The other application settings are
                        // plain entries whose unit is chosen by the three arrays checked below.
                        if (paramName == "CounterFunc" ||
                            paramName == "FrequencyUnitTime" ||
                            paramName == "RotationSpeedUnitTime" ||
                            paramName == "PulseTarget")
                        {
                            paramUIData = CreateParamUIDataWithValues(idName, elemInfo);
                        }
                        else
                        {
                            paramUIData = CreateParamUIData(idName, elemInfo);

                            if (millimeterUnitParam.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, milliSecondUnit);
                            }
                            else if (microSecondUnitParam5.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, zPulseUnit);
                            }
                            else if (kHzUnitParam.Contains(paramName))
                            {
                                paramUIData = new ParamUIDataWithUnit(paramUIData.IDName, paramUIData.DisplayName, paramUIData.Guidance, iGzUnit);
                            }
                        }

                        paramUIDataCollection.Add(paramUIData);
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // The list is wrapped read-only so callers cannot change it. It can be shorter than
            // the full layout if an exception ended the walk early.
            return new ReadOnlyCollection<ParamUIData>(paramUIDataCollection);
        }
        #endregion

        /// <summary>
        /// Builds a lookup from each element's function-mark string to the element that its
        /// function-reference item points to. Dictionary.Add throws ArgumentException on a repeated
        /// mark. An element with no function-reference item is stored with a null value, and a
        /// later CreateParamUIData call on that null throws; GetParamUIData's catch then swallows
        /// it.
        /// </summary>
        private Dictionary<string, ClrMSF_Profile_ElemInfo> GetFunctionArgumentDictionary(ClrMSF_Profile_PartInfo functionArgumentPartInfo)
        {

            Dictionary<string, ClrMSF_Profile_ElemInfo> functionArgDic = new Dictionary<string, ClrMSF_Profile_ElemInfo>();
            {
                List<ClrMSF_Profile_ElemInfo> elemsOfFunctionArgument = new List<ClrMSF_Profile_ElemInfo>();
                // Fills the list with every element of the FunctionArgument part, in Profile
                // order.
                functionArgumentPartInfo.Get(elemsOfFunctionArgument);
                foreach (ClrMSF_Profile_ElemInfo elemInfo in elemsOfFunctionArgument)
                {
                    // The function-mark item is dereferenced without a check, so every element of
                    // the part needs one.
                    string key = elemInfo.Get(ItemCodeFuncMark).GetStringData();
                    ClrMSF_Profile_ItemInfo functionRefInfo = elemInfo.Get(ItemCodeFuncRef);
                    ClrMSF_Profile_ElemInfo functionRefElem = null;
                    if (null != functionRefInfo)
                    {
                        functionRefElem = functionRefInfo.GetRefElem();
                    }

                    functionArgDic.Add(key, functionRefElem);
                }
            }
            return functionArgDic;
        }

        #region プライベート メソッド
        /// <summary>
        /// FunctionArgumntPartInfoの取得メソッド
        /// </summary>
        /// <returns></returns>
        private ClrMSF_Profile_PartInfo GetFunctionArgumentPartInfo()
        {
            // Reads every element of P_SpecialToolInfo in DeviceSec. For each one it records the
            // label and the text of its key item, plus the referenced part for FunctionArgument
            // labels only.
            List<ClrMSF_Profile_ElemInfo> elemsOfSpecialTool = new List<ClrMSF_Profile_ElemInfo>();
            m_accessor.GetElemInfo(DeviceSec,
                                    P_SpecialToolInfo,
                                    EMSFDEF_PROFILE_PARTTYPE.EMSFDEF_PROFILE_PARTTYPE_DEVICE_INFO
                                    , ref elemsOfSpecialTool);
            IList<P_SpectioalToolInfoTable> refPartInfos = new List<P_SpectioalToolInfoTable>();
            foreach (ClrMSF_Profile_ElemInfo elemsInfo in elemsOfSpecialTool)
            {
                string label = elemsInfo.GetLabel();
                // The key item is dereferenced without a check, so every element of this entry
                // needs one.
                ClrMSF_Profile_ItemInfo reffItemInfo = elemsInfo.Get(ItemCodeKey);
                string data = reffItemInfo.GetStringData();
                ClrMSF_Profile_PartInfo refPartInfo = null;
                // Labels such as FunctionArgument00 match this pattern. ToolName entries and any
                // other labels keep a null part in the table.
                Regex functionArgumentRegex = new Regex(@"^FunctionArgument[0-9]+$");
                if (functionArgumentRegex.IsMatch(label))
                {
                    //FunctionArgument00が取得される
                    refPartInfo = reffItemInfo.GetRefPart();
                }
                refPartInfos.Add(new P_SpectioalToolInfoTable(label, data, refPartInfo));
            }
            // Finds the ToolName entry whose data equals this assembly's name and takes its
            // numeric suffix. For example, a ToolName03 entry holding the assembly name yields 03,
            // and the part stored for FunctionArgument03 is returned. The suffix stays text, so
            // any leading zeros must match exactly between the two labels.
            Regex toolNameRegex = new Regex(@"^ToolName[0-9]+$");
            Regex numberRegex = new Regex(@"^ToolName(?<number>[0-9]+)$");
            string assmeblyName = this.GetType().Assembly.GetName().Name;//see AssemblyName in project definition
            // ElementAt(0) throws ArgumentOutOfRangeException when no entry matches. When several
            // entries match, the first in Profile order wins.
            string toolName = refPartInfos.Where(t => toolNameRegex.IsMatch(t.Label))
                                            .Where(t => assmeblyName == t.Data)
                                            .Select(t => numberRegex.Match(t.Label).Groups["number"].Value)
                                            .ElementAt(0);

            // The suffix is one or more digits, so this label always fits the FunctionArgument
            // pattern, and its part was fetched in the loop above if the label exists.
            string functionArgumentLabel = "FunctionArgument" + toolName;
            // This also throws ArgumentOutOfRangeException if no element carries this label.
            ClrMSF_Profile_PartInfo functionArgumentPartInfo = refPartInfos.Where(t => functionArgumentLabel == t.Label)
                                                                .Select(t => t.RefPartInfo)
                                                                .ElementAt(0);
            return functionArgumentPartInfo;
        }

        /// <summary>
        /// ParamUIData作成
        /// </summary>
        /// <param name="idName"></param>
        /// <param name="elemInfo"></param>
        /// <returns></returns>
        private ParamUIData CreateParamUIData(string idName, ClrMSF_Profile_ElemInfo elemInfo)
        {
            // A missing name item or guidance item becomes an empty string rather than failing.
            string displayName;
            string guidance;

            ClrMSF_Profile_ItemInfo disNameItemInfo = elemInfo.Get(ItemCodeName);
            ClrMSF_Profile_ItemInfo guideItemInfo = elemInfo.Get(ItemCodeGuidance);
            if (null != disNameItemInfo)
            {
                displayName = disNameItemInfo.GetStringData();
            }
            else
            {
                displayName = "";
            }

            if (null != guideItemInfo)
            {
                guidance = guideItemInfo.GetStringData();
            }
            else
            {
                guidance = "";
            }
            // ViewUtil.ConvertEOL is applied to every guidance string, including the empty
            // fallback.
            guidance = ViewUtil.ConvertEOL(guidance);

            return new ParamUIData(idName, displayName, guidance);
        }

        /// <summary>
        /// ParamUIDataWithValues作成
        /// </summary>
        /// <param name="idName"></param>
        /// <param name="elemInfo"></param>
        /// <returns></returns>
        private ParamUIDataWithValues CreateParamUIDataWithValues(string idName, ClrMSF_Profile_ElemInfo elemInfo)
        {
            // The name and guidance come from the same path as plain entries; this method only
            // adds the value list.
            ParamUIData paramData = CreateParamUIData(idName, elemInfo);

            string displayName = paramData.DisplayName;
            string guidance = paramData.Guidance;

            Dictionary<int, string> displayValues = new Dictionary<int, string>();

            // The value-range item is dereferenced without a null check, so every selection key
            // must have one.
            ClrMSF_Profile_ItemInfo valiInfo = elemInfo.Get(ItemCodeValiCd);
            // The data type decides where the choices come from: directly from an enum part, or
            // from a condition table read with the result index returned in resultNum.
            EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)((int)valiInfo.CheckDataType());
            switch (dataType)
            {
                case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM:
                    //Enum形の場合は、PartInfoから構成される
                    ClrMSF_Profile_PartInfo valiInfoEnum = valiInfo.GetEnumData();
                    displayValues = GetEnum(valiInfoEnum);
                    break;
                case EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_CONDITION_REF:
                    //Part形の場合は、条件式を使って構成される
                    int resultNum = 0;
                    ClrMSF_Profile_PartInfo_Condition valiInfoPart = valiInfo.GetConditionRefInfo(ref resultNum);
                    displayValues = GetEnumFromCondition(valiInfoPart, resultNum);
                    break;
                // Any other type returns an entry with empty id, name and guidance and no values,
                // instead of using the idName that was passed in.
                default:
                    //EnumもPartでもない場合は、何も取得できないDataになる。
                    return new ParamUIDataWithValues("", "", "", new Dictionary<int, string>());
            }

            return new ParamUIDataWithValues(idName, displayName, guidance, displayValues);
        }

        /// <summary>
        /// PartInfoから,ValiData,LPrint(Enum)を取得する
        /// </summary>
        /// <param name="partInfo"></param>
        /// <returns></returns>
        private Dictionary<int, string> GetEnum(ClrMSF_Profile_PartInfo partInfo)
        {
            // Each element gives one choice: its value item, parsed to an integer key, paired with
            // its name item as the label, or an empty label if the name is missing. Parsing
            // failures become 0, and Dictionary.Add throws ArgumentException on a repeated key,
            // including two values that both fall back to 0.
            Dictionary<int, string> dicOfEnum = new Dictionary<int, string>();

            List<ClrMSF_Profile_ElemInfo> elemsOfEnum = new List<ClrMSF_Profile_ElemInfo>();
            partInfo.Get(elemsOfEnum);
            foreach (ClrMSF_Profile_ElemInfo elemInfo in elemsOfEnum)
            {
                // The value item is dereferenced without a check, so every enum element needs one.
                string key = elemInfo.Get(ItemCodeVali).GetStringData();
                int intKey = ConvertStrToInt(key);
                string value;

                ClrMSF_Profile_ItemInfo lprintItem = elemInfo.Get(ItemCodeName);
                if (null != lprintItem)
                {
                    value = lprintItem.GetStringData();
                }
                else
                {
                    value = "";
                }
                dicOfEnum.Add(intKey, value);
            }

            // The dictionary is rebuilt from the key-ascending sequence; for example, keys 2, 0, 1
            // are reinserted as 0, 1, 2.
            dicOfEnum = dicOfEnum.OrderBy(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);

            return dicOfEnum;
        }

        /// <summary>
        /// ConditionPartInfoから,ValiData,LPrint(Enum)を取得する
        /// </summary>
        /// <param name="partInfo"></param>
        /// <param name="resultNum"></param>
        /// <returns></returns>
        private Dictionary<int, string> GetEnumFromCondition(ClrMSF_Profile_PartInfo_Condition partInfo, int resultNum)
        {
            // The first element is taken as the threshold row. Its item count plus resultNum minus
            // one gives the column read from every later row; for example, 3 threshold items with
            // resultNum 2 select column 4. The enum found in that column of each row is merged
            // into one sorted choice list.
            Dictionary<int, string> dicOfEnum = new Dictionary<int, string>();

            List<ClrMSF_Profile_ElemInfo> elemsOfEnum = new List<ClrMSF_Profile_ElemInfo>();
            partInfo.Get(elemsOfEnum);
            // Indexing [0] throws if the condition part has no elements.
            ClrMSF_Profile_ElemInfo elemInfoThreshold = elemsOfEnum[0];
            List<ClrMSF_Profile_ItemInfo> itemsOfEachElemThreshold = new List<ClrMSF_Profile_ItemInfo>();
            elemInfoThreshold.Get(itemsOfEachElemThreshold);

            int outputNum = 0;
            outputNum = itemsOfEachElemThreshold.Count + resultNum - 1;

            // Skip(1) leaves out the threshold row. A row whose item in the chosen column is not
            // an enum adds nothing.
            foreach (ClrMSF_Profile_ElemInfo elemInfo in elemsOfEnum.Skip(1))
            {
                List<ClrMSF_Profile_ItemInfo> itemOfEachElem = new List<ClrMSF_Profile_ItemInfo>();
                elemInfo.Get(itemOfEachElem);

                // Throws ArgumentOutOfRangeException if a row has fewer than outputNum + 1 items.
                ClrMSF_Profile_ItemInfo item = itemOfEachElem[outputNum];
                EMSFDEF_PROFILE_DATATYPE dataType = (EMSFDEF_PROFILE_DATATYPE)((int)item.CheckDataType());

                if (EMSFDEF_PROFILE_DATATYPE.EMSFDEF_PROFILE_DATATYPE_ENUM == dataType)
                {
                    ClrMSF_Profile_PartInfo enumPart = item.GetEnumData();
                    Dictionary<int, string> enumDic = GetEnum(enumPart);

                    // Union compares whole key-value pairs, so an identical pair from two rows is
                    // kept once. The same key with different labels leaves two pairs, and
                    // ToDictionary then throws ArgumentException.
                    dicOfEnum = dicOfEnum.Union(enumDic).ToDictionary(pair => pair.Key, pair => pair.Value);
                }
            }

            // The merged choices are reordered by ascending key, as in GetEnum.
            dicOfEnum = dicOfEnum.OrderBy(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
            return dicOfEnum;
        }

        /// <summary>
        /// 文字型を整数型に変換
        /// </summary>
        /// <param name="str">string型文字列</param>
        /// <returns></returns>
        private int ConvertStrToInt(string str)
        {
            // A failed conversion always returns 0, whatever the accessor may have written into
            // the ref argument before reporting failure. The third argument is always passed as
            // false.
            int result = 0;
            if (!m_accessor.ChangeProfileStringToInt(str, ref result, false))
            {
                result = 0;
            }

            return result;
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        public void Dispose()
        {
            // Releases the accessor first, then suppresses finalization, because after this the
            // finalizer has nothing left to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        /// <param name="disposing">マネージオブジェクトを破棄するかどうか</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path touches the accessor, which is a managed object. A second
            // Dispose finds it null and does nothing.
            if (disposing)
            {
                if (null != m_accessor)
                {
                    ((IDisposable)m_accessor).Dispose();
                    m_accessor = null;
                }
            }
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ProfileAccessOperation()
        {
            // Passes false, so the finalizer itself releases nothing.
            Dispose(false);
        }

        #endregion
    }
}
