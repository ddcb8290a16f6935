/*
 * Shows a read-only dialog with one derived value for an axis: a movement amount divided by a
 * command pulse count, times a magnification. The host calls Initialize first with a dictionary of
 * keys to string lists; it resolves the IN and Axis keys, parses them into fields, and on any
 * failure shows a message box and returns false. The constructor applies the string table font,
 * builds the controls and switches their text rendering. On Load, InitDialogText and InitCalcGear
 * read those fields, so Initialize must succeed before the form is shown. GetOutputData returns an
 * empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.CalcGearDialogFXV;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public partial class CalcGearDialogFXV : Form, ISpecialToolDialog
    {
        // Move item Eng Notation
        readonly string[] ConstEngNotation = { "IN4", "IN5", "IN6", "IN7" };

        // Move item Eng Point
        readonly string[] ConstEngPoint = { "IN8", "IN9", "IN10", "IN11" };

        /// <summary>
        /// Formatted result text, set only by InitCalcGear.
        /// </summary>
        private string m_calcGearResult = null;
        private string m_dialogTitle;    // ダイアログタイトル
        private int m_axisNo; // 軸No
        /// <summary>
        /// Divisor of the calculation; Initialize rejects zero, so after a successful call it is
        /// never 0.
        /// </summary>
        private int m_pulse; // Axis* CalcGearEle3
        /// <summary>
        /// Movement amount after ChangeMinIncString has shifted its decimal point by the IN8 to
        /// IN11 value.
        /// </summary>
        private double m_movemt; // IN8 IN9 IN10 IN11
        private int m_magni; // Axis* CalcGearEle5
        private string m_engUnit; // IN4 IN5 IN6 IN7


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcGearDialogFXV()
        {
            // FontSizeの調整
            StringResource.Instance.ChangeFontInControl(this);

            // コンポーネント初期化
            InitializeComponent();

            // Render Mode対応
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // CancelButton でEscキー押下で閉じるボタン指定
            this.CancelButton = this.buttonClose;
        }

        /// <summary>
        /// Runs once when the form loads; the texts are set before the result, and both steps only
        /// read fields that Initialize filled.
        /// </summary>
        private void CalcGearDialogFXV_Load(object sender, EventArgs e)
        {
            // ダイアログ文言設定
            InitDialogText();

            // ギア算出
            InitCalcGear();
        }

        /// <summary>
        /// ダイアログ文言設定処理
        /// </summary>
        private void InitDialogText()
        {
            // タイトル文言
            this.Text = StringResource.Instance.GetString(StringID.IDS_AXISAXIS) + m_axisNo.ToString() + StringResource.Instance.GetString(StringID.IDS_CALCGEAR);
            // With the sample input in Initialize's comment, the title becomes the IDS_AXISAXIS
            // text, 1, the IDS_CALCGEAR text, a space, and "FF80:001 " plus the IDS_UNITPARAMETER
            // text.
            this.Text += " " + m_dialogTitle;

            // 単位文言
            labelEngUnit.Text = '[' + m_engUnit + ']';
            // The unit from IN4 to IN7 appears in square brackets both after the movement caption
            // and in labelEngUnit.
            labelMove.Text = StringResource.Instance.GetString(StringID.IDS_CALC_MOVEMT) + '[' + m_engUnit + ']';

            // コメント(1～2行目)
            labelComment1.Text = StringResource.Instance.GetString(StringID.IDS_CALCCOMMENT1);    // 1行目
            labelComment2.Text = StringResource.Instance.GetString(StringID.IDS_CALCCOMMENT2);    // 2行目

            // グループボックス
            groupBoxCalcGear.Text = StringResource.Instance.GetString(StringID.IDS_CALCGEAR_LABEL);

            // 倍率
            labelMagni.Text = StringResource.Instance.GetString(StringID.IDS_MAGNI_LABEL);

            // 乗算表示
            labelMultiplication.Text = StringResource.Instance.GetString(StringID.IDS_MULTIPLICATION_LABEL);

            // 結果
            labelEqual.Text = StringResource.Instance.GetString(StringID.IDS_EQUAL_LABEL);

            // 指令パルス
            labelPulse.Text = StringResource.Instance.GetString(StringID.IDS_PULSE_LABEL);

            buttonClose.Text = StringResource.Instance.GetString(StringID.IDS_CLOSEBUTTON_LABEL);
        }

        /// <summary>
        /// ダイアログ初期処理
        /// </summary>
        private void InitCalcGear()
        {
            // The division is done in double because m_movemt is double; with the sample input,
            // (7800 / 1000) * 1 gives 7.8.
            double dResult = ((m_movemt / m_pulse) * m_magni);
            m_calcGearResult = dResult.ToString(NumberFormat.DefaultInfo);
            labelCalcRearResult.Text = m_calcGearResult;
        }

        // 閉じるボタンイベント
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Reached by the button click and, through CancelButton, by the Esc key; the designer
            // also sets this button's DialogResult to OK.
            this.Close();
        }

        // -------------------------
        // --- ISpecialToolDialog ---
        // -------------------------

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="szInputDataDic">入力データリスト</param>
        /// <returns> 成否 true:成功 false:失敗</returns>
        /// 
        // szInputDataDic example
        // Key    Value
        // IN1    FF80
        // IN2    001
        // IN3    1
        // IN4    PLS
        // IN8    2
        // IN9    1000
        // IN10   0
        // IN11   0
        // Axis1CalcGearEle1 0
        // Axis1CalcGearEle2 0
        // Axis1CalcGearEle3For16    1000
        // Axis1CalcGearEle4For16    78
        // Axis1CalcGearEle5For16    1
        // Axis1CalcGearEle3For32 65536
        // Axis1CalcGearEle4For32 65536
        // Axis1CalcGearEle5For32 655360
        public bool Initialize(Dictionary<string, List<string>> szInputDataDic)
        {
            // bResult is reused for every parse below; each failure path shows a message box and
            // returns false at once.
            bool bResult = true;
            string szIONumber = "";
            string szUnitName = "";
            string szIoItem = "";
            string szSubUnitName = "";
            string szSubAxisEle1 = "";
            string szSubAxisEle2 = "";
            string szGearType = "";
            string szSubAxisEle3 = "";
            string szSubAxisEle4 = "";
            string szSubAxisEle5 = "";

            // Fields are reset first, so a failed call leaves them at zero or empty, apart from
            // values parsed before the failing step.
            m_pulse = 0;
            m_movemt = 0;
            m_magni = 0;
            m_axisNo = 0;
            m_dialogTitle = "";
            m_engUnit = "";

            // Each lookup takes only the first entry of its list; a missing key or an empty list
            // leaves the string empty.
            if (szInputDataDic.ContainsKey("IN1"))
            {
                // I/O番号
                List<string> values = szInputDataDic["IN1"];
                if (0 < values.Count)
                {
                    szIONumber = values[0];
                }
            }

            if (szInputDataDic.ContainsKey("IN2"))
            {
                // 単位名称
                List<string> values = szInputDataDic["IN2"];
                if (0 < values.Count)
                {
                    szUnitName = values[0];
                }
            }
            if (szInputDataDic.ContainsKey("IN3"))
            {
                // 入力項目
                List<string> values = szInputDataDic["IN3"];
                if (0 < values.Count)
                {
                    szSubUnitName = values[0];
                }
            }

            // Axis keys are built from the IN3 value: with IN3 = 1 this reads Axis1CalcGearEle1.
            // Without IN3 the key becomes AxisCalcGearEle1.
            if (szInputDataDic.ContainsKey("Axis" + szSubUnitName + "CalcGearEle1"))
            {
                List<string> values = szInputDataDic["Axis" + szSubUnitName + "CalcGearEle1"];
                if (0 < values.Count)
                {
                    szIoItem = values[0];
                }
            }

            // 移動単位
            int nItemNo = 0;
            // Ele1 selects which unit and scale keys apply; an empty or non-numeric value fails
            // here.
            bResult = int.TryParse(szIoItem, out nItemNo);
            if (!bResult)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
            // Indices of 4 or more are rejected, because both lookup arrays hold four keys.
            if (nItemNo >= ConstEngNotation.Length)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
            // Index 0 selects IN4 for the unit text; with the sample input that text is PLS.
            if (szInputDataDic.ContainsKey(ConstEngNotation[nItemNo]))
            {
                List<string> values = szInputDataDic[ConstEngNotation[nItemNo]];
                if (0 < values.Count)
                {
                    szSubAxisEle1 = values[0];
                }
            }
            // IN8 ~ 11の場合
            if (nItemNo < ConstEngPoint.Length)
            {
                if (szInputDataDic.ContainsKey(ConstEngPoint[nItemNo]))
                {
                    List<string> values = szInputDataDic[ConstEngPoint[nItemNo]];
                    if (0 < values.Count)
                    {
                        szSubAxisEle2 = values[0];
                    }
                }
            }

            // Ele2 chooses the key suffix: 0 gives For16 and 1 gives For32. Any other value leaves
            // szGearType empty, so the next keys end in For and, if those keys are absent, the
            // pulse parse fails.
            if (szInputDataDic.ContainsKey("Axis" + szSubUnitName + "CalcGearEle2"))
            {
                List<string> values = szInputDataDic["Axis" + szSubUnitName + "CalcGearEle2"];
                if (0 < values.Count)
                {
                    if ("0" == values[0])
                    {
                        szGearType = "16";
                    }
                    else if ("1" == values[0])
                    {
                        szGearType = "32";
                    }
                }
            }
            // Ele3 to Ele5 come from the same 16 or 32 variant; the sample's For16 values are
            // 1000, 78 and 1.
            if (szInputDataDic.ContainsKey("Axis" + szSubUnitName + "CalcGearEle3For" + szGearType))
            {
                List<string> values = szInputDataDic["Axis" + szSubUnitName + "CalcGearEle3For" + szGearType];
                if (0 < values.Count)
                {
                    szSubAxisEle3 = values[0];
                }
            }
            if (szInputDataDic.ContainsKey("Axis" + szSubUnitName + "CalcGearEle4For" + szGearType))
            {
                List<string> values = szInputDataDic["Axis" + szSubUnitName + "CalcGearEle4For" + szGearType];
                if (0 < values.Count)
                {
                    szSubAxisEle4 = values[0];
                }
            }
            if (szInputDataDic.ContainsKey("Axis" + szSubUnitName + "CalcGearEle5For" + szGearType))
            {
                List<string> values = szInputDataDic["Axis" + szSubUnitName + "CalcGearEle5For" + szGearType];
                if (0 < values.Count)
                {
                    szSubAxisEle5 = values[0];
                }
            }

            // 指令パルス
            bResult = int.TryParse(szSubAxisEle3, out m_pulse); // Axis* CalcGearEle3
            if (!bResult)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            // Zero is checked separately, with its own message, because m_pulse is the divisor in
            // InitCalcGear.
            if (0 == m_pulse)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_PULSE_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            // 移動量
            bResult = ChangeMinIncString(szSubAxisEle2, szSubAxisEle4, out m_movemt); // IN8 ~ IN11, Axis* CalcGearEle4
            // The IN8 to IN11 value is the decimal shift and Ele4 supplies the digits; with 2 and
            // 78 this gives 7800.
            if (!bResult)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            // 倍率
            bResult = int.TryParse(szSubAxisEle5, out m_magni); // Axis* CalcGearEle5
            // Any integer is accepted here, including 0, which makes the shown result 0.
            if (!bResult)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }


            // 軸No
            bResult = int.TryParse(szSubUnitName, out m_axisNo);
            // The axis number is parsed from the same IN3 string that was used to build the Axis
            // keys.
            if (!bResult)
            {
                MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_CALC_GEAR_FAILED_ERROR), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }

            // The title and the unit are stored only after every parse has succeeded.
            m_dialogTitle = this.GetParamTitle(szIONumber, szUnitName);

            m_engUnit = szSubAxisEle1; // IN4 ~ IN7

            return true;
        }

        /// <summary>
        /// 設定文字列を変換する
        /// </summary>
        /// <param name="szMinInc">最小設定単位部分文字列</param>
        /// <param name="szItemData">移動量文字列</param>
        /// <param name="dResult">小数点あるdouble値</param>
        /// <returns></returns>
        protected bool ChangeMinIncString(string szMinInc, string szItemData, out double dResult)
        {
            // dResult stays 0 on each failure path. The method shifts the decimal point of the
            // integer text szItemData by szMinInc places: a positive count appends zeros, a
            // negative one inserts a point, and 0 leaves the text unchanged.
            dResult = 0d;
            int nMinInc = 0;
            int nItemData = 0;

            bool bResult = int.TryParse(szMinInc, out nMinInc);
            if (!bResult)
            {
                return false;
            }

            bResult = int.TryParse(szItemData, out nItemData);
            if (!bResult)
            {
                return false;
            }
            else
            {
                // For a negative shift, the length excludes a minus sign so that only digits are
                // counted.
                if (0 > nMinInc)
                {
                    int nItemDataLength = szItemData.Length;
                    int nItemDataIndex = szItemData.IndexOf("-");
                    if (-1 != nItemDataIndex)
                    {
                        nItemDataLength--;
                    }

                    // When there are no more digits than places, zeros pad the front: (-3, "-5")
                    // becomes "-005" and then "-0.005", and (-2, "12") becomes "0.12".
                    if ((-nMinInc) >= nItemDataLength)
                    {
                        int nInsertCount = (-nMinInc) - nItemDataLength;
                        for (int loop = 0; loop < nInsertCount; loop++)
                        {
                            // Inserting at nItemDataIndex + 1 puts the zeros after the minus sign,
                            // or at position 0 when there is no minus sign.
                            szItemData = szItemData.Insert(nItemDataIndex + 1, "0");
                        }
                        szItemData = szItemData.Insert(nItemDataIndex + 1, "0.");
                    }
                    else
                    {
                        // Otherwise the point goes that many places from the end: (-2, "12345")
                        // gives "123.45".
                        szItemData = szItemData.Insert(szItemData.Length + nMinInc, ".");
                    }
                }
                else
                {
                    // A positive shift multiplies by ten for each appended zero: (2, "78") gives
                    // "7800".
                    for (int loop = 0; loop < nMinInc; loop++)
                    {
                        szItemData += '0';
                    }
                }
            }

            // The built text must parse under NumberFormat.DefaultInfo, and the inserted point is
            // read as a decimal point only if that info uses '.'.
            bResult = double.TryParse(szItemData, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormat.DefaultInfo, out dResult);
            if (!bResult)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// タイトルパラメータ取得処理
        /// </summary>
        /// <param name="ioNumber">IO番</param>
        /// <param name="unitName">単位</param>
        /// <returns>タイトル</returns>
        private string GetParamTitle(string ioNumber, string unitName)
        {
            string szTitle;

            // An I/O number of "FFFF" is shown as the IDS_UNMOUNTING text, and any other value is
            // used as is; for example, FF80 and 001 give "FF80:001 " followed by the
            // IDS_UNITPARAMETER text.
            if ("FFFF" == ioNumber)
            {
                szTitle = StringResource.Instance.GetString(StringID.IDS_UNMOUNTING) + ":" + unitName + " " + StringResource.Instance.GetString(StringID.IDS_UNITPARAMETER);
            }
            else
            {
                szTitle = ioNumber + ":" + unitName + " " + StringResource.Instance.GetString(StringID.IDS_UNITPARAMETER);
            }
            return szTitle;
        }

        // ---------------------------------
        // --- ISpecialToolDialog ここまで---
        // ---------------------------------

        /// <summary>
        /// 戻り値を取得する
        /// </summary>
        /// <returns>戻り値</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // なにもないので
            Dictionary<string, List<string>> ret = new Dictionary<string, List<string>>();

            // Always a new empty dictionary; this dialog passes nothing back.
            return ret;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
        }

    }
}
