/*
 * Converts parameter values in both directions between the dialog's string-list data and a
 * dictionary keyed by parameter id. Each group's control keys come from IOParamDefine.InputKeyDic,
 * and the matching parameter id is built with ParamIDUtil.GetIdName from the same loop index.
 * Position in the key array is therefore what pairs a control with a parameter. Both methods walk
 * the groups in one order: LED, input functions, responses, outputs, error modes, each axis with
 * its basic and return settings, both axes' position data, then each channel. Reading parses only
 * the first string of each list, and writing overwrites only the first element of each existing
 * list.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// 入出力パラメータ操作クラス
    /// </summary>
    public class IOParamOperation
    {
        #region メソッド
        /// <summary>
        /// ISpecialToolDialog用のデータからパラメータIDリストに変換
        /// </summary>
        /// <param name="input">ISpecialToolDialog用のデータ</param>
        /// <returns>パラメータIDリスト</returns>
        public Dictionary<string, int> GetParamValuesFromISpecialToolInput(
                    Dictionary<string, List<string>> input)
        {
            // Filled in dialog order. If any step throws, the exception is passed on to the
            // caller and no partial dictionary is returned.
            var outputDic = new Dictionary<string, int>();

            string controlKey = null;
            string pramId = null;
            int value = 0;

            // Any failure stops the walk. A key missing from input gives KeyNotFoundException, an
            // empty list fails in ElementAt, a string that is not an integer or is out of range
            // fails in int.Parse, and a repeated parameter id fails in Add.
            try
            {
                //LED再生中の表示設定
                controlKey = IOParamDefine.InputKeyDic[InputKeyEnum.LEDSetting][0];
                // Only the first string of each control's list is read; any further entries are
                // ignored.
                var ledValue = input[controlKey].ElementAt(0);
                pramId = ParamIDUtil.GetIdName(
                    "Main",
                    "RAS",
                    "LED");
                // Parsed with InvariantCulture, so the dialog string must be a plain decimal
                // integer such as "3" or "-1"; text such as "3.0" throws FormatException.
                value = int.Parse(ledValue, CultureInfo.InvariantCulture);
                outputDic.Add(pramId, value);

                //Xn0～XnEXの入力機能
                var inputSignalFuncKeys = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalFunc];
                // Index i picks the i-th key (i = 11 gives "Xn110") and is also passed to
                // GetIdName with "Xn{0:X}", so the order of the key array must follow the
                // parameter numbering.
                for (int i = 0; i < inputSignalFuncKeys.Count(); i++)
                {
                    controlKey = inputSignalFuncKeys[i];
                    var inputSignalFunc = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Xn{0:X}",
                        i,
                        "InputSignalFunc");
                    // Values are stored as int, so a dialog entry outside the Int32 range throws
                    // OverflowException here.
                    value = int.Parse(inputSignalFunc, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);
                }

                //Xn10～XnE1の選択肢
                var responseKeys = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalResponse];
                // Same pairing as above, using the response keys and the InputResponse item.
                for (int i = 0; i < responseKeys.Count(); i++)
                {
                    controlKey = responseKeys[i];
                    var response = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Xn{0:X}",
                        i,
                        "InputResponse");
                    value = int.Parse(response, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);
                }

                //Yn00～Yn7Xの出力機能
                var outputKeys = IOParamDefine.InputKeyDic[InputKeyEnum.OutputSignalFunc];
                // The eight output keys are paired by index with ids built from "Yn{0:X}" and i.
                for (int i = 0; i < outputKeys.Count(); i++)
                {
                    controlKey = outputKeys[i];
                    var output = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Yn{0:X}",
                        i,
                        "OutputSignalFunc");
                    value = int.Parse(output, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);
                }

                //Yn01～Yn71の故障出力モード
                var errorKeys = IOParamDefine.InputKeyDic[InputKeyEnum.ErrorOutputMode];

                // Uses the same Yn index as the output loop; only the last part of the id differs.
                for (int i = 0; i < errorKeys.Count(); i++)
                {
                    controlKey = errorKeys[i];
                    var error = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Yn{0:X}",
                        i,
                        "ErrorOutputMode");
                    value = int.Parse(error, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);
                }

                //軸機能
                for (int axis = 0; axis < IOParamDefine.AxisFuncEnums.Count(); axis++)
                {
                    // The bound comes from AxisFuncEnums, but the body also indexes AxisBasicEnums
                    // and AxisReturnEnums with the same axis value, so all three arrays must keep
                    // the same length and axis order. The array index is zero-based while the id
                    // uses axis + 1.
                    controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisFuncEnums[axis]][0];
                    var useValue = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "AXIS{0:0}",
                        axis + 1,
                        "Func",
                        "Use");
                    value = int.Parse(useValue, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);

                    //軸基本設定
                    for (int i = 0; i < ParamIDUtil.PosiParams.Count(); i++)
                    {
                        // Loops over ParamIDUtil.PosiParams, the list whose count sized this key
                        // array in CreateInputKeyDic; i picks both the key and the list entry that
                        // becomes the id's last part.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisBasicEnums[axis]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            axis + 1,
                            "PosiParam",
                            ParamIDUtil.PosiParams[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }

                    //軸機械原点
                    for (int i = 0; i < ParamIDUtil.ReturnToOrigineParams.Count(); i++)
                    {
                        // Same pattern for the machine-origin return group, tied to
                        // ReturnToOrigineParams.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisReturnEnums[axis]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            axis + 1,
                            "ReturnToOrigineParam",
                            ParamIDUtil.ReturnToOrigineParams[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }
                }

                //軸1位置データ
                for (int no = 0; no < IOParamDefine.Axis1PosiDataEnums.Count(); no++)
                {
                    // Ten points times every PosiDataParams item; the outer no selects the point's
                    // key array and appears in the id as no + 1.
                    for (int i = 0; i < ParamIDUtil.PosiDataParams.Count(); i++)
                    {
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.Axis1PosiDataEnums[no]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        // The axis number is written literally here as 1, while the key array for
                        // the same data was generated with axis digit 0.
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            1,
                            "No{0:0}",
                            no + 1,
                            ParamIDUtil.PosiDataParams[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }
                }

                //軸2位置データ
                for (int no = 0; no < IOParamDefine.Axis2PosiDataEnums.Count(); no++)
                {
                    for (int i = 0; i < ParamIDUtil.PosiDataParams.Count(); i++)
                    {
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.Axis2PosiDataEnums[no]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        // Same as the axis 1 block but with literal axis 2; its keys were
                        // generated with digit 1.
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            2,
                            "No{0:0}",
                            no + 1,
                            ParamIDUtil.PosiDataParams[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }
                }

                //チャンネル機能
                for (int ch = 0; ch < IOParamDefine.ChFuncEnums.Count(); ch++)
                {
                    // Follows the axis block: ChFuncEnums sets the bound, and ChBasicEnums and
                    // ChAppEnums are indexed by the same ch.
                    controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChFuncEnums[ch]][0];
                    var useValue = input[controlKey].ElementAt(0);
                    pramId = ParamIDUtil.GetIdName(
                        "CH{0:0}",
                        ch + 1,
                        "Func",
                        "Use");
                    value = int.Parse(useValue, CultureInfo.InvariantCulture);
                    outputDic.Add(pramId, value);

                    //チャンネル基本設定
                    for (int i = 0; i < ParamIDUtil.BasicSettings.Count(); i++)
                    {
                        // Paired with ParamIDUtil.BasicSettings by index i.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChBasicEnums[ch]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        pramId = ParamIDUtil.GetIdName(
                            "CH{0:0}",
                            ch + 1,
                            "BasicSetting",
                            ParamIDUtil.BasicSettings[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }

                    //チャンネル適用設定
                    for (int i = 0; i < ParamIDUtil.ApplicationSettings.Count(); i++)
                    {
                        // Paired with ParamIDUtil.ApplicationSettings by index i.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChAppEnums[ch]][i];
                        var value1 = input[controlKey].ElementAt(0);
                        pramId = ParamIDUtil.GetIdName(
                            "CH{0:0}",
                            ch + 1,
                            "ApplicationSetting",
                            ParamIDUtil.ApplicationSettings[i]);
                        value = int.Parse(value1, CultureInfo.InvariantCulture);
                        outputDic.Add(pramId, value);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the method behaves as if the try were
                // absent, and the partly filled outputDic is dropped.
                throw;
            }

            // With no duplicate ids the result holds 1 + 16 + 16 + 8 + 8 + 2 × (1 + P + R) + 20 ×
            // D + 2 × (1 + B + A) entries, where P, R, D, B and A are the counts of PosiParams,
            // ReturnToOrigineParams, PosiDataParams, BasicSettings and ApplicationSettings.
            return outputDic;
        }

        /// <summary>
        /// パラメータIDリストからISpecialToolDialog用のデータに変換
        /// </summary>
        /// <param name="output">ISpecialToolDialog用のデータ</param>
        /// <param name="data">パラメータIDリスト</param>
        /// <returns>ISpecialToolDialog用のデータ</returns>
        public Dictionary<string, List<string>> SetParamValuesToISpecialToolOutput(
                    Dictionary<string, List<string>> output,
                    Dictionary<string, int> data)
        {
            // Unlike the reverse conversion, failures here are caught and not rethrown. The walk
            // stops at the first failure, and output is returned with the entries before it
            // already updated and the rest left unchanged.
            try
            {
                string controlKey = IOParamDefine.InputKeyDic[InputKeyEnum.LEDSetting][0];

                //LED再生中の表示設定
                string pramId = ParamIDUtil.GetIdName(
                    "Main",
                    "RAS",
                    "LED");
                // Every id must be present in data; a missing one throws KeyNotFoundException and
                // ends the write at this entry.
                int value = data[pramId];
                string valueStr = value.ToString(CultureInfo.InvariantCulture);
                // Writes into the existing list in place, so output must already hold the key with
                // at least one element. The caller's lists change even if the return value is
                // ignored.
                output[controlKey][0] = valueStr;

                //Xn0～XnEXの入力機能
                var inputSignalFuncKeys = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalFunc];
                // Uses the same index pairing as GetParamValuesFromISpecialToolInput, so if a
                // group's order changes, both methods must change together.
                for (int i = 0; i < inputSignalFuncKeys.Count(); i++)
                {
                    controlKey = inputSignalFuncKeys[i];
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Xn{0:X}",
                        i,
                        "InputSignalFunc");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;
                }

                //Xn10～XnE1の選択肢
                var responseKeys = IOParamDefine.InputKeyDic[InputKeyEnum.InputSignalResponse];
                for (int i = 0; i < responseKeys.Count(); i++)
                {
                    controlKey = responseKeys[i];
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Xn{0:X}",
                        i,
                        "InputResponse");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;
                }

                //Yn00～Yn7Xの出力機能
                var outputKeys = IOParamDefine.InputKeyDic[InputKeyEnum.OutputSignalFunc];
                for (int i = 0; i < outputKeys.Count(); i++)
                {
                    controlKey = outputKeys[i];
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Yn{0:X}",
                        i,
                        "OutputSignalFunc");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;
                }

                //Yn01～Yn71の故障出力モード
                var errorKeys = IOParamDefine.InputKeyDic[InputKeyEnum.ErrorOutputMode];

                // Error-mode values go back to the "Yn..1" keys by the same index as the output
                // functions.
                for (int i = 0; i < errorKeys.Count(); i++)
                {
                    controlKey = errorKeys[i];
                    pramId = ParamIDUtil.GetIdName(
                        "Main",
                        "Yn{0:X}",
                        i,
                        "ErrorOutputMode");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;
                }

                //軸機能
                for (int axis = 0; axis < IOParamDefine.AxisFuncEnums.Count(); axis++)
                {
                    // As in the read direction, the axis bound comes from AxisFuncEnums while
                    // AxisBasicEnums and AxisReturnEnums are indexed with the same value.
                    controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisFuncEnums[axis]][0];
                    pramId = ParamIDUtil.GetIdName(
                        "AXIS{0:0}",
                        axis + 1,
                        "Func",
                        "Use");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;

                    //軸基本設定
                    for (int i = 0; i < ParamIDUtil.PosiParams.Count(); i++)
                    {
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisBasicEnums[axis]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            axis + 1,
                            "PosiParam",
                            ParamIDUtil.PosiParams[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }

                    //軸機械原点
                    for (int i = 0; i < ParamIDUtil.ReturnToOrigineParams.Count(); i++)
                    {
                        // Keys and ReturnToOrigineParams entries are paired by the shared index i,
                        // as in the read direction.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.AxisReturnEnums[axis]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            axis + 1,
                            "ReturnToOrigineParam",
                            ParamIDUtil.ReturnToOrigineParams[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }
                }

                //軸1位置データ
                for (int no = 0; no < IOParamDefine.Axis1PosiDataEnums.Count(); no++)
                {
                    for (int i = 0; i < ParamIDUtil.PosiDataParams.Count(); i++)
                    {
                        // Each point's key array is looked up by no; the id uses literal axis 1
                        // and point no + 1.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.Axis1PosiDataEnums[no]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            1,
                            "No{0:0}",
                            no + 1,
                            ParamIDUtil.PosiDataParams[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }
                }

                //軸2位置データ
                for (int no = 0; no < IOParamDefine.Axis2PosiDataEnums.Count(); no++)
                {
                    for (int i = 0; i < ParamIDUtil.PosiDataParams.Count(); i++)
                    {
                        // The axis 2 version, with literal axis 2 in the id and keys generated
                        // with digit 1.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.Axis2PosiDataEnums[no]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "AXIS{0:0}",
                            2,
                            "No{0:0}",
                            no + 1,
                            ParamIDUtil.PosiDataParams[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }
                }

                //チャンネル機能
                for (int ch = 0; ch < IOParamDefine.ChFuncEnums.Count(); ch++)
                {
                    // Channel values are written back in the same func, basic, application order
                    // in which they are read.
                    controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChFuncEnums[ch]][0];
                    pramId = ParamIDUtil.GetIdName(
                        "CH{0:0}",
                        ch + 1,
                        "Func",
                        "Use");
                    value = data[pramId];
                    valueStr = value.ToString(CultureInfo.InvariantCulture);
                    output[controlKey][0] = valueStr;

                    //チャンネル基本設定
                    for (int i = 0; i < ParamIDUtil.BasicSettings.Count(); i++)
                    {
                        // Keys and BasicSettings entries share index i, so both must keep the
                        // order used when the key array was built.
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChBasicEnums[ch]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "CH{0:0}",
                            ch + 1,
                            "BasicSetting",
                            ParamIDUtil.BasicSettings[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }

                    //チャンネル適用設定
                    for (int i = 0; i < ParamIDUtil.ApplicationSettings.Count(); i++)
                    {
                        controlKey = IOParamDefine.InputKeyDic[IOParamDefine.ChAppEnums[ch]][i];
                        pramId = ParamIDUtil.GetIdName(
                            "CH{0:0}",
                            ch + 1,
                            "ApplicationSetting",
                            ParamIDUtil.ApplicationSettings[i]);
                        value = data[pramId];
                        valueStr = value.ToString(CultureInfo.InvariantCulture);
                        output[controlKey][0] = valueStr;
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            // Returns the same instance that was passed in, whether or not every value was
            // written.
            return output;
        }
        #endregion
    }
}
