/*
 * Builds the control-key names used by the parameter dialog and groups them by InputKeyEnum. The
 * format constants are composite-format patterns. The CreateStringArray overloads expand a pattern
 * into an array, putting the running index 0, 1, 2, ... in the last placeholder and fixed numbers
 * in the earlier ones. CreateInputKeyDic builds one array per group, sizing the axis and channel
 * groups from the ParamIDUtil list counts. InputKeyDic builds that dictionary on its first read
 * and then keeps it. IOParamOperation reads these arrays by position, so a key's index in its
 * array is what ties it to a parameter.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// 入出力パラメータメンテ定義クラス
    /// </summary>
    public static class IOParamDefine
    {
        #region フィールド
        /// <summary>
        /// Backing store for InputKeyDic; it stays null until that property is first read, and
        /// after that every reader shares this dictionary and its arrays, so a change made to one
        /// array is seen by all later callers.
        /// </summary>
        private static Dictionary<InputKeyEnum, string[]> m_inputKeyDic = null;
        #endregion

        #region コマンド入力信号ステータス
        /// <summary>
        /// 選択肢レベルの信号
        /// </summary>
        public const string IN1 = "IN1";

        /// <summary>
        /// 選択肢エッジの信号
        /// </summary>
        public const string IN2 = "IN2";
        #endregion

        #region LEDカテゴリ
        /// <summary>
        /// LEDカテゴリ
        /// </summary>
        public const string LEDSetting = "LEDSetting";
        #endregion

        #region Xn入出力カテゴリ

        /// <summary>
        /// 入力機能
        /// </summary>
        public const string InputSignalCategoryFormat = "Xn{0:00}0";

        /// <summary>
        /// 応答入力機能
        /// </summary>
        public const string ResponseCategoryFormat = "Xn{0:00}1";
        #endregion

        #region Yn入出力カテゴリ

        /// <summary>
        /// 出力機能
        /// </summary>
        public const string OutputSingnalCategoryFormat = "Yn{0:0}0";

        /// <summary>
        /// 故障出力モード
        /// </summary>
        public const string ErrorOutputModeCategoryFormat = "Yn{0:0}1";
        #endregion

        #region 軸機能カテゴリ
        /// <summary>
        /// 軸機能
        /// </summary>
        public const string AxisFuncParamCategoryFormat = "AXIS{0:0}_Func_Prm{1:00}";

        /// <summary>
        /// 軸基本設定
        /// </summary>
        public const string AxisBasicParamCategoryFormat = "AXIS{0:0}_Basic_Prm{1:00}";

        /// <summary>
        /// 機械原点復帰
        /// </summary>
        public const string AxisReturnParamCategoryFormat = "AXIS{0:0}_Return_Prm{1:00}";
        #endregion

        #region チャンネル機能カテゴリ
        /// <summary>
        /// チャンネル機能
        /// </summary>
        public const string ChFuncParamCategoryFormat = "CH{0:0}_Func_Prm{1:00}";

        /// <summary>
        /// チャンネル基本設定
        /// </summary>
        public const string ChBasicParamCategoryFormat = "CH{0:0}_Basic_Prm{1:00}";

        /// <summary>
        /// チャンネル適用設定
        /// </summary>
        public const string ChAppParamCategoryFormat = "CH{0:0}_App_Prm{1:00}";
        #endregion

        #region 位置データカテゴリ
        /// <summary>
        /// 軸1位置データ
        /// </summary>
        public const string PosiDataFormat = "PositionData{0:0}{1:0}{2:0}";
        #endregion

        #region property
        /// <summary>
        /// Gets the value mapping table of control to pramId.
        /// </summary>
        public static Dictionary<InputKeyEnum, string[]> InputKeyDic
        {
            get
            {
                // The build happens on the first read, so the ParamIDUtil counts that size the
                // arrays are read at that moment; the cached arrays keep those lengths from then
                // on.
                if (m_inputKeyDic == null)
                {
                    m_inputKeyDic = CreateInputKeyDic();
                }
                return m_inputKeyDic;
            }
        }
        #endregion

        #region 入力キー
        /// <summary>
        /// 軸機能定数
        /// </summary>
        public static readonly InputKeyEnum[] AxisFuncEnums = new InputKeyEnum[]
            {
                InputKeyEnum.AXIS1_Func,
                InputKeyEnum.AXIS2_Func,
            };

        /// <summary>
        /// 軸基本設定定数
        /// </summary>
        public static readonly InputKeyEnum[] AxisBasicEnums = new InputKeyEnum[]
            {
                InputKeyEnum.AXIS1_Basic,
                InputKeyEnum.AXIS2_Basic,
            };

        /// <summary>
        /// 機械原点定数
        /// </summary>
        public static readonly InputKeyEnum[] AxisReturnEnums = new InputKeyEnum[]
            {
                InputKeyEnum.AXIS1_Return,
                InputKeyEnum.AXIS2_Return,
            };

        /// <summary>
        /// 軸1位置データ定数
        /// </summary>
        public static readonly InputKeyEnum[] Axis1PosiDataEnums = new InputKeyEnum[]
            {
                InputKeyEnum.AXIS1_No1, InputKeyEnum.AXIS1_No2, InputKeyEnum.AXIS1_No3, InputKeyEnum.AXIS1_No4,
                InputKeyEnum.AXIS1_No5, InputKeyEnum.AXIS1_No6, InputKeyEnum.AXIS1_No7, InputKeyEnum.AXIS1_No8,
                InputKeyEnum.AXIS1_No9, InputKeyEnum.AXIS1_No10
            };

        /// <summary>
        /// 軸2位置データ定数
        /// </summary>
        public static readonly InputKeyEnum[] Axis2PosiDataEnums = new InputKeyEnum[]
            {
                InputKeyEnum.AXIS2_No1, InputKeyEnum.AXIS2_No2, InputKeyEnum.AXIS2_No3, InputKeyEnum.AXIS2_No4,
                InputKeyEnum.AXIS2_No5, InputKeyEnum.AXIS2_No6, InputKeyEnum.AXIS2_No7, InputKeyEnum.AXIS2_No8,
                InputKeyEnum.AXIS2_No9, InputKeyEnum.AXIS2_No10
            };

        /// <summary>
        /// チャンネル機能
        /// </summary>
        public static readonly InputKeyEnum[] ChFuncEnums = new InputKeyEnum[]
            {
                InputKeyEnum.CH1_Func,
                InputKeyEnum.CH2_Func,
            };

        /// <summary>
        /// チャンネル基本設定
        /// </summary>
        public static readonly InputKeyEnum[] ChBasicEnums = new InputKeyEnum[]
            {
                InputKeyEnum.CH1_Basic,
                InputKeyEnum.CH2_Basic,
            };

        /// <summary>
        /// チャンネル適用設定
        /// </summary>
        public static readonly InputKeyEnum[] ChAppEnums = new InputKeyEnum[]
            {
                InputKeyEnum.CH1_App,
                InputKeyEnum.CH2_App,
            };
        #endregion

        #region 入力キー
        /// <summary>
        /// 入力キー辞書作成
        /// </summary>
        /// <returns>入力キー辞書</returns>
        public static Dictionary<InputKeyEnum, string[]> CreateInputKeyDic()
        {
            // Every call returns a new dictionary; only InputKeyDic keeps one. Entries are added
            // with Add, so each InputKeyEnum value may appear once, and adding one twice throws
            // ArgumentException.
            Dictionary<InputKeyEnum, string[]> inputKeyDic = new Dictionary<InputKeyEnum, string[]>();

            string[] tempKeys = null;

            //コマンド入力信号ステータスの選択肢
            tempKeys = new string[] { IN1, IN2 };
            // The command-input group holds the two fixed choice names IN1 and IN2 rather than
            // generated keys.
            inputKeyDic.Add(InputKeyEnum.CommonData, tempKeys);

            //Xn0～XnEXの入力機能
            tempKeys = CreateStringArray(InputSignalCategoryFormat, 16);
            // 16 keys, each a two-digit index followed by 0: "Xn000", "Xn010", ... "Xn150".
            inputKeyDic.Add(InputKeyEnum.InputSignalFunc, tempKeys);

            //Xn10～XnE1の選択肢
            tempKeys = CreateStringArray(ResponseCategoryFormat, 16);
            // The same 16 indices with a trailing 1, "Xn001" through "Xn151", so position i here
            // matches position i of the input-function array.
            inputKeyDic.Add(InputKeyEnum.InputSignalResponse, tempKeys);

            //Yn00～Yn7Xの出力機能
            tempKeys = CreateStringArray(OutputSingnalCategoryFormat, 8);
            // "{0:0}" prints one digit for 0 to 7, so the 8 keys are "Yn00" through "Yn70".
            inputKeyDic.Add(InputKeyEnum.OutputSignalFunc, tempKeys);

            //Yn01～Yn71の故障出力モード
            tempKeys = CreateStringArray(ErrorOutputModeCategoryFormat, 8);
            // Matches the output keys by position: "Yn01" through "Yn71".
            inputKeyDic.Add(InputKeyEnum.ErrorOutputMode, tempKeys);

            // LED 再生中の表示設定
            tempKeys = new string[] { LEDSetting };
            inputKeyDic.Add(InputKeyEnum.LEDSetting, tempKeys);

            //軸1機能
            tempKeys = CreateStringArray(AxisFuncParamCategoryFormat, 1, 1);
            // Each axis function group holds a single key; axis 1 gives just "AXIS1_Func_Prm00".
            inputKeyDic.Add(InputKeyEnum.AXIS1_Func, tempKeys);

            //軸1基本設定
            tempKeys = CreateStringArray(AxisBasicParamCategoryFormat, 1, ParamIDUtil.PosiParams.Count());
            // The array length follows the ParamIDUtil.PosiParams count, and IOParamOperation
            // loops over that same count to index this array, so the two must agree; with 3
            // entries the keys are "AXIS1_Basic_Prm00", "AXIS1_Basic_Prm01" and
            // "AXIS1_Basic_Prm02".
            inputKeyDic.Add(InputKeyEnum.AXIS1_Basic, tempKeys);

            //軸1機械原点
            tempKeys = CreateStringArray(AxisReturnParamCategoryFormat, 1, ParamIDUtil.ReturnToOrigineParams.Count());
            inputKeyDic.Add(InputKeyEnum.AXIS1_Return, tempKeys);

            //軸2機能
            tempKeys = CreateStringArray(AxisFuncParamCategoryFormat, 2, 1);
            inputKeyDic.Add(InputKeyEnum.AXIS2_Func, tempKeys);

            //軸2基本設定
            tempKeys = CreateStringArray(AxisBasicParamCategoryFormat, 2, ParamIDUtil.PosiParams.Count());
            inputKeyDic.Add(InputKeyEnum.AXIS2_Basic, tempKeys);

            //軸2機械原点
            tempKeys = CreateStringArray(AxisReturnParamCategoryFormat, 2, ParamIDUtil.ReturnToOrigineParams.Count());
            inputKeyDic.Add(InputKeyEnum.AXIS2_Return, tempKeys);

            //軸1位置データ
            for (int no = 0; no < Axis1PosiDataEnums.Count(); no++)
            {
                // The axis digit here is zero-based (0 for axis 1), unlike the func, basic and
                // return keys, which use 1 and 2. For point no = 2 and item i = 4 the key is
                // "PositionData024". The value of no stays in 0 to 9 because each axis array lists
                // ten points.
                tempKeys = CreateStringArray(PosiDataFormat, 0, no, ParamIDUtil.PosiDataParams.Count());
                inputKeyDic.Add(Axis1PosiDataEnums[no], tempKeys);
            }

            //軸2位置データ
            for (int no = 0; no < Axis2PosiDataEnums.Count(); no++)
            {
                // Axis 2 uses digit 1, so point no = 0 and item i = 5 give "PositionData105".
                tempKeys = CreateStringArray(PosiDataFormat, 1, no, ParamIDUtil.PosiDataParams.Count());
                inputKeyDic.Add(Axis2PosiDataEnums[no], tempKeys);
            }

            //チャンネル1機能
            tempKeys = CreateStringArray(ChFuncParamCategoryFormat, 1, 1);
            // Each channel function group, like each axis function group, holds one key, e.g.
            // "CH1_Func_Prm00".
            inputKeyDic.Add(InputKeyEnum.CH1_Func, tempKeys);

            //チャンネル1基本設定
            tempKeys = CreateStringArray(ChBasicParamCategoryFormat, 1, ParamIDUtil.BasicSettings.Count());
            // The channel basic and application groups are sized from ParamIDUtil.BasicSettings
            // and ApplicationSettings, the same lists IOParamOperation loops over when it pairs
            // keys with parameters.
            inputKeyDic.Add(InputKeyEnum.CH1_Basic, tempKeys);

            //チャンネル1適用設定
            tempKeys = CreateStringArray(ChAppParamCategoryFormat, 1, ParamIDUtil.ApplicationSettings.Count());
            inputKeyDic.Add(InputKeyEnum.CH1_App, tempKeys);

            //チャンネル2機能
            tempKeys = CreateStringArray(ChFuncParamCategoryFormat, 2, 1);
            inputKeyDic.Add(InputKeyEnum.CH2_Func, tempKeys);

            //チャンネル2基本設定
            tempKeys = CreateStringArray(ChBasicParamCategoryFormat, 2, ParamIDUtil.BasicSettings.Count());
            inputKeyDic.Add(InputKeyEnum.CH2_Basic, tempKeys);

            //チャンネル2適用設定
            tempKeys = CreateStringArray(ChAppParamCategoryFormat, 2, ParamIDUtil.ApplicationSettings.Count());
            inputKeyDic.Add(InputKeyEnum.CH2_App, tempKeys);

            // The result has exactly the groups added above; indexing InputKeyDic with any other
            // InputKeyEnum value throws KeyNotFoundException.
            return inputKeyDic;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// string配列の作成
        /// </summary>
        /// <param name="format">パラメータ</param>
        /// <param name="count">カウント</param>
        /// <returns>string配列</returns>
        public static string[] CreateStringArray(string format, int count)
        {
            // A count of zero gives an empty array; a negative count makes the array creation
            // throw.
            string[] result = new string[count];
            for (int i = 0; i < count; i++)
            {
                // The running index fills placeholder {0}; InvariantCulture keeps the digits the
                // same whatever the current culture is.
                result[i] = string.Format(CultureInfo.InvariantCulture, format, i);
            }

            return result;
        }

        /// <summary>
        /// string配列の作成
        /// </summary>
        /// <param name="fomat">パラメータ</param>
        /// <param name="number">番号</param>
        /// <param name="count">カウント</param>
        /// <returns>string配列</returns>
        public static string[] CreateStringArray(string fomat, int number, int count)
        {
            // As in the one-number overload, a count of zero gives an empty array.
            string[] result = new string[count];
            for (int i = 0; i < count; i++)
            {
                // number fills {0} and the running index fills {1}, so ("CH{0:0}_App_Prm{1:00}",
                // 2, 3) gives "CH2_App_Prm00", "CH2_App_Prm01" and "CH2_App_Prm02".
                result[i] = string.Format(CultureInfo.InvariantCulture, fomat, number, i);
            }

            return result;
        }

        /// <summary>
        /// string配列の作成
        /// </summary>
        /// <param name="fomat">パラメータ</param>
        /// <param name="number1">番号1</param>
        /// <param name="number2">番号2</param>
        /// <param name="count">カウント</param>
        /// <returns>string配列</returns>
        public static string[] CreateStringArray(string fomat, int number1, int number2, int count)
        {
            string[] result = new string[count];
            for (int i = 0; i < count; i++)
            {
                // The three values fill {0}, {1} and {2} in order; with PosiDataFormat, (0, 3, 2)
                // gives "PositionData030" and "PositionData031". A pattern that refers to a
                // placeholder index beyond the given values throws FormatException.
                result[i] = string.Format(CultureInfo.InvariantCulture, fomat, number1, number2, i);
            }

            return result;
        }
        #endregion
    }
}
