/*
 * A Windows Forms dialog that drives offset and gain recording for up to six channels of one unit
 * through the OffsetGainCabHandler held in m_handler. Initialize first runs the base setup, then
 * ShiftMode moves the unit into offset-gain mode, asking the user first when the unit is in
 * standard mode; Load then reads the unit's error code and shows its name. The Offset and Gain
 * buttons both run OnSetOffSetGainDG. That method walks through reset, channel request, error
 * check, user confirmation and execution, and records in a StopPhase how far it got.
 * OnSetOffSetGainDGClosing uses that phase to refresh, interrupt or report before restarting the
 * error-watch timer. The flags m_commErr, m_errFlg, m_settingCheckFlg and m_formLoading carry
 * state between these steps, the timer and FormClose, where CloseOffsetGain may register the
 * recorded values, close the handler and return the unit to standard mode.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
using UnitOffSetGain = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR.OffsetGainCabHandler;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR
{
    /// <summary>
    /// Dialog for OffsetGainDG
    /// </summary>
    public class OffsetGainDGDlg : OffsetGainDlg
    {

        /// <summary>
        /// OffsetGainモード
        /// </summary>
        private enum OffsetGainMode
        {
            /// <summary>
            ///補正値
            /// </summary>
            Offset = 0,
            /// <summary>
            /// ゲイン値
            /// </summary>
            Gain = 1
        }

        /// <summary>
        /// 設定異常フェーズ
        /// </summary>
        private enum StopPhase
        {
            /// <summary>
            /// 未処理
            /// </summary>
            None = 0,
            /// <summary>
            /// 予備処理
            /// </summary>
            Pre = 1,
            /// <summary>
            /// チャンネル指定要求
            /// </summary>
            Channel = 2,
            /// <summary>
            /// 確認メッセージ表示
            /// </summary>
            InkaMsg = 3,
            /// <summary>
            /// 実行要求
            /// </summary>
            Confilm = 4
        }

        /// <summary>
        /// コンポーネントの必須デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        // フォーム上のコントロール
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_headlineLabel;
        private System.Windows.Forms.Label m_unitNameLabel;
        /// <summary>
        /// Read-only unit name box; the constructor also hands it to the base field m_mfcUnitName,
        /// through which Load writes the start I/O and the unit name.
        /// </summary>
        private System.Windows.Forms.TextBox m_unitNameTextBox;
        private System.Windows.Forms.Label m_errCodeLabel;
        /// <summary>
        /// Read-only error code box that starts as "---"; the constructor hands it to the base
        /// field m_mfcErrCode.
        /// </summary>
        private System.Windows.Forms.TextBox m_errCodeTextBox;
        /// <summary>
        /// The error details and error clear buttons start disabled in InitializeComponent, and
        /// KillButtonEnable disables them again after a communication error or a failed error
        /// clear.
        /// </summary>
        private System.Windows.Forms.Button m_errDetailsButton;
        private System.Windows.Forms.Button m_errClearButton;
        /// <summary>
        /// Description text built in the constructor from two strings joined by a newline.
        /// </summary>
        private System.Windows.Forms.Label m_description;
        private System.Windows.Forms.Label m_chSelectLabel;
        private System.Windows.Forms.Label m_offsetStateLabel;
        private System.Windows.Forms.Label m_gainStateLabel;
        /// <summary>
        /// The six channel check boxes are the only channel selection for both offset and gain.
        /// GetChSelectInfo, SetStatusDisp and SetCHControl look them up by the name
        /// m_offsetChNCheckBox in m_groupBox.Controls. A renamed control, or one moved out of the
        /// group box, makes that lookup return null, and the property access then throws.
        /// </summary>
        private System.Windows.Forms.CheckBox m_offsetCh1CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh2CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh3CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh4CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh5CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh6CheckBox;
        /// <summary>
        /// Offset status boxes for channels 1 to 6 are found by the name m_offsetChNTextBox;
        /// SetStatusDisp writes the recorded-state string into the boxes of checked channels.
        /// </summary>
        private System.Windows.Forms.TextBox m_offsetCh1TextBox;
        /// <summary>
        /// Gain status boxes are found by the name m_gainChNTextBox, in the same way as the offset
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TextBox m_gainCh1TextBox;
        private System.Windows.Forms.TextBox m_gainCh2TextBox;
        private System.Windows.Forms.TextBox m_gainCh3TextBox;
        private System.Windows.Forms.TextBox m_gainCh4TextBox;
        private System.Windows.Forms.TextBox m_gainCh5TextBox;
        private System.Windows.Forms.TextBox m_gainCh6TextBox;
        private System.Windows.Forms.TextBox m_offsetCh2TextBox;
        private System.Windows.Forms.TextBox m_offsetCh3TextBox;
        private System.Windows.Forms.TextBox m_offsetCh4TextBox;
        private System.Windows.Forms.TextBox m_offsetCh5TextBox;
        private System.Windows.Forms.TextBox m_offsetCh6TextBox;
        /// <summary>
        /// The offset and gain buttons both call OnSetOffSetGainDG and differ only in the
        /// OffsetGainMode passed.
        /// </summary>
        private System.Windows.Forms.Button m_offsetButton;
        private System.Windows.Forms.Button m_gainButton;
        /// <summary>
        /// Parent of all channel controls; each by-name lookup in this class searches only its
        /// Controls collection.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBox;

        #region "フォーム初期化・破棄関連

        /// <summary>
        /// 初期化フォームメソッド
        /// </summary>
        /// <seealso cref="OffsetGainDlg.OffsetGainDlg()"/>
        public OffsetGainDGDlg()
        {
            // The string table is created first, because the font name and the culture used below
            // both come from it.
            m_stringTable = StringTable.CreateStringTable<OffsetGainDGDlg>(this);
            // Font change
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            // For specified language resource
            if( "ko-KR" == m_stringTable.GetCulture() ||
                "zh-TW" == m_stringTable.GetCulture() )
            {
                // Set your font size when you display on fixed language
                Single emSize = 8;
                // For ko-KR and zh-TW the form font is rebuilt at 8 points, keeping its name,
                // style and GDI settings; this happens before InitializeComponent runs.
                Font = new Font(Font.Name, emSize, Font.Style, 
                                GraphicsUnit.Point, Font.GdiCharSet, Font.GdiVerticalFont);
            }            
            // この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();

            // Intelli+IOテキストレンダリング設定
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // タイマー生成
            m_timer = new Timer();
            // No interval is set here; the watch is started with
            // StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD) and stopped with StopErrorWatch, and
            // each tick hands m_handler to TimerBase.
            m_timer.Tick += new EventHandler(OnTimer);

            // テキストボックス初期化
            m_mfcUnitName = m_unitNameTextBox;
            // The base fields m_mfc... point at this form's own controls so that base-class
            // helpers act on them; Load relies on m_mfcUnitName to show the unit name.
            m_mfcErrCode = m_errCodeTextBox;
            // ボタン初期化
            m_mfcUnitErrDetails = m_errDetailsButton;
            m_mfcErrClear = m_errClearButton;
            m_mfcClose = m_closeButton;
            // テキストボックスを読み取り専用へ設定
            m_unitNameTextBox.ReadOnly = true;
            // All fourteen text boxes are display-only, so the channel check boxes are the only
            // editable inputs on the form.
            m_errCodeTextBox.ReadOnly = true;
            m_offsetCh1TextBox.ReadOnly = true;
            m_offsetCh2TextBox.ReadOnly = true;
            m_offsetCh3TextBox.ReadOnly = true;
            m_offsetCh4TextBox.ReadOnly = true;
            m_offsetCh5TextBox.ReadOnly = true;
            m_offsetCh6TextBox.ReadOnly = true;
            m_gainCh1TextBox.ReadOnly = true;
            m_gainCh2TextBox.ReadOnly = true;
            m_gainCh3TextBox.ReadOnly = true;
            m_gainCh4TextBox.ReadOnly = true;
            m_gainCh5TextBox.ReadOnly = true;
            m_gainCh6TextBox.ReadOnly = true;

            // リソース文字列の取得
 
            //インテリジェントIO-OffsetGains(DG)
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_379);
            // ユニットとして設定を行いますか？
            m_headlineLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_PROMPT_465);
            // ユニット名称:
            m_unitNameLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_366);
            // エラーコード:
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_367);
            // 詳細表示
            m_errDetailsButton.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_369);
            // エラークリア
            m_errClearButton.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_368);
            // インテリジェントIO-OffsetGains(DG)
            m_groupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_379);
            // OffsetGainを実施するチャンネルを選択してください：
            m_chSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_02);
            // 補正値記録状態
            m_offsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_03);
            // ゲイン値記録状態
            m_gainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_04);
            // チャンネル１
            m_offsetCh1CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_08);
            // チャンネル２
            m_offsetCh2CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_09);
            // チャンネル３
            m_offsetCh3CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_10);
            // チャンネル４
            m_offsetCh4CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_11);
            // チャンネル５
            m_offsetCh5CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_12);
            // チャンネル６
            m_offsetCh6CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_13);
            // 補正値記録
            m_offsetButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_05);
            // ゲイン値記録
            m_gainButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_06);
            // このユニットで"補正値記録"、及びゲイン値記録"を行うと、自動的にオフセットゲインモードへ切り替わります。\n
            // 全てのチャネルの"補正値記録"及びゲイン値記録"が完了した後、モードチェンジフォームにて、\n
            // 標準モードへモード変更して下さい。
            m_description.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_07) + "\n" + 
                                 m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_LABEL_15);
            // 閉じる
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_370);
        }

        /// <summary>
        /// ダイアログの初期化を行います。
        /// </summary>
        /// <returns>処理結果。初期化に成功した場合は true。</returns>
        public override bool Initialize()
        {
            // orign
            if (!base.Initialize())
            {
                // When base initialization fails the method returns here, so ShiftMode never talks
                // to the unit.
                return false;
            }

            // shift mode
            if (!ShiftMode())
            {
                // ShiftMode returns false when the mode cannot be read, when it is unknown, when
                // the user declines the switch, or when the switch does not succeed. In each case
                // Initialize reports failure and OnInitDialog is not run.
                return false;
            }

            // dialog init
            OnInitDialog();

            return true;
        }

        /// <summary>
        /// フォームの Dispose を行う
        /// 使用中のリソースに後始末をしてから、基本クラスの Dispose 
        /// を呼び出す
        /// </summary>
        public void Dispose()
        {
            // サービスハンドラの破棄
            if (m_handler != null)
            {
                // Releases the handler's client and clears the field, so the null check in
                // CloseOffsetGain skips all unit communication if the form closes afterwards.
                m_handler.DisposeDzClient();
                m_handler = null;
            }

            // 基本クラスの Disposeを呼びます
            base.Dispose();
        }
        #endregion

        #region "設定系関連

        /// <summary>
        /// Changes mode - Offset Gain
        ///
        /// Offset or gain is recorded.
        ///
        /// <param name="mode">OFFSETGAIN mode</param>
        /// <returns>None</returns>
        private void OnSetOffSetGainDG(OffsetGainMode mode)
        {
            // The phase stays None only when every step succeeds. Each early return sets the phase
            // first, and the finally block passes it to OnSetOffSetGainDGClosing to choose the
            // cleanup.
            StopPhase phase = StopPhase.None;

            // Any exception thrown here is treated as a communication error. The finally block
            // still runs, but OnSetOffSetGainDGClosing returns at once because m_commErr is then
            // set.
            try
            {
                // 待機中カーソルに変更
                Cursor.Current = Cursors.WaitCursor;
                // Error Clear
                StopErrorWatch();
                // 選択チャンネル取得
                UInt16 chgrp = GetChSelectInfo();

                // Pre-Check
                if (!CheckForPreExecuteError(chgrp))
                {
                    // A failed pre-check (error flag set or no channel selected) has already shown
                    // its message; the Pre phase only restarts error watching.
                    phase = StopPhase.Pre;
                    return;
                }

                // ビット状態をリセットしてもらう
                if (!CheckResult(m_handler.ResetBitStatus(), mode)) { phase = StopPhase.Pre; return; }

                // チャンネル指定要求
                UnitOffSetGain.OFFSETGAIN_RESULT changeChannelResult = UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                // The caption and text picked per mode are each used once: the caption as the
                // timeout message for the channel request, and the text as the Yes/No
                // confirmation.
                string messageText = string.Empty; // 確認文言
                string messageCaption = string.Empty; // 確認文言：表題
                // The channel mask goes in the first argument for offset and in the second for
                // gain, with 0 in the other. For example, channels 1 and 3 checked give 0x0005, so
                // an offset request sends (5, 0) and a gain request sends (0, 5).
                if (mode == OffsetGainMode.Offset)
                {
                    // 補正値チャンネル指定要求
                    changeChannelResult = m_handler.ChangeChannelRequest(chgrp, (UInt16)0);
                    messageCaption = m_stringTable.GetString(GXW3StringID.IDS_UT_PROMPT_350);
                    messageText = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_081);
                }
                else
                {
                    // ゲイン値チャンネル指定要求
                    changeChannelResult = m_handler.ChangeChannelRequest((UInt16)0, chgrp);
                    messageCaption = m_stringTable.GetString(GXW3StringID.IDS_UT_PROMPT_351);
                    messageText = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_082);
                }//if (mode == OffsetGainMode.Offset)

                // A FAILURE here sets m_commErr, and a TIMEOUT shows the caption string chosen
                // above. Either way the Channel phase makes the closing step refresh and interrupt
                // the request.
                if (!CheckResult(changeChannelResult, mode, messageCaption))
                {
                    phase = StopPhase.Channel;
                    return;
                }//CheckResult

                // エラー情報取得
                UInt16 errCd = 0;
                // Reads the unit's error code after the channel request; a failed read also stops
                // in the Channel phase.
                if (!CheckResult(m_handler.GetErrorCode(ref errCd), mode))
                {
                    phase = StopPhase.Channel;
                    return;
                }//CheckResult
                 // エラー情報の場合
                if (errCd != 0)
                {
                    // 表示状態更新
                    RefreshDispState(errCd, mode);
                    // A non-zero code has already been shown by RefreshDispState with the error
                    // controls switched on; the Channel phase then refreshes and interrupts the
                    // pending request.
                    phase = StopPhase.Channel;
                    return;
                }

                // 実行確認
                DialogResult ret
                        = MessageBox.Show(
                                        messageText,
                                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2);
                // The confirmation defaults to No (Button2). Any answer other than Yes stops in
                // the InkaMsg phase, which the closing step treats like Channel.
                if (DialogResult.Yes != ret)
                {
                    phase = StopPhase.InkaMsg;
                    return;
                }//if (DialogResult.Yes!=ret)

                // OffsetGain実行
                if (!CheckResult(m_handler.ConfilmOffsetGain(), mode))
                {
                    // On success the phase stays None, and the closing step reads the error code
                    // and updates the status boxes.
                    phase = StopPhase.Confilm;
                    return;
                }

            }
            catch
            {
                // 通信エラー
                m_commErr = true;
                // Disabling the buttons here leaves only Close usable. CloseOffsetGain later sees
                // m_commErr, shows the common communication message and lets the form close.
                KillButtonEnable();
                return;
            }
            finally
            {
                // エラー監視開始
                OnSetOffSetGainDGClosing(mode, phase);
                // 待機中カーソル解除
                Cursor.Current = Cursors.Default;
            }

            return;
        }

        /// <summary>
        /// Changing display state
        /// </summary>
        /// <param name="errCode">error code</param>
        /// <param name="mode">OffsetGain mode</param>
        /// <returns>None</returns>
        private void RefreshDispState(UInt16 errCode, OffsetGainMode mode)
        {
            // OffsetGain編集チェック
            string controlID = (mode == OffsetGainMode.Offset) ? "m_offsetCh" : "m_gainCh";

            // 結果からメッセージボックス及び状態文字列を表示
            if (errCode != 0)
            {
                // controlID picks the status column: m_offsetCh for Offset and m_gainCh for Gain.
                // With a non-zero code the error controls are switched on for that code and the
                // write-failure message is shown, while the status boxes and m_settingCheckFlg
                // stay unchanged.
                ChangeErrorControls(errCode, true);

                // 書き込みに失敗しました。
                MessageBox.Show(
                            m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_MESSAGE_002),
                            m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
            else
            {
                // With a zero code the error controls are switched off and the checked channels'
                // boxes in the chosen column get the recorded-state text. m_settingCheckFlg is
                // then set, so CloseOffsetGain asks whether to update the unit's settings.
                ChangeErrorControls(errCode, false);
                // 状態文字列を表示 = 変更後
                SetStatusDisp(controlID);
                // 終了時や、画面上部へ戻った時の確認メッセージ
                m_settingCheckFlg = true;
            }
        }


        /// <summary>
        /// ディスプレイ表示へ切り替えを行い、正常であればエラーチェック要求
        /// </summary>
        /// <param name="mode">mode OffsetGain</param>
        /// <returns>None</returns>
        private void OnSetOffSetGainDGClosing(OffsetGainMode mode, StopPhase phase)
        {
            // 通信エラー
            if (m_commErr)
            {
                // After a communication error no further handler calls are made and the error
                // watch is not restarted.
                return;
            }//if (m_commErr)

            // The phase decides the cleanup. Pre only restarts the watch; Channel, InkaMsg and
            // Confilm refresh and interrupt the pending request; None (full success) refreshes and
            // shows the resulting error state.
            switch (phase)
            {
                case StopPhase.Pre:
                    // 実行してください。のみ
                    StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                    return;
                case StopPhase.Channel:
                case StopPhase.InkaMsg:
                case StopPhase.Confilm:
                    // edit state refresh
                    if (!CheckResult(m_handler.RefreshOffsetGain(), mode))
                    {
                        // A refresh FAILURE or TIMEOUT returns without restarting the error watch,
                        // which StopErrorWatch ended at the start of OnSetOffSetGainDG.
                        return;
                    }

                    // interrupt request
                    UnitOffSetGain.OFFSETGAIN_RESULT interruptResult = m_handler.InterruptOffsetGain();

                    // failure
                    if (!CheckResult(interruptResult, mode) &&
                        UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == interruptResult)
                    {
                        // Only a FAILURE result ends here. A TIMEOUT makes CheckResult show its
                        // message and return false, but the second test is then false, so the
                        // error watch is still restarted below.
                        return;
                    }

                    // エラー監視
                    StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

                    return;
                default:
                    // edit state refresh
                    if (!CheckResult(m_handler.RefreshOffsetGain(), mode))
                    {
                        // Same refresh step as above; a FAILURE or TIMEOUT returns without
                        // restarting the watch.
                        return;
                    }

                    // loas error status
                    UInt16 errorCode = 0x0000;
                    // Reads the code left by the executed recording; RefreshDispState then either
                    // shows the error or marks the checked channels as recorded.
                    if (!CheckResult(m_handler.GetErrorCode(ref errorCode),mode))
                    {
                        return;
                    }

                    // update infomation
                    RefreshDispState(errorCode, mode);

                    // エラー監視開始
                    StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

                    return;
            }//switch(phase)

        }

        /// <summary>
        /// チャンネル指定0を確認
        /// </summary>
        /// <param name="chSelectInfo">選択中チャンネル</param>
        /// <returns></returns>
        private bool CheckForPreExecuteError(UInt16 chSelectInfo)
        {
            // Builds at most one message. The error flag takes precedence over an empty channel
            // mask, so when both hold only the write-failure text is shown.
            string errText = string.Empty;

            if (m_errFlg)
            {
                errText = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_MESSAGE_002);
            }//if (m_errFlg)
            else
            {
                // ユニットが選択されていない場合
                if (chSelectInfo == 0)
                {
                    // 対象ＣＨを１つ以上選択状態にする必要があります。
                    errText = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_003);
                }//if(chSelectInfo == 0)
            }//if (m_errFlg)

            // エラー文がある場合
            if (!String.IsNullOrEmpty(errText))
            {
                // Any message means execution must not go ahead; the caller then sets the Pre
                // phase.
                MessageBox.Show(
                    errText,
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                return false;
            }//if(!String.IsNullOrEmpty(errText))

            // OKです。
            return true;
        }

        /// <summary>
        /// Result of records
        /// </summary>
        /// <param name="result">記録結果</param>
        /// <returns>表示待ち？</returns>
        private bool CheckResult(UnitOffSetGain.OFFSETGAIN_RESULT result, OffsetGainMode mode, string message = "")
        {
            // Maps a handler result to continue or stop. FAILURE marks a communication error and
            // disables the buttons, TIMEOUT shows a message, and every other value returns true.
            if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                // 通信エラー
                m_commErr = true;
                KillButtonEnable();
                return false;
            }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            
            // Timeout
            if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
            {
                // メッセージ表題が無い場合
                if (string.IsNullOrEmpty(message))
                {
                    // 補正値
                    if (mode == OffsetGainMode.Offset)
                    {
                        // 既に設定を実行しているチャンネルがあるため、設定要求
                        // をキャンセルしました。再度、確認要求を行って下さい。
                        message = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_098);
                    }//if (mode == OffsetGainMode.Offset)
                    else
                    {
                        // 既に設定を実行しているチャンネルがあるため、設定要求
                        // をキャンセルしました。再度、確認要求を行って下さい。
                        message = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_099);
                    }
                }

                // Error message
                MessageBox.Show(
                            message,
                            m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                // With no text passed, a timeout picks the mode-specific cancellation text; a
                // passed string, such as the channel request caption, is shown as the message body
                // instead. Like a failure this returns false, but it leaves m_commErr and the
                // buttons untouched so the user can retry.
                return false;
            }

            // SUCCESS, and any value that is neither FAILURE nor TIMEOUT, lets the caller
            // continue.
            return true;
        }
        #endregion

        #region "タイマー処理"

        /// <summary>
        /// Timer Process
        /// <param name="sender">Sender object</param>
        /// <param name="e">Argument</param>
        /// <returns>None</returns>
        private void OnTimer(object sender, EventArgs e)
        {
            // Each tick hands the work to the base TimerBase, passing the handler by reference and
            // the same interval used to start the watch.
            TimerBase(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD);
        }

        #endregion
       
        /// <summary>
        /// ボタンをDisale
        ///
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        public override void KillButtonEnable()
        {
            // Overrides the base method. It disables the four action buttons, which leaves Close
            // as the only usable button, and moves the focus to it.
            m_offsetButton.Enabled = false;
            m_gainButton.Enabled = false;
            m_errClearButton.Enabled = false;
            m_errDetailsButton.Enabled = false;
            // 戻るボタンに強制フォーカス
            m_closeButton.Focus();

            return;
        }

        /// <summary>
        /// エラークリア
        ///
        /// <param name="">なし</param>
        /// <returns>なし</returns>
        private void OnErrorClear()
        {
            // If ClearError fails, the dialog stops accepting actions by disabling its buttons.
            if (!ClearError(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD))
            {
                KillButtonEnable();
            }

            return;
        }

        /// <summary>
        /// フォーム閉じメッセージハンドラ
        /// </summary>
        /// <param name="sender">Objectクラスを継承する任意のクラスのインスタンス。</param>
        /// <param name="e">FormClosingEventArgsクラスのインスタンス。</param>
        /// <returns>なし。</returns>
        private void FormClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // 初期化中でない場合
            if (!m_formLoading)
            {
                // During Load m_formLoading is true. A Close from Load's failure path therefore
                // skips CloseOffsetGain, and the form closes without registering anything or
                // changing the mode.
                CloseOffsetGain(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD, e);
            }
        }



        /// <summary>
        /// 任意のチャンネルが選択状態になっているかチェック
        /// </summary>
        /// <param name="none">なし</param>
        /// <returns>選択中CH情報</returns>
        private UInt16 GetChSelectInfo()
        {
            // Builds a bit mask from the channel check boxes, where channel i sets bit i-1. For
            // example, channels 2 and 6 give 0x0002 | 0x0020 = 0x0022. With no box checked the
            // mask is 0, which CheckForPreExecuteError rejects.
            UInt16 chSelectInfo = 0;

            for (UInt16 i = 1; i <= 6; ++i)
            {
                // Looks the box up by name in m_groupBox.Controls; if the name does not match, the
                // cast yields null and the Checked access throws.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    // i is 1-based, so channel 1 is bit 0 (0x0001) and channel 6 is bit 5
                    // (0x0020); the mask never exceeds 0x003F.
                    chSelectInfo |= (UInt16)(1 << (i - 1));
                }//if (((CheckBox)m_groupBox.Controls[name]).Checked)
            }//for (UInt16 i = 1; i <= 6; ++i)

            return chSelectInfo;
        }

        /// <summary>
        /// 選択中チャンネルの表示切替
        /// </summary>
        /// <param name="controlID">OffsetGainモード</param>
        private void SetStatusDisp(string controlID)
        {
            // The same recorded-state string is written for each checked channel, in the offset or
            // gain column chosen by controlID; unchecked channels keep their text.
            string dispVal = "";
            dispVal = m_stringTable.GetString(GXW3StringID.IDS_UT_LABEL_376);

            for (UInt16 i = 1; i <= 6; ++i)
            {
                // The selection is read from the m_offsetChN check boxes in gain mode as well.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    ((TextBox)m_groupBox.Controls[(controlID + i.ToString() + "TextBox")]).Text = dispVal;
                
                }//if (((CheckBox)m_groupBox.Controls[name]).Checked)
            }//for (UInt16 i = 1; i <= 6; ++i)

        }

        /// <summary>
        /// offsetボタンをクリックイベント
        /// </summary>
        private void OffsetButton_Click(object sender, EventArgs e)
        {
            OnSetOffSetGainDG(OffsetGainMode.Offset);
        }

        /// <summary>
        /// gainボタンをクリックイベント
        /// </summary>
        private void GainButton_Click(object sender, EventArgs e)
        {
            OnSetOffSetGainDG(OffsetGainMode.Gain);
        }

        /// <summary>
        /// エラー詳細表示ボタンをクリックイベント
        /// </summary>
        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            OnUnitErrorDetails();
        }

        /// <summary>
        /// エラークリアボタンをクリックイベント
        /// </summary>
        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            OnErrorClear();
        }

        /// <summary>
        /// close ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">Objectクラスを継承する任意のクラスのインスタンス。</param>
        /// <param name="e">EventArgsクラスのインスタンス。</param>
        /// <returns>なし。</returns>
        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which runs CloseOffsetGain and may cancel the close. The
            // button is also the form's CancelButton, so Esc takes the same path.
            this.Close();

        }



        /// <summary>
        /// フォーム読み込み時の処理
        ///
        /// <param name="none">なし</param>
        /// <returns>なし</returns>
        private void OffsetGainDGDlg_Load(object sender, EventArgs e)
        {
            // error information
            UnitOffSetGain.OFFSETGAIN_RESULT ret = UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // initializing dialog
            m_formLoading = true;
            // start timer
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            // エラー情報取得
            UInt16 errCd = 0;
            // m_formLoading is set and the error watch is started before the first handler call;
            // the flag makes FormClose skip CloseOffsetGain if the form closes from here.
            ret = m_handler.GetErrorCode(ref errCd);
            // Any result other than SUCCESS stops the watch, waits one second on the UI thread and
            // closes the form; m_formLoading stays true on this path.
            if (ret != UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                StopErrorWatch();
                System.Threading.Thread.Sleep(1000);
                this.Close();
                return;
            }

            // An error code already pending when the form opens is cleared through OnErrorClear,
            // which disables the buttons if clearing fails.
            if (errCd != 0)
            {
                OnErrorClear();
            }

            // 名前取得
            m_mfcUnitName.Text = string.Format(IO_UNIT_FORMAT,m_handler.GetStartIO(), m_handler.GetUnitName());

            // initializing dialog
            m_formLoading = false;
        }

        /// <summary>
        /// オフセットゲインモードに遷移
        ///
        /// <param name="">なし</param>
        /// <returns>基底クラスの実行結果</returns>
        private bool ShiftMode()
        {
            // Reads the current mode; a read that does not return SUCCESS makes ShiftMode return
            // false without a message.
            UnitOffSetGain.OFFSETGAIN_RESULT ret = UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // モード情報取得
            UnitOffSetGain.OFFSETGAIN_MODE mode = UnitOffSetGain.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
            ret = m_handler.GetMode(ref mode);
            if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            {
                return false;
            }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)

            // An UNKNOWN mode shows the message about using the mode change tool, and ShiftMode
            // fails.
            if (UnitOffSetGain.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN == mode)
            {
                // モードが選択されていません。モード変更ツールを使用してモードを変更してください。
                MessageBox.Show(
                           m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_015),
                           m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);

                return false;
            }

            // In STANDARD mode the user is asked, with No as the default, whether to switch to
            // offset-gain mode, and only Yes goes on to the handler's ShiftMode. Any other mode
            // returns true without a switch.
            if (UnitOffSetGain.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode)
            {
                // 現在、このユニットのオフセットゲインモードがＯＦＦの状態にあります。
                // オフセットゲインモードに切替えて使用しますか？
                DialogResult d = MessageBox.Show(
                                        m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_014),
                                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes != d)
                {
                    return false;
                }

                // Requests OFFSETGAIN mode; on SUCCESS Initialize goes on to OnInitDialog.
                ret = m_handler.ShiftMode(UnitOffSetGain.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN);
                // A result other than SUCCESS fails Initialize. Only a TIMEOUT shows a message; a
                // FAILURE returns without one.
                if (ret != UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                {
                    // timeout
                    if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
                    {
                        MessageBox.Show(
                                    m_stringTable.GetString(GXW3StringID.IDS_UT_PROMPT_464),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)

                    return false;
                }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != ret)
            }//if (OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode)

            return true;
        }

        /// <summary>
        /// ダイアログClose
        /// </summary>
        /// <param name="offsetGainCabHandler">OffsetGain処理クラス</param>
        /// <param name="interval">タイマー起動までの時間</param>
        /// <param name="e">Formclosingイベントの引数</param>
        private void CloseOffsetGain(ref UnitOffSetGain offsetGainCabHandler, UInt32 interval, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Decides whether the form may close. Each path that sets e.Cancel keeps the dialog
            // open, and each plain return lets it close.
            UnitOffSetGain.OFFSETGAIN_RESULT ret = UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // has offsetgain object  
            if (null == offsetGainCabHandler)
            {
                // Without a handler nothing is sent and the form closes.
                return;
            }//if (null == offsetGainCabHandler)

            // 通信エラー
            if (m_commErr)
            {
                // A communication error only shows the common message; nothing is registered and
                // the mode is not changed.
                MessageBox.Show(
                                m_stringTable.GetString(GXW3StringID.IDS_COMMON_PROM_COMMON_002),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                return;
            }//if (m_commErr)

            // When m_modeErr is set, the form also closes without any unit calls.
            if (m_modeErr)
            {
                return;
            }//if (m_modeErr)

            // switchInformationData is filled only after the handler has been closed.
            string switchInformationData;
            // setting check
            if (m_settingCheckFlg)
            {
                // メッセージを表示   
                // 本ユニットの設定情報を更新しますか？
                DialogResult d = MessageBox.Show(
                                            m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_047),
                                            m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                            MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button3);

                // m_settingCheckFlg is set only by a successful recording in RefreshDispState, and
                // the user is then asked with Yes/No/Cancel, with Cancel as the default. No skips
                // registration and goes on closing, while Cancel keeps the dialog open.
                if (DialogResult.Yes == d)
                {
                    // error case
                    if (m_errFlg)
                    {
                        // With the error flag set, registration is refused and the close is
                        // cancelled, so the error must be cleared first.
                        MessageBox.Show(
                                    m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_MESSAGE_002),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        e.Cancel = true;
                        
                        return;
                    }//if (m_errFlg)

                    // stop timer
                    StopErrorWatch();

                    // The error watch is stopped before registering. The cancelled paths below
                    // restart it, except the two that set m_commErr.
                    ret = offsetGainCabHandler.RegisterOffsetGain();
                    // failure
                    if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
                    {
                        // A registration FAILURE marks a communication error and keeps the form
                        // open; the next close attempt takes the m_commErr branch and closes.
                        m_commErr = true;
                        KillButtonEnable();
                        e.Cancel = true;
                        return;
                    }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)

                    // timeout
                    if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
                    {
                        // 設定ボタンが応答していないため、設定要求をキャンセルしました。
                        MessageBox.Show(
                                    m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_046),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        // restart timer
                        StartErrorWatch(interval);
                        // A timeout keeps the form open with the watch running again, so closing
                        // can be retried.
                        e.Cancel = true;

                        return;
                    }//if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)

                    // エラー状態取得
                    UInt16 errCd = 0;
                    // Any error read after registering that does not return SUCCESS is handled as
                    // a communication error.
                    if (offsetGainCabHandler.GetErrorCode(ref errCd) != UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                    {
                        m_commErr = true;
                        KillButtonEnable();
                        e.Cancel = true;
                        return;
                    }//if (offsetGainCabHandler.GetErrorCode(ref errCd) != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)

                    // A non-zero code after registering shows the error, restarts the watch and
                    // keeps the form open.
                    if (errCd != 0)
                    {
                        ChangeErrorControls(errCd,true);
                        MessageBox.Show(
                                    m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_MESSAGE_002),
                                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        // restart timer
                        StartErrorWatch(interval);
                        e.Cancel = true;

                        return;
                    }
                }//if (DialogResult.Yes == d)
                else if (DialogResult.Cancel == d)
                {
                    e.Cancel = true;
                    return;
                }//if (DialogResult.Cancel == d)
            }//if (m_settingCheckFlg)

            // stop timer
            StopErrorWatch();

            // offsetgain達モードへの遷移終了要求
            if (!offsetGainCabHandler.Close())
            {
                // If the handler's Close returns false, the form closes without reading the switch
                // data or returning to standard mode.
                return;
            }//if (!offsetGainCabHandler.Close())

            // The value is preset to "0" before the ref call, and only the value "0" below leads
            // to switching the unit back to standard mode.
            switchInformationData = "0";
            // When the switch data cannot be read, the other-unit message is shown and the form
            // closes without a mode change.
            if (!offsetGainCabHandler.GetSwitchInformationData(offsetGainCabHandler.GetSlotNoIO(), ref switchInformationData))
            {
                // 「他GXユニットがインテリジェントモードで動作しています。」は使う
                MessageBox.Show(
                                m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFILM_013),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                return;
            }

            // When nothing was recorded in this session, an informational message is shown before
            // the mode step.
            if (!m_settingCheckFlg)
            {
                // intelliplusIO-offsetGain
                MessageBox.Show(
                                m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFIRM_001),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }

            // For "0" the handler is reopened and the unit is shifted to STANDARD mode. A failed
            // Open or a FAILURE result ends without a message, a TIMEOUT shows the retry message,
            // and in each case the form closes.
            if ("0" == switchInformationData)
            {
                if (!offsetGainCabHandler.Open())
                {
                    return;
                }

                ret = offsetGainCabHandler.ShiftMode(UnitOffSetGain.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD);
                // failure
                if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)
                {
                    return;
                }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == ret)

                // timeout
                if (UnitOffSetGain.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
                {
                    // 標準モードへの切替えに失敗しました。\nもう一度標準モードへ切替えて下さい。
                    MessageBox.Show(
                                m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CONFIRM_002),
                                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                    return;
                }//if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == ret)
            }//if ("0" == switchInformationData)

            return;
        }

        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_closeButton_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Setting IsInputKey lets the listed arrow keys reach the control as input instead of
            // being used by the form to move the focus; the close button takes all four arrows.
            Keys  key = e.KeyCode;

            if (key == Keys.Left || key == Keys.Right || 
                key == Keys.Up || key == Keys.Down) {
                    e.IsInputKey = true;
            }
        }
        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_offsetCh1CheckBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            Keys  key = e.KeyCode;

            // The first channel check box takes only Left and Up.
            if (key == Keys.Left || key == Keys.Up) {
                    e.IsInputKey = true;
            }
        }
        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_offsetButton_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            Keys  key = e.KeyCode;

            // The offset button takes only Left and Up.
            if (key == Keys.Left || key == Keys.Up) {
                    e.IsInputKey = true;
            }
        }
        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_gainButton_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            Keys  key = e.KeyCode;

            // The gain button takes only Right and Down.
            if (key == Keys.Right || key == Keys.Down) {
                    e.IsInputKey = true;
            }
        }
        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_errDetailsButton_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            Keys  key = e.KeyCode;

            // The error details button takes only Left and Up.
            if (key == Keys.Left || key == Keys.Up)  {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        /// フォーカスをボタンに合わせるとカーソルを表示する
        /// </summary>
        private void m_errClearButton_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            Keys  key = e.KeyCode;

            // The error clear button takes only Right and Down.
            if (key == Keys.Right || key == Keys.Down) {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// 判定:任意チャンネルチェックボックス[チェック有無]判定
        /// </summary>
        /// <param name="chGroup">判定対象チャンネル</param>
        private void SetCHControl(int chGroup)
        {        
            // サポートＣＨを超えている場合は戻る
            if (chGroup <= 0 || 6 < chGroup)
            {
                // Values outside 1 to 6 change nothing.
                return;
            }//if (chGroup <=0 || OFFSETGAIN_CH_SUPPORT_NUM < chGroup)

            // Disables every channel above chGroup, meaning its check box, offset box and gain
            // box. For example, chGroup 4 gives count 2 and disables channels 5 and 6, while
            // chGroup 6 gives count 0 and disables none.
            int count = 6 - chGroup;
            
            // チャンネル判定数だけループ
            for (int i = 0; i < count; ++i)
			{
                ((CheckBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i).ToString() + "CheckBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i).ToString() + "TextBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + i).ToString() + "TextBox"]).Enabled = false;
            }//for (int i = 0; i < count; ++i)
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when disposing, then calls the base
            // Dispose(bool).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_description = new System.Windows.Forms.Label();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_gainButton = new System.Windows.Forms.Button();
            this.m_offsetButton = new System.Windows.Forms.Button();
            this.m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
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
            this.m_description.Location = new System.Drawing.Point(10, 302);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(0, 12);
            this.m_description.TabIndex = 0;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_gainButton);
            this.m_groupBox.Controls.Add(this.m_offsetButton);
            this.m_groupBox.Controls.Add(this.m_offsetCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1TextBox);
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
            this.m_groupBox.Size = new System.Drawing.Size(568, 212);
            this.m_groupBox.TabIndex = 1;
            this.m_groupBox.TabStop = false;
            // 
            // m_gainButton
            // 
            this.m_gainButton.Location = new System.Drawing.Point(423, 76);
            this.m_gainButton.Name = "m_gainButton";
            this.m_gainButton.Size = new System.Drawing.Size(118, 23);
            this.m_gainButton.TabIndex = 34;
            this.m_gainButton.UseVisualStyleBackColor = true;
            this.m_gainButton.Click += new System.EventHandler(this.GainButton_Click);
            this.m_gainButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_gainButton_PreviewKeyDown);
            // 
            // m_offsetButton
            // 
            this.m_offsetButton.AllowDrop = true;
            this.m_offsetButton.Location = new System.Drawing.Point(423, 47);
            this.m_offsetButton.Name = "m_offsetButton";
            this.m_offsetButton.Size = new System.Drawing.Size(118, 23);
            this.m_offsetButton.TabIndex = 33;
            this.m_offsetButton.UseCompatibleTextRendering = true;
            this.m_offsetButton.UseVisualStyleBackColor = true;
            this.m_offsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
            this.m_offsetButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetButton_PreviewKeyDown);
            // 
            // m_offsetCh6TextBox
            // 
            this.m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh6TextBox.Location = new System.Drawing.Point(140, 159);
            this.m_offsetCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
            this.m_offsetCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.TabIndex = 0;
            this.m_offsetCh6TextBox.TabStop = false;
            this.m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh5TextBox
            // 
            this.m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh5TextBox.Location = new System.Drawing.Point(140, 138);
            this.m_offsetCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
            this.m_offsetCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.TabIndex = 0;
            this.m_offsetCh5TextBox.TabStop = false;
            this.m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh4TextBox
            // 
            this.m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh4TextBox.Location = new System.Drawing.Point(140, 117);
            this.m_offsetCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
            this.m_offsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.TabIndex = 0;
            this.m_offsetCh4TextBox.TabStop = false;
            this.m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh3TextBox
            // 
            this.m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh3TextBox.Location = new System.Drawing.Point(140, 96);
            this.m_offsetCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
            this.m_offsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.TabIndex = 0;
            this.m_offsetCh3TextBox.TabStop = false;
            this.m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh2TextBox
            // 
            this.m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh2TextBox.Location = new System.Drawing.Point(140, 75);
            this.m_offsetCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
            this.m_offsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.TabIndex = 0;
            this.m_offsetCh2TextBox.TabStop = false;
            this.m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh6TextBox
            // 
            this.m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh6TextBox.Location = new System.Drawing.Point(280, 159);
            this.m_gainCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.Name = "m_gainCh6TextBox";
            this.m_gainCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.TabIndex = 0;
            this.m_gainCh6TextBox.TabStop = false;
            this.m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh5TextBox
            // 
            this.m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh5TextBox.Location = new System.Drawing.Point(280, 138);
            this.m_gainCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.Name = "m_gainCh5TextBox";
            this.m_gainCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.TabIndex = 0;
            this.m_gainCh5TextBox.TabStop = false;
            this.m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh4TextBox
            // 
            this.m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh4TextBox.Location = new System.Drawing.Point(280, 117);
            this.m_gainCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.Name = "m_gainCh4TextBox";
            this.m_gainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.TabIndex = 0;
            this.m_gainCh4TextBox.TabStop = false;
            this.m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh3TextBox
            // 
            this.m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh3TextBox.Location = new System.Drawing.Point(280, 96);
            this.m_gainCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.Name = "m_gainCh3TextBox";
            this.m_gainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.TabIndex = 0;
            this.m_gainCh3TextBox.TabStop = false;
            this.m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh2TextBox
            // 
            this.m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh2TextBox.Location = new System.Drawing.Point(280, 75);
            this.m_gainCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.Name = "m_gainCh2TextBox";
            this.m_gainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.TabIndex = 0;
            this.m_gainCh2TextBox.TabStop = false;
            this.m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh1TextBox
            // 
            this.m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh1TextBox.Location = new System.Drawing.Point(280, 54);
            this.m_gainCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.Name = "m_gainCh1TextBox";
            this.m_gainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.TabIndex = 0;
            this.m_gainCh1TextBox.TabStop = false;
            this.m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh1TextBox
            // 
            this.m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh1TextBox.Location = new System.Drawing.Point(140, 54);
            this.m_offsetCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
            this.m_offsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.TabIndex = 0;
            this.m_offsetCh1TextBox.TabStop = false;
            this.m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh6CheckBox
            // 
            this.m_offsetCh6CheckBox.AutoSize = true;
            this.m_offsetCh6CheckBox.Location = new System.Drawing.Point(54, 160);
            this.m_offsetCh6CheckBox.Name = "m_offsetCh6CheckBox";
            this.m_offsetCh6CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh6CheckBox.TabIndex = 6;
            this.m_offsetCh6CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh5CheckBox
            // 
            this.m_offsetCh5CheckBox.AutoSize = true;
            this.m_offsetCh5CheckBox.Location = new System.Drawing.Point(54, 139);
            this.m_offsetCh5CheckBox.Name = "m_offsetCh5CheckBox";
            this.m_offsetCh5CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh5CheckBox.TabIndex = 5;
            this.m_offsetCh5CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh4CheckBox
            // 
            this.m_offsetCh4CheckBox.AutoSize = true;
            this.m_offsetCh4CheckBox.Location = new System.Drawing.Point(54, 117);
            this.m_offsetCh4CheckBox.Name = "m_offsetCh4CheckBox";
            this.m_offsetCh4CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh4CheckBox.TabIndex = 4;
            this.m_offsetCh4CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh3CheckBox
            // 
            this.m_offsetCh3CheckBox.AutoSize = true;
            this.m_offsetCh3CheckBox.Location = new System.Drawing.Point(54, 97);
            this.m_offsetCh3CheckBox.Name = "m_offsetCh3CheckBox";
            this.m_offsetCh3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh3CheckBox.TabIndex = 3;
            this.m_offsetCh3CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh2CheckBox
            // 
            this.m_offsetCh2CheckBox.AutoSize = true;
            this.m_offsetCh2CheckBox.Location = new System.Drawing.Point(54, 76);
            this.m_offsetCh2CheckBox.Name = "m_offsetCh2CheckBox";
            this.m_offsetCh2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh2CheckBox.TabIndex = 2;
            this.m_offsetCh2CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh1CheckBox
            // 
            this.m_offsetCh1CheckBox.AutoSize = true;
            this.m_offsetCh1CheckBox.Location = new System.Drawing.Point(54, 56);
            this.m_offsetCh1CheckBox.Name = "m_offsetCh1CheckBox";
            this.m_offsetCh1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh1CheckBox.TabIndex = 1;
            this.m_offsetCh1CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh1CheckBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetCh1CheckBox_PreviewKeyDown);
            // 
            // m_gainStateLabel
            // 
            this.m_gainStateLabel.AutoSize = true;
            this.m_gainStateLabel.Location = new System.Drawing.Point(285, 23);
            this.m_gainStateLabel.Name = "m_gainStateLabel";
            this.m_gainStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_gainStateLabel.TabIndex = 0;
            // 
            // m_offsetStateLabel
            // 
            this.m_offsetStateLabel.AutoSize = true;
            this.m_offsetStateLabel.Location = new System.Drawing.Point(142, 23);
            this.m_offsetStateLabel.Name = "m_offsetStateLabel";
            this.m_offsetStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_offsetStateLabel.TabIndex = 0;
            // 
            // m_chSelectLabel
            // 
            this.m_chSelectLabel.AutoSize = true;
            this.m_chSelectLabel.Location = new System.Drawing.Point(48, 23);
            this.m_chSelectLabel.Name = "m_chSelectLabel";
            this.m_chSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_chSelectLabel.TabIndex = 0;
            // 
            // m_errClearButton
            // 
            this.m_errClearButton.Enabled = false;
            this.m_errClearButton.Location = new System.Drawing.Point(401, 58);
            this.m_errClearButton.Name = "m_errClearButton";
            this.m_errClearButton.Size = new System.Drawing.Size(182, 23);
            this.m_errClearButton.TabIndex = 3;
            this.m_errClearButton.UseVisualStyleBackColor = true;
            this.m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
            this.m_errClearButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errClearButton_PreviewKeyDown);
            // 
            // m_errDetailsButton
            // 
            this.m_errDetailsButton.Enabled = false;
            this.m_errDetailsButton.Location = new System.Drawing.Point(486, 29);
            this.m_errDetailsButton.Name = "m_errDetailsButton";
            this.m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
            this.m_errDetailsButton.TabIndex = 2;
            this.m_errDetailsButton.UseVisualStyleBackColor = true;
            this.m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
            this.m_errDetailsButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errDetailsButton_PreviewKeyDown);
            // 
            // m_errCodeTextBox
            // 
            this.m_errCodeTextBox.Location = new System.Drawing.Point(401, 31);
            this.m_errCodeTextBox.Name = "m_errCodeTextBox";
            this.m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
            this.m_errCodeTextBox.TabIndex = 0;
            this.m_errCodeTextBox.TabStop = false;
            this.m_errCodeTextBox.Text = "---";
            this.m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errCodeLabel
            // 
            this.m_errCodeLabel.AutoSize = true;
            this.m_errCodeLabel.Location = new System.Drawing.Point(336, 34);
            this.m_errCodeLabel.Name = "m_errCodeLabel";
            this.m_errCodeLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errCodeLabel.TabIndex = 0;
            // 
            // m_unitNameTextBox
            // 
            this.m_unitNameTextBox.Location = new System.Drawing.Point(120, 34);
            this.m_unitNameTextBox.Name = "m_unitNameTextBox";
            this.m_unitNameTextBox.Size = new System.Drawing.Size(194, 19);
            this.m_unitNameTextBox.TabIndex = 0;
            this.m_unitNameTextBox.TabStop = false;
            this.m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_unitNameLabel
            // 
            this.m_unitNameLabel.AutoSize = true;
            this.m_unitNameLabel.Location = new System.Drawing.Point(39, 37);
            this.m_unitNameLabel.Name = "m_unitNameLabel";
            this.m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
            this.m_unitNameLabel.TabIndex = 0;
            // 
            // m_headlineLabel
            // 
            this.m_headlineLabel.AutoSize = true;
            this.m_headlineLabel.Location = new System.Drawing.Point(13, 13);
            this.m_headlineLabel.Name = "m_headlineLabel";
            this.m_headlineLabel.Size = new System.Drawing.Size(0, 12);
            this.m_headlineLabel.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(486, 332);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(94, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
            // 
            // OffsetGainDGDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(592, 367);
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
            this.Name = "OffsetGainDGDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClose);
            this.Load += new System.EventHandler(this.OffsetGainDGDlg_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }     // END__OffsetGainDGDlg

}
