/*
 * Runs a dialog that nudges the offset or gain of one channel of a unit, through the base class's
 * m_handler. The constructor builds the controls and localized text. Initialize then checks the
 * unit's mode and may switch it, and the Load handler reads the error code and fills the channel,
 * range and step lists from m_unitCode. Each plus or minus click pauses the periodic error watch,
 * sends one SetOffset or SetGain request built from the current selections, shows the outcome and
 * restarts the watch. Any failed exchange disables every button but close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    public partial class OffsetGainDADlg : OffsetGainDlg
    {
        /// <summary>
        /// Caps what can be typed into the step box at four characters, so at most "9999". Values
        /// above 3000 are still rejected in OnSetTuning.
        /// </summary>
        private const int INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN = 4;         // ｲﾝﾃﾘｼﾞｪﾝﾄｵﾌｾｯﾄ調整コンボボックスの最大入力文字数

        /// <summary>
        /// Direction codes passed from the click handlers to OnSetTuning. Only TUNING_TYPE_MINUS is
        /// tested; any other value counts as plus.
        /// </summary>
        private const int TUNING_TYPE_PLUS = 1;
        private const int TUNING_TYPE_MINUS = 2;

        /// <summary>
        /// User range codes sent with each request. The voltage and current codes share values with
        /// RANGE_2 and RANGE_1. This causes no mix-up because SetUserRangeCombo never lists the two
        /// groups of texts together.
        /// </summary>
        private const int INTELLIOFFSETGAIN_USER_RANGEVAL_V = 14;           // 最終ユーザーレンジ値 電圧
        private const int INTELLIOFFSETGAIN_USER_RANGEVAL_I = 15;           // 最終ユーザーレンジ値 電流

        private const int INTELLIOFFSETGAIN_USER_RANGEVAL_3 = 13;
        private const int INTELLIOFFSETGAIN_USER_RANGEVAL_2 = 14;
        private const int INTELLIOFFSETGAIN_USER_RANGEVAL_1 = 15;

        /// <summary>
        /// The string table is created before InitializeComponent because both the font name and
        /// the culture test read it. Controls built by InitializeComponent set no font of their
        /// own, so they inherit the form font chosen here.
        /// </summary>
        public OffsetGainDADlg()
        {
            m_stringTable = StringTable.CreateStringTable(this);

            Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // Korean and Traditional Chinese cultures get an 8-point font that keeps every other
            // attribute of the current font. All other cultures keep the size they already have.
            const int FontSizeOfEastAsia = 8;
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
                this.Font = new Font(this.Font.Name, FontSizeOfEastAsia, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);

            InitializeComponent();
            // Runs after InitializeComponent, since it walks this.Controls and that collection is
            // empty before then.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // The timer only gets its Tick handler here. It is started and stopped by the base
            // class's StartErrorWatch and StopErrorWatch, which OnSetTuning and the Load handler
            // call.
            m_timer = new System.Windows.Forms.Timer();
            m_timer.Tick += new EventHandler(OnTimer);

            // "ﾕﾆｯﾄ名称"ﾃｷｽﾄﾎﾞｯｸｽ
            m_mfcUnitName = m_unitNameTextBox;

            // "ｴﾗｰｺｰﾄﾞ"ﾃｷｽﾄﾎﾞｯｸｽ
            m_mfcErrCode = m_errCodeTextBox;

            // "ｴﾗｰｺｰﾄﾞ詳細"ﾎﾞﾀﾝ
            m_mfcUnitErrDetails = m_errDetailsButton;

            // "ｴﾗｰｸﾘｱ"ﾎﾞﾀﾝ
            m_mfcErrClear = m_errClearButton;

            // "閉じる"ﾎﾞﾀﾝ
            m_mfcClose = m_closeButton;

            // ﾕﾆｯﾄ名称ﾃｷｽﾄﾎﾞｯｸｽを編集不可にする
            m_unitNameTextBox.ReadOnly = true;

            // ｴﾗｰｺｰﾄﾞﾃｷｽﾄﾎﾞｯｸｽを編集不可にする
            m_errCodeTextBox.ReadOnly = true;

            // OFFSET(1)
            m_offsetCh1TextBox.ReadOnly = true;
            // OFFSET(2)
            m_offsetCh2TextBox.ReadOnly = true;
            // OFFSET(3)
            m_offsetCh3TextBox.ReadOnly = true;
            // OFFSET(4)
            m_offsetCh4TextBox.ReadOnly = true;
            // OFFSET(5)
            m_offsetCh5TextBox.ReadOnly = true;
            // OFFSET(6)
            m_offsetCh6TextBox.ReadOnly = true;
            // OFFSET(7)
            m_offsetCh7TextBox.ReadOnly = true;
            // OFFSET(8)
            m_offsetCh8TextBox.ReadOnly = true;

            // GAIN(1)
            m_gainCh1TextBox.ReadOnly = true;
            // GAIN(2)
            m_gainCh2TextBox.ReadOnly = true;
            // GAIN(3)
            m_gainCh3TextBox.ReadOnly = true;
            // GAIN(4)
            m_gainCh4TextBox.ReadOnly = true;
            // GAIN(5)
            m_gainCh5TextBox.ReadOnly = true;
            // GAIN(6)
            m_gainCh6TextBox.ReadOnly = true;
            // GAIN(7)
            m_gainCh7TextBox.ReadOnly = true;
            // GAIN(8)
            m_gainCh8TextBox.ReadOnly = true;

            // CH№ｺﾝﾎﾞﾎﾞｯｸｽ
            m_chComboBox.DropDownStyle = ComboBoxStyle.DropDownList;            

            // DropDownList stops free typing in the channel and range boxes. OnSetTuning can then
            // rely on SelectedIndex and on Text matching one of the string-table entries.
            m_userRangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // ﾀｲﾄﾙ
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_TITLE_TEXT);
            // 見出し
            m_headlineLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_HEADLINE_LABEL_TEXT);
            // ﾕﾆｯﾄ名称
            m_unitNameLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_UNITNAME_LABEL_TEXT);
            // ｴﾗｰｺｰﾄﾞ
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERRCODE_LABEL_TEXT);
            // ｴﾗｰｸﾘｱ
            m_errClearButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERRCLEAR_BUTTON_TEXT);
            //ｴﾗｰｺｰﾄﾞ詳細
            m_errDetailsButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERRDETAIL_BUTTON_TEXT);

            // ｸﾞﾙｰﾌﾟﾎﾞｯｸｽの見出し
            m_groupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_TITLE_TEXT);
            // CH№
            m_chNoSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CHNO_SELECT_LABEL_TEXT);
            // 最終ﾕｰｻﾞｰﾚﾝｼﾞ値
            m_userRangeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_SELECT_RANGE_TEXT);
            // OFFSET
            m_offsetRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_OFFSET_BUTTON_TEXT);
            // GAIN
            m_gainRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_GAIN_BUTTON_TEXT);
            // 調整数
            m_adjustLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ADJUST_LABEL_TEXT);
            // ﾌﾟﾗｽ
            m_plusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_TUNING_PLUS_BUTTON_TEXT);
            // ﾏｲﾅｽ
            m_minusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_TUNING_MINUS_BUTTON_TEXT);
            // CH№
            m_chNoLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CHNO_LABEL_TEXT);
            // OFFSET状態
            m_offsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_OFFSET_STATE_LABEL_TEXT);
            // GAIN状態
            m_gainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_GAIN_STATE_LABEL_TEXT);
            // OFFSET(1)
            m_offsetCh1Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH1_TEXT);
            // OFFSET(2)
            m_offsetCh2Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH2_TEXT);
            // OFFSET(3)
            m_offsetCh3Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH3_TEXT);
            // OFFSET(4)
            m_offsetCh4Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH4_TEXT);
            // OFFSET(5)
            m_offsetCh5Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH5_TEXT);
            // OFFSET(6)
            m_offsetCh6Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH6_TEXT);
            // OFFSET(7)
            m_offsetCh7Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH7_TEXT);
            // OFFSET(8)
            m_offsetCh8Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH8_TEXT);
            // 説明
            m_description.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_DESCRIPTION_TEXT);
            // 閉じる
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CLOSE_BUTTON_TEXT);

            // OFFSET(9)
            m_offsetCh9Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH9_TEXT);
            // OFFSET(10)
            m_offsetCh10Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH10_TEXT);
            // OFFSET(11)
            m_offsetCh11Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH11_TEXT);
            // OFFSET(12)
            m_offsetCh12Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH12_TEXT);
            // OFFSET(13)
            m_offsetCh13Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH13_TEXT);
            // OFFSET(14)
            m_offsetCh14Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH14_TEXT);
            // OFFSET(15)
            m_offsetCh15Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH15_TEXT);
            // OFFSET(16)
            m_offsetCh16Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CH16_TEXT);

            // OFFSET(9)
            m_offsetCh9TextBox.ReadOnly = true;
            // OFFSET(10)
            m_offsetCh10TextBox.ReadOnly = true;
            // OFFSET(11)
            m_offsetCh11TextBox.ReadOnly = true;
            // OFFSET(12)
            m_offsetCh12TextBox.ReadOnly = true;
            // OFFSET(13)
            m_offsetCh13TextBox.ReadOnly = true;
            // OFFSET(14)
            m_offsetCh14TextBox.ReadOnly = true;
            // OFFSET(15)
            m_offsetCh15TextBox.ReadOnly = true;
            // OFFSET(16)
            m_offsetCh16TextBox.ReadOnly = true;

            // GAIN(9)
            m_gainCh9TextBox.ReadOnly = true;
            // GAIN(10)
            m_gainCh10TextBox.ReadOnly = true;
            // GAIN(11)
            m_gainCh11TextBox.ReadOnly = true;
            // GAIN(12)
            m_gainCh12TextBox.ReadOnly = true;
            // GAIN(13)
            m_gainCh13TextBox.ReadOnly = true;
            // GAIN(14)
            m_gainCh14TextBox.ReadOnly = true;
            // GAIN(15)
            m_gainCh15TextBox.ReadOnly = true;
            // GAIN(16)
            m_gainCh16TextBox.ReadOnly = true;

        }

        /// <summary>
        /// Call after construction and before showing the dialog. A false return means the base
        /// setup failed, the mode could not be read or changed, or the user declined the switch.
        /// shiftMode talks to the unit through m_handler, so it runs only after base.Initialize(1)
        /// succeeds, and OnInitDialog runs only when both checks pass.
        /// </summary>
        public bool Initialize()
        {
            if (false == base.Initialize(1))
                return false;

            // ｳｲﾝﾄﾞｳ初期表示
            if (false == shiftMode())
                return false;

            OnInitDialog();
            return true;
        }

        /// <summary>
        /// Releases the handler's client before the base class tears down the form. Nulling
        /// m_handler makes a second call skip the release and go straight to base.Dispose().
        /// </summary>
        public void Dispose()
        {
            if (m_handler != null)
            {
                m_handler.DisposeDzClient();
                m_handler = null;                
            }

            base.Dispose();
        }

        /// <summary>
        /// Sends one offset or gain step for the selected channel and shows the outcome. Every
        /// return path restores the default cursor. Paths that return after StopErrorWatch restart
        /// the watch, except the two communication-failure paths, which leave it stopped and
        /// disable the buttons.
        /// </summary>
        private void OnSetTuning(int tuningType)
        {
            Cursor.Current = Cursors.WaitCursor;

            // ｴﾗｰﾌﾗｸﾞ取得
            if (GetErrFlg())
            {
                // The error flag is checked before anything is sent, so a unit already in error
                // gets a message and no request.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CHANGE_MODEORDER_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor.Current = Cursors.Default;
                return;
            }

            // The periodic error watch is paused so the timer cannot talk to the unit in the
            // middle of this exchange.
            StopErrorWatch();

            // CH№選択状態情報設定
            UInt16 chNoByte = 0;
            chNoByte = GetChSelectInfo();

            // 調整数取得
            string adjustStr = m_adjustComboBox.Text;
            System.Int16 adjust = 0;
            // The parse result is ignored. Empty or non-numeric text, or full-width digits that
            // the key filter lets through, leave adjust at 0, and the range check below rejects
            // it. Text of "9999" parses fine and is rejected as above 3000.
            Int16.TryParse(adjustStr, out adjust);

            // 調整数入力チェック
            const int ADJUST_MIN = 1;
            const int ADJUST_MAX = 3000;
            const int ADJUST_ARROW = -1;
            // Only 1 to 3000 passes. On failure the text is selected and focused so the user can
            // retype at once, and nothing is sent to the unit.
            if ((ADJUST_MIN > adjust) || (ADJUST_MAX < adjust))
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERROR_ADJUST_RANGE_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//ｴﾗｰ
                m_adjustComboBox.SelectAll();
                m_adjustComboBox.Focus();
                Cursor.Current = Cursors.Default;
                return;
            }
            // Minus is expressed as a negated step. When cast to ushort for the call below, a step
            // of -100 goes out as its 16-bit two's-complement pattern, 65436.
            if (TUNING_TYPE_MINUS == tuningType)
                adjust *= ADJUST_ARROW;

            // 最終ﾕｰｻﾞｰﾚﾝｼﾞ値設定
            #region USER RANGE
            UInt16 userRangeVal = 0;
            // The range code comes from matching the displayed text against the same string-table
            // entries SetUserRangeCombo added. If no entry matches, userRangeVal stays 0.
            string userRangeStr = m_userRangeComboBox.Text;

            if (m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_VOLTAGE_TEXT) == userRangeStr)
                userRangeVal = INTELLIOFFSETGAIN_USER_RANGEVAL_V;
            // 電流
            else if (m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_CURRENT_TEXT) == userRangeStr)
                userRangeVal = INTELLIOFFSETGAIN_USER_RANGEVAL_I;
            // -3～3
            else if (m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE1_TEXT) == userRangeStr)
                userRangeVal = INTELLIOFFSETGAIN_USER_RANGEVAL_3;
            else if (m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE2_TEXT) == userRangeStr)
                userRangeVal = INTELLIOFFSETGAIN_USER_RANGEVAL_2;
            else if (m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE3_TEXT) == userRangeStr)
                userRangeVal = INTELLIOFFSETGAIN_USER_RANGEVAL_1;

            #endregion

            // OFFSET/GAIN
            bool offset = m_offsetRadioButton.Checked;

            // 文字列置き換え用
            string controlID = "";
            // Holds a string ID as an int until it is needed. It is cast back only for the timeout
            // message below.
            int statusMessage = 0;
            // OFFSETの場合
            #region OFFSET

            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // The radio button picks the call and the prefix of the control that will show the
            // result. For example, OFFSET with CH3 selected ends up writing to m_offsetCh3TextBox.
            if (offset)
            {
                result = m_handler.SetOffset(chNoByte, (ushort)adjust, userRangeVal);
                controlID = "m_offsetCh";
                statusMessage = (int)GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_OFFSET_EXEC_FLAG_MESSAGE;
            }
            else
            {
                result = m_handler.SetGain(chNoByte, (ushort)adjust, userRangeVal);
                controlID = "m_gainCh";
                statusMessage = (int)GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_GAIN_EXEC_FLAG_MESSAGE;
            }
            #endregion

            // WD無応答
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                // A FAILURE result is handled like a dead link: m_commErr is set, the buttons are
                // disabled, and the error watch stays stopped.
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }
            // CAB無応答
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
            {
                // On TIMEOUT the user sees the offset-specific or gain-specific message chosen
                // above. Monitoring then resumes, since the link itself still answers.
                MessageBox.Show(m_stringTable.GetString((GXW3StringID)statusMessage), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//ｴﾗｰ
                StartErrorWatch(5000);
                Cursor.Current = Cursors.Default;
                return;
            }

            // ｴﾗｰｺｰﾄﾞ取得
            UInt16 errorCode = 0;
            // The error code is read right after the step so a fault caused by this request shows
            // at once instead of waiting for the next timer tick.
            result = m_handler.GetErrorCode(ref errorCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                m_commErr = true; //No response from WD.            
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            // ｴﾗｰ発生
            if (0 != errorCode)
            {
                // A nonzero code updates the error controls and warns the user. The channel's
                // status box is left unchanged in that case.
                ChangeErrorControls(errorCode, true);
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CHANGE_MODEORDER_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // ｴﾗｰ無し
            else
            {
                // Only an error-free step writes the completion text into the channel box and
                // raises the setting flag.
                SetStatusDisp(controlID);
                SetSettingFlg(true);
            }

            StartErrorWatch(5000);
            Cursor.Current = Cursors.Default;            
            return;
        }

        /// <summary>
        /// Each tick hands polling to the base class with the shared handler, passed by reference,
        /// and the same 5000 interval used elsewhere.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            // The handler goes by reference, so TimerBase can replace or clear m_handler.
            TimerBase(ref m_handler, 5000);
        }

        /// <summary>
        /// Trims the channel list to the unit's channel count: 4, 8, or 16 for any unit code not
        /// named here. It expects the list to still hold all 16 designer items, so it must run
        /// once; a second call would pass RemoveAt an index past the end.
        /// </summary>
        private void SetCHCombo(UInt32 unitCode)
        {
            int chGroup = 0;
            if ((INTELLIOFFSETGAIN_UNITCODE_X64DA == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_X64DA_QMODE == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60DAH4 == unitCode))
                chGroup = 4;
            else if ((INTELLIOFFSETGAIN_UNITCODE_X68DAI == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_X68DAI_QMODE == unitCode) ||
                     (INTELLIOFFSETGAIN_UNITCODE_X68DAV == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_X68DAV_QMODE == unitCode) ||
                     (INTELLIOFFSETGAIN_UNITCODE_R60DA8G == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60DA8G_QMODE == unitCode))
                chGroup = 8;
            else
                chGroup = 16;
            // Removes from the top down so the remaining indexes stay valid. For chGroup 4,
            // indexes 15 down to 4 go, leaving CH1 to CH4.
            for (int i = 15; i >= chGroup; i--)
            {
                m_chComboBox.Items.RemoveAt(i);
            }
            // The unused channel rows are greyed out to match, and selecting index 0 guarantees
            // SelectedIndex is never -1 later.
            SetCHControl(chGroup);
            m_chComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Disables the label and both text boxes of every channel above chGroup. Counts outside 1
        /// to 16 are ignored.
        /// </summary>
        private void SetCHControl(int chGroup)
        {
            if ((0 >= chGroup) || (16 < chGroup))
            {
                return;
            }
            int leftNum = 0;
            leftNum = 16 - chGroup;
            // Controls are found by their designer Name strings. For chGroup 8, leftNum is 8 and i
            // runs 0 to 7, so channels 9 to 16 are disabled. Renaming a designer control would
            // make the lookup return null and the cast would throw.
            for (int i = 0; i < leftNum; i++)
            {
                ((Label)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i) + "Label"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i) + "TextBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + i) + "TextBox"]).Enabled = false;
            }
        }

        /// <summary>
        /// Turns the selected channel into a one-bit mask for the handler. CH1 (index 0) gives
        /// 0x0001, and CH4 (index 3) gives 0x0008. An index of -1 would shift by 31 under C#'s
        /// shift-count masking, and the cast would give 0.
        /// </summary>
        private UInt16 GetChSelectInfo()
        {
            const int LED_VALUE = 1;						// LED値：各CHの表示/非表示状態値

            int chNum = 0;
            UInt16 chNoByte = 0;

            chNum = m_chComboBox.SelectedIndex;			    // 0 - 15 CH情報
            chNoByte = (UInt16)(LED_VALUE << chNum);        // 該当ビットにLED値をかける

            return chNoByte;
        }

        /// <summary>
        /// Fills the range list according to the unit code: voltage and current, voltage only,
        /// current only, or the three fixed ranges. OnSetTuning reads the chosen text back and maps
        /// it to a code.
        /// </summary>
        private void SetUserRangeCombo(UInt32 unitCode)
        {
            switch (unitCode)
            {
                case 0x6020:
                case 0x6025:
                case 0x602B:
                    //電圧
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_VOLTAGE_TEXT));//"電圧"
                    //電流
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_CURRENT_TEXT));//"電流"
                    break;
                case 0x6021:
                case 0x6026:
                    //電圧
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_VOLTAGE_TEXT));//"電圧"
                    break;
                case 0x6022:
                case 0x6027:
                    //電流
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_CURRENT_TEXT));//"電流"
                    break;
                case 0x6023:
                case 0x6024:
                case 0x6028:
                    //-3～3V
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE1_TEXT));//"-3～3V"
                    //-12～12V
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE2_TEXT));//"-12～12V"
                    //-12～12mA
                    m_userRangeComboBox.Items.Add(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_USERRANGE_RANGE3_TEXT));//"-12～12mA"
                    break;
            }
            // Assumes the unit code matched one of the cases. With no items added, setting index 0
            // throws.
            m_userRangeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Overrides the base version to disable the tuning and error buttons, leaving only close
        /// usable. Focus moves to close so it does not stay on a disabled button.
        /// </summary>
        public override void KillButtonEnable()
        {
            // "<"ﾎﾞﾀﾝ
            m_minusButton.Enabled = false;

            // ">"ﾎﾞﾀﾝ
            m_plusButton.Enabled = false;

            // "ｴﾗｰｸﾘｱ"ﾎﾞﾀﾝ
            m_errClearButton.Enabled = false;

            // "ｴﾗｰ詳細"ﾎﾞﾀﾝ
            m_errDetailsButton.Enabled = false;

            m_closeButton.Focus();
        }
 
        /// <summary>
        /// Writes the completion text into one channel's status box. The control is found by
        /// building its name from the prefix and the 1-based channel: "m_gainCh" with index 1 gives
        /// m_gainCh2TextBox.
        /// </summary>
        private void SetStatusDisp(string controlID)
        {
            int chNum = 0;
            string statusMessage = "";
            statusMessage = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_EXEC_FLAG_ED_MESSAGE);

            chNum = m_chComboBox.SelectedIndex;    // 0 - 15 CH情報

            ((TextBox)m_groupBox.Controls[controlID + (chNum + 1) + "TextBox"]).Text = statusMessage;
        }

        /// <summary>
        /// Handles FormClosing. It skips the base shutdown exchange while the Load handler is
        /// running, including the Close() called when the first error-code read fails, because
        /// m_formLoading is still true then.
        /// </summary>
        private void OnCancel(object sender, FormClosingEventArgs e)
        {
            if (false == m_formLoading)
                CancelBase(ref m_handler, 1, 5000, e);
        }

        /// <summary>
        /// Close() raises FormClosing, so the base shutdown exchange runs through OnCancel.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            OnUnitErrorDetails();
        }

        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            OnErrorClear();
        }

        /// <summary>
        /// Plus and minus share OnSetTuning and differ only in the direction code.
        /// </summary>
        private void PlusButton_Click(object sender, EventArgs e)
        {
            OnSetTuning(TUNING_TYPE_PLUS);
        }

        private void MinusButton_Click(object sender, EventArgs e)
        {
            OnSetTuning(TUNING_TYPE_MINUS);
        }

        /// <summary>
        /// Asks the base class to clear the unit error with a 5000 timeout. A false return is
        /// handled as a lost link by disabling the buttons.
        /// </summary>
        private void OnErrorClear()
        {
            if (!ClearError(ref m_handler, 5000))
            {
                //ｴﾗｰﾎﾞﾀﾝ無効
                KillButtonEnable();
            }
        }

        /// <summary>
        /// Lets control characters such as backspace, and any character Char.IsDigit accepts, into
        /// the step box. Everything else is dropped. Pasted text is not filtered here, but
        /// OnSetTuning's parse and range check still reject bad values.
        /// </summary>
        private void m_adjustComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Sets up the dialog's contents once the form loads. m_formLoading stays true until the
        /// end so that a Close() during loading does not trigger the shutdown exchange in OnCancel.
        /// </summary>
        private void OffsetGainDADlg_Load(object sender, EventArgs e)
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            m_formLoading = true;

            // ｴﾗｰﾋﾞｼﾞｭｱﾙ監視開始
            // ｴﾗｰ取得・ｴﾗｰ表示は最終に行っている
            StartErrorWatch(5000);

            //
            // ｴﾗｰｺｰﾄﾞ取得
            //
            UInt16 errorCode = 0;
            // If the first error-code read fails, the dialog closes at once. m_formLoading is left
            // true on that path, so OnCancel skips CancelBase.
            result = m_handler.GetErrorCode(ref errorCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                Close();
                return;
            }

            // A pending error is cleared before any controls are filled in. If the clear fails,
            // the buttons are disabled.
            if (0 != errorCode)
            {
                //errorCode != 0x0000
                OnErrorClear();
            }

            //
            // ﾕﾆｯﾄ名称表示
            //
            SetUnitName();

            string hintTextStr = "";

            // Picks the warning text for the label from the unit code. Codes not listed leave the
            // label empty.
            switch (m_unitCode)
            {
                case 0x6020:
                case 0x6021:
                case 0x6022:
                case 0x6025:
                case 0x6026:
                case 0x6027:
                case 0x602B:
                    // 注意点
                    hintTextStr = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_MAINTENANCE_USE);//"本機能はMAINTENANCE USEです。"
                    break;
                case 0x6023:
                case 0x6024:
                case 0x6028:
                    // 注意点メッセージ
                    hintTextStr = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_FACTORY_USE);//"本機能はFACTORY USEです。"
                    break;
            }
 

            // 注意点ﾗﾍﾞﾙ
            m_hintLabel.Text = hintTextStr;

            // CH№ｺﾝﾎﾞﾎﾞｯｸｽの初期化
            SetCHCombo(m_unitCode);
     
            // 最終ﾕｰｻﾞｰﾚﾝｼﾞ値ｺﾝﾎﾞﾎﾞｯｸｽの初期化
            SetUserRangeCombo(m_unitCode);   

            //調整数ｺﾝﾎﾞﾎﾞｯｸｽの余白の設定
            m_adjustComboBox.MaxLength = INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN;

            //ｺﾝﾎﾞﾎﾞｯｸｽの初期化
            m_adjustComboBox.SelectedIndex = 0;

            //調整選択ﾗｼﾞｵﾎﾞﾀﾝの初期化
            m_offsetRadioButton.Checked = true;

            // Clearing this flag lets later closes run the base shutdown exchange.
            m_formLoading = false;
        }

        /// <summary>
        /// Confirms the unit can be adjusted and, if needed, switches it into offset-gain mode. A
        /// false return leaves Initialize failing. Some failures are silent: an unanswered mode
        /// read, a declined confirmation, or a non-timeout shift failure.
        /// </summary>
        private bool shiftMode()
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //
            // 動作ﾓｰﾄﾞ取得
            //
            OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
            result = m_handler.GetMode(ref mode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                return false;// WD無応答
            }

            // An unreadable mode is reported to the user, unlike an unanswered request, which
            // returns false without a message.
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN == mode)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERROR_CHNG_MODE_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//ｴﾗｰ
                return false;
            }

            // Only this unit code also has its operation mode checked. An unknown or unchecked
            // state, or unit sync, or normal waveform, each blocks entry with a message.
            if (INTELLIOFFSETGAIN_UNITCODE_R60DAH4 == m_unitCode)
            {
                // 本機能への遷移許可
                //      ﾕﾆｯﾄが遷移許可状態でなければｴﾗｰ
                OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE opeMode = OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;
                result = m_handler.GetOperationModeMonitor(ref opeMode);
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                {
                    return false;// WD無応答                
                }                
                else if (OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN == opeMode ||
                         OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNCHECK == opeMode ||
                         OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNIT_SYNC == opeMode || 
                         OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_NORMAL_WAVEFORM == opeMode)
                {
                    MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERROR_NOT_ACTIVE_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//ｴﾗｰ
                    return false;                
                }
            }

            // Standard mode needs the user's consent before the switch. The confirmation defaults
            // to No (Button2), so pressing Enter declines. Any other known mode passes through
            // with no shift request.
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode)
            {
                // 本機能への遷移要求
                DialogResult res = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_CONFIRM_CHNG_MODE_MESSAGE),
                                                m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                                MessageBoxButtons.YesNo 
                                                            , MessageBoxIcon.Warning 
                                                            , MessageBoxDefaultButton.Button2);          
                if (DialogResult.Yes != res)
                {
                    return false;
                }

                result = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 1);
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                {
                    // Only a timeout shows a failure message. Other non-success results return
                    // false quietly.
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                    {
                        //      ｴﾗｰﾒｯｾｰｼﾞ出力する
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSETGAIN_WINDOW_ERROR_FALIED_CHNG_MODE_MESSAGE), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//ｴﾗｰ
                    }
                    return false;// WD無応答orCAB無応答
                }
            }
            return true;
        }

        /// <summary>
        /// Reporting these arrow keys as input keys delivers them to the button instead of letting
        /// the dialog move focus with them. Close claims all four arrows.
        /// </summary>
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Left:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// The error-detail, error-clear, plus and minus buttons each claim only two arrows:
        /// Left/Up or Right/Down. The other two arrows still move focus as usual.
        /// </summary>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Left:
                case Keys.Up:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void m_plusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Left:
                case Keys.Up:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void m_minusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }
    }
}
