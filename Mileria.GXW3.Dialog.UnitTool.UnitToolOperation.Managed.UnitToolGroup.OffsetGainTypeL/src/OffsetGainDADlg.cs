/*
 * Adjusts the offset and gain of a unit with up to eight channels, one channel at a time, through
 * the `m_handler` object. The constructor localizes the form, builds the designer controls and
 * links them to the `m_mfc*` fields. `Initialize` then runs `base.Initialize(1)` and `shiftMode`,
 * which may ask the user to switch the unit's mode, before `OnInitDialog`. The Load handler reads
 * the unit's error code, limits the channel list to 4 or 8 entries by unit code, and sets default
 * choices. The plus and minus buttons both lead to `OnSetTuning`, which validates the amount,
 * sends a one-bit channel mask and a signed value to `SetOffset` or `SetGain`, then checks the
 * error code. Error watching is stopped for the length of each adjustment, and `m_formLoading`
 * keeps the FormClosing handler from running `CancelBase` while Load is still running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL
{
    /// <summary>
    /// ADA Type L 用オフセットゲイン調整クラス
    /// </summary>
    public partial class OffsetGainDADlg : OffsetGainDlg
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OffsetGainDADlg()
        {
            // The string table is created before anything else because the font name and the
            // culture check below both come from it.
            m_stringTable = StringTable.CreateStringTable<OffsetGainDADlg>(this);
            //言語に合わせたフォント名に変更
            //Control管理クラスの呼び出し
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            //韓国語・中国語(繁体字)選択時フォントサイズ調整
            //DPI設定100%でスタートメニューから起動時、GXパラメータ設定により起動した時と同じ見た目にする
            if ((m_stringTable.GetCulture() == "ko-KR") || (m_stringTable.GetCulture() == "zh-TW"))
            {
                // For Korean and Traditional Chinese the form font is rebuilt at 8 points, keeping
                // its name, style, charset and vertical flag. This runs before
                // InitializeComponent, so child controls that set no font of their own pick up the
                // new one through the ambient Font property.
                int fontSize = 8;

                this.Font = new System.Drawing.Font(this.Font.Name, fontSize,
                                            this.Font.Style, System.Drawing.GraphicsUnit.Point,
                                            ((System.Byte)(this.Font.GdiCharSet)), this.Font.GdiVerticalFont);

            }
            // Every designer control field is null until this returns, so all control setup in the
            // constructor must come after it.
            InitializeComponent();
            // Receives only the form's top-level Controls collection.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
            // The timer is created and hooked to OnTimer here but not started, and no interval is
            // set in this method.
            m_timer = new System.Windows.Forms.Timer();
            m_timer.Tick += new EventHandler(OnTimer);
            //unit名
            m_mfcUnitName = m_unitNameTextBox;
        //エラー番号
            m_mfcErrCode = m_errCodeTextBox;
        //エラー詳細ボタン
            m_mfcUnitErrDetails = m_errDetailsButton;
        //エラークリアボタン
            m_mfcErrClear = m_errClearButton;
        //閉じるボタン
            m_mfcClose = m_closeButton;
            // The unit name, the error code and the sixteen per-channel result boxes only display
            // values; together with TabStop false from the designer, the user cannot edit them or
            // tab into them.
            m_unitNameTextBox.ReadOnly = true;
            m_errCodeTextBox.ReadOnly = true;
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
            //CHコンボボックスへの直接入力を禁止
            m_chComboBox.DropDownStyle = ComboBoxStyle.DropDownList;


            //ダイアログのタイトル
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_TITLE);
            //ラベルのタイトル
            m_headlineLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_HEADLINE);
            //ユニット名ラベルのテキスト
            m_unitNameLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_UNIT_NAME);
            //エラー番号ラベルのテキスト
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_ERR_CODE);
            //エラー詳細ボタンのテキスト
            m_errDetailsButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_ERR_DETAIL);
            //エラークリアボタンのテキスト
            m_errClearButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_ERR_CLEAR);

            //調整するチャンネル番号とオフセット、ゲイン調整のラベルテキスト
            m_groupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_TITLE);
            //CHセレクトコンボボックスのラベルテキスト
            m_chNoSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_SELECT_CH);
            //Offsetラジオボタンのラベルテキスト
            m_offsetRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_RADIOLABEL_OFFSET);
            //Gainラジオボタンのラベルテキスト
            m_gainRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_RADIOLABEL_GAIN);
            //オフセット値ラベルのテキスト
            m_adjustLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_OFFSET_VALUE);
            //＋調整ボタンのテキスト
            m_plusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_PLUS_ADJUSTMENT);
            //－調整ボタンのテキスト
            m_minusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_MINUS_ADJUSTMENT);
            //現在の調整内容リストラベルのテキスト
            m_chNoLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CURRENT_STATE);
            //現在の調整内容リスト_Offset見出しラベルのテキスト
            m_offsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_OFFSET);
            //現在の調整内容リスト_Gain見出しラベルのテキスト
            m_gainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_GAIN);
            //現在の調整内容リスト_Ch1のOffsetのラベルのテキスト
            m_offsetCh1Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH1);
            //現在の調整内容リスト_Ch2のOffsetのラベルのテキスト
            m_offsetCh2Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH2);
            //現在の調整内容リスト_Ch3のOffsetのラベルのテキスト
            m_offsetCh3Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH3);
            //現在の調整内容リスト_Ch4のOffsetのラベルのテキスト
            m_offsetCh4Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH4);
            //現在の調整内容リスト_Ch5のOffsetのラベルのテキスト
            m_offsetCh5Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH5);
            //現在の調整内容リスト_Ch6のOffsetのラベルのテキスト
            m_offsetCh6Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH6);
            //現在の調整内容リスト_Ch7のOffsetのラベルのテキスト
            m_offsetCh7Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH7);
            //現在の調整内容リスト_Ch8のOffsetのラベルのテキスト
            m_offsetCh8Label.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CH8);
            //説明のテキスト
            m_description.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_NOTE);
            //閉じるボタンのテキスト
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_CLOSE);

        }
        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        public Boolean Initialize()
        {
            // If base initialization fails, the unit's mode is never queried and no prompt is
            // shown.
            if (!base.Initialize(1))
            {
                return false;
            }

            // shiftMode returns false when the mode read fails, the mode is unknown, the user
            // declines the switch, or the switch fails. Some of these cases have already shown a
            // message box.
            if (shiftMode() != true)
            {
                return false;
            }

            // Reached only after the unit is in a mode where the adjustment calls can be used.
            OnInitDialog();

            return true;
        }

        /// <summary>
        /// ダイアログを閉じる際に呼ばれるメソッド
        /// </summary>
        public void Dispose()
        {
            //Dz Client破棄
            if (m_handler != null)
            {
                // Clearing `m_handler` after releasing its client makes a second call to Dispose
                // skip the release.
                m_handler.DisposeDzClient();
                m_handler = null;
            }

            //ベースのDispose処理を呼出
            base.Dispose();
        }

        /// <summary>
        ///調整するチャンネル番号に合わせてチャンネルのビットマスクを生成する
        /// </summary>
        /// <returns></returns>
        private ushort GetChSelectInfo()
        {
            // Builds a mask with one bit set for the selected channel, as SetOffset and SetGain
            // expect.
            int chNumber = 0;
            int bitMask = 0;

            chNumber = m_chComboBox.SelectedIndex;

            // Example: CH3 has index 2, so the mask is 1 << 2 = 0x0004; CH8 (index 7) gives
            // 0x0080.
            bitMask = (int)(bitMask | (1 << chNumber));

            // The combo holds at most eight items, so the index is at most 7 and the shifted bit
            // fits in 16 bits.
            return (ushort)bitMask;
        }

        /// <summary>
        /// ボタン無効化
        /// </summary>
        public override void KillButtonEnable()
        {
            // Used after a communication failure. It disables both adjust buttons and both error
            // buttons, then moves focus to Close, which is left as the only way out.
            m_minusButton.Enabled = false;
            m_plusButton.Enabled = false;
            m_errClearButton.Enabled = false;
            m_errDetailsButton.Enabled = false ;
            m_closeButton.Focus();
        }


        /// <summary>
        /// 現在の調整内容の欄に実行中と表示する
        /// </summary>
        /// <param name="controlID">調整値表示用TextBoxの共通ID名</param>
        private void SetStatusDisp(String controlID)
        {
            // Finds the result box by its control name. For example, "m_offsetCh" with index 2
            // becomes "m_offsetCh3TextBox". The lookup is done in `m_groupBox.Controls` because
            // the designer adds those boxes to the group box, not to the form, so renaming a box
            // breaks this lookup.
            int chNumber = 0;
            String tempValue = "";

            // The selected channel's cell is overwritten with the localized "execution" text, not
            // with a numeric value.
            tempValue = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_EXECUTION);

            chNumber = m_chComboBox.SelectedIndex;

            ((TextBox)m_groupBox.Controls[controlID + (chNumber + 1).ToString() + "TextBox"]).Text = tempValue;
        }
        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, FormClosingEventArgs e)
        {
            // The Load handler can call Close while `m_formLoading` is still true (when the first
            // error-code read fails); this check keeps CancelBase from running in that case.
            if (!m_formLoading)
            {
                // Called with the same 1 and 5000 values that Initialize and the other base calls
                // use.
                CancelBase(ref m_handler, 1, 5000, e);
            }
        }

        /// <summary>
        /// Closeボタン押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the cancel logic in OnCancel also runs for this button.
            // The Esc key reaches the same path because the designer makes this button the form's
            // CancelButton.
            Close();
        }

        /// <summary>
        /// エラー詳細ボタン押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            // Delegates to the shared error-details handling.
            OnUnitErrorDetails();
        }

        /// <summary>
        /// エラークリアボタン押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            // Goes through OnErrorClear, so a failed clear disables the buttons.
            OnErrorClear();
        }

        /// <summary>
        /// ＋調整ボタン押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlusButton_Click(object sender, EventArgs e)
        {

            // TUNING_TYPE_PLUS (1) leaves the entered amount positive.
            OnSetTuning(TUNING_TYPE_PLUS);
        }

        /// <summary>
        /// －調整ボタン押下ハンドル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinusButton_Click(object sender, EventArgs e)
        {
            // TUNING_TYPE_MINUS (2) makes OnSetTuning negate the entered amount.
            OnSetTuning(TUNING_TYPE_MINUS);
        }

        /// <summary>
        /// 調整ボタン押下後の処理
        /// 入力値、状態をチェックし、問題なければAPIを呼び調整を行う
        /// </summary>
        /// <param name="tuningType">＋調整ボタンか－調整ボタンかを区別する</param>
        private void OnSetTuning(int tuningType)
        {
            // The wait cursor is set first, and every return path below puts back the default
            // cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // エラー発生時、調整せずに戻る
            if (GetErrFlg())
            {
                // An error is already flagged, so the method returns before error watching is
                // stopped; watching keeps running unchanged.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_POLLING_ERROR),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                // Restores the cursor on this early exit.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            // ポーリングスレッドを止める
            StopErrorWatch();

            // The channel is captured after error watching stops, from whichever combo item is
            // selected at that moment.
            UInt16 chSelectInfo = 0;

            //調整するチャンネルのビットマスクを作る
            chSelectInfo = GetChSelectInfo();

            //######################################################
            //入力した値を検査するためにいったん値を入れる変数
            String checkInputValue = m_adjustComboBox.Text;

            // TryParse leaves 0 for empty text, non-digits or values outside the short range, and
            // 0 then fails the range check below.
            short inputValue = 0;

            //######################################
            //入力値をShort型に変換する
            //######################################
            short.TryParse(checkInputValue, out inputValue);

            //######################################
            //入力値をチェックする
            //######################################
            if ((1 > inputValue) || (3000 < inputValue))
            {
                // Only 1 to 3000 inclusive is accepted. For example "0" or "3500" lands here, and
                // nothing is sent to the unit.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_INPUTVALUE_CHECK),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                // Selects the rejected text and focuses the combo so the user can type over it.
                m_adjustComboBox.SelectAll();
                m_adjustComboBox.Focus();
                // Error watching was stopped above, so it is restarted before leaving.
                StartErrorWatch(5000);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            else if (TUNING_TYPE_MINUS == tuningType)
            {
                // The minus button only flips the sign: "500" becomes -500.
                inputValue = (short)(inputValue * -1);
            }

            //true：Offsetラジオボタンを選択している　 false：Gainラジオボタンを選択している
            bool radioSelected = m_offsetRadioButton.Checked;

            // These two are set together with the call below, so the later steps know which column
            // to mark and which timeout text to show.
            String controlID = "";
            int stringTableID = 0;

            // Starts as FAILURE until one of the two calls below assigns a result.
            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // Load checks the offset radio button, so one of the two buttons is always selected
            // and exactly one API call runs.
            if (true == radioSelected)
            {
                // The signed amount is passed as its 16-bit pattern. In the default unchecked
                // context, -500 becomes 65036 and +500 stays 500.
                retVal = m_handler.SetOffset(chSelectInfo, (UInt16)inputValue);
                controlID = "m_offsetCh";
                stringTableID = (int)GXW3StringID.IDS_INTELLIOFFSET_OFFSET_TIMEOUT;
            }
            else
            {
                // Same channel mask and encoding as the offset call.
                retVal = m_handler.SetGain(chSelectInfo, (UInt16)inputValue);
                controlID = "m_gainCh";
                stringTableID = (int)GXW3StringID.IDS_INTELLIOFFSET_GAIN_TIMEOUT;
            }

            // On failure, `m_commErr` is set and the buttons are disabled, and error watching is
            // not restarted on this path.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal)
            {
                m_commErr = true;
                //通信エラー
                KillButtonEnable();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            // On a timeout, the message matches the chosen kind (offset or gain), watching
            // restarts, and the channel cell is not marked.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal)
            {
                //CABからの返答がタイムアウト
                MessageBox.Show(m_stringTable.GetString((GXW3StringID)stringTableID),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                StartErrorWatch(5000);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            //######################################
            //エラー番号を取得する

            UInt16 pErrCode = 0;

            // The error code is read only after a successful set, to learn whether the unit
            // accepted the change.
            retVal = m_handler.GetErrorCode(ref pErrCode);

            // Any result other than SUCCESS here, including a timeout, is handled as a
            // communication error.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal)
            {
                m_commErr = true;
                //通信エラー
                KillButtonEnable();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }

            // A nonzero code updates the error controls and shows the polling-error message, and
            // the cell is not marked.
            if (0 != pErrCode)
            {
                ChangeErrorControls(pErrCode, true);
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_POLLING_ERROR),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            else
            {
                // With no error, the chosen channel's offset or gain cell shows the execution
                // text, and the setting flag is raised.
                SetStatusDisp(controlID);
                SetSettingFlg(true);
            }

            // ポーリングスレッドを再起動させる
            StartErrorWatch(5000);

            // Reached only on the normal path, after error watching has been restarted.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// タイマーイベントで最終のポーリング結果を取得し、ユニットの状態を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimer(object sender, EventArgs e)
        {
            // ユニットステータスの情報を取得する
            TimerBase(ref m_handler, 5000);
        }

        /// <summary>
        /// SetCHコンボボックス
        /// </summary>
        /// <param name="unitCode">Units Code</param>
        private void SetCHCombo(UInt32 unitCode)
        {
            // Unit code L60DA4 gets four channels; every other code gets eight.
            int dispCount = 0;

            if (INTELLIOFFSETGAIN_UNITCODE_L60DA4 == unitCode)
            {
                dispCount = 4;
            }
            else
            {
                dispCount = 8;
            }

            // Removes items from the end backwards, so each index is still valid when it is
            // removed. For four channels it removes indexes 7, 6, 5 and 4, leaving CH1 to CH4; for
            // eight channels the loop does not run. This assumes the designer's eight items are
            // still all present.
            for (int combocnt = 7; combocnt >= dispCount; combocnt--)
            {
                m_chComboBox.Items.RemoveAt(combocnt);
            }

            // Disables the result rows for the channels that were just removed from the list.
            SetCHControl(dispCount);

            // Selecting CH1 here means GetChSelectInfo starts with the mask 0x0001.
            m_chComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 使用しないチャンネルの現在の調整内容のコントロールを無効にする
        /// </summary>
        /// <param name="chGroup">使用するチャンネル数</param>
        private void SetCHControl(int chGroup)
        {
            // Channel counts outside 1 to 8 leave every row enabled.
            if ((0 >= chGroup) || (8 < chGroup))
            {
                return;
            }

            int count = 0;

            // Example: with chGroup 4, count is 4, and the loop disables the label and both result
            // boxes for channels 5 to 8.
            count = 8 - chGroup;
            for (int i = 0; i < count; i++)
            {
                ((Label)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i).ToString() + "Label"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i).ToString() + "TextBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + i).ToString() + "TextBox"]).Enabled = false;
            }
        }
        /// <summary>
        /// エラークリア関数
        /// エラークリアに失敗した場合はボタンを無効化する
        /// </summary>
        private void OnErrorClear()
        {
            // A failed clear disables the adjust and error buttons.
            if (!ClearError(ref m_handler,5000))
            {
                KillButtonEnable();
            }
        }

        /// <summary>
        /// キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_adjustComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the adjust combo's text; every other character is
            // marked handled and dropped. The range check in OnSetTuning still applies to whatever
            // text ends up there.
            if (char.IsDigit(e.KeyChar) || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ダイアログが初めて表示されるときに発生する
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OffsetGainDADlg_Load(object sender, EventArgs e)
        {
            // Starts as FAILURE until the error-code read below assigns a result.
            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Set before anything that might call Close, so OnCancel skips CancelBase during load.
            m_formLoading = true;

            // 初回起動
            StartErrorWatch(5000);

            // エラー番号を取得
            UInt16 pErrCode = 0;
            // This is the first exchange with the unit after error watching starts.
            retVal = m_handler.GetErrorCode(ref pErrCode);
            //通信失敗した場合はダイアログを表示せずに戻る
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal)
            {
                // Closing from inside Load keeps the dialog from appearing. `m_formLoading` stays
                // true on this path, so OnCancel skips CancelBase.
                Close();
                return;
            }

            // エラー発生時エラー情報クリア要求
            if (0 != pErrCode)
            {
                // An error the unit already holds is cleared at startup; if the clear fails, the
                // buttons are disabled.
                OnErrorClear();
            }

            // Fills in the unit name before the description and channel setup below.
            SetUnitName();

            //説明ラベルテキストの変更
            String tempDescription = "";
            // Unit code L60AD4 gets its own hint text; every other code gets the general one.
            if (INTELLIOFFSETGAIN_UNITCODE_L60AD4 == m_unitCode)
            {
                tempDescription = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_DESCRIPTION_AIF);
            }
            else
            {
                tempDescription = m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_DESCRIPTION);
            }
            // The chosen text goes to the hint label inside the group box, not to `m_description`.
            m_hintLabel.Text = tempDescription;
            //CH選択コンボボックスをユニット合わせて初期設定
            SetCHCombo(m_unitCode);

            // The limit is four characters (INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN), so "3000" fits,
            // while "9999" also fits and is rejected only by the range check in OnSetTuning.
            m_adjustComboBox.MaxLength = INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN;
            //調整値コンボボックスの先頭を選択
            m_adjustComboBox.SelectedIndex = 0;
            //オフセットを選択状態にする
            m_offsetRadioButton.Checked = true;

            // Reset only on the normal path, after all defaults are in place.
            m_formLoading = false;
        }


        /// <summary>
        /// 各APIが使えるモードに変える
        /// </summary>
        /// <returns>APIが使用可能なモードに遷移成功した場合true</returns>
        private bool shiftMode()
        {
            //APIに渡す引数の宣言
            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Starts as UNKNOWN, so a read that never sets the mode is not mistaken for a usable
            // one.
            OffsetGainCabHandler.OFFSETGAIN_MODE pMode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            //現在のモードを取得
            retVal = m_handler.GetMode( ref pMode);

            //取得失敗
            if (retVal != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS )
            {
                // A failed mode read returns false without showing any message.
                return false;
            }

            //使用可能なモードになっていない
            if (pMode == OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN)
            {
                // An unknown mode shows the mode-failure message, and no switch is attempted.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_MODE_FAILURE),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);

                return false;
            }
            //オンラインモードのときODPプロトコルモードへ遷移しますか？
            else if (pMode == OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD)
            {
                // Button2 (No) is the default answer, so pressing Enter declines the switch.
                DialogResult commTemp = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_MODE_CHANGE_MSG),
                                           m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME)
                                         , MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button2);

                //「はい」以外選択
                if (DialogResult.Yes != commTemp)
                {
                    // Any answer other than Yes stops initialization without changing the unit's
                    // mode.
                    return false;
                }
                else
                {
                    //ODPプロトコルモードへの遷移を行う
                    //第2引数は回数を指定する
                    retVal = m_handler.ShiftMode( OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 1);

                    //取得失敗
                    if (retVal != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                    {
                        //CABからの返答がタイムアウト
                        if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal)
                        {
                            // Only a timeout gets a message here; other failed switches return
                            // false silently.
                            MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_INTELLIOFFSET_MODE_TIMEOUT),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                        }

                        return false;
                    }
                }

            }
            // Every mode other than UNKNOWN and STANDARD passes without a prompt, as does a
            // STANDARD unit that was switched successfully.
            return true;
        }

        /// <summary>
        /// closeボタンのPreviewKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // Marking all four arrow keys as input keys keeps the form's arrow-key focus
            // navigation from taking them while Close has focus.
            if ((keyCode == Keys.Left ) || (keyCode == Keys.Down ) ||
                (keyCode == Keys.Right ) || (keyCode == Keys.Up ))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// ErrDetailsButtonのPreviewKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // Only Left and Up are kept on the details button; Right and Down still move focus.
            if ((keyCode == Keys.Left ) || (keyCode == Keys.Up ))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// ErrClearButtonのPreviewKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // The clear button keeps Right and Down; Left and Up still move focus.
            if ((keyCode == Keys.Right ) || (keyCode == Keys.Down ))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// plusButtonのPreviewKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_plusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // The plus button keeps Left and Up, the same pair as the details button.
            if ((keyCode == Keys.Left ) || (keyCode == Keys.Up ))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// minusButtonのPreviewKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_minusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            // The minus button keeps Right and Down, the same pair as the clear button.
            if ((keyCode == Keys.Right ) || (keyCode == Keys.Down ))
            {
                e.IsInputKey = true;
            }
        }
    }
}
