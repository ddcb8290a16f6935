/*
 * Runs a Windows Forms dialog that adjusts offset and gain on an analog unit with two AD input
 * channels (CH1, CH2) and two DA output channels (CH3, CH4), sending each adjustment through
 * m_handler. Initialize must succeed before the dialog is shown: it runs the base initialisation
 * and then shiftMode, which checks the module mode and may switch it. Load then reads the unit's
 * error code and the output command value units into m_outputCmdValUnit, sets the default
 * selections and chooses the AD view. The AD buttons send a channel bitmask, the DA plus and minus
 * buttons send a signed step for one channel, and CalcOutputData previews the DA step as an output
 * value. m_commErr, m_formLoading and m_previousTuningNum carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL
{
    /// <summary>
    /// オフセット/ゲイン設定（ＡＤ／ＤＡユニット）ダイアログクラス
    /// </summary>
    public class OffsetGainADADlg : OffsetGainDlg
    {
        #region 定数

        /// <summary>
        /// This is used only as the initial capacity of m_outputCmdValUnit. The number of entries
        /// comes from GetAnalogOutputCommandValueUnit.
        /// </summary>
        private const int INTELLIOFFSET_ALG_INPUT_MONI_UNIT_TYPE_ADA = 4;
        #endregion

        #region 定数

        /// <summary>
        /// 調整値の入力文字数
        /// </summary>
        private const int INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN = 4;

        /// <summary>
        /// 調整種別：プラス
        /// </summary>
        private const int TUNING_TYPE_PLUS = 1;

        /// <summary>
        /// 調整種別：マイナス
        /// </summary>
        private const int TUNING_TYPE_MINUS = 2;
        #endregion

        #region 列挙型

        /// <summary>
        /// 入力ダイアログコード（ＡＤＤＡ用）
        /// </summary>
        private enum OFFSETGAIN_DLGCODE_ADA
        {
            /// <summary>
            /// These values only choose the branch in ChangeADDACtrl.
            /// </summary>
            OFFSETGAIN_DLGCODE_L60AD2DA2_AD = 1,
            /// <summary>
            /// ChangeADDACtrl handles only these two values, and any other value would fall through
            /// its switch and leave both group boxes as they are.
            /// </summary>
            OFFSETGAIN_DLGCODE_L60AD2DA2_DA = 2,
        }
        #endregion

        #region フィールド
        /// <summary>
        /// 前回の調整値
        /// </summary>
        private string m_previousTuningNum = "";

        /// <summary>
        /// 出力指令値単位
        /// </summary>
        private List<uint> m_outputCmdValUnit = new List<uint>(INTELLIOFFSET_ALG_INPUT_MONI_UNIT_TYPE_ADA);
        #endregion
	
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public OffsetGainADADlg()
        {
            //文字列テーブルの作成
            this.m_stringTable = StringTable.CreateStringTable<OffsetGainADADlg>(this);

            // フォント名変更
            FontSizeAdjustment.ChangeFontName(this, this.m_stringTable.GetFontName());

            // 韓国語バージョン、台湾語バージョンの場合、フォントサイズを8に変更する
            string culture = this.m_stringTable.GetCulture();
            // The comparison is exact and case-sensitive on the culture name the string table
            // reports, so every other culture keeps the form's default font size.
            if ("ko-KR" == culture || "zh-TW" == culture)
            {
                // Only the size changes here. The name, style, GDI character set and vertical flag
                // are copied from the form's Font as it stands after ChangeFontName.
                int defaultFontSize = 8;
                // This is set before InitializeComponent, so controls created there that do not
                // set their own Font take the 8 pt size from the form. AutoScaleMode is None, so
                // no rescaling follows.
                this.Font = new Font(this.Font.Name, defaultFontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
		
            // InitializeComponent creates every control and hooks Load and FormClosing. Every
            // statement below that touches a control must stay after this call, or it would reach
            // a null field.
            InitializeComponent();
            // It receives the form's top-level Controls collection, which InitializeComponent has
            // just filled.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // This is System.Windows.Forms.Timer, so OnTimer runs on the UI thread and may touch
            // controls directly.
            m_timer = new Timer();
            // Only the Tick handler is attached here. No Interval is set and Start is not called
            // in this constructor, and OnTimer forwards each tick to TimerBase.
            m_timer.Tick += new EventHandler(OnTimer);

            // These m_mfc fields are not declared in this class. Assigning them after
            // InitializeComponent hands over the created control instances rather than null
            // references.
            m_mfcUnitName = m_unitNameTextBox;
            m_mfcErrCode = m_errCodeTextBox;
            m_mfcUnitErrDetails = m_errDetailsButton;
            m_mfcErrClear = m_errClearButton;
            m_mfcClose = m_closeButton;

            // The unit name and the error code are for display only, and the designer also takes
            // them out of the tab order, so the user can neither edit them nor tab into them.
            m_unitNameTextBox.ReadOnly = true;
            m_errCodeTextBox.ReadOnly = true;

            // The status boxes are written only by SetStatusDispAD and SetStatusDispDA.
            m_adOffsetCh1TextBox.ReadOnly = true;
            m_adOffsetCh2TextBox.ReadOnly = true;
            m_adGainCh1TextBox.ReadOnly = true;
            m_adGainCh2TextBox.ReadOnly = true;

            m_daOffsetCh3TextBox.ReadOnly = true;
            m_daOffsetCh4TextBox.ReadOnly = true;
            m_daGainCh3TextBox.ReadOnly = true;
            m_daGainCh4TextBox.ReadOnly = true;

            // DropDownList restricts the choice to CH3 or CH4. Once Load sets it, SelectedIndex is
            // 0 or 1, which the +2 arithmetic in GetChSelectInfoDA and SetStatusDispDA depends on.
            m_daChComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // m_stringTable is assigned again from the same factory call, and every caption below
            // is read from this instance.
            m_stringTable = StringTable.CreateStringTable<OffsetGainADADlg>(this);
            // 多言語化対応
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_TITLE);
            this.m_headlineLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_HEADLINE);
            this.m_unitNameLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_UNITNAME);
            this.m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ERRCODE);
            this.m_errDetailsButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ERRDETAILS);
            this.m_errClearButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ERRCLEAR);
            this.m_closeButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_CLOSE);

            // These two captions name the functions the user switches between. The radio buttons'
            // CheckedChanged handlers decide which group box is shown.
            this.m_adRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_ADFUNCTION);
            this.m_daRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_DAFUNCTION);
            // The Japanese designer texts of m_statusLabel, m_exeLabel and m_nonExeLabel are
            // replaced here. m_statusLabel1 to m_statusLabel3 keep their fixed "(", "/" and ")"
            // characters.
            this.m_statusLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_STATUS_LABEL);
            this.m_exeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_EXE);
            this.m_nonExeLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_NON_EXE);

            // Both group boxes reuse the window title string, so their captions match the title
            // bar.
            this.m_adGroupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_TITLE);
            this.m_adChSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_CUSTOMER_SELECT);
            this.m_adOffsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OFFSET_STATE);
            this.m_adGainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_GAIN_STATE);
            // CH1 and CH2 are the only AD channel selectors. GetChSelectInfoAD and SetStatusDispAD
            // find them by name for both offset and gain.
            this.m_adOffsetCh1CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_CH1);
            this.m_adOffsetCh2CheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_CH2);
            // The AD offset button and the DA offset radio button share the OFFSETSETTING string,
            // and the gain pair share GAINSETTING.
            this.m_adOffsetButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OFFSETSETTING);
            this.m_adGainButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_GAINSETTING);
            // m_adDescription keeps this text for the life of the dialog. Only m_daDescription is
            // rewritten later.
            this.m_adDescription.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_DESCRIPT);

            this.m_daGroupBox.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_TITLE);
            this.m_daChNoSelectLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OBJECT_CH);
            this.m_daOffsetRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OFFSETSETTING);
            this.m_daGainRadioButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_GAINSETTING);
            this.m_daAdjustLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_TUNING);
            // The hint text comes from the EXAMPLE_GAIN string. It is set only here, whichever of
            // offset or gain is selected.
            this.m_daHintLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_EXAMPLE_GAIN);
            this.m_daPlusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_PLUS);
            this.m_daMinusButton.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_MINUS);
            // m_daChNoLabel heads the DA status rows, next to the CH3 and CH4 row labels set
            // below.
            m_daChNoLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OUTPUTSTATE);
            this.m_daOffsetStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OFFSET_STATE);
            this.m_daGainStateLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_GAIN_STATE);
            // These row labels sit beside the m_daOffsetCh3/4 and m_daGainCh3/4 text boxes that
            // SetStatusDispDA fills.
            this.m_daOffsetCh3Label.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_CH3);
            this.m_daOffsetCh4Label.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_CH4);
            // m_daDescription is placed at the same position as m_adDescription. ChangeADDACtrl
            // switches its text between the AD and DA descriptions on every function change.
            this.m_daDescription.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_DESCRIPT);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns>初期化結果</returns>
        public bool Initialize()
        {
            // If the base initialisation fails, Initialize returns false before shiftMode queries
            // the module.
            if (!base.Initialize(2))
            {
                // false tells the caller the dialog is not ready. Neither shiftMode nor
                // OnInitDialog has run at this point.
                return false;
            }

            // shiftMode may ask to switch the module's mode. It runs before OnInitDialog, so a
            // refusal or failure returns false and OnInitDialog is never reached.
            if (!shiftMode())
            {
                // Any message for this failure is shown inside shiftMode, and none is added here.
                return false;
            }

            this.OnInitDialog();

            // true means the module is in a mode that allows adjustment. Load performs the next
            // round of reads when the form is shown.
            return true;
        }

        /// <summary>
        /// 後処理処理を行います。
        /// </summary>
        public void Dispose()
        {
            // This method hides Component.Dispose() rather than overriding it. It runs only when
            // called through an OffsetGainADADlg reference. Nulling m_handler makes a second call
            // skip the DZ client release.
            if (null != this.m_handler)
            {
                // DZClient解放
                this.m_handler.DisposeDzClient();
                this.m_handler = null;
            }
            // Component.Dispose() calls Dispose(true), which reaches the Dispose(bool) override
            // near the end of this class and then the base form clean-up.
            base.Dispose();
        }

        /// <summary>
        /// オフセット／ゲイン設定ダイアログロード処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OffsetGainADADlg_Load(object sender, EventArgs e)
        {
            // res starts as FAILURE and is overwritten by each handler call, so only the actual
            // call results decide the path.
            OffsetGainCabHandler.OFFSETGAIN_RESULT res = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // While this flag is set, OnCancel skips CancelBase, so the Close() calls on the
            // failure paths below end the dialog without it. The flag is cleared only after every
            // control has been set.
            m_formLoading = true;

            // エラーウォッチ開始
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            // 異常コード取得
            ushort errorCode = 0;
            // errorCode is filled by reference. A failed read closes the dialog before any default
            // control value is set.
            res = m_handler.GetErrorCode(ref errorCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != res)
            {
                // ダイアログ終了
                Close();
                // When this path returns, none of the control defaults below has been applied.
                return;
            }

            // 異常コード有無
            if (0 != errorCode)
            {
                // 異常発生時の処理
                OnErrorClear();
            }

            // 出力指令値単位を取得する
            res = this.m_handler.GetAnalogOutputCommandValueUnit(m_unitCode, ref m_outputCmdValUnit);
            // CalcOutputData indexes this list, so if it cannot be read the dialog closes before
            // any control is initialised.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != res)
            {
                // ダイアログ終了
                Close();
                // This is the same early exit as the error-code read, so SetUnitName and the
                // default selections are skipped.
                return;
            }

            // ユニット型名設定
            SetUnitName();

            //調整値の入力文字数を設定
            this.m_daAdjustComboBox.MaxLength = INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN;

            // 調整値は"1"にセットする
            this.m_daAdjustComboBox.SelectedIndex = 0;

            // DAオフセットラジオボタンをONにする
            this.m_daOffsetRadioButton.Checked = true;

            // チャネル選択は"CH3"にセットする
            this.m_daChComboBox.SelectedIndex = 0;

            // AD機能ラジオボタンをONにする
            this.m_adRadioButton.Checked = true;

            // ダイアログロード終了
            m_formLoading = false;
        }

        #region AD用ボタン クリックハンドラ(Handle？P?M?u?n?h?l?)
        /// <summary>
        /// オフセットボタンクリック時処理
        /// </summary>
        private void OnSetOffsetAD()
        {

            // マウスカーソルを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            // 不正値？@
            if (GetErrFlg())
            {
                // The error flag is checked before the watch is stopped, so polling continues
                // while this message is shown.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_OPEN_COM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // The error watch has not been stopped on this path, so the method returns without
                // restarting it.
                return;
            }

            // エラーウォッチ終了
            StopErrorWatch();

            // ＣＨ選択情報取得
            ushort chSelectInfo = 0;
            // A result of 0 means no AD channel is ticked, and nothing is sent to the module.
            chSelectInfo = GetChSelectInfoAD();

            // チェック
            if (chSelectInfo == 0)
            {
                // The watch stopped above is restarted before returning. Every return after
                // StopErrorWatch in this method restarts it, except the two communication-failure
                // returns.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_INFO_SELECT_CH), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // 確認ダイアログ表示
            DialogResult res = DialogResult.Yes;
            // Button2 (No) is the default, so pressing Enter does not start the adjustment.
            res = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_INFO_EXEC_OFFSET), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            // Only Yes continues. No abandons the adjustment and restarts the watch.
            if (DialogResult.Yes != res)
            {
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // retVal starts as FAILURE and is replaced by the SetOffset result.
            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // ＣＡＢオフセット取得
            retVal = this.m_handler.SetOffset(chSelectInfo);
            // On FAILURE, m_commErr is set and the error watch is not restarted. ChangeADDACtrl
            // then disables the buttons again on every AD/DA switch. TIMEOUT restarts the watch.
            // Any other result goes on to read the error code.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // The watch is left stopped on this return, and focus rests on Close after
                // KillButtonEnable.
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal)
            {
                // リトライアウト通知
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_RETRYOUT_OFFSET), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // A timeout is reported as a retry-out. No status box changes, and the watch
                // resumes with the AD interval.
                return;
            }

            // エラー状態を更新
            ushort errorCode = 0;
            // The error code is read again after the adjustment. If that read fails, it is treated
            // the same as a communication failure.
            retVal = this.m_handler.GetErrorCode(ref errorCode);

            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // As with a SetOffset failure, the watch is not restarted on this path.
                return;
            }
            else if (0 != errorCode)
            {
                // 異常発生通知
                ChangeErrorControls(errorCode, true);

                // The offset error text is shown after ChangeErrorControls has displayed the code.
                // The offset status boxes are not written on this path.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_OFFSET), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // UnitError解除検知によるダイアログ状態復帰
                ChangeErrorControls(errorCode, false);
                // 処理済みチェックボックスを設定する
                SetStatusDispAD("m_adOffsetCh");

                // ボタンが有効状態に戻ったかどうかを判断
                SetSettingFlg(true);
                // Blue matches m_exeLabel, and the initial colour (255, 100, 200) matches
                // m_nonExeLabel. The radio button's colour therefore shows whether an adjustment
                // has completed on the AD side.
                m_adRadioButton.ForeColor = System.Drawing.Color.Blue;
            }

            // エラーウォッチ開始
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            // マウスカーソルを元に戻す
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// ゲインボタンクリック時処理
        /// </summary>
        private void OnSetGainAD()
        {
            // マウスカーソルを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            // 不正値？@
            if (GetErrFlg())
            {
                // This mirrors OnSetOffsetAD step for step. The differences are the SetGain call,
                // the gain message strings and the m_adGainCh status prefix.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_OPEN_COM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // エラーウォッチ終了
            StopErrorWatch();

            // ＣＨ選択情報取得
            ushort chSelectInfo = 0;
            // The bitmask is passed unchanged to SetGain. With both boxes ticked it is 0x0003, and
            // on success both the CH1 and CH2 gain boxes are written.
            chSelectInfo = GetChSelectInfoAD();

            // チェック
            if (chSelectInfo == 0)
            {
                // An empty selection restarts the watch stopped just above and then returns.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_INFO_SELECT_CH), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // 確認ダイアログ表示
            DialogResult res = DialogResult.Yes;
            // No is the default button, so pressing Enter alone does not start a gain adjustment.
            res = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_INFO_EXEC_GAIN), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes != res)
            {
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // ＣＡＢゲイン取得
            retVal = this.m_handler.SetGain(chSelectInfo);
            // FAILURE marks communication as lost and leaves the watch stopped.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal)
            {
                // リトライアウト通知
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_RETRYOUT_GAIN), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // After the timeout message, the watch resumes with the AD interval.
                return;
            }

            // エラー状態を更新
            ushort errorCode = 0;
            // The error code is read again after the adjustment. A failed read is treated like a
            // SetGain failure.
            retVal = this.m_handler.GetErrorCode(ref errorCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (0 != errorCode)
            {
                // 異常発生
                ChangeErrorControls(errorCode, true);
                // The gain error text is shown after ChangeErrorControls has displayed the code.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_GAIN), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // UnitError解除検知によるダイアログ状態復帰
                ChangeErrorControls(errorCode, false);
                // 処理済みチェックボックスを設定する
                SetStatusDispAD("m_adGainCh");

                // ボタンが有効状態に戻ったかどうかを判断
                SetSettingFlg(true);
                // The AD radio button turns blue after a successful offset or gain, whichever
                // comes first, and this method never changes it back.
                m_adRadioButton.ForeColor = System.Drawing.Color.Blue;
            }

            // エラーウォッチ開始
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            // マウスカーソルを元に戻す
            Cursor.Current = Cursors.Default;
        }
        #endregion


        #region DA用ボタン クリックハンドラ(Handle？P?M?u?n?h?l?)
        /// <summary>
        /// チューニングボタンクリック時処理
        /// </summary>
        /// <param name="tuningType">調整種別(1:プラス 2:マイナス )</param>
        private void OnSetTuning(int tuningType)
        {
            // マウスカーソルを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            // 不正値？@
            if (GetErrFlg())
            {
                // This is the same early check as the AD handlers. Nothing has been stopped or
                // sent yet.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_OPEN_COM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // エラーウォッチ終了
            StopErrorWatch();

            // CABインデックス取得
            ushort cabIndex = 0;
            // cabIndex is a single channel bit taken from the channel combo: 0x0004 for CH3 or
            // 0x0008 for CH4.
            cabIndex = GetChSelectInfoDA();

            // 調整数値
            string tuning = "";
            // The step is read straight from the combo text, whether it was picked from the list
            // or typed.
            tuning = this.m_daAdjustComboBox.Text;
            short tuningVal = 0;
            // A failed parse leaves 0, so empty or non-numeric text is rejected by the range check
            // below. MaxLength 4 allows at most "9999", which fits in a short but is out of range.
            short.TryParse(tuning, out tuningVal);

            // 調整値のチェック
            if (1 > tuningVal || 3000 < tuningVal)
            {
                // The out-of-range message is shown and nothing is sent. For example, both "0" and
                // "3001" stop here.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_INPUT_TUNING_VALUE), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Selecting the text and focusing the combo lets the user retype the value
                // straight away.
                this.m_daAdjustComboBox.SelectAll();
                this.m_daAdjustComboBox.Focus();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }
            else if (2 == tuningType)
            {
                // 調整種別のチェック
                tuningVal *= -1;
            }

            // オフセット処理か？A
            bool offsetFlg = this.m_daOffsetRadioButton.Checked;

            // Minus negates the checked value, and the ushort casts below send its 16-bit
            // two's-complement pattern. Minus with 100 becomes -100 and reaches the handler as
            // 65436, while Plus with 100 sends 100.
            string retControlID = "";
            // warning_id starts at 0 and is set on both branches below before it is used.
            GXW3StringID warning_id = 0;

            // 戻り値
            OffsetGainCabHandler.OFFSETGAIN_RESULT retVal = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // オフセットチェック
            if (offsetFlg)
            {
                // DAオフセット調整予約
                retVal = this.m_handler.SetOffset(cabIndex, (ushort)tuningVal);
                // This prefix selects the offset row of DA status boxes. SetStatusDispDA appends
                // the channel number and the TextBox suffix.
                retControlID = "m_daOffsetCh";
                // A timeout after an offset step shows the offset retry-out text.
                warning_id = GXW3StringID.IDS_OFFSETGAIN_ADADA_RETRYOUT_OFFSET;
            }
            else
            {
                // DAゲイン調整予約
                retVal = this.m_handler.SetGain(cabIndex, (ushort)tuningVal);
                // The gain branch writes to the gain row of status boxes and uses the gain
                // retry-out text.
                retControlID = "m_daGainCh";
                warning_id = GXW3StringID.IDS_OFFSETGAIN_ADADA_RETRYOUT_GAIN;
            }

            // 戻り値チェック
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // As in the AD handlers, FAILURE leaves the watch stopped.
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retVal)
            {
                // リトライアウト通知
                MessageBox.Show(m_stringTable.GetString(warning_id), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // エラーウォッチ開始
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_DA);
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                // The DA handler restarts the watch with INTELLIOFFSETGAIN_TIMER_VAL_DA, while the
                // AD handlers and OnTimer pass the AD constant.
                return;
            }

            // エラー状態を更新
            ushort errorCode = 0;
            // The error code is read again after the step, and a failed read counts as a
            // communication failure.
            retVal = this.m_handler.GetErrorCode(ref errorCode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retVal)
            {
                // フラグ通信不可能
                m_commErr = true;
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
                // マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // A non-zero code puts the code into the error controls and shows the ERR_OPEN_COM
            // message. The DA status box is not written on this path.
            if (0 != errorCode)
            {
                // 異常コードを表示する。
                ChangeErrorControls(errorCode, true);

                // 異常発生通知
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_OPEN_COM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // 処理済みチェックボックスを設定する
                SetStatusDispDA(retControlID);

                // ボタンが有効状態に戻ったかどうかを判断
                SetSettingFlg(true);
                // This is the same colour convention as the AD radio button, applied to the DA
                // side.
                m_daRadioButton.ForeColor = System.Drawing.Color.Blue;
            }

            // エラーウォッチ開始
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_DA);

            // マウスカーソルを元に戻す
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 調整値入力コンボボックスフォーカス入力時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daAdjustComboBox_Enter(object sender, EventArgs e)
        {
            // 調整値を保存
            this.m_previousTuningNum = this.m_daAdjustComboBox.Text;
        }

        /// <summary>
        /// 調整値入力コンボボックスキー入力時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daAdjustComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsDigit also accepts non-ASCII decimal digits, which short.TryParse rejects.
            // Such input parses to 0 and fails the 1 to 3000 range check.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                // 数値またはBackSpaceが入力された場合、入力を許可する
                e.Handled = false;
            }
            else
            {
                // それ以外の場合、入力を許可しない
                e.Handled = true;
            }
        }

        /// <summary>
        /// 調整値入力コンボボックスフォーカス喪失時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daAdjustComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 調整値取得
            string tuning = this.m_daAdjustComboBox.Text;

            // 入力チェック（空白の場合）
            if (string.Empty == tuning)
            {
                // 調整値が未入力の場合、前回値をセットする
                this.m_daAdjustComboBox.Text = this.m_previousTuningNum;

                // After the previous value is put back, Cancel keeps focus in the combo until a
                // value is present.
                e.Cancel = true;
                // 数値を入力してください。
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_INPUT_TAKE_NUM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Assigning the previous text above raises TextChanged, so the preview already
                // shows the restored value when this returns.
                return;
            }

            // 文字列が変更されている場合のみ再表示
            if (false == String.Equals(tuning, this.m_previousTuningNum, StringComparison.Ordinal))
            {
                // The saved value is updated before recalculating, so a later Validating with the
                // same text does nothing.
                this.m_previousTuningNum = tuning;
                // CalcOutputData runs again from the kept text, so the preview matches the value
                // that Validating accepted.
                CalcOutputData();
            }
        }

        /// <summary>
        /// 調整値入力コンボボックス値変更時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daAdjustComboBox_TextChanged(object sender, EventArgs e)
        {
            // 調整値取得
            string tuning = this.m_daAdjustComboBox.Text;

            // Empty text is the only case handled before the calculation. Spaces and letters
            // cannot be typed, because KeyPress accepts only digits and Backspace.
            if (string.Empty == tuning)
            {
                // Empty text would parse as 0 and show the out-of-range text, so a placeholder is
                // shown instead. The unit label keeps its earlier text.
                this.m_daAdjustAnswerLabel.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_VISIBLE_RESULT);
                return;
            }

            // Every non-empty edit recomputes the preview. Text outside 1 to 3000 ends with the
            // out-of-range message in the answer label.
            this.CalcOutputData();
        }
        #endregion

        /// <summary>
        /// AD機能のラジオボタンをチェックした時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_adRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // AD is passed whether this button has just been checked or just been cleared.
            this.ChangeADDACtrl(OFFSETGAIN_DLGCODE_ADA.OFFSETGAIN_DLGCODE_L60AD2DA2_AD);
        }

        /// <summary>
        /// DA機能のラジオボタンをチェックした時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // DA is passed whether this button has just been checked or just been cleared.
            this.ChangeADDACtrl(OFFSETGAIN_DLGCODE_ADA.OFFSETGAIN_DLGCODE_L60AD2DA2_DA);
        }

        /// <summary>
        /// DA機能のチャネル選択の値を変更した時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daChComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between CH3 and CH4 recomputes the preview, because each channel reads its
            // own entry of m_outputCmdValUnit.
            this.CalcOutputData();
        }

        /// <summary>
        /// 出力値計算処理
        /// </summary>
        private void CalcOutputData()
        {
            // 出力指令値単位
            string strCmdValUnit = "";
            // 回答文
            string strDispText = "";
            // dispVal is the number shown in the answer label. It is derived from lCalcOutputVal
            // by the scaling below.
            double dispVal = 0;
            // ゲイン値
            short gainVal = 0;
            // lVal is the per-step factor chosen by the unit code, and lCalcOutputVal is that
            // factor times the adjustment.
            long lVal = 0;
            long lCalcOutputVal = 0;
            // keta selects the _2 format strings once the product reaches 10000.
            bool keta = false;
            int selectCh = 0;
            uint outputCmdValUnit = 0;

            // A failed parse leaves gainVal at 0, which the range check at the end turns into the
            // error text.
            short.TryParse(this.m_daAdjustComboBox.Text, out gainVal);
            // After Load this is 0 for CH3 or 1 for CH4.
            selectCh = this.m_daChComboBox.SelectedIndex;

            int boundary = 0;
            // Only the L60AD2DA2 unit code shifts the index by 2.
            if (this.m_unitCode == INTELLIOFFSETGAIN_UNITCODE_L60AD2DA2)
            {
                boundary = 2;
            }
            // For L60AD2DA2, combo index 0 or 1 reads list entry 2 or 3. Any other unit reads
            // entry 0 or 1. If the list returned by GetAnalogOutputCommandValueUnit is shorter
            // than that, the indexer throws ArgumentOutOfRangeException.
            selectCh = selectCh + boundary;

            // 出力指令値単位を取得
            outputCmdValUnit = this.m_outputCmdValUnit[selectCh];
            // Unit codes other than 0 and 1 give a factor of 0 and leave both labels empty.
            switch (outputCmdValUnit)
            {
                case 0: // mA
                    lVal = 69;
                    strCmdValUnit = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_CMD_VAL_UNIT_MA);
                    break;
                case 1: // V
                    lVal = 32;
                    strCmdValUnit = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_CMD_VAL_UNIT_V);
                    break;
                default:
                    lVal = 0;
                    strCmdValUnit = "";
                    break;
            }
            // The product is the displayed value times 100. For mA with an adjustment of 100 it is
            // 69 × 100 = 6900, shown as 69.00. The largest possible value, 69 × 3000 = 207000,
            // fits easily in a long.
            lCalcOutputVal = lVal * gainVal;

            // Dividing by 100 gives the shown value. For mA with 1 it is 69 / 100 = 0.69, and for
            // V with 100 it is 3200 / 100 = 32.
            dispVal = (double)lCalcOutputVal;
            dispVal /= 100;

            // 出力指令値単位は小数点以下表示できない為
            if (10000 <= lCalcOutputVal)
            {
                // From 10000 upward the value is divided by a further 1000 and shown with the _2
                // format strings. For mA with 3000: 207000 / 100 / 1000 = 2.07. For V with 1000:
                // 32 × 1000 = 32000, which is shown as 0.32.
                dispVal /= 1000;
                keta = true;
            }

            // A second switch on the same unit code picks the format string, and dispVal is passed
            // to it as argument 0 of string.Format.
            switch (outputCmdValUnit)
            {
                case 0:
                    // ｍAの場合
                    if (keta)
                    {
                        // １万以上であれば小数点第２位
                        strDispText = string.Format(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_VALUE_MA_2), dispVal);
                    }
                    else
                    {
                        // The plain mA format covers adjustments up to 144 (69 × 144 = 9936). From
                        // 145 on (10005) the _2 format is used instead.
                        strDispText = string.Format(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_VALUE_MA), dispVal);
                    }
                    break;
                case 1:
                    //　Ｖの場合
                    if (keta)
                    {
                        // For V the switch happens at 313 (32 × 313 = 10016). At 312 the product
                        // is 9984, so the plain format is used.
                        strDispText = string.Format(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_VALUE_V_2), dispVal);
                    }
                    else
                    {
                        strDispText = string.Format(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_VALUE_V), dispVal);
                    }
                    break;
                // Unknown unit codes leave the answer text empty.
                default:
                    strDispText = "";
                    break;
            }

            // 調整値のチェック
            if (1 > gainVal || 3000 < gainVal)
            {
                // The range check comes last, so its message replaces any computed text, even for
                // an unknown unit code.
                strDispText = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_ERR_INPUT_TUNING_VALUE_2);
            }

            // The unit label and the answer label are always written together here. Only the
            // empty-text path in TextChanged sets the answer label on its own.
            this.m_daAdjustUnitLabel.Text = strCmdValUnit;
            this.m_daAdjustAnswerLabel.Text = strDispText;
        }

        /// <summary>
        /// イベントタイマ処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OnTimer(Object sender, EventArgs e)
        {
            // The AD interval is passed whichever function is shown.
            TimerBase(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD);
        }
        #region オーバーライド


        /// <summary>
        /// 待機状態のときボタンを無効化する
        /// </summary>
        public override void KillButtonEnable()
        {
            // The action buttons of both the AD and the DA group are disabled, not only those in
            // the visible group.
            this.m_adOffsetButton.Enabled = false;
            this.m_adGainButton.Enabled = false;
            this.m_daMinusButton.Enabled = false;
            this.m_daPlusButton.Enabled = false;
            // The error buttons are disabled as well, so neither the error list nor error clear
            // can be used afterwards.
            this.m_errClearButton.Enabled = false;
            this.m_errDetailsButton.Enabled = false;
            // Close is the only action left enabled, so focus moves there and does not remain on a
            // disabled button.
            this.m_closeButton.Focus();
        }
        #endregion

        #region ボタン クリックハンドラ(Handler)
        /// <summary>
        /// 異常クリアボタン押下時処理
        /// </summary>
        private void OnErrorClear()
        {
            // ユニットエラー
            if (!ClearError(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD))
            {
                // 待機状態のときボタンを無効化する
                KillButtonEnable();
            }
        }
        #endregion

        #region コントロールイベント
        /// <summary>
        /// オフセット設定ﾀﾞｲｱﾛｸﾞが終了する前に発生する処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">FormClosingイベント引数</param>
        private void OnCancel(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Close() from a Load failure path reaches here with the flag still set, so CancelBase
            // is skipped.
            if (m_formLoading) return;

            // 異常コード
            ushort errCode = 0;

            // The error code passed here is always 0.
            CancelBase(ref m_handler, (long)errCode, INTELLIOFFSETGAIN_TIMER_VAL_AD, e);
        }
        #endregion

        /// <summary>
        /// AD/DAコントロールのチェック情報から調整されるCHを決定する。
        /// </summary>
        /// <returns>チェック情報(CH1チェック:0x0001, CH2チェック:0x0002)</returns>
        private ushort GetChSelectInfoAD()
        {
            // ret collects one bit per ticked channel, starting from none.
            ushort ret = 0;

            // CHn 相当のチェックボックスをチェックする
            for (int i = 1; i <= 2; i++)
            {
                // Channels are found by control name. If a checkbox is renamed, the lookup returns
                // null and reading Checked throws NullReferenceException. Bit i-1 marks CHi, so
                // CH1 gives 0x0001 and both channels give 0x0003. Gain adjustment uses these same
                // checkboxes.
                if (((CheckBox)this.m_adGroupBox.Controls["m_adOffsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    ret |= (ushort)(1 << (i - 1));
                }
            }

            // A result of 0 is what both AD handlers treat as "no channel selected".
            return ret;
        }

        /// <summary>
        /// DA用コントロールのチェック情報から調整されるCHを決定する。
        /// </summary>
        /// <returns>チェック情報(CH3チェック:0x0004, CH4チェック:0x0008)</returns>
		private ushort GetChSelectInfoDA()
        {
            // CAB配列インデックス
            int cabInd = 0;

            // ビットパターン用変数
            ushort bit = 0;

            // グループボックスItemインデックス
            cabInd = this.m_daChComboBox.SelectedIndex;

            // Cab配列Indexの場合、ChNoは+2
            cabInd = cabInd + 2;

            // bit is always 0, so exactly one channel bit is set. Index 0 gives 1 << 2 = 0x0004
            // (CH3), and index 1 gives 0x0008 (CH4).
            return (ushort)(bit | (ushort)(1 << cabInd));
        }

        /// <summary>
        /// 処理実行状態を設定する。
        /// </summary>
        /// <param name="controlID">設定先のコントロールのID(IDをHEDにして番号を後ろにつける)</param>
        private void SetStatusDispAD(string controlID)
        {
            // 処理実行状態の文字列
            string strTextExec = "";
            // 文字列取得
            strTextExec = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OUTPUTSTATUS);

            // 表示位置設定
            for (int i = 1; i <= 2; i++)
            {
                // Each checked channel i writes to controlID + i + "TextBox", for example
                // "m_adGainCh2TextBox". Boxes of unchecked channels keep their earlier text.
                if (((CheckBox)this.m_adGroupBox.Controls["m_adOffsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    ((TextBox)this.m_adGroupBox.Controls[controlID + i.ToString() + "TextBox"]).Text = strTextExec;
                }
            }
        }

        /// <summary>
        /// 処理実行状態を設定する。
        /// </summary>
        /// <param name="controlID">設定先のコントロールのID(IDをHEDにして番号を後ろにつける)</param>
        private void SetStatusDispDA(string controlID)
        {
            // chNo starts as the combo index and becomes the channel number minus one, to match
            // the +1 in the control name.
            int chNo = 0;
            string strTextEx = "";

            // 表示文字設定
            strTextEx = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_OUTPUTSTATUS);

            // 選択しているCHを取得
            chNo = this.m_daChComboBox.SelectedIndex;
            // Index 0 becomes 2 here and 3 in the name below, giving for example
            // "m_daOffsetCh3TextBox". The built name must match a control in m_daGroupBox.
            chNo = chNo + 2;

            // 表示位置設定
            ((TextBox)this.m_daGroupBox.Controls[controlID + (chNo + 1).ToString() + "TextBox"]).Text = strTextEx;
        }

        /// <summary>
        /// シフトモードメニューのチェック
        /// </summary>
        /// <returns>完了判定</returns>
        private bool shiftMode()
        {
            // DLL戻り値
            OffsetGainCabHandler.OFFSETGAIN_RESULT retUnitErr;
            // アダプタモード
            OffsetGainCabHandler.OFFSETGAIN_MODE ret_ModeType = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            // アダプタモード
            retUnitErr = this.m_handler.GetMode(ref ret_ModeType);
            // A failed read ends the check with no message. Only an UNKNOWN mode or function shows
            // one.
            if (retUnitErr != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                return false;
            }

            // Even a successful read can report UNKNOWN. In that case the OUTERR message is shown
            // and the check stops.
            if (ret_ModeType == OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_SHIFTMODE_OUTERR),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // 選択機能
            OffsetGainCabHandler.OFFSETGAIN_LADA_SELECT_FUNC_VALUE selectFunc = OffsetGainCabHandler.OFFSETGAIN_LADA_SELECT_FUNC_VALUE.OFFSETGAIN_SELECT_UNKNOWN;

            // 選択機能取得
            retUnitErr = this.m_handler.GetSelectFunction(ref selectFunc);
            // The function read follows the same rule as the mode read: a failed read stops
            // without a message.
            if (retUnitErr != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                return false;
            }

            // A known function value that is not 0 also stops the dialog, with the SHIFTMODE_TRANS
            // message. Only 0 lets the check continue.
            if (selectFunc == OffsetGainCabHandler.OFFSETGAIN_LADA_SELECT_FUNC_VALUE.OFFSETGAIN_SELECT_UNKNOWN)
            {
                // An unknown mode and an unknown function share the same OUTERR message.
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_SHIFTMODE_OUTERR),
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else if (0 != selectFunc)
            {
                // 二重リンク切り替え中
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_SHIFTMODE_TRANS), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The TRANS message is shown for every known function value other than 0.
                return false;
            }

            // オフセット値・ゲイン値調整以外のモードの場合
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == ret_ModeType)
            {
                // オフセット値・ゲイン値調整に遷移の確認
                DialogResult msgBox;
                // Only STANDARD mode asks to switch, and any other known mode passes unchanged. No
                // is the default button.
                msgBox = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_SHIFTMODE_CONF), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                // Choosing No leaves the module in STANDARD mode, and Initialize returns false.
                if (msgBox != DialogResult.Yes)
                {
                    return false;
                }

                // オフセット値・ゲイン値調整へ移行
                retUnitErr = this.m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 0);
                // Only a successful ShiftMode lets a STANDARD module reach the return true below.
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != retUnitErr)
                {
                    // Only a timeout shows a message. Other ShiftMode failures return false
                    // silently.
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == retUnitErr)
                    {
                        // シフトモードリトライアウト
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_SHIFTMODE_NG),
                            m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // ダイアログ終了
                    return false;
                }
            }

            // This line is reached with function 0 and either a known mode other than STANDARD, or
            // a STANDARD mode that was switched successfully.
            return true;
        }

        /// <summary>
        /// ダイアログのモードを変更する
        /// </summary>
        /// <param name="mode">表示切替モード</param>
        private void ChangeADDACtrl(OFFSETGAIN_DLGCODE_ADA mode)
        {
            // Each case sets both Visible and Enabled on both group boxes, so the hidden group's
            // controls cannot take focus or keyboard input.
            switch (mode)
            {
                case OFFSETGAIN_DLGCODE_ADA.OFFSETGAIN_DLGCODE_L60AD2DA2_AD:
                    // The two group boxes are the same size and almost overlap. Exactly one is
                    // visible and enabled at a time.
                    this.m_adGroupBox.Visible = true;
                    this.m_adGroupBox.Enabled = true;
                    this.m_daGroupBox.Visible = false;
                    this.m_daGroupBox.Enabled = false;
                    // With AD shown, m_daDescription carries the AD description, the same text
                    // that m_adDescription received in the constructor.
                    this.m_daDescription.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_STR_DESCRIPT);

                    // After a communication failure, the buttons are disabled again on each switch
                    // and focus returns to Close.
                    if (this.m_commErr)
                    {
                        // 通信不可の場合はボタン無効
                        this.KillButtonEnable();
                    }

                    break;
                // The DA case mirrors the AD case, with the visibility reversed and the DA
                // description text.
                case OFFSETGAIN_DLGCODE_ADA.OFFSETGAIN_DLGCODE_L60AD2DA2_DA:
                    this.m_adGroupBox.Visible = false;
                    this.m_adGroupBox.Enabled = false;
                    this.m_daGroupBox.Visible = true;
                    this.m_daGroupBox.Enabled = true;
                    this.m_daDescription.Text = m_stringTable.GetString(GXW3StringID.IDS_OFFSETGAIN_ADADA_DA_DESCRIPT);

                    if (this.m_commErr)
                    {
                        // 通信不可の場合はボタン無効
                        this.KillButtonEnable();
                    }

                    break;
            }
        }

        #region ボタン・コントロールイベント処理

        #region AD用コントロール イベントハンドラ

        /// <summary>
        /// オフセットボタンを押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OffsetButton_Click(object sender, EventArgs e)
        {
            // The click goes straight to the offset routine, which makes its own error-flag,
            // channel and confirmation checks.
            OnSetOffsetAD();
        }
        /// <summary>
        /// ゲインボタンを押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void GainButton_Click(object sender, EventArgs e)
        {
            // The click goes straight to the gain routine, which makes the same checks as the
            // offset routine.
            OnSetGainAD();
        }
        #endregion

        #region DA用コントロールイベントハンドラ

        /// <summary>
        /// プラスボタンを押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void PlusButton_Click(object sender, EventArgs e)
        {
            // TUNING_TYPE_PLUS is 1, so OnSetTuning leaves the step positive.
            OnSetTuning(TUNING_TYPE_PLUS);
        }

        /// <summary>
        /// マイナスボタンを押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void MinusButton_Click(object sender, EventArgs e)
        {
            // TUNING_TYPE_MINUS is 2, the value that OnSetTuning tests before negating the step.
            OnSetTuning(TUNING_TYPE_MINUS);
        }
        #endregion

        /// <summary>
        /// 異常ﾘｽﾄダイアログ button_ﾎﾞﾀﾝが押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            // The error list button starts disabled in the designer, so this runs only once the
            // button has been enabled.
            OnUnitErrorDetails();
        }

        /// <summary>
        /// 異常クリア button_ﾎﾞﾀﾝが押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            // Load uses the same routine when it finds a non-zero error code. A false result from
            // ClearError disables the buttons.
            OnErrorClear();
        }

        /// <summary>
        /// 閉じる button_ﾎﾞﾀﾝが押された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which runs OnCancel. m_closeButton is also the form's
            // CancelButton, so Esc takes the same route through this click handler.
            Close();
        }

        /// <summary>
        /// 閉じるボタンのキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking an arrow key as an input key stops the dialog from using it to move focus.
            // Close blocks all four arrows.
            switch (e.KeyCode)
            {
                // Each arrow is listed as its own case, and all four fall through to mark the key
                // as an input key.
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                // Other keys, including Tab, keep their normal meaning.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// AD用チェックボックス(CH1)のキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_adOffsetCh1CheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The first control of a group (CH1, offset, error details, plus) blocks Left and Up.
            // The last control (gain, error clear, minus) blocks Right and Down, so arrow keys do
            // not move focus out past either end.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                // Right and Down are not marked, so from CH1 they still move focus.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// AD用ボタン(ｵﾌｾｯﾄ)のキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_adOffsetButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Right and Down are not marked, so from the offset button they still move focus
                // on.
                case Keys.Left:
                case Keys.Up:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// AD用ボタン(ｹﾞｲﾝ)のキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_adGainButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Left and Up are not marked, so from the gain button they still move focus back.
                case Keys.Right:
                case Keys.Down:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 異常ﾘｽﾄﾎﾞﾀﾝのキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 異常ｸﾘｱﾎﾞﾀﾝのキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// DA用ボタン(ﾌﾟﾗｽ)のキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daPlusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// DA用ボタン(ﾏｲﾅｽ)のキーダウン時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void m_daMinusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                    {
                        // IsInputKeyを設定
                        e.IsInputKey = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form's CancelButton, with DialogResult Cancel. KillButtonEnable leaves focus on this
        /// button.
        /// </summary>
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_headlineLabel;
        private System.Windows.Forms.Label m_unitNameLabel;
        private System.Windows.Forms.TextBox m_unitNameTextBox;
        private System.Windows.Forms.Label m_errCodeLabel;
        /// <summary>
        /// Shows "---" from the designer until another value is written to it.
        /// </summary>
        private System.Windows.Forms.TextBox m_errCodeTextBox;
        /// <summary>
        /// The error details and error clear buttons both start disabled in the designer.
        /// </summary>
        private System.Windows.Forms.Button m_errDetailsButton;
        private System.Windows.Forms.Button m_errClearButton;
        private System.Windows.Forms.Label m_adChSelectLabel;
        private System.Windows.Forms.Label m_adOffsetStateLabel;
        private System.Windows.Forms.Label m_adGainStateLabel;
        /// <summary>
        /// GetChSelectInfoAD and SetStatusDispAD find the AD checkboxes by Name, so the names must
        /// keep the m_adOffsetCh&lt;n&gt;CheckBox pattern.
        /// </summary>
        private System.Windows.Forms.CheckBox m_adOffsetCh1CheckBox;
        private System.Windows.Forms.CheckBox m_adOffsetCh2CheckBox;
        /// <summary>
        /// The four AD status boxes are reached by names built from a prefix, the channel number
        /// and "TextBox".
        /// </summary>
        private System.Windows.Forms.TextBox m_adOffsetCh1TextBox;
        private System.Windows.Forms.TextBox m_adGainCh1TextBox;
        private System.Windows.Forms.TextBox m_adGainCh2TextBox;
        private System.Windows.Forms.TextBox m_adOffsetCh2TextBox;
        private System.Windows.Forms.Button m_adOffsetButton;
        private System.Windows.Forms.Button m_adGainButton;
        /// <summary>
        /// Holds the CH checkboxes and status boxes that are looked up by name through its Controls
        /// collection.
        /// </summary>
        private System.Windows.Forms.GroupBox m_adGroupBox;
        /// <summary>
        /// It occupies nearly the same area as m_adGroupBox, and ChangeADDACtrl shows only one of
        /// the two.
        /// </summary>
        private System.Windows.Forms.GroupBox m_daGroupBox;
        /// <summary>
        /// The DA status boxes are named so that SetStatusDispDA can build each name from a prefix
        /// and channel 3 or 4.
        /// </summary>
        private System.Windows.Forms.TextBox m_daGainCh4TextBox;
        private System.Windows.Forms.TextBox m_daOffsetCh4TextBox;
        private System.Windows.Forms.TextBox m_daGainCh3TextBox;
        private System.Windows.Forms.TextBox m_daOffsetCh3TextBox;
        private System.Windows.Forms.Label m_daGainStateLabel;
        private System.Windows.Forms.Label m_daOffsetStateLabel;
        private System.Windows.Forms.Label m_daOffsetCh4Label;
        private System.Windows.Forms.Label m_daOffsetCh3Label;
        private System.Windows.Forms.Label m_daChNoLabel;
        private System.Windows.Forms.Label m_daHintLabel;
        private System.Windows.Forms.Button m_daMinusButton;
        private System.Windows.Forms.Button m_daPlusButton;
        private System.Windows.Forms.RadioButton m_daGainRadioButton;
        /// <summary>
        /// OnSetTuning reads Checked here to choose between offset and gain, and Load checks it by
        /// default.
        /// </summary>
        private System.Windows.Forms.RadioButton m_daOffsetRadioButton;
        /// <summary>
        /// The preset items run from 1 to 3000, the same bounds that OnSetTuning and CalcOutputData
        /// accept. Typed input is limited to four characters.
        /// </summary>
        private System.Windows.Forms.ComboBox m_daAdjustComboBox;
        /// <summary>
        /// Holds "CH3" and "CH4" in that order. The +2 arithmetic depends on index 0 being CH3.
        /// </summary>
        private System.Windows.Forms.ComboBox m_daChComboBox;
        private System.Windows.Forms.Label m_daAdjustLabel;
        private System.Windows.Forms.Label m_statusLabel;
        /// <summary>
        /// This button and m_daRadioButton are direct children of the form, so they form one radio
        /// group, separate from the offset/gain pair inside m_daGroupBox.
        /// </summary>
        private System.Windows.Forms.RadioButton m_adRadioButton;
        /// <summary>
        /// This radio button and m_adRadioButton both call ChangeADDACtrl on CheckedChanged, which
        /// fires when a button is checked and when it is cleared.
        /// </summary>
        private System.Windows.Forms.RadioButton m_daRadioButton;
        private System.Windows.Forms.Label m_adDescription;
        private System.Windows.Forms.Label m_daChNoSelectLabel;
        private System.Windows.Forms.Label m_daDescription;
        /// <summary>
        /// This legend entry has the same pink as the radio buttons' designer colour.
        /// </summary>
        private System.Windows.Forms.Label m_nonExeLabel;
        /// <summary>
        /// This legend entry has the same blue that a radio button gets after a successful
        /// adjustment.
        /// </summary>
        private System.Windows.Forms.Label m_exeLabel;
        private System.Windows.Forms.Label m_statusLabel2;
        private System.Windows.Forms.Label m_statusLabel3;
        /// <summary>
        /// m_statusLabel1 to m_statusLabel3 hold the fixed "(", ")" and "/" around the legend, and
        /// the constructor does not localise them.
        /// </summary>
        private System.Windows.Forms.Label m_statusLabel1;
        /// <summary>
        /// This shows the computed output, the placeholder, or the out-of-range message.
        /// </summary>
        private System.Windows.Forms.Label m_daAdjustAnswerLabel;
        /// <summary>
        /// Shows the unit text from CalcOutputData, which is empty for an unknown unit code.
        /// </summary>
        private System.Windows.Forms.Label m_daAdjustUnitLabel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is private and never assigned after its null initialiser, so it is always
            // null and this branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form clean-up runs on both the disposing path and the non-disposing path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_adGroupBox = new System.Windows.Forms.GroupBox();
            this.m_adGainButton = new System.Windows.Forms.Button();
            this.m_adOffsetButton = new System.Windows.Forms.Button();
            this.m_adOffsetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_adGainCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_adGainCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_adOffsetCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_adOffsetCh2CheckBox = new System.Windows.Forms.CheckBox();
            this.m_adOffsetCh1CheckBox = new System.Windows.Forms.CheckBox();
            this.m_adGainStateLabel = new System.Windows.Forms.Label();
            this.m_adOffsetStateLabel = new System.Windows.Forms.Label();
            this.m_adChSelectLabel = new System.Windows.Forms.Label();
            this.m_errClearButton = new System.Windows.Forms.Button();
            this.m_errDetailsButton = new System.Windows.Forms.Button();
            this.m_errCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errCodeLabel = new System.Windows.Forms.Label();
            this.m_unitNameTextBox = new System.Windows.Forms.TextBox();
            this.m_unitNameLabel = new System.Windows.Forms.Label();
            this.m_headlineLabel = new System.Windows.Forms.Label();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_daGroupBox = new System.Windows.Forms.GroupBox();
            this.m_daMinusButton = new System.Windows.Forms.Button();
            this.m_daPlusButton = new System.Windows.Forms.Button();
            this.m_daAdjustAnswerLabel = new System.Windows.Forms.Label();
            this.m_daAdjustUnitLabel = new System.Windows.Forms.Label();
            this.m_daChNoSelectLabel = new System.Windows.Forms.Label();
            this.m_daGainCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_daOffsetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_daGainCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_daOffsetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_daGainStateLabel = new System.Windows.Forms.Label();
            this.m_daOffsetStateLabel = new System.Windows.Forms.Label();
            this.m_daOffsetCh4Label = new System.Windows.Forms.Label();
            this.m_daOffsetCh3Label = new System.Windows.Forms.Label();
            this.m_daChNoLabel = new System.Windows.Forms.Label();
            this.m_daHintLabel = new System.Windows.Forms.Label();
            this.m_daGainRadioButton = new System.Windows.Forms.RadioButton();
            this.m_daOffsetRadioButton = new System.Windows.Forms.RadioButton();
            this.m_daAdjustComboBox = new System.Windows.Forms.ComboBox();
            this.m_daChComboBox = new System.Windows.Forms.ComboBox();
            this.m_daAdjustLabel = new System.Windows.Forms.Label();
            this.m_statusLabel = new System.Windows.Forms.Label();
            this.m_adRadioButton = new System.Windows.Forms.RadioButton();
            this.m_daRadioButton = new System.Windows.Forms.RadioButton();
            this.m_adDescription = new System.Windows.Forms.Label();
            this.m_daDescription = new System.Windows.Forms.Label();
            this.m_statusLabel1 = new System.Windows.Forms.Label();
            this.m_statusLabel3 = new System.Windows.Forms.Label();
            this.m_statusLabel2 = new System.Windows.Forms.Label();
            this.m_exeLabel = new System.Windows.Forms.Label();
            this.m_nonExeLabel = new System.Windows.Forms.Label();
            this.m_adGroupBox.SuspendLayout();
            this.m_daGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_adGroupBox
            // 
            this.m_adGroupBox.Controls.Add(this.m_adGainButton);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetButton);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetCh2TextBox);
            this.m_adGroupBox.Controls.Add(this.m_adGainCh2TextBox);
            this.m_adGroupBox.Controls.Add(this.m_adGainCh1TextBox);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetCh1TextBox);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetCh2CheckBox);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetCh1CheckBox);
            this.m_adGroupBox.Controls.Add(this.m_adGainStateLabel);
            this.m_adGroupBox.Controls.Add(this.m_adOffsetStateLabel);
            this.m_adGroupBox.Controls.Add(this.m_adChSelectLabel);
            this.m_adGroupBox.Location = new System.Drawing.Point(36, 147);
            this.m_adGroupBox.Name = "m_adGroupBox";
            this.m_adGroupBox.Size = new System.Drawing.Size(518, 270);
            this.m_adGroupBox.TabIndex = 0;
            this.m_adGroupBox.TabStop = false;
            // 
            // m_adGainButton
            // 
            this.m_adGainButton.Location = new System.Drawing.Point(331, 71);
            this.m_adGainButton.Name = "m_adGainButton";
            this.m_adGainButton.Size = new System.Drawing.Size(118, 23);
            this.m_adGainButton.TabIndex = 8;
            this.m_adGainButton.UseVisualStyleBackColor = true;
            this.m_adGainButton.Click += new System.EventHandler(this.GainButton_Click);
            this.m_adGainButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_adGainButton_PreviewKeyDown);
            // 
            // m_adOffsetButton
            // 
            this.m_adOffsetButton.AllowDrop = true;
            this.m_adOffsetButton.Location = new System.Drawing.Point(331, 42);
            this.m_adOffsetButton.Name = "m_adOffsetButton";
            this.m_adOffsetButton.Size = new System.Drawing.Size(118, 23);
            this.m_adOffsetButton.TabIndex = 7;
            this.m_adOffsetButton.UseCompatibleTextRendering = true;
            this.m_adOffsetButton.UseVisualStyleBackColor = true;
            this.m_adOffsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
            this.m_adOffsetButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_adOffsetButton_PreviewKeyDown);
            // 
            // m_adOffsetCh2TextBox
            // 
            this.m_adOffsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_adOffsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_adOffsetCh2TextBox.Location = new System.Drawing.Point(100, 70);
            this.m_adOffsetCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_adOffsetCh2TextBox.Name = "m_adOffsetCh2TextBox";
            this.m_adOffsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_adOffsetCh2TextBox.TabIndex = 0;
            this.m_adOffsetCh2TextBox.TabStop = false;
            this.m_adOffsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_adGainCh2TextBox
            // 
            this.m_adGainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_adGainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_adGainCh2TextBox.Location = new System.Drawing.Point(220, 70);
            this.m_adGainCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_adGainCh2TextBox.Name = "m_adGainCh2TextBox";
            this.m_adGainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_adGainCh2TextBox.TabIndex = 0;
            this.m_adGainCh2TextBox.TabStop = false;
            this.m_adGainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_adGainCh1TextBox
            // 
            this.m_adGainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_adGainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_adGainCh1TextBox.Location = new System.Drawing.Point(220, 49);
            this.m_adGainCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_adGainCh1TextBox.Name = "m_adGainCh1TextBox";
            this.m_adGainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_adGainCh1TextBox.TabIndex = 0;
            this.m_adGainCh1TextBox.TabStop = false;
            this.m_adGainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_adOffsetCh1TextBox
            // 
            this.m_adOffsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_adOffsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_adOffsetCh1TextBox.Location = new System.Drawing.Point(100, 49);
            this.m_adOffsetCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_adOffsetCh1TextBox.Name = "m_adOffsetCh1TextBox";
            this.m_adOffsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_adOffsetCh1TextBox.TabIndex = 0;
            this.m_adOffsetCh1TextBox.TabStop = false;
            this.m_adOffsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_adOffsetCh2CheckBox
            // 
            this.m_adOffsetCh2CheckBox.AutoSize = true;
            this.m_adOffsetCh2CheckBox.Location = new System.Drawing.Point(21, 71);
            this.m_adOffsetCh2CheckBox.Name = "m_adOffsetCh2CheckBox";
            this.m_adOffsetCh2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_adOffsetCh2CheckBox.TabIndex = 6;
            this.m_adOffsetCh2CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_adOffsetCh1CheckBox
            // 
            this.m_adOffsetCh1CheckBox.AutoSize = true;
            this.m_adOffsetCh1CheckBox.Location = new System.Drawing.Point(21, 51);
            this.m_adOffsetCh1CheckBox.Name = "m_adOffsetCh1CheckBox";
            this.m_adOffsetCh1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_adOffsetCh1CheckBox.TabIndex = 5;
            this.m_adOffsetCh1CheckBox.UseVisualStyleBackColor = true;
            this.m_adOffsetCh1CheckBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_adOffsetCh1CheckBox_PreviewKeyDown);
            // 
            // m_adGainStateLabel
            // 
            this.m_adGainStateLabel.AutoSize = true;
            this.m_adGainStateLabel.Location = new System.Drawing.Point(220, 18);
            this.m_adGainStateLabel.Name = "m_adGainStateLabel";
            this.m_adGainStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_adGainStateLabel.TabIndex = 0;
            // 
            // m_adOffsetStateLabel
            // 
            this.m_adOffsetStateLabel.AutoSize = true;
            this.m_adOffsetStateLabel.Location = new System.Drawing.Point(100, 18);
            this.m_adOffsetStateLabel.Name = "m_adOffsetStateLabel";
            this.m_adOffsetStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_adOffsetStateLabel.TabIndex = 0;
            // 
            // m_adChSelectLabel
            // 
            this.m_adChSelectLabel.AutoSize = true;
            this.m_adChSelectLabel.Location = new System.Drawing.Point(19, 18);
            this.m_adChSelectLabel.Name = "m_adChSelectLabel";
            this.m_adChSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_adChSelectLabel.TabIndex = 0;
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
            this.m_closeButton.Location = new System.Drawing.Point(486, 458);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(94, 23);
            this.m_closeButton.TabIndex = 1;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
            // 
            // m_daGroupBox
            // 
            this.m_daGroupBox.Controls.Add(this.m_daMinusButton);
            this.m_daGroupBox.Controls.Add(this.m_daPlusButton);
            this.m_daGroupBox.Controls.Add(this.m_daAdjustAnswerLabel);
            this.m_daGroupBox.Controls.Add(this.m_daAdjustUnitLabel);
            this.m_daGroupBox.Controls.Add(this.m_daChNoSelectLabel);
            this.m_daGroupBox.Controls.Add(this.m_daGainCh4TextBox);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetCh4TextBox);
            this.m_daGroupBox.Controls.Add(this.m_daGainCh3TextBox);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetCh3TextBox);
            this.m_daGroupBox.Controls.Add(this.m_daGainStateLabel);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetStateLabel);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetCh4Label);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetCh3Label);
            this.m_daGroupBox.Controls.Add(this.m_daChNoLabel);
            this.m_daGroupBox.Controls.Add(this.m_daHintLabel);
            this.m_daGroupBox.Controls.Add(this.m_daGainRadioButton);
            this.m_daGroupBox.Controls.Add(this.m_daOffsetRadioButton);
            this.m_daGroupBox.Controls.Add(this.m_daAdjustComboBox);
            this.m_daGroupBox.Controls.Add(this.m_daChComboBox);
            this.m_daGroupBox.Controls.Add(this.m_daAdjustLabel);
            this.m_daGroupBox.Location = new System.Drawing.Point(36, 152);
            this.m_daGroupBox.Name = "m_daGroupBox";
            this.m_daGroupBox.Size = new System.Drawing.Size(518, 270);
            this.m_daGroupBox.TabIndex = 0;
            this.m_daGroupBox.TabStop = false;
            // 
            // m_daMinusButton
            // 
            this.m_daMinusButton.Location = new System.Drawing.Point(306, 144);
            this.m_daMinusButton.Name = "m_daMinusButton";
            this.m_daMinusButton.Size = new System.Drawing.Size(58, 23);
            this.m_daMinusButton.TabIndex = 17;
            this.m_daMinusButton.UseVisualStyleBackColor = true;
            this.m_daMinusButton.Click += new System.EventHandler(this.MinusButton_Click);
            this.m_daMinusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_daMinusButton_PreviewKeyDown);
            // 
            // m_daPlusButton
            // 
            this.m_daPlusButton.Location = new System.Drawing.Point(242, 144);
            this.m_daPlusButton.Name = "m_daPlusButton";
            this.m_daPlusButton.Size = new System.Drawing.Size(58, 23);
            this.m_daPlusButton.TabIndex = 16;
            this.m_daPlusButton.UseVisualStyleBackColor = true;
            this.m_daPlusButton.Click += new System.EventHandler(this.PlusButton_Click);
            this.m_daPlusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_daPlusButton_PreviewKeyDown);
            // 
            // m_daAdjustAnswerLabel
            // 
            this.m_daAdjustAnswerLabel.AutoSize = true;
            this.m_daAdjustAnswerLabel.Location = new System.Drawing.Point(308, 78);
            this.m_daAdjustAnswerLabel.Name = "m_daAdjustAnswerLabel";
            this.m_daAdjustAnswerLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daAdjustAnswerLabel.TabIndex = 0;
            // 
            // m_daAdjustUnitLabel
            // 
            this.m_daAdjustUnitLabel.AutoSize = true;
            this.m_daAdjustUnitLabel.Location = new System.Drawing.Point(240, 78);
            this.m_daAdjustUnitLabel.Name = "m_daAdjustUnitLabel";
            this.m_daAdjustUnitLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daAdjustUnitLabel.TabIndex = 0;
            // 
            // m_daChNoSelectLabel
            // 
            this.m_daChNoSelectLabel.AutoSize = true;
            this.m_daChNoSelectLabel.Location = new System.Drawing.Point(24, 19);
            this.m_daChNoSelectLabel.Name = "m_daChNoSelectLabel";
            this.m_daChNoSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daChNoSelectLabel.TabIndex = 10;
            // 
            // m_daGainCh4TextBox
            // 
            this.m_daGainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_daGainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_daGainCh4TextBox.Location = new System.Drawing.Point(201, 230);
            this.m_daGainCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_daGainCh4TextBox.Name = "m_daGainCh4TextBox";
            this.m_daGainCh4TextBox.ShortcutsEnabled = false;
            this.m_daGainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_daGainCh4TextBox.TabIndex = 0;
            this.m_daGainCh4TextBox.TabStop = false;
            this.m_daGainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_daOffsetCh4TextBox
            // 
            this.m_daOffsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_daOffsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_daOffsetCh4TextBox.Location = new System.Drawing.Point(95, 230);
            this.m_daOffsetCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_daOffsetCh4TextBox.Name = "m_daOffsetCh4TextBox";
            this.m_daOffsetCh4TextBox.ShortcutsEnabled = false;
            this.m_daOffsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_daOffsetCh4TextBox.TabIndex = 0;
            this.m_daOffsetCh4TextBox.TabStop = false;
            this.m_daOffsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_daGainCh3TextBox
            // 
            this.m_daGainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_daGainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_daGainCh3TextBox.Location = new System.Drawing.Point(201, 210);
            this.m_daGainCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_daGainCh3TextBox.Name = "m_daGainCh3TextBox";
            this.m_daGainCh3TextBox.ShortcutsEnabled = false;
            this.m_daGainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_daGainCh3TextBox.TabIndex = 0;
            this.m_daGainCh3TextBox.TabStop = false;
            this.m_daGainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_daOffsetCh3TextBox
            // 
            this.m_daOffsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_daOffsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_daOffsetCh3TextBox.Location = new System.Drawing.Point(95, 210);
            this.m_daOffsetCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_daOffsetCh3TextBox.Name = "m_daOffsetCh3TextBox";
            this.m_daOffsetCh3TextBox.ShortcutsEnabled = false;
            this.m_daOffsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_daOffsetCh3TextBox.TabIndex = 0;
            this.m_daOffsetCh3TextBox.TabStop = false;
            this.m_daOffsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_daGainStateLabel
            // 
            this.m_daGainStateLabel.AutoSize = true;
            this.m_daGainStateLabel.Location = new System.Drawing.Point(209, 191);
            this.m_daGainStateLabel.Name = "m_daGainStateLabel";
            this.m_daGainStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daGainStateLabel.TabIndex = 0;
            // 
            // m_daOffsetStateLabel
            // 
            this.m_daOffsetStateLabel.AutoSize = true;
            this.m_daOffsetStateLabel.Location = new System.Drawing.Point(96, 191);
            this.m_daOffsetStateLabel.Name = "m_daOffsetStateLabel";
            this.m_daOffsetStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daOffsetStateLabel.TabIndex = 0;
            // 
            // m_daOffsetCh4Label
            // 
            this.m_daOffsetCh4Label.AutoSize = true;
            this.m_daOffsetCh4Label.Location = new System.Drawing.Point(43, 233);
            this.m_daOffsetCh4Label.Name = "m_daOffsetCh4Label";
            this.m_daOffsetCh4Label.Size = new System.Drawing.Size(0, 12);
            this.m_daOffsetCh4Label.TabIndex = 0;
            // 
            // m_daOffsetCh3Label
            // 
            this.m_daOffsetCh3Label.AutoSize = true;
            this.m_daOffsetCh3Label.Location = new System.Drawing.Point(43, 213);
            this.m_daOffsetCh3Label.Name = "m_daOffsetCh3Label";
            this.m_daOffsetCh3Label.Size = new System.Drawing.Size(0, 12);
            this.m_daOffsetCh3Label.TabIndex = 0;
            // 
            // m_daChNoLabel
            // 
            this.m_daChNoLabel.AutoSize = true;
            this.m_daChNoLabel.Location = new System.Drawing.Point(24, 191);
            this.m_daChNoLabel.Name = "m_daChNoLabel";
            this.m_daChNoLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daChNoLabel.TabIndex = 0;
            // 
            // m_daHintLabel
            // 
            this.m_daHintLabel.AutoSize = true;
            this.m_daHintLabel.Location = new System.Drawing.Point(57, 107);
            this.m_daHintLabel.Name = "m_daHintLabel";
            this.m_daHintLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daHintLabel.TabIndex = 0;
            // 
            // m_daGainRadioButton
            // 
            this.m_daGainRadioButton.AutoSize = true;
            this.m_daGainRadioButton.Location = new System.Drawing.Point(170, 49);
            this.m_daGainRadioButton.Name = "m_daGainRadioButton";
            this.m_daGainRadioButton.Size = new System.Drawing.Size(14, 13);
            this.m_daGainRadioButton.TabIndex = 13;
            this.m_daGainRadioButton.TabStop = true;
            this.m_daGainRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_daOffsetRadioButton
            // 
            this.m_daOffsetRadioButton.AutoSize = true;
            this.m_daOffsetRadioButton.Location = new System.Drawing.Point(43, 49);
            this.m_daOffsetRadioButton.Name = "m_daOffsetRadioButton";
            this.m_daOffsetRadioButton.Size = new System.Drawing.Size(14, 13);
            this.m_daOffsetRadioButton.TabIndex = 12;
            this.m_daOffsetRadioButton.TabStop = true;
            this.m_daOffsetRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_daAdjustComboBox
            // 
            this.m_daAdjustComboBox.FormattingEnabled = true;
            this.m_daAdjustComboBox.Items.AddRange(new object[] {
            "1",
            "100",
            "500",
            "1000",
            "2000",
            "3000"});
            this.m_daAdjustComboBox.Location = new System.Drawing.Point(151, 74);
            this.m_daAdjustComboBox.Name = "m_daAdjustComboBox";
            this.m_daAdjustComboBox.Size = new System.Drawing.Size(79, 20);
            this.m_daAdjustComboBox.TabIndex = 15;
            this.m_daAdjustComboBox.TextChanged += new System.EventHandler(this.m_daAdjustComboBox_TextChanged);
            this.m_daAdjustComboBox.Enter += new System.EventHandler(this.m_daAdjustComboBox_Enter);
            this.m_daAdjustComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_daAdjustComboBox_KeyPress);
            this.m_daAdjustComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.m_daAdjustComboBox_Validating);
            // 
            // m_daChComboBox
            // 
            this.m_daChComboBox.FormattingEnabled = true;
            this.m_daChComboBox.Items.AddRange(new object[] {
            "CH3",
            "CH4"});
            this.m_daChComboBox.Location = new System.Drawing.Point(133, 16);
            this.m_daChComboBox.Name = "m_daChComboBox";
            this.m_daChComboBox.Size = new System.Drawing.Size(79, 20);
            this.m_daChComboBox.TabIndex = 11;
            this.m_daChComboBox.SelectedIndexChanged += new System.EventHandler(this.m_daChComboBox_SelectedIndexChanged);
            // 
            // m_daAdjustLabel
            // 
            this.m_daAdjustLabel.AutoSize = true;
            this.m_daAdjustLabel.Location = new System.Drawing.Point(57, 78);
            this.m_daAdjustLabel.Name = "m_daAdjustLabel";
            this.m_daAdjustLabel.Size = new System.Drawing.Size(0, 12);
            this.m_daAdjustLabel.TabIndex = 14;
            // 
            // m_statusLabel
            // 
            this.m_statusLabel.AutoSize = true;
            this.m_statusLabel.Location = new System.Drawing.Point(292, 95);
            this.m_statusLabel.Name = "m_statusLabel";
            this.m_statusLabel.Size = new System.Drawing.Size(129, 12);
            this.m_statusLabel.TabIndex = 0;
            this.m_statusLabel.Text = "オフセット・ゲイン実行状態";
            // 
            // m_adRadioButton
            // 
            this.m_adRadioButton.AutoSize = true;
            this.m_adRadioButton.ForeColor = System.Drawing.Color.FromArgb(255, 100, 200);
            this.m_adRadioButton.Location = new System.Drawing.Point(36, 122);
            this.m_adRadioButton.Name = "m_adRadioButton";
            this.m_adRadioButton.Size = new System.Drawing.Size(14, 13);
            this.m_adRadioButton.TabIndex = 4;
            this.m_adRadioButton.TabStop = true;
            this.m_adRadioButton.UseVisualStyleBackColor = true;
            this.m_adRadioButton.CheckedChanged += new System.EventHandler(this.m_adRadioButton_CheckedChanged);
            // 
            // m_daRadioButton
            // 
            this.m_daRadioButton.AutoSize = true;
            this.m_daRadioButton.ForeColor = System.Drawing.Color.FromArgb(255, 100, 200);
            this.m_daRadioButton.Location = new System.Drawing.Point(300, 122);
            this.m_daRadioButton.Name = "m_daRadioButton";
            this.m_daRadioButton.Size = new System.Drawing.Size(14, 13);
            this.m_daRadioButton.TabIndex = 9;
            this.m_daRadioButton.TabStop = true;
            this.m_daRadioButton.UseVisualStyleBackColor = true;
            this.m_daRadioButton.CheckedChanged += new System.EventHandler(this.m_daRadioButton_CheckedChanged);
            // 
            // m_adDescription
            // 
            this.m_adDescription.AutoSize = true;
            this.m_adDescription.Location = new System.Drawing.Point(39, 428);
            this.m_adDescription.Name = "m_adDescription";
            this.m_adDescription.Size = new System.Drawing.Size(0, 12);
            this.m_adDescription.TabIndex = 8;
            // 
            // m_daDescription
            // 
            this.m_daDescription.AutoSize = true;
            this.m_daDescription.Location = new System.Drawing.Point(39, 428);
            this.m_daDescription.Name = "m_daDescription";
            this.m_daDescription.Size = new System.Drawing.Size(0, 12);
            this.m_daDescription.TabIndex = 0;
            // 
            // m_statusLabel1
            // 
            this.m_statusLabel1.AutoSize = true;
            this.m_statusLabel1.Location = new System.Drawing.Point(421, 95);
            this.m_statusLabel1.Name = "m_statusLabel1";
            this.m_statusLabel1.Size = new System.Drawing.Size(9, 12);
            this.m_statusLabel1.TabIndex = 0;
            this.m_statusLabel1.Text = "(";
            // 
            // m_statusLabel3
            // 
            this.m_statusLabel3.AutoSize = true;
            this.m_statusLabel3.Location = new System.Drawing.Point(569, 95);
            this.m_statusLabel3.Name = "m_statusLabel3";
            this.m_statusLabel3.Size = new System.Drawing.Size(9, 12);
            this.m_statusLabel3.TabIndex = 0;
            this.m_statusLabel3.Text = ")";
            // 
            // m_statusLabel2
            // 
            this.m_statusLabel2.AutoSize = true;
            this.m_statusLabel2.Location = new System.Drawing.Point(491, 95);
            this.m_statusLabel2.Name = "m_statusLabel2";
            this.m_statusLabel2.Size = new System.Drawing.Size(11, 12);
            this.m_statusLabel2.TabIndex = 0;
            this.m_statusLabel2.Text = "/";
            // 
            // m_exeLabel
            // 
            this.m_exeLabel.AutoSize = true;
            this.m_exeLabel.ForeColor = System.Drawing.Color.Blue;
            this.m_exeLabel.Location = new System.Drawing.Point(438, 95);
            this.m_exeLabel.Name = "m_exeLabel";
            this.m_exeLabel.Size = new System.Drawing.Size(41, 12);
            this.m_exeLabel.TabIndex = 0;
            this.m_exeLabel.Text = "実行済";
            // 
            // m_nonExeLabel
            // 
            this.m_nonExeLabel.AutoSize = true;
            this.m_nonExeLabel.ForeColor = System.Drawing.Color.FromArgb(255, 100, 200);
            this.m_nonExeLabel.Location = new System.Drawing.Point(509, 95);
            this.m_nonExeLabel.Name = "m_nonExeLabel";
            this.m_nonExeLabel.Size = new System.Drawing.Size(41, 12);
            this.m_nonExeLabel.TabIndex = 0;
            this.m_nonExeLabel.Text = "未実行";
            // 
            // OffsetGainADADlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(592, 491);
            this.Controls.Add(this.m_nonExeLabel);
            this.Controls.Add(this.m_daDescription);
            this.Controls.Add(this.m_exeLabel);
            this.Controls.Add(this.m_adDescription);
            this.Controls.Add(this.m_statusLabel2);
            this.Controls.Add(this.m_daRadioButton);
            this.Controls.Add(this.m_statusLabel3);
            this.Controls.Add(this.m_adRadioButton);
            this.Controls.Add(this.m_statusLabel1);
            this.Controls.Add(this.m_statusLabel);
            this.Controls.Add(this.m_errClearButton);
            this.Controls.Add(this.m_errDetailsButton);
            this.Controls.Add(this.m_errCodeTextBox);
            this.Controls.Add(this.m_errCodeLabel);
            this.Controls.Add(this.m_unitNameTextBox);
            this.Controls.Add(this.m_unitNameLabel);
            this.Controls.Add(this.m_headlineLabel);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_daGroupBox);
            this.Controls.Add(this.m_adGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetGainADADlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            this.Load += new System.EventHandler(this.OffsetGainADADlg_Load);
            this.m_adGroupBox.ResumeLayout(false);
            this.m_adGroupBox.PerformLayout();
            this.m_daGroupBox.ResumeLayout(false);
            this.m_daGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
