/*
 * Runs a dialog that sets offset and gain values on up to eight channels of a unit, talking to it
 * through the OffsetGainCabHandler held in m_handler. The constructor builds and localizes the
 * controls; Initialize must then run before the form is shown, because it prepares the handler,
 * moves the unit into offset/gain mode with the user's consent and loads each channel's range
 * selection into the combo boxes. Load checks the unit's error code, shows four or eight channel
 * rows and starts the error-watch timer. The Offset and Gain buttons pause that watch, write the
 * range selections, ask for confirmation, send the command for the checked channels and restart
 * the watch unless communication failed.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV
{
    public partial class OffsetGainADDlg : OffsetGainDlg
    {

        public OffsetGainADDlg()
        {
            // The string table is created before InitializeComponent so its font name is applied
            // to the form first; the controls created afterwards set no font of their own, so they
            // take the form's font.
            m_stringTable = Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            float fontSize = 0;
            if (fontSize == 0)
            {
                // Only the ko-KR and zh-TW cultures change the size, to 8 points; every other
                // culture keeps the size already on the form.
                if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
                {
                    fontSize = 8;
                }
            }
            if (fontSize != 0)
            {
                // Rebuilds the font with the same name, style and GDI settings, so only the size
                // changes.
                this.Font = new System.Drawing.Font(this.Font.Name, fontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            InitializeComponent();
            // Runs on the form's Controls collection, which holds controls only once
            // InitializeComponent has created them.
            IntelliTextRenderCtrl.ChgTextRender(Controls);
            m_timer = new System.Windows.Forms.Timer();
            // OnTimer is the only Tick handler wired in this class; the timer polls the unit for
            // errors while the dialog is open.
            this.m_timer.Tick += new System.EventHandler(this.OnTimer);
            // Points the inherited m_mfc* references at this dialog's own controls, so any code
            // that works through those references acts on these controls.
            m_mfcUnitName = m_unitNameTextBox;
            m_mfcErrCode = m_errCodeTextBox;
            m_mfcUnitErrDetails = m_errDetailsButton;
            m_mfcErrClear = m_errClearButton;
            m_mfcClose = m_closeButton;

            // Unit name and error code are display-only fields.
            m_unitNameTextBox.ReadOnly = true;
            m_errCodeTextBox.ReadOnly = true;

            // The per-channel value boxes are display-only; SetStatusDisp writes into them after a
            // successful set.
            m_offsetCh1TextBox.ReadOnly = true;
            m_offsetCh2TextBox.ReadOnly = true;
            m_offsetCh3TextBox.ReadOnly = true;
            m_offsetCh4TextBox.ReadOnly = true;
            m_offsetCh5TextBox.ReadOnly = true;
            m_offsetCh6TextBox.ReadOnly = true;
            m_offsetCh7TextBox.ReadOnly = true;
            m_offsetCh8TextBox.ReadOnly = true;

            m_gainCh1TextBox.ReadOnly = true;
            m_gainCh2TextBox.ReadOnly = true;
            m_gainCh3TextBox.ReadOnly = true;
            m_gainCh4TextBox.ReadOnly = true;
            m_gainCh5TextBox.ReadOnly = true;
            m_gainCh6TextBox.ReadOnly = true;
            m_gainCh7TextBox.ReadOnly = true;
            m_gainCh8TextBox.ReadOnly = true;

            // String IDs for captions, messages and combo entries, each resolved through
            // m_stringTable in the current culture.
            const GXW3StringID ITEMSTR_GROUPNAME = (GXW3StringID)2000025;
            const GXW3StringID ITEMSTR_HEADLINE = (GXW3StringID)2000026;
            const GXW3StringID ITEMSTR_UNITNAME = (GXW3StringID)2000027;
            const GXW3StringID ITEMSTR_ERRCODE = (GXW3StringID)2000028;
            const GXW3StringID ITEMSTR_ERRCLEAR = (GXW3StringID)2000029;
            const GXW3StringID ITEMSTR_ERRDETAILS = (GXW3StringID)2000030;
            const GXW3StringID ITEMSTR_CHSELECT = (GXW3StringID)2000031;
            const GXW3StringID ITEMSTR_OFFSET_CUR_VAL = (GXW3StringID)2000032;
            const GXW3StringID ITEMSTR_GAIN_CUR_VAL = (GXW3StringID)2000033;
            const GXW3StringID ITEMSTR_OFFSET = (GXW3StringID)2000034;
            const GXW3StringID ITEMSTR_GAIN = (GXW3StringID)2000035;
            const GXW3StringID ITEMSTR_CLOSE = (GXW3StringID)2000036;
            const GXW3StringID ITEMSTR_CH1 = (GXW3StringID)2000037;
            const GXW3StringID ITEMSTR_CH2 = (GXW3StringID)2000038;
            const GXW3StringID ITEMSTR_CH3 = (GXW3StringID)2000039;
            const GXW3StringID ITEMSTR_CH4 = (GXW3StringID)2000040;
            const GXW3StringID ITEMSTR_CH5 = (GXW3StringID)2000041;
            const GXW3StringID ITEMSTR_CH6 = (GXW3StringID)2000042;
            const GXW3StringID ITEMSTR_CH7 = (GXW3StringID)2000043;
            const GXW3StringID ITEMSTR_CH8 = (GXW3StringID)2000044;
            const GXW3StringID ITEMSTR_DESCRIPTION = (GXW3StringID)2000045;
            const GXW3StringID ITEMSTR_AV_CHSELECT = (GXW3StringID)2000070;
            const GXW3StringID ITEMSTR_AD_NORMAL_MODE = (GXW3StringID)2000071;
            const GXW3StringID ITEMSTR_AD_EXTENSION_MODE = (GXW3StringID)2000072;

            // The same group-name string is used for both the window title and the group box
            // caption.
            this.Text = m_stringTable.GetString(ITEMSTR_GROUPNAME);
            m_headlineLabel.Text = m_stringTable.GetString(ITEMSTR_HEADLINE);
            m_unitNameLabel.Text = m_stringTable.GetString(ITEMSTR_UNITNAME);
            m_errCodeLabel.Text = m_stringTable.GetString(ITEMSTR_ERRCODE);
            m_errDetailsButton.Text = m_stringTable.GetString(ITEMSTR_ERRDETAILS);
            m_errClearButton.Text = m_stringTable.GetString(ITEMSTR_ERRCLEAR);
            m_groupBox.Text = m_stringTable.GetString(ITEMSTR_GROUPNAME);
            m_chSelectLabel.Text = m_stringTable.GetString(ITEMSTR_CHSELECT);
            m_offsetStateLabel.Text = m_stringTable.GetString(ITEMSTR_OFFSET_CUR_VAL);
            m_gainStateLabel.Text = m_stringTable.GetString(ITEMSTR_GAIN_CUR_VAL);
            m_offsetCh1CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH1);
            m_offsetCh2CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH2);
            m_offsetCh3CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH3);
            m_offsetCh4CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH4);
            m_offsetCh5CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH5);
            m_offsetCh6CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH6);
            m_offsetCh7CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH7);
            m_offsetCh8CheckBox.Text = m_stringTable.GetString(ITEMSTR_CH8);
            m_offsetButton.Text = m_stringTable.GetString(ITEMSTR_OFFSET);
            m_gainButton.Text = m_stringTable.GetString(ITEMSTR_GAIN);
            m_description.Text = m_stringTable.GetString(ITEMSTR_DESCRIPTION);
            m_closeButton.Text = m_stringTable.GetString(ITEMSTR_CLOSE);
            m_avSelectLabel.Text = m_stringTable.GetString(ITEMSTR_AV_CHSELECT);

            // コンボボックス初期値設定  
            for (int i = 0; i < 8; i++)
            {
                // Each combo is found by its designer Name inside m_groupBox.Controls; renaming a
                // control breaks the lookup and the next access throws. Index 0 holds the
                // normal-mode text and index 1 the extension-mode text, which SettingCombobox and
                // GetDlgSettingValue both rely on.
                ComboBox m_offsetComboBox = (ComboBox)m_groupBox.Controls["m_offsetCh" + (i + 1).ToString() + "ComboBox"];

                m_offsetComboBox.Items.Add(m_stringTable.GetString(ITEMSTR_AD_NORMAL_MODE));
                m_offsetComboBox.Items.Add(m_stringTable.GetString(ITEMSTR_AD_EXTENSION_MODE));
            }
        }

        /// <summary>
        /// Must be called after construction and before the form is shown. It returns false when
        /// base initialization fails, the mode shift fails or the user declines it; in those cases
        /// the combos are not loaded and OnInitDialog does not run.
        /// </summary>
        public bool Initialize()
        {
            if (!base.Initialize(0))
            {
                return false;
            }

            // シフトモード
            if (shiftMode() == false)
            {
                return false;
            }

            // 拡張モード使用有無
            uint AD_SetRangeSelectValue = 0;

            const GXW3StringID ITEMSTR_DESCRIPTION_EX = (GXW3StringID)2000094;

            // 説明切替
            this.m_description.Text = m_stringTable.GetString(ITEMSTR_DESCRIPTION_EX);
            // The result of this read is not checked; the value starts at 0, so if the call leaves
            // it unchanged every combo shows index 0.
            m_handler.GetOGSetRangeSelect(ref AD_SetRangeSelectValue);
            // Loads every combo and disables all of them; each is enabled only while its channel's
            // checkbox is ticked.
            SettingCombobox(AD_SetRangeSelectValue);

            // ダイアログ初期化
            OnInitDialog();

            return true;
        }

        /// <summary>
        /// Releases the handler's client before base disposal and clears m_handler, so a second
        /// call skips the release.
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
        /// Order matters here: error check, pause the watch, read the selected channels, write
        /// range selections, confirm, send the offset, then read back the error code. After the
        /// watch is paused, every exit restarts it except communication failures, which leave it
        /// stopped and disable the buttons.
        /// </summary>
        private void OnSetOffset()
        {
            const GXW3StringID MSG_SETOFFSET_CONFIRM = (GXW3StringID)2000008;

            Cursor.Current = Cursors.WaitCursor;
            // An existing unit error blocks the command; the watch has not been paused yet, so it
            // keeps running.
            if (GetErrFlg())
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000004),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                Cursor.Current = Cursors.Default;
                return;
            }

            StopErrorWatch();

            // Bit mask of checked channels, for example channels 1 and 3 ticked give 0x0005.
            ushort ChSelectVal = GetChSelectInfo();

            // 休止メッセージ
            if (ChSelectVal == 0)
            {
                // No channel ticked: nothing is sent to the unit.
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000007),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            uint dSetRangeSelectValue = 0;
            OffsetGainCabHandler.OFFSETGAIN_RESULT ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // The range selections are written before the confirmation, so answering No still
            // leaves the new selections on the unit.
            GetDlgSettingValue(ref dSetRangeSelectValue);
            ret = m_handler.SetOGSetRangeSelect(dSetRangeSelectValue, ChSelectVal);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
            {
                // Communication failure: flag set, action buttons disabled, and the watch stays
                // stopped.
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000002),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            // The default button is No (Button2), so pressing Enter alone does not start the
            // offset.
            DialogResult msgResult = MessageBox.Show(
                    m_stringTable.GetString(MSG_SETOFFSET_CONFIRM),
                    m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes != msgResult)
            {
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // The same channel mask, widened to uint, picks the channels that get the offset.
            ret = m_handler.SetOffset((uint)ChSelectVal);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000002),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            ushort wErrCode = 0;
            // Any result other than success, including a timeout, is treated as a communication
            // failure here.
            ret = m_handler.GetErrorCode(ref wErrCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            // When isDoubleClick is set, the result is neither shown nor written to the value
            // boxes, but the watch still restarts below.
            if (isDoubleClick == false)
            {
                if (wErrCode != 0)
                {
                    // A nonzero code from the unit after the set updates the error controls and
                    // shows the same message as the blocked case at the top.
                    ChangeErrorControls(wErrCode, true);
                    MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)2000004),
                            m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
                else
                {
                    ChangeErrorControls(wErrCode, false);
                    // Writes the status text into the offset column of the checked channels only.
                    SetStatusDisp("m_offsetCh");
                    SetSettingFlg(true);
                }
            }

            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as OnSetOffset, but sends SetGain, writes the gain column and shows
        /// message 2000003 instead of 2000002 when SetGain itself times out.
        /// </summary>
        private void OnSetGain()
        {
            const GXW3StringID MSG_SETGAIN_CONFIRM = (GXW3StringID)2000009;

            Cursor.Current = Cursors.WaitCursor;
            if (GetErrFlg())
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000004),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                Cursor.Current = Cursors.Default;
                return;
            }

            StopErrorWatch();

            ushort ChSelectVal = GetChSelectInfo();

            // 休止メッセージ
            if (ChSelectVal == 0)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000007),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            uint dSetRangeSelectValue = 0;
            OffsetGainCabHandler.OFFSETGAIN_RESULT ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            GetDlgSettingValue(ref dSetRangeSelectValue);
            // As with offset, the range selections reach the unit before the user confirms.
            ret = m_handler.SetOGSetRangeSelect(dSetRangeSelectValue, ChSelectVal);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000002),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            DialogResult msgResult = MessageBox.Show(
                    m_stringTable.GetString(MSG_SETGAIN_CONFIRM),
                    m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes != msgResult)
            {
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            ret = m_handler.SetGain((uint)ChSelectVal);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000003),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            ushort wErrCode = 0;
            ret = m_handler.GetErrorCode(ref wErrCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            if (isDoubleClick == false)
            {
                if (wErrCode != 0)
                {
                    ChangeErrorControls(wErrCode, true);
                    MessageBox.Show(
                            m_stringTable.GetString((GXW3StringID)2000004),
                            m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
                else
                {
                    ChangeErrorControls(wErrCode, false);
                    // Only checked channels get the status text in the gain column; other rows
                    // keep their text.
                    SetStatusDisp("m_gainCh");
                    SetSettingFlg(true);
                }
            }

            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hides and disables every channel row above chGroup; chGroup must be 1 to 8, and anything
        /// else returns with no change.
        /// </summary>
        private void SetCHControl(int chGroup)
        {
            if ((0 >= chGroup) || (8 < chGroup))
            {
                return;
            }

            int num = 0;
            // For example chGroup 4 gives num 4, so rows 5 to 8 are hidden; chGroup 8 hides
            // nothing.
            num = 8 - chGroup;

            for (int p = 0; p < num; p++)
            {
                CheckBox chkCh = (CheckBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + p).ToString() + "CheckBox"];
                chkCh.Enabled = false;
                chkCh.Visible = false;

                TextBox txtCh = (TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + p).ToString() + "TextBox"];
                txtCh.Enabled = false;
                txtCh.Visible = false;

                TextBox txtGainCh = (TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + p).ToString() + "TextBox"];
                txtGainCh.Enabled = false;
                txtGainCh.Visible = false;

                // The combo is hidden too, so GetDlgSettingValue still reads its index, which
                // stays as SettingCombobox set it.
                ComboBox m_offsetComboBox = (ComboBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + p).ToString() + "ComboBox"];
                m_offsetComboBox.Enabled = false;
                m_offsetComboBox.Visible = false;
            }
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // Passes the handler by reference together with this dialog's timer interval constant.
            TimerBase(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD);
        }

        /// <summary>
        /// Disables all four action buttons and moves focus to Close, which stays enabled, so the
        /// keyboard stays on a usable control.
        /// </summary>
        public override void KillButtonEnable()
        {
            m_offsetButton.Enabled = false;
            m_gainButton.Enabled = false;
            m_errClearButton.Enabled = false;
            m_errDetailsButton.Enabled = false;

            m_closeButton.Focus();
        }

        private void OnErrorClear()
        {
            // A failed clear leaves the dialog with only the Close button.
            if (false == ClearError(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD))
            {
                KillButtonEnable();
            }
        }

        private void OnCancel(object sender, FormClosingEventArgs e)
        {
            // During Load the flag is set, so the Close() on a failed error read closes without
            // going through CancelBase.
            if (true == m_formLoading)
            {
                return;
            }

            // The closing event args are passed on, which lets CancelBase act on the close
            // request.
            CancelBase(ref m_handler, 0, INTELLIOFFSETGAIN_TIMER_VAL_AD, e);
        }

        /// <summary>
        /// Builds the channel mask from the checkboxes: channel i sets bit i-1, so channels 1 and 4
        /// ticked give 0x0009, and none ticked give 0.
        /// </summary>
        private ushort GetChSelectInfo()
        {
            ushort tmpChSelectVal = 0;

            for (int i = 1; i <= 8; i++)
            {
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    // The shift is done in int and cast back; eight channels fit in the low byte.
                    tmpChSelectVal = (UInt16)(tmpChSelectVal | (1 << (i - 1)));
                }
            }

            return tmpChSelectVal;
        }

        /// <summary>
        /// controlID is the name prefix of a value column, "m_offsetCh" or "m_gainCh", joined with
        /// the channel number and "TextBox" to find the box.
        /// </summary>
        private void SetStatusDisp(string controlID)
        {
            string strSetting = "";
            // The status text is fetched once and written to every checked row.
            strSetting = m_stringTable.GetString((GXW3StringID)2000005);
            for (int i = 1; i <= 8; i++)
            {
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    ((TextBox)m_groupBox.Controls[controlID + i.ToString() + "TextBox"]).Text = strSetting;
                }
            }
        }


        private void OffsetButton_Click(object sender, EventArgs e)
        {
            OnSetOffset();
        }

        private void GainButton_Click(object sender, EventArgs e)
        {
            OnSetGain();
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
        /// Close raises FormClosing, so the close path always runs through OnCancel.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// m_formLoading is raised for the whole load so that a Close() here skips OnCancel's
        /// handling.
        /// </summary>
        private void OffsetGainADDlg_Load(object sender, EventArgs e)
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            m_formLoading = true;

            // The watch starts before the first error read.
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            ushort wErrCode = 0;

            // A failed read closes the dialog at once.
            ret = m_handler.GetErrorCode(ref wErrCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            {
                Close();
                return;
            }

            if (wErrCode != 0)
            {
                // An error already pending on the unit is cleared before the user can act; a
                // failed clear disables the action buttons.
                OnErrorClear();
            }

            SetUnitName();

            // Eight rows by default; the two four-channel unit codes hide rows 5 to 8.
            int SetChGroup = 8;
            if (m_unitCode == INTELLIOFFSETGAIN_UNITCODE_FX5_4AD || m_unitCode == INTELLIOFFSETGAIN_UNITCODE_FX5_4AD_FX3U)
            {
                SetChGroup = 4;
                SetCHControl(SetChGroup);
            }
            // Hooks the last-row key handler onto checkbox 4 or 8 to match the visible row count;
            // the as-cast and null check skip the hook if no control has that name.
            System.Windows.Forms.CheckBox m_offsetChCheckBox = m_groupBox.Controls["m_offsetCh" + SetChGroup.ToString() + "CheckBox"] as System.Windows.Forms.CheckBox;
            if (m_offsetChCheckBox != null)
                m_offsetChCheckBox.PreviewKeyDown += new PreviewKeyDownEventHandler(m_offsetChLastCheckBox_PreviewKeyDown);

            m_formLoading = false;
        }

        /// <summary>
        /// Returns true when the unit is already in a mode other than standard or error, with no
        /// prompt and no command sent.
        /// </summary>
        private bool shiftMode()
        {
            OffsetGainCabHandler.OFFSETGAIN_RESULT ret = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            ret = m_handler.GetMode(ref mode);
            // A failed mode read returns false with no message.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            {
                return false;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_ERROR == mode)
            {
                MessageBox.Show(
                        m_stringTable.GetString((GXW3StringID)2000022),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                return false;
            }

            const GXW3StringID MSG_SHIFT_EX = (GXW3StringID)2000020;

            // Only standard mode asks the user; the default button is No, and declining cancels
            // initialization.
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode)
            {
                DialogResult msgResult = MessageBox.Show(
                        m_stringTable.GetString(MSG_SHIFT_EX),
                        m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button2);

                if (DialogResult.Yes != msgResult)
                {
                    return false;
                }
                // Asks the handler to switch the unit into offset/gain mode.
                ret = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 0);
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
                {
                    // Only a timeout shows a message; any other failure returns false silently.
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
                    {
                        MessageBox.Show(
                                m_stringTable.GetString((GXW3StringID)2000024),
                                m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Bit i of the value selects channel i+1's entry: set gives index 1, clear gives index 0.
        /// For example 0x05 puts channels 1 and 3 on index 1 and all others on index 0.
        /// </summary>
        private void SettingCombobox(uint dOffsetGainValue)
        {
            uint chMask = 0x01;
            for (int i = 0; i < 8; i++)
            {
                ComboBox m_offsetComboBox = (ComboBox)m_groupBox.Controls["m_offsetCh" + (i + 1).ToString() + "ComboBox"];
                // Every combo starts disabled, in step with its unchecked checkbox.
                m_offsetComboBox.Enabled = false;

                // チャンネル用のマスクでコンボボックスの設定を変更する
                if (chMask == (chMask & dOffsetGainValue))
                {
                    m_offsetComboBox.SelectedIndex = 1;
                }
                else
                {
                    m_offsetComboBox.SelectedIndex = 0;
                }

                chMask <<= 1;
            }
        }

        /// <summary>
        /// Packs the combo choices into the same layout SettingCombobox reads, channel 1 in bit 0
        /// up to channel 8 in bit 7, starting from the caller's value; both callers pass 0.
        /// </summary>
        private void GetDlgSettingValue(ref uint dOffsetGainValue)
        {
            for (int iOffsetChPosition = 0; iOffsetChPosition < 8; iOffsetChPosition++)
            {
                // Walks from channel 8 down to channel 1, shifting left after each, so channel 8
                // ends in the top bit. For example channels 1 and 3 on index 1 give 0x05.
                ComboBox m_offsetComboBox = (ComboBox)m_groupBox.Controls["m_offsetCh" + (8 - iOffsetChPosition).ToString() + "ComboBox"];

                if (1 == m_offsetComboBox.SelectedIndex)
                {
                    dOffsetGainValue |= 1;
                }
                else
                {
                    dOffsetGainValue |= 0;
                }

                // No shift after channel 1, which leaves it in bit 0; shifting there too would
                // move every channel up one bit.
                if (7 != iOffsetChPosition)
                {
                    dOffsetGainValue = dOffsetGainValue << 1;
                }
            }
        }

        /// <summary>
        /// Toggles instead of copying Checked, so the combo stays in step with its checkbox only
        /// while both start out matched, as SettingCombobox leaves them.
        /// </summary>
        private void selectChMaskComboBox(int iCh)
        {
            ComboBox m_offsetChMaskComboBox = (ComboBox)m_groupBox.Controls["m_offsetCh" + iCh.ToString() + "ComboBox"];
            if (!m_offsetChMaskComboBox.Enabled)
                m_offsetChMaskComboBox.Enabled = true;
            else
                m_offsetChMaskComboBox.Enabled = false;
        }

        private void m_offsetChCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int iOffsetCh = 1;
            // Takes the channel number from the sender's name, for example "m_offsetCh3CheckBox"
            // gives "3"; a name that does not parse leaves all combos unchanged.
            string offsetCbName = (sender as System.Windows.Forms.CheckBox).Name.Replace("m_offsetCh", "").Replace("CheckBox", "");
            if (Int32.TryParse(offsetCbName, out iOffsetCh))
            {
                selectChMaskComboBox(iOffsetCh);
            }
        }

        /// <summary>
        /// Setting IsInputKey makes the control keep the arrow key instead of letting the form use
        /// it to move focus; on Close all four arrows are kept.
        /// </summary>
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Up || key == Keys.Down ||
                    key == Keys.Left || key == Keys.Right)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// First checkbox keeps Up and Left, so arrow navigation stops at the top of the channel
        /// list.
        /// </summary>
        private void m_offsetCh1CheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Up || key == Keys.Left)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Attached in Load to the last visible checkbox, which keeps Down and Right so navigation
        /// stops at the bottom of the list.
        /// </summary>
        private void m_offsetChLastCheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Down || key == Keys.Right)
            {
                e.IsInputKey = true;
            }

        }

        /// <summary>
        /// Offset button keeps Up and Left, and the Gain button below keeps Down and Right, so
        /// arrows stay within that pair.
        /// </summary>
        private void m_offsetButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Up || key == Keys.Left)
            {
                e.IsInputKey = true;
            }
        }

        private void m_gainButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Down || key == Keys.Right)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Error details keeps Up and Left, and error clear keeps Down and Right, in the same way
        /// as the offset and gain pair.
        /// </summary>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Up || key == Keys.Left)
            {
                e.IsInputKey = true;
            }
        }
        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Down || key == Keys.Right)
            {
                e.IsInputKey = true;
            }
        }
    }
}
