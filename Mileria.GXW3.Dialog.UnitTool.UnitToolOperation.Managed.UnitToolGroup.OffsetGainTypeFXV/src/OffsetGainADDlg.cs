/*
 * Runs a dialog that lets the user select up to eight AD channels and ask a unit, through an
 * OffsetGainCabHandler, to set their offset or gain. Initialize runs the base setup, reads the CPU
 * type name and performs a confirmed ShiftMode request. It releases the handler if any of those
 * steps fails, and runs OnInitDialog only when all pass. Each Set offset or Set gain click builds
 * a channel bitmask from the checkboxes and pauses the error-watch timer. It then requests change
 * permission, confirms with the user, sends the change, marks the changed channels' status boxes
 * and restarts the watch. On closing, the channels whose status boxes hold text are passed to
 * CancelBase together with the closing event.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeFXV
{
    /// <summary>
    /// Derives from OffsetGainDlg, whose members (m_handler, m_stringTable, m_channelNum, m_timer,
    /// StartErrorWatch and others) this class uses without declaring them.
    /// </summary>
    public class OffsetGainADDlg : OffsetGainDlg
    {
        //Member
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_headlineLabel;
        private System.Windows.Forms.Label m_unitNameLabel;
        private System.Windows.Forms.TextBox m_unitNameTextBox;
        private System.Windows.Forms.Label m_errCodeLabel;
        private System.Windows.Forms.TextBox m_errCodeTextBox;
        private System.Windows.Forms.Button m_errDetailsButton;
        private System.Windows.Forms.Button m_errClearButton;
        private System.Windows.Forms.Label m_description;
        private System.Windows.Forms.Label m_chSelectLabel;
        private System.Windows.Forms.Label m_offsetStateLabel;
        private System.Windows.Forms.Label m_gainStateLabel;

        /// <summary>
        /// These eight checkboxes are the only channel selectors: both the offset and the gain
        /// operations read them, and code finds them by control name rather than through these
        /// fields.
        /// </summary>
        private System.Windows.Forms.CheckBox m_offsetCh1CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh2CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh3CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh4CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh5CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh6CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh7CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh8CheckBox;

        /// <summary>
        /// Read-only status boxes whose text appears only after a successful write; GetModifyStatus
        /// reads it back when the form closes.
        /// </summary>
        private System.Windows.Forms.TextBox m_offsetCh1TextBox;
        private System.Windows.Forms.TextBox m_gainCh1TextBox;
        private System.Windows.Forms.TextBox m_gainCh2TextBox;
        private System.Windows.Forms.TextBox m_gainCh3TextBox;
        private System.Windows.Forms.TextBox m_gainCh4TextBox;
        private System.Windows.Forms.TextBox m_gainCh5TextBox;
        private System.Windows.Forms.TextBox m_gainCh6TextBox;
        private System.Windows.Forms.TextBox m_gainCh7TextBox;
        private System.Windows.Forms.TextBox m_gainCh8TextBox;
        private System.Windows.Forms.TextBox m_offsetCh2TextBox;
        private System.Windows.Forms.TextBox m_offsetCh3TextBox;
        private System.Windows.Forms.TextBox m_offsetCh4TextBox;
        private System.Windows.Forms.TextBox m_offsetCh5TextBox;
        private System.Windows.Forms.TextBox m_offsetCh6TextBox;
        private System.Windows.Forms.TextBox m_offsetCh7TextBox;
        private System.Windows.Forms.TextBox m_offsetCh8TextBox;
		private System.Windows.Forms.Button m_offsetButton;
		private System.Windows.Forms.Button m_gainButton;
        /// <summary>
        /// Parent of every per-channel control, so all name-based lookups go through
        /// m_groupBox.Controls rather than this.Controls.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBox;

        //define method in header part
        public OffsetGainADDlg()
        {
            // The string table must exist first, because the font name, the culture check and
            // every caption below come from it.
            m_stringTable = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // Font change 
            float fFontSize = 0;
            // fFontSize starts at 0, so this check always passes; only a ko-KR or zh-TW culture
            // then picks 8 points, and every other culture keeps the default font.
            if (0 == fFontSize)
            {
                if (("ko-KR" == m_stringTable.GetCulture()) ||
                   ("zh-TW" == m_stringTable.GetCulture()))
                {
                    fFontSize = 8;
                }
            }
            if (0 != fFontSize)
            {
                // The font is replaced before InitializeComponent so the controls created there
                // inherit it from the form; only the size changes, while name, style and charset
                // are copied.
                this.Font = new System.Drawing.Font(this.Font.Name, fFontSize, this.Font.Style,
                           System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            InitializeComponent();
            // Must follow InitializeComponent, since it walks this.Controls, which is empty until
            // the controls are added.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // タイマー開始
            m_timer = new Timer();
            // Interval and start are not set here; each tick goes to OnTimer.
            m_timer.Tick += new System.EventHandler(this.OnTimer);

            // AD基準データ変化点通知
            m_mfcUnitName = this.m_unitNameTextBox;
            m_mfcErrCode = this.m_errCodeTextBox;
            m_mfcErrClear = this.m_errClearButton;
            m_mfcClose = this.m_closeButton;

            m_mfcUnitErrDetails = this.m_errDetailsButton;
            // The user cannot type in any of these boxes, so text in a channel box can only come
            // from code, which GetModifyStatus relies on.
            this.m_unitNameTextBox.ReadOnly = true;
            this.m_errCodeTextBox.ReadOnly = true;
            this.m_offsetCh1TextBox.ReadOnly = true;
            this.m_offsetCh2TextBox.ReadOnly = true;
            this.m_offsetCh3TextBox.ReadOnly = true;
            this.m_offsetCh4TextBox.ReadOnly = true;
            this.m_offsetCh5TextBox.ReadOnly = true;
            this.m_offsetCh6TextBox.ReadOnly = true;
            this.m_offsetCh7TextBox.ReadOnly = true;
            this.m_offsetCh8TextBox.ReadOnly = true;
            this.m_gainCh1TextBox.ReadOnly = true;
            this.m_gainCh2TextBox.ReadOnly = true;
            this.m_gainCh3TextBox.ReadOnly = true;
            this.m_gainCh4TextBox.ReadOnly = true;
            this.m_gainCh5TextBox.ReadOnly = true;
            this.m_gainCh6TextBox.ReadOnly = true;
            this.m_gainCh7TextBox.ReadOnly = true;
            this.m_gainCh8TextBox.ReadOnly = true;

            this.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_TITLE);							//"AD Reference Data Batch Change";
            m_headlineLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_HEAD_TITLE);			//UNITNAME+"_AD_reference_data_batch_change"
            m_unitNameLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_UNITNAME);			//"Unit Name";
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_ERRCODE);				//"Error Code";
            m_errClearButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_ERRCLEARBUTTON);	//"Error clear";
            m_groupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_TITLE);							//"AD reference data batch change";
            m_chSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CHSELECT);			//"Channel selection";
            m_offsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_OFFSETSTATE);		//"Offset status";
            m_gainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_GAINSTATE);		//"Gain status";
            m_offsetCh1CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH01);			//"CH1";
            m_offsetCh2CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH02);			//"CH2";
            m_offsetCh3CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH03);			//"CH3";
            m_offsetCh4CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH04);			//"CH4";
            m_offsetCh5CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH05);			//"CH5";
            m_offsetCh6CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH06);			//"CH6";
            m_offsetCh7CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH07);			//"CH7";
            m_offsetCh8CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CH08);			//"CH8";
            m_offsetButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_OFFSETBUTTON);		//"Set offset";
            m_gainButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_GAINBUTTON);			//"Set gain";
            m_description.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_DESCRIPTION);
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_CLOSEBUTTON);			//"Close";
            m_errDetailsButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_ERRDETAILS);		//"Error details";
        }

        //Initialize
        public override bool Initialize(OffsetGainCabHandler handler)
        {
            // 基本の処理が失敗したら
            if (!base.Initialize(handler))
            {
                // インスタンス解放
                m_handler.Close();
                // A failed step releases the handler in this order: close it, dispose its client,
                // then drop the reference so later code sees null.
                m_handler.DisposeDzClient();
                m_handler = null;

                // Returning false skips OnInitDialog entirely.
                return false;
            }

            // 装置種別名を取得
            if (!m_handler.GetCpuTypeName(out m_CpuTypeName))
            {
                // インスタンス解放
                m_handler.Close();
                m_handler.DisposeDzClient();
                m_handler = null;

                return false;
            }

            //シフト操作・COWモード検知 シフトキー切り替え一度が切り替わる　Program Memo
            if (!shiftMode())
            {
                // インスタンス解放
                m_handler.Close();
                m_handler.DisposeDzClient();
                m_handler = null;

                return false;
            }

            // OnInitDialog相当の処理
            OnInitDialog();

            // Reached only when the base setup, the CPU type name read and the ShiftMode handshake
            // all succeeded.
            return true;
        }

        // チャンネル毎にボタン操作
        private void OnSetOffset()
        {
            // カーソルを砂時計に
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //CHBOXからチャンネル指定の情報を取得する
            UInt16 ucChInfo = 0;
            // Bit n-1 is set for each checked channel n up to m_channelNum; a zero mask means
            // nothing was selected.
            ucChInfo = GetChSelectInfo();
            //未指定の場合はwarning通知
            if (ucChInfo == 0)
            {
                // Nothing has been sent and the watch has not been stopped yet, so returning here
                // needs only the cursor reset.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_IND_NOTSLECT), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.Default;                       //カーソルを矢印に戻す
                return;
            }
            // 毎周期で実行されているエラー監視タイマー停止
            StopErrorWatch();

            // The order below matters: stop the watch, request change permission with 0, confirm
            // with the user, send SetOffset, then restart the watch. This keeps the periodic error
            // check from running while the exchange is in progress.
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 書込を許可する要求を送り、ユニットの動作を一時的に停止してもらう
            result = m_handler.SetChangeAllow(OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 0, false, ucChInfo);
            // 書込を許可する要求に失敗した場合
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                // A communication failure leaves the watch stopped and disables the operation
                // buttons; only Close stays usable.
                m_commErr = true;
                KillButtonEnable();                     //ボタンを押せないように
                Cursor.Current = Cursors.Default;       //カーソルを矢印に戻す
                return;
            }

            DialogResult reButtonCheck;
            // Button2 makes No the default, so pressing Enter declines.
            reButtonCheck = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_SETOFFSET_2ND_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != reButtonCheck)
            {
                // Declining sends the same request with 1 in place of 0 for the same channels; the
                // watch resumes only if that call does not fail.
                result = m_handler.SetChangeAllow(OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 1, false, ucChInfo);
                // 毎周期で実行されているエラー監視タイマー再開
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
                {
                    m_commErr = true;
                    KillButtonEnable();
                }
                else
                {
                    StartErrorWatch(1000);
                }
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }

            // Change要求　Offset
            result = m_handler.SetOffset(ucChInfo);
            // Failure and timeout each return early; any other result falls through to mark the
            // checked channels' offset boxes and set the setting flag.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                m_commErr = true;
                KillButtonEnable();             //操作Button無効
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }
            // SetOffset要求タイムアウト
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
            {
                // A timeout is reported but not treated as a communication failure: the buttons
                // stay enabled and the watch restarts, so the user can retry.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_SETOFFSET_FALSE_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // 毎周期で実行されているエラー監視タイマー再開
                StartErrorWatch(1000);
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }

            // ステータス表示
            SetStatusDisp(OFFSET_CHANNEL);
            // 書込変更フォーカス
            SetSettingFlg(true);

            // 毎周期で実行されているエラー監視タイマー再開
            StartErrorWatch(1000);

            Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
        }

        /// <summary>
        /// Mirrors OnSetOffset step for step, using the gain confirmation and timeout strings,
        /// SetGain, and GAIN_CHANNEL so the result lands in the gain column; the channel mask comes
        /// from the same checkboxes.
        /// </summary>
        private void OnSetGain()
        {
            // カーソルを砂時計に
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //CHBOXからチャンネル指定の情報を取得する
            UInt16 ucChInfo = 0;
            ucChInfo = GetChSelectInfo();
            //未指定の場合はwarning通知
            if (ucChInfo == 0)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_IND_NOTSLECT), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.Default;                       //カーソルを矢印に戻す
                return;
            }

            // 毎周期で実行されているエラー監視タイマー停止
            StopErrorWatch();

            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 書込を許可する要求を送り、ユニットの動作を一時的に停止してもらう
            result = m_handler.SetChangeAllow(OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 0, false, ucChInfo);
            // 書込を許可する要求に失敗した場合
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                m_commErr = true;
                KillButtonEnable();         //操作Button無効
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }

            DialogResult reButtonCheck;
            reButtonCheck = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_SETGAIN_2ND_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            //Gain change キャンセル場合
            if (DialogResult.Yes != reButtonCheck)
            {
                result = m_handler.SetChangeAllow(OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 1, false, ucChInfo);
                // 毎周期で実行されているエラー監視タイマー再開
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
                {
                    m_commErr = true;
                    KillButtonEnable();
                }
                else
                {
                    StartErrorWatch(1000);
                }
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }

            // Change要求　Gain
            result = m_handler.SetGain(ucChInfo);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                m_commErr = true;
                KillButtonEnable();         //操作Button無効
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }
            // SetGain要求タイムアウト
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_SETGAIN_FALSE_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // 毎周期で実行されているエラー監視タイマー再開
                StartErrorWatch(1000);
                Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
                return;
            }

            // ステータス表示
            SetStatusDisp(GAIN_CHANNEL);
            // 書込変更フォーカス
            SetSettingFlg(true);

            // 毎周期で実行されているエラー監視タイマー再開
            StartErrorWatch(1000);

            Cursor.Current = Cursors.Default;//カーソルを矢印に戻す
        }

        /// <summary>
        /// Disables the checkbox and both status boxes of every channel above m_channelNum,
        /// counting down from 8. With m_channelNum 6, ichNum is 2 and channels 8 and 7 are
        /// disabled; with 8 or more the loop does not run. Each key is OFFSET_CHANNEL or
        /// GAIN_CHANNEL plus the channel number plus CHECKBOX_STR or TEXTBOX_STR. It must equal the
        /// Name of a child of m_groupBox, or the indexer returns null and the access throws.
        /// </summary>
        private void SetCHControl()
        {
            int ichNum = 0;
            ichNum = 8 - m_channelNum;
            for (int ich = 0; ich < ichNum; ich++)
            {
                ((CheckBox)m_groupBox.Controls[OFFSET_CHANNEL + (8 - ich).ToString() + CHECKBOX_STR]).Enabled = false;
                ((TextBox)m_groupBox.Controls[OFFSET_CHANNEL + (8 - ich).ToString() + TEXTBOX_STR]).Enabled = false;
                ((TextBox)m_groupBox.Controls[GAIN_CHANNEL + (8 - ich).ToString() + TEXTBOX_STR]).Enabled = false;
            }
        }

        /// <summary>
        /// Disables the offset, gain, error clear and error details buttons and moves focus to
        /// Close, which stays enabled; nothing in this class enables them again.
        /// </summary>
        public override void KillButtonEnable()
        {
            m_offsetButton.Enabled = false;
            m_gainButton.Enabled = false;
            m_errClearButton.Enabled = false;
            m_errDetailsButton.Enabled = false;
            m_closeButton.Focus();

        }

        /// <summary>
        /// Passes the handler by reference with 1000, the same value given to StartErrorWatch and
        /// TimerBase; a false result disables the operation buttons as a communication failure
        /// does.
        /// </summary>
        private void OnErrorClear()
        {
            // エラークリア実行
            if (!ClearError(ref m_handler, 1000))
            {
                KillButtonEnable();
            }
        }

        /// <summary>
        /// Runs on every FormClosing, whether from the Close button, Esc (Close is the
        /// CancelButton) or the title bar. While m_formLoading is set, which happens only inside
        /// the Load handler, it returns at once; otherwise the mask from GetModifyStatus and the
        /// event args go to CancelBase.
        /// </summary>
        private void OnCancel(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_formLoading)
            {
                return;
            }
            else
            {
                UInt16 ucChInfo;
                ucChInfo = GetModifyStatus();
                CancelBase(ref m_handler, ucChInfo, OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 1000, e);
            }
        }
        /// <summary>
        /// Example: with m_channelNum 4 and CH1 and CH3 checked, the loop sets bits 0 and 2 and
        /// returns 5. A checked box above m_channelNum is ignored, and eight channels fit in the
        /// low byte.
        /// </summary>
        private UInt16 GetChSelectInfo()
        {
            UInt16 _chsInfo = 0;

            // check boxから設定チャンネル取得
            for (int i = 1; i <= m_channelNum; i++)
            {
                // チェック確認
                if (((CheckBox)m_groupBox.Controls[OFFSET_CHANNEL + i.ToString() + CHECKBOX_STR]).Checked)
                {
                    _chsInfo |= (UInt16)(1 << (i - 1));
                }
            }
            return _chsInfo;
        }

        //引数 Status
        private void SetStatusDisp(String controlID)
        {
            // controlID picks the column: OFFSET_CHANNEL writes the offset boxes, GAIN_CHANNEL the
            // gain boxes. Every checked channel up to m_channelNum gets the same result string,
            // while unchecked channels keep their earlier text.
            String str = "";

            str = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_RESULT);

            //使用するchだけ指定
            for (int i = 1; i <= m_channelNum; ++i)
            {
                if (((CheckBox)m_groupBox.Controls[OFFSET_CHANNEL + i.ToString() + CHECKBOX_STR]).Checked)
                {
                    ((TextBox)m_groupBox.Controls[controlID + i.ToString() + TEXTBOX_STR]).Text = str;
                }
            }
        }

        /// <summary>
        /// Sets bit i-1 when channel i's offset or gain box holds any text; in this class only
        /// SetStatusDisp fills them. For example, an offset write on CH2 followed by a gain write
        /// on CH3 yields 0x0006.
        /// </summary>
        private UInt16 GetModifyStatus()
        {
            UInt16 _ch = 0;

            for (int i = 1; i <= m_channelNum; ++i)
            {
                // dataが変更されているか
                TextBox offsettext = (TextBox)m_groupBox.Controls[OFFSET_CHANNEL + i.ToString() + TEXTBOX_STR];
                TextBox gaintext = (TextBox)m_groupBox.Controls[GAIN_CHANNEL + i.ToString() + TEXTBOX_STR];
                if (!(offsettext.Text.Equals("") && gaintext.Text.Equals("")))
                {
                    _ch |= (UInt16)(1 << (i - 1));
                }
            }
            return _ch;
        }

        #region event

        //offset 設定button
        private void OffsetButton_Click(object sender, EventArgs e)
        {
            // チャンネル指定は入っているか
            OnSetOffset();
        }

        //gain 設定button
        private void GainButton_Click(object sender, EventArgs e)
        {
            OnSetGain();
        }

        //エラークリアボタン
        private void ErrClearButton_Click(object sender, System.EventArgs e)
        {
            OnErrorClear();
        }

        //閉じるボタン
        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so OnCancel runs before the form goes away.
            Close();
        }

        //フォームロード
        private void OffsetGainADDlg_Load(object sender, System.EventArgs e)
        {
            // m_formLoading stays true while the error watch starts, the unit name is filled and
            // unused channels are disabled, so a FormClosing raised meanwhile skips CancelBase.
            m_formLoading = true;
            StartErrorWatch(1000);
            SetUnitName();      // ユニット名前の確認
            SetCHControl();     // チャンネル数表示の更新
            m_formLoading = false;
        }
        #endregion

        //chアクセス 2ndMessageboxYetnoAnser おなじだった．
        //シフト操作・COWモード検知 シフトキー切り替え一度が切り替わる　Program Memo
        bool shiftMode()
        {
            // Called from Initialize before OnInitDialog; it reuses the offset confirmation text
            // with No as default, and declining returns false without contacting the unit.
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // ダイアログを表示する
            DialogResult reButton = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_AD_SETOFFSET_2ND_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            //Offset change キャンセル場合
            if (DialogResult.Yes != reButton)
            {
                return false;
            }
            else
            {
                // ユニットに改造を通知。
                result = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD);
                // After Yes, ShiftMode must return success. A timeout shows a message, any other
                // result fails silently, and either way Initialize then releases the handler.
                if (result != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                {
                    // ShiftMode要求タイムアウト
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                    {
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_GENERAL_DEST_IND), m_stringTable.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }

        /// <summary>
        /// タイマー機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimer(object sender, System.EventArgs e)
        {
            // Each tick hands all periodic work to TimerBase with the AD group and the same 1000
            // value used by StartErrorWatch and ClearError.
            TimerBase(ref m_handler, OffsetGainCabHandler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, 1000);
        }

        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            OnUnitErrorDetails();
        }

        #region Windows Forms デザイナで作成されたメソッド。

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, then lets the base dispose the form and its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //「デザイナで変更可能」な記述は最後に記述すること、
        //それ以外を記述したい場合は「からぼたんの記述」のように別のInitializeComponentを作ること
        //ただし、「デザイナで変更可能」なメソッドの記載はこのメソッドのみ
        private void InitializeComponent()
        {
            this.m_description = new System.Windows.Forms.Label();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_gainButton = new System.Windows.Forms.Button();
            this.m_offsetButton = new System.Windows.Forms.Button();
            this.m_offsetCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh8CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh7CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh6CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh5CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh4CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh3CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh2CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh1CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainStateLabel = new System.Windows.Forms.Label();
            this.m_offsetStateLabel = new System.Windows.Forms.Label();
            this.m_chSelectLabel = new System.Windows.Forms.Label();
            this.m_errClearButton = new System.Windows.Forms.Button();
            this.m_errDetailsButton = new System.Windows.Forms.Button();
            this.m_errCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errCodeLabel = new System.Windows.Forms.Label();
            this.m_unitNameTextBox = new System.Windows.Forms.TextBox();
            this.m_unitNameLabel = new System.Windows.Forms.Label();
            this.m_headlineLabel = new System.Windows.Forms.Label();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_description
            // 
            this.m_description.AutoSize = true;
            this.m_description.Location = new System.Drawing.Point(10, 330);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(0, 12);
            this.m_description.TabIndex = 9;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_gainButton);
            this.m_groupBox.Controls.Add(this.m_offsetButton);
            this.m_groupBox.Controls.Add(this.m_offsetCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh8CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainStateLabel);
            this.m_groupBox.Controls.Add(this.m_offsetStateLabel);
            this.m_groupBox.Controls.Add(this.m_chSelectLabel);
            this.m_groupBox.Location = new System.Drawing.Point(12, 87);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(551, 229);
            this.m_groupBox.TabIndex = 2;
            this.m_groupBox.TabStop = false;
            // 
            // m_gainButton
            // 
            this.m_gainButton.Location = new System.Drawing.Point(363, 57);
            this.m_gainButton.Name = "m_gainButton";
            this.m_gainButton.Size = new System.Drawing.Size(118, 23);
            this.m_gainButton.TabIndex = 12;
            this.m_gainButton.UseVisualStyleBackColor = true;
            this.m_gainButton.Click += new System.EventHandler(this.GainButton_Click);
            // 
            // m_offsetButton
            // 
            this.m_offsetButton.AllowDrop = true;
            this.m_offsetButton.Location = new System.Drawing.Point(363, 28);
            this.m_offsetButton.Name = "m_offsetButton";
            this.m_offsetButton.Size = new System.Drawing.Size(118, 23);
            this.m_offsetButton.TabIndex = 11;
            this.m_offsetButton.UseCompatibleTextRendering = true;
            this.m_offsetButton.UseVisualStyleBackColor = true;
            this.m_offsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
            // 
            // m_offsetCh8TextBox
            // 
            this.m_offsetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh8TextBox.Location = new System.Drawing.Point(107, 191);
            this.m_offsetCh8TextBox.Name = "m_offsetCh8TextBox";
            this.m_offsetCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh8TextBox.TabIndex = 4;
            this.m_offsetCh8TextBox.TabStop = false;
            this.m_offsetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh7TextBox
            // 
            this.m_offsetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh7TextBox.Location = new System.Drawing.Point(107, 169);
            this.m_offsetCh7TextBox.Name = "m_offsetCh7TextBox";
            this.m_offsetCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh7TextBox.TabIndex = 4;
            this.m_offsetCh7TextBox.TabStop = false;
            this.m_offsetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh6TextBox
            // 
            this.m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh6TextBox.Location = new System.Drawing.Point(107, 147);
            this.m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
            this.m_offsetCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.TabIndex = 4;
            this.m_offsetCh6TextBox.TabStop = false;
            this.m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh5TextBox
            // 
            this.m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh5TextBox.Location = new System.Drawing.Point(107, 125);
            this.m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
            this.m_offsetCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.TabIndex = 4;
            this.m_offsetCh5TextBox.TabStop = false;
            this.m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh4TextBox
            // 
            this.m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh4TextBox.Location = new System.Drawing.Point(107, 103);
            this.m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
            this.m_offsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.TabIndex = 4;
            this.m_offsetCh4TextBox.TabStop = false;
            this.m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh3TextBox
            // 
            this.m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh3TextBox.Location = new System.Drawing.Point(107, 81);
            this.m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
            this.m_offsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.TabIndex = 4;
            this.m_offsetCh3TextBox.TabStop = false;
            this.m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh2TextBox
            // 
            this.m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh2TextBox.Location = new System.Drawing.Point(107, 59);
            this.m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
            this.m_offsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.TabIndex = 4;
            this.m_offsetCh2TextBox.TabStop = false;
            this.m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh8TextBox
            // 
            this.m_gainCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh8TextBox.Location = new System.Drawing.Point(231, 191);
            this.m_gainCh8TextBox.Name = "m_gainCh8TextBox";
            this.m_gainCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh8TextBox.TabIndex = 4;
            this.m_gainCh8TextBox.TabStop = false;
            this.m_gainCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh7TextBox
            // 
            this.m_gainCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh7TextBox.Location = new System.Drawing.Point(231, 169);
            this.m_gainCh7TextBox.Name = "m_gainCh7TextBox";
            this.m_gainCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh7TextBox.TabIndex = 4;
            this.m_gainCh7TextBox.TabStop = false;
            this.m_gainCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh6TextBox
            // 
            this.m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh6TextBox.Location = new System.Drawing.Point(231, 147);
            this.m_gainCh6TextBox.Name = "m_gainCh6TextBox";
            this.m_gainCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.TabIndex = 4;
            this.m_gainCh6TextBox.TabStop = false;
            this.m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh5TextBox
            // 
            this.m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh5TextBox.Location = new System.Drawing.Point(231, 125);
            this.m_gainCh5TextBox.Name = "m_gainCh5TextBox";
            this.m_gainCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.TabIndex = 4;
            this.m_gainCh5TextBox.TabStop = false;
            this.m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh4TextBox
            // 
            this.m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh4TextBox.Location = new System.Drawing.Point(231, 103);
            this.m_gainCh4TextBox.Name = "m_gainCh4TextBox";
            this.m_gainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.TabIndex = 4;
            this.m_gainCh4TextBox.TabStop = false;
            this.m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh3TextBox
            // 
            this.m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh3TextBox.Location = new System.Drawing.Point(231, 81);
            this.m_gainCh3TextBox.Name = "m_gainCh3TextBox";
            this.m_gainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.TabIndex = 4;
            this.m_gainCh3TextBox.TabStop = false;
            this.m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh2TextBox
            // 
            this.m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh2TextBox.Location = new System.Drawing.Point(231, 59);
            this.m_gainCh2TextBox.Name = "m_gainCh2TextBox";
            this.m_gainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.TabIndex = 4;
            this.m_gainCh2TextBox.TabStop = false;
            this.m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh1TextBox
            // 
            this.m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh1TextBox.Location = new System.Drawing.Point(231, 36);
            this.m_gainCh1TextBox.Name = "m_gainCh1TextBox";
            this.m_gainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.TabIndex = 4;
            this.m_gainCh1TextBox.TabStop = false;
            this.m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh1TextBox
            // 
            this.m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh1TextBox.Location = new System.Drawing.Point(107, 36);
            this.m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
            this.m_offsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.TabIndex = 4;
            this.m_offsetCh1TextBox.TabStop = false;
            this.m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh8CheckBox
            // 
            this.m_offsetCh8CheckBox.AutoSize = true;
            this.m_offsetCh8CheckBox.Location = new System.Drawing.Point(21, 193);
            this.m_offsetCh8CheckBox.Name = "m_offsetCh8CheckBox";
            this.m_offsetCh8CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh8CheckBox.TabIndex = 10;
            this.m_offsetCh8CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh7CheckBox
            // 
            this.m_offsetCh7CheckBox.AutoSize = true;
            this.m_offsetCh7CheckBox.Location = new System.Drawing.Point(21, 171);
            this.m_offsetCh7CheckBox.Name = "m_offsetCh7CheckBox";
            this.m_offsetCh7CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh7CheckBox.TabIndex = 9;
            this.m_offsetCh7CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh6CheckBox
            // 
            this.m_offsetCh6CheckBox.AutoSize = true;
            this.m_offsetCh6CheckBox.Location = new System.Drawing.Point(21, 149);
            this.m_offsetCh6CheckBox.Name = "m_offsetCh6CheckBox";
            this.m_offsetCh6CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh6CheckBox.TabIndex = 8;
            this.m_offsetCh6CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh5CheckBox
            // 
            this.m_offsetCh5CheckBox.AutoSize = true;
            this.m_offsetCh5CheckBox.Location = new System.Drawing.Point(21, 127);
            this.m_offsetCh5CheckBox.Name = "m_offsetCh5CheckBox";
            this.m_offsetCh5CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh5CheckBox.TabIndex = 7;
            this.m_offsetCh5CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh4CheckBox
            // 
            this.m_offsetCh4CheckBox.AutoSize = true;
            this.m_offsetCh4CheckBox.Location = new System.Drawing.Point(21, 105);
            this.m_offsetCh4CheckBox.Name = "m_offsetCh4CheckBox";
            this.m_offsetCh4CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh4CheckBox.TabIndex = 6;
            this.m_offsetCh4CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh3CheckBox
            // 
            this.m_offsetCh3CheckBox.AutoSize = true;
            this.m_offsetCh3CheckBox.Location = new System.Drawing.Point(21, 83);
            this.m_offsetCh3CheckBox.Name = "m_offsetCh3CheckBox";
            this.m_offsetCh3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh3CheckBox.TabIndex = 5;
            this.m_offsetCh3CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh2CheckBox
            // 
            this.m_offsetCh2CheckBox.AutoSize = true;
            this.m_offsetCh2CheckBox.Location = new System.Drawing.Point(21, 61);
            this.m_offsetCh2CheckBox.Name = "m_offsetCh2CheckBox";
            this.m_offsetCh2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh2CheckBox.TabIndex = 4;
            this.m_offsetCh2CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh1CheckBox
            // 
            this.m_offsetCh1CheckBox.AutoSize = true;
            this.m_offsetCh1CheckBox.Location = new System.Drawing.Point(21, 39);
            this.m_offsetCh1CheckBox.Name = "m_offsetCh1CheckBox";
            this.m_offsetCh1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh1CheckBox.TabIndex = 3;
            this.m_offsetCh1CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_gainStateLabel
            // 
            this.m_gainStateLabel.AutoSize = true;
            this.m_gainStateLabel.Location = new System.Drawing.Point(240, 18);
            this.m_gainStateLabel.Name = "m_gainStateLabel";
            this.m_gainStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_gainStateLabel.TabIndex = 2;
            // 
            // m_offsetStateLabel
            // 
            this.m_offsetStateLabel.AutoSize = true;
            this.m_offsetStateLabel.Location = new System.Drawing.Point(112, 18);
            this.m_offsetStateLabel.Name = "m_offsetStateLabel";
            this.m_offsetStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_offsetStateLabel.TabIndex = 1;
            // 
            // m_chSelectLabel
            // 
            this.m_chSelectLabel.AutoSize = true;
            this.m_chSelectLabel.Location = new System.Drawing.Point(19, 18);
            this.m_chSelectLabel.Name = "m_chSelectLabel";
            this.m_chSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_chSelectLabel.TabIndex = 0;
            // 
            // m_errClearButton
            // 
            this.m_errClearButton.Enabled = false;
            this.m_errClearButton.Location = new System.Drawing.Point(384, 63);
            this.m_errClearButton.Name = "m_errClearButton";
            this.m_errClearButton.Size = new System.Drawing.Size(182, 23);
            this.m_errClearButton.TabIndex = 14;
            this.m_errClearButton.UseVisualStyleBackColor = true;
            this.m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
            // 
            // m_errDetailsButton
            // 
            this.m_errDetailsButton.Enabled = false;
            this.m_errDetailsButton.Location = new System.Drawing.Point(469, 34);
            this.m_errDetailsButton.Name = "m_errDetailsButton";
            this.m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
            this.m_errDetailsButton.TabIndex = 13;
            this.m_errDetailsButton.UseVisualStyleBackColor = true;
            this.m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
            // 
            // m_errCodeTextBox
            // 
            this.m_errCodeTextBox.Location = new System.Drawing.Point(384, 36);
            this.m_errCodeTextBox.Name = "m_errCodeTextBox";
            this.m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
            this.m_errCodeTextBox.TabIndex = 5;
            this.m_errCodeTextBox.TabStop = false;
            this.m_errCodeTextBox.Text = "---";
            this.m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errCodeLabel
            // 
            this.m_errCodeLabel.AutoSize = true;
            this.m_errCodeLabel.Location = new System.Drawing.Point(321, 39);
            this.m_errCodeLabel.Name = "m_errCodeLabel";
            this.m_errCodeLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errCodeLabel.TabIndex = 4;
            // 
            // m_unitNameTextBox
            // 
            this.m_unitNameTextBox.Location = new System.Drawing.Point(120, 36);
            this.m_unitNameTextBox.Name = "m_unitNameTextBox";
            this.m_unitNameTextBox.Size = new System.Drawing.Size(194, 19);
            this.m_unitNameTextBox.TabIndex = 3;
            this.m_unitNameTextBox.TabStop = false;
            this.m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_unitNameLabel
            // 
            this.m_unitNameLabel.AutoSize = true;
            this.m_unitNameLabel.Location = new System.Drawing.Point(31, 39);
            this.m_unitNameLabel.Name = "m_unitNameLabel";
            this.m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
            this.m_unitNameLabel.TabIndex = 2;
            // 
            // m_headlineLabel
            // 
            this.m_headlineLabel.AutoSize = true;
            this.m_headlineLabel.Location = new System.Drawing.Point(13, 13);
            this.m_headlineLabel.Name = "m_headlineLabel";
            this.m_headlineLabel.Size = new System.Drawing.Size(0, 12);
            this.m_headlineLabel.TabIndex = 1;
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(457, 343);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(106, 23);
            this.m_closeButton.TabIndex = 1;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OffsetGainADDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(576, 378);
            this.Controls.Add(this.m_description);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_errClearButton);
            this.Controls.Add(this.m_errDetailsButton);
            this.Controls.Add(this.m_errCodeTextBox);
            this.Controls.Add(this.m_errCodeLabel);
            this.Controls.Add(this.m_unitNameTextBox);
            this.Controls.Add(this.m_unitNameLabel);
            this.Controls.Add(this.m_headlineLabel);
            this.Controls.Add(this.m_closeButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetGainADDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            this.Load += new System.EventHandler(this.OffsetGainADDlg_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
