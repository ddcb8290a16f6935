/*
 * A WinForms dialog for chart settings: the ranges and units of a left and a right vertical axis,
 * a horizontal scale interval and a logging interval. The caller fills the boxes with SetChartVal.
 * The KeyPress handlers filter keystrokes through KeyCheck. The OK click checks each box through
 * FormatCheck, CheckDetailFormat and CheckRange, then copies the parsed values into the public
 * fields. Any failed check sets m_Errflg, which MonSettingDlg_FormClosing consumes to cancel one
 * close so the dialog stays open. The public fields are fully set only when an OK click passes
 * every check.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using stdns = Mileria.GXW3.Standard.Managed;
using strids = Mileria.GXW3.Resource.StringTable.Managed.COMMON.StringID;
using strns = Mileria.GXW3.Resource.StringTable.Managed;
using comstrns = Mileria.GXW3.Resource.Common;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    public partial class MonSettingDlg : Form
    {
        #region Private Methods

        /// <summary>
        /// 入力キーチェック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キープレスイベントのデータ</param>
        /// <returns>入力値が正しいかを返す</returns>
        private bool KeyCheck(ref object sender, ref KeyPressEventArgs e)
        {

            // The sender is used only for its Text, to see whether '.' or '-' is already present;
            // the test looks anywhere in the text, not at the caret or the selection.
            Control tmp_textBox = sender as Control;

            // コントロールキーは当然OK
            if (Char.IsControl(e.KeyChar) == true)
            {
                // Control characters such as backspace pass through so editing keys keep working;
                // only here and for digits does the method return true.
                e.Handled = false;
                return true;
            }

            // 数字もOK
            if (Char.IsDigit(e.KeyChar) == true )
            {
                e.Handled = false;
                return true;
            }

            // 小数点も、現在未入力ならOK
            if (e.KeyChar == '.')
            {
                if (tmp_textBox.Text.IndexOf('.') < 0)
                {
                    // A first '.' is let through by leaving Handled false, yet the method returns
                    // false; the KeyPress handlers ignore the return value, so only Handled
                    // decides what reaches the box. A second '.' falls through to the rejection
                    // below.
                    e.Handled = false;
                    return false;
                }
            }

            //　マイナスも、現在未入力ならOK
            if (e.KeyChar == '-')
            {
                if (tmp_textBox.Text.IndexOf('-') < 0)
                {
                    // The same rule applies to '-': one minus is accepted anywhere in the text, so
                    // "5-" can be typed; CheckDetailFormat rejects a minus past the first
                    // character when OK is clicked.
                    e.Handled = false;
                    return false;
                }
            }

            //それ以外の入力は受け付けない
            e.Handled = true;
            // Setting Handled true swallows the character, for example letters, spaces or a second
            // '.'.
            return false;
        }

        /// <summary>
        /// 範囲チェック
        /// </summary>
        /// <param name="CheckTextBox">検査対象のテキストボックス</param>
        /// <param name="dMinval">テキストボックスに入力可能な最小値</param>
        /// <param name="dMaxval">テキストボックスに入力可能な最大値</param>
        /// <returns>テキストボックスの値が入力可能な範囲ならばtrue、不可ならばfalse</returns>
        /// <remarks>
        /// </remarks>
        private bool CheckRange( NumericUpDown CheckTextBox, double dMinval, double dMaxval)
        {
            double dVal = 0;
            String szVal = "";

            // An empty box fails here and gets focus. CheckDetailFormat lets empty text through,
            // so this is where an empty field is caught, and the caller shows the message.
            szVal = CheckTextBox.Text;
            if(szVal == "")
            {
                CheckTextBox.Focus();
                return false;
            }
            // The text has already passed CheckDetailFormat in m_button_OK_Click, with the same
            // number format, before this conversion runs.
            dVal = Convert.ToDouble(szVal, stdns.Globalization.NumberFormat.DefaultInfo);

            // ロギング間隔、時間軸の目盛間隔は、0より大きく、Maxval以下
            if (CheckTextBox == m_textBox_Logging || CheckTextBox == m_textBox_Scale)
            {
                // Logging and scale use an open lower bound. With 0 and 300, the value 0 fails,
                // 0.1 and 300 pass, and 300.1 fails.
                if (dVal > dMaxval || dVal <= dMinval)
                {
                        CheckTextBox.Focus();
                        return false;
                
                }
            }
            else
            {
                // それ以外はminval以上Maxval以下
                if (dVal > dMaxval || dVal < dMinval)
                {
                    // Other boxes include both bounds. With -110 and 110, the values -110.1 or
                    // 110.1 land here, while -110 and 110 pass.
                    CheckTextBox.Focus();
                    return false;
                }
            }
            return true;
        }

        #endregion
        #region Private Data
        
        /// <summary>
        /// String table for the current culture; the constructor's font name, culture test and
        /// every caption and message come from it.
        /// </summary>
        private strns.StringTable m_stringTable;
        #endregion
        #region Public Methods

        public MonSettingDlg()
        {
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // fontSize starts at 0, so the culture test alone decides. ko-KR and zh-TW get an
            // 8-point font; any other culture keeps the form's size, and the block below is
            // skipped.
            float fontSize = 0;
            if (fontSize == 0)
            {
                if (m_stringTable.GetCulture() == "ko-KR" ||
                    m_stringTable.GetCulture() == "zh-TW")
                {
                    fontSize = 8.0f;
                }
            }
            if (fontSize != 0)
            {
                // The new font keeps the current name, style and GDI settings and changes only the
                // size.
                this.Font = new Font(
                               this.Font.Name,
                               fontSize,
                               this.Font.Style,
                               System.Drawing.GraphicsUnit.Point,
                               this.Font.GdiCharSet,
                               this.Font.GdiVerticalFont
                               );
            }

            InitializeComponent();   

            //描画パフォーマンス向上対策(DCを使う方法)
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
            this.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Caption);
            this.m_groupBox_Vertical.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Vertical);
            this.m_groupBox_Horizontal.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Horizontal);
            this.m_groupBox_Logging.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Logging);
            this.m_label_Scale.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Scale);
            this.m_label_Logging.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Trace);
            this.m_label_Time_Sec.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Sec);
            this.m_label_Logging_Sec.Text = m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_Sec);
            // The left unit list has one fixed item. The right list offers the two localized unit
            // strings and an empty item, so the right axis can be left without a unit.
            m_comboBox_engUnit_Left.Items.Add("％");
            m_comboBox_engUnit_Right.Items.Add(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_EngUnit_Right_C));
            m_comboBox_engUnit_Right.Items.Add(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_EngUnit_Right_F));
            m_comboBox_engUnit_Right.Items.Add("");
            m_button_OK.Text = m_stringTable.GetString(strids.IDS_COMMON_OK);
            m_button_Cancel.Text = m_stringTable.GetString(strids.IDS_COMMON_CANCEL);
            // Defaults of 5 and 20 stay in place unless SetChartVal is called afterwards.
            this.m_textBox_Scale.Text = "5";
            this.m_textBox_Logging.Text = "20";

            //m_button_Cancelにフォーカスを設定
            this.ActiveControl = m_button_Cancel;
        }

        /// <summary>
        /// 対話式グラフ初期値設定処理
        /// 説明：対話式グラフ画面を初期化する
        ///       受け取った数値を各テキストボックスに設定し表示させる。
        /// </summary>
        public void SetChartVal(double dAxisXInterval, double dAxisY1MinVal, double dAxisY1MaxVal, double dAxisY2MinVal, double dAxisY2MaxVal, String engUnit_Left, String engUnit_Right, double dProtInterval)
        {

            // Each number is written with one decimal, so 5 becomes "5.0" and -20 becomes "-20.0".
            // After this call every box contains a '.', which makes the OK click set
            // m_bminInc_Left and m_bminInc_Right unless the user removes the points.
            m_textBox_Scale.Text = dAxisXInterval.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
            m_textBox_MaxVal_Left.Text = dAxisY1MaxVal.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
            m_textBox_MinVal_Left.Text = dAxisY1MinVal.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
            m_comboBox_engUnit_Left.Text = engUnit_Left;
            m_textBox_MaxVal_Right.Text = dAxisY2MaxVal.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
            m_textBox_MinVal_Right.Text = dAxisY2MinVal.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
            m_comboBox_engUnit_Right.Text = engUnit_Right;
            m_textBox_Logging.Text = dProtInterval.ToString("F1", stdns.Globalization.NumberFormat.DefaultInfo);
        }
        #endregion
        #region Public Data

        /// <summary>
        /// Set by any failed check in m_button_OK_Click. It is cleared by
        /// MonSettingDlg_FormClosing, which cancels the close it sees while the flag is set. If no
        /// close follows a failed OK click, the flag stays set, and the next close, even from
        /// Cancel, is blocked once.
        /// </summary>
        public bool m_Errflg = false;
        /// <summary>
        /// Outputs of the OK click. The four axis bounds are assigned before the max-over-min test,
        /// so when that test fails they hold the rejected values. The units and both intervals are
        /// assigned only when every check passes.
        /// </summary>
        public double m_ProtInterval = 0;
        public double m_XAxis_Interval = 0;
        public double m_MaxVal_Left = 0;
        public double m_MinVal_Left = 0;
        public String m_engUnit_Left;
        public double m_MaxVal_Right = 0;
        public double m_MinVal_Right = 0;
        public String m_engUnit_Right;
        /// <summary>
        /// Set true when either bound of that axis holds a '.'. Nothing shown here sets them back
        /// to false, so once true they stay true for later OK clicks.
        /// </summary>
        public bool m_bminInc_Left = false;
        public bool m_bminInc_Right = false;




        #endregion

        private void m_button_OK_Click(object sender, EventArgs e)
        {
            // All six boxes are first checked for number format in this order. The first failure
            // stops the click; by then CheckDetailFormat has shown the message and FormatCheck has
            // focused the box.
            if (false == FormatCheck(m_textBox_MinVal_Left))
            {
                m_Errflg = true;
                return;
            }
            if (false == FormatCheck(m_textBox_MaxVal_Left))
            {
                m_Errflg = true;
                return;
            }
            if (false == FormatCheck(m_textBox_MinVal_Right))
            {
                m_Errflg = true;
                return;
            }
            if (false == FormatCheck(m_textBox_MaxVal_Right))
            {
                m_Errflg = true;
                return;
            }
            if (false == FormatCheck(m_textBox_Scale))
            {
                m_Errflg = true;
                return;
            }
            if (false == FormatCheck(m_textBox_Logging))
            {
                m_Errflg = true;
                return;
            }

            // IndexOf returns -1 when the point is absent, so a '.' in either left bound, such as
            // "50.0" or "-0.5", marks the left axis as using decimals.
            if (-1 != m_textBox_MaxVal_Left.Text.IndexOf(".", 0) ||
                -1 != m_textBox_MinVal_Left.Text.IndexOf(".", 0))
            {
                m_bminInc_Left = true;
            }

            if (-1 != m_textBox_MaxVal_Right.Text.IndexOf(".", 0) ||
                -1 != m_textBox_MinVal_Right.Text.IndexOf(".", 0))
            {
                m_bminInc_Right = true;
            }
           
            // Range checks follow. Left bounds must lie within -110..110 and right bounds within
            // -50000..50000, both inclusive; then scale and logging must be above 0 and at most
            // 300. CheckRange only focuses the box, so the message is shown here, and every
            // vertical-axis failure uses the same message string.
            if (false == this.CheckRange(m_textBox_MaxVal_Left, (double)-110, (double)110))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgCheckRight), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }
            if (false == this.CheckRange(m_textBox_MinVal_Left, (double)-110, (double)110))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgCheckRight), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }
            if (false == this.CheckRange(m_textBox_MaxVal_Right, (double)-50000, (double)50000))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgCheckRight), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }
            if (false == this.CheckRange(m_textBox_MinVal_Right, (double)-50000, (double)50000))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgCheckRight), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }
            // 横軸のチェック
            if (false == this.CheckRange( m_textBox_Scale,  0, 300))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgCheckHorizontal), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }

            // ロギングのチェック          
            if (false == this.CheckRange(m_textBox_Logging, 0, 300))
            {
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgChkLogging), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }

            // Parsing happens only after every range check has passed, so each of these texts is
            // non-empty and numeric.
            m_MaxVal_Left = double.Parse(m_textBox_MaxVal_Left.Text, stdns.Globalization.NumberFormat.DefaultInfo);
            m_MinVal_Left = double.Parse(m_textBox_MinVal_Left.Text, stdns.Globalization.NumberFormat.DefaultInfo);
            m_MaxVal_Right = double.Parse(m_textBox_MaxVal_Right.Text, stdns.Globalization.NumberFormat.DefaultInfo);
            m_MinVal_Right = double.Parse(m_textBox_MinVal_Right.Text, stdns.Globalization.NumberFormat.DefaultInfo);
            // Maxvalが最小値より大きいことをチェック
            if (m_MaxVal_Left <= m_MinVal_Left || m_MaxVal_Right <= m_MinVal_Right)
            {
                // Reached when either axis has a max not above its min. For example, a left max of
                // 10 with a min of 10 fails, as does a right max of -5 with a min of 0.
                String szMessage = m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgValMaxMin), szMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Errflg = true;
                return;
            }

            /*
             * 変更した値を画面上の変数に設定する
             * */
            m_engUnit_Left = m_comboBox_engUnit_Left.Text;
            m_engUnit_Right = m_comboBox_engUnit_Right.Text;

            // The intervals are parsed last, only when every check has passed.
            m_XAxis_Interval = double.Parse(m_textBox_Scale.Text, stdns.Globalization.NumberFormat.DefaultInfo);
            m_ProtInterval = double.Parse(m_textBox_Logging.Text, stdns.Globalization.NumberFormat.DefaultInfo);

            return;
        }


        #region 数値テキスト正規チェック

        /// <summary>
        /// 入力値のチェックを行う(数値専用)。
        /// </summary>
        /// <param name="CheckTextBox">検査対象のテキストボックス</param>
        /// <returns>引数テキストボックスの値の正常性</returns>
        /// <retval>true : 正常(数値)</retval>
        /// <retval>false : 異常(文字列が入力)</retval>
        private bool FormatCheck(NumericUpDown  CheckTextBox)
        {
            // CheckDetailFormat takes the string by ref but does not change it, so on success the
            // same text is written back.
            String szCheckStr = CheckTextBox.Text;
            Boolean bRet = CheckDetailFormat(ref szCheckStr);

            if (bRet == true)
            {
                // チェック済みの文字列を設定する
                CheckTextBox.Text = szCheckStr;
            }
            else
            {
                // エラーダイアログがあるので、エラー時はフォーカスのみにする
                CheckTextBox.Focus();
            }
            // Refresh repaints the box at once, before any message box from a later check appears.
            CheckTextBox.Refresh();
            return bRet;
        }

        /// <summary>
        /// 入力文字のチェックを行う(数値専用)。
        /// </summary>
        /// <param name="szCheckStr">変更対象のデータ</param>
        /// <returns>引数のフォーマットの妥当性</returns>
        /// <retval>true : 正常(数値(浮動小数可))</retval>
        /// <retval>false : 異常(変換不可なフォーマット)</retval>
        private bool CheckDetailFormat(ref string szCheckStr)
        {
            int index = 0; 
            int Pos = 0;
            int l = 0; 
            int n = 0;

            double bf;

            // Empty text counts as valid here; CheckRange rejects it later in the OK click.
            if (szCheckStr == "")
            {
                return true;
            }

            // TryParse with these styles and the shared number format is the first gate. Each
            // later test rejects forms TryParse may let through, and every failure shows the same
            // input error message.
            if (!Double.TryParse(szCheckStr,
                    System.Globalization.NumberStyles.AllowDecimalPoint |
                    System.Globalization.NumberStyles.AllowExponent |
                    System.Globalization.NumberStyles.AllowLeadingSign |
                    System.Globalization.NumberStyles.AllowLeadingWhite |
                    System.Globalization.NumberStyles.AllowThousands |
                    System.Globalization.NumberStyles.AllowTrailingWhite,
                    stdns.Globalization.NumberFormat.DefaultInfo,
                    out bf))
            {
                //数値変換失敗
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                            m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //最後尾が.で終わる
            if( szCheckStr.EndsWith(".") ||
                szCheckStr.StartsWith("-."))
            {
                // Text ending in '.', such as "12.", or starting with "-.", such as "-.5", is
                // rejected even if it parses.
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                        m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //マイナスが途中にある場合はエラー
            if(szCheckStr.IndexOf("-")>0)
            {
                // An IndexOf above 0 means a minus that is not in the first position, as in "5-"
                // or "1e-5"; a leading minus gives 0 and passes.
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                    m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            Pos = szCheckStr.IndexOf(".");
            // . から始まっている場合
            if (Pos == 0)
            {
                // A leading '.', as in ".5", is rejected. Pos is -1 when there is no point, and
                // the check passes.
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                    m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Removing every '.' and comparing lengths counts the points. "1.2.3" has length 5 and
            // length 3 without points, so index is 2 and it fails.
            l = szCheckStr.Length;
            n = szCheckStr.Replace(".", "").Length;
            index = l - n;

            if (index > 1)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                    m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;

            }

            // The same count is made for '-'. "--5" gives 3 minus 1 = 2 and fails, even though its
            // first minus sits at index 0 and passed the position test.
            l = szCheckStr.Length;
            n = szCheckStr.Replace("-", "").Length;
            index = l - n;

            if (index > 1)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3TempTurningTypeFXV.StringTableID.IDS_CID_MonSettingDlg_MsgInputValueError),
                    m_stringTable.GetString((strns.GXW3StringID)comstrns.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;

            }

             return true;
        }

        #endregion

        /// <summary>
        /// Cancelボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            // Close still raises FormClosing, so a pending m_Errflg cancels this close too.
            this.Close();
        }

        private void m_textBox_MaxVal_Right_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each of the six KeyPress handlers hands its event to KeyCheck and ignores the
            // result; the filtering comes from e.Handled alone.
            KeyCheck(ref sender, ref e);
        }

        private void m_textBox_MinVal_Right_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        private void m_textBox_MinVal_Left_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        private void m_textBox_MaxVal_Left_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        private void m_textBox_Scale_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        private void m_textBox_Logging_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        private void MonSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a failed OK click, the flag is cleared and this one close is cancelled, so the
            // user can correct the box that was focused.
            if (m_Errflg == true)
            {
                m_Errflg = false;
                e.Cancel = true;
            }
            return;
        }
    }
}
