/*
 * Implements a fixed-size dialog that registers a device test with an execution condition: the
 * user names a device or label, picks a data type, enters a value (or uses forced ON/OFF for the
 * 1-bit type) and chooses a program part, step number and execution timing. Initialize must run
 * first; it stores the controller, localizes the captions, fills the combo boxes and loads the
 * initial data. Control events keep the shared m_stDisplayData in step with the controls. Each
 * register button copies every control into that data through SaveDisplayData and then hands it to
 * the controller's DoRegister. Closing and deactivation post a message to the process main window,
 * and WndProc swallows mouse activation while the system monitor reports the main frame disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// 実行条件付デバイステスト登録画面
    /// </summary>
    public class CondDeviceTestRegister : Form
    {
        #region 定数定義

        /// <summary>
        /// モードレスダイアログ終了メッセージ
        /// </summary>
        private const uint CLOSE_MODELESS_DIALOG = 34060;

        /// <summary>
        /// SFCプログラム登録対象ステップが存在しない
        /// </summary>
        private const int RESULT_ERROR_PROGRAM_SFC_PROG_STEP = 4;

        /// <summary>
        /// SFCプログラムのみ登録できません
        /// </summary>
        private const int RESULT_ERROR_PROGRAM_SFC_PROG_ONLY = 5;

        /// <summary>
        /// ラダーが登録されていない
        /// </summary>
        private const int RESULT_ERROR_LADDER_EXIST = 6;

        /// <summary>
        /// プログラム部品に登録しているステップ数を超えた
        /// </summary>
        private const int RESULT_ERROR_PROGRAM_STEP_NO = 9;

        /// <summary>
        /// 実行タイミング入力エラー
        /// </summary>
        private const int RESULT_ERROR_EXEC_TYPE = 12;

        /// <summary>
        /// WM_MOUSEACTIVATE
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x0021;

        /// <summary>
        /// WM_NCMOUSEMOVE
        /// </summary>
        private const int WM_NCMOUSEMOVE = 0x00A0;

        /// <summary>
        /// WM_NCLBUTTONDOWN
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        /// <summary>
        /// WM_LBUTTONDOWN
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>
        /// WM_LBUTTONUP
        /// </summary>
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// MA_NOACTIVATEANDEAT
        /// </summary>
        private const int MA_NOACTIVATEANDEAT = 4;

        #endregion 定数定義

        #region メンバ変数定義


        /// <summary>
        /// 実行条件付デバイステスト登録画面のコントローラクラス
        /// </summary>
        protected CondDeviceTestRegisterControl m_cCondDeviceTestControl;

        /// <summary>
        /// 表示用データ
        /// </summary>
        protected RegisterDisplayData m_stDisplayData;

        /// <summary>
        /// データ型初期値区分
        /// </summary>
        protected bool m_bInitDataType;

        #endregion

        #region Win32API宣言

        /// <summary>
        /// Queues a message for another window and returns at once without waiting for it to be
        /// handled; used here to notify the process main window with this form's handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        #endregion Win32API宣言

        #region コンストラクタ・デストラクタ

        /// <summary> 
        /// コンストラクタ
        /// </summary>
        public CondDeviceTestRegister()
        {
            // Creates the controls and attaches every event handler. Those handlers call
            // m_cCondDeviceTestControl, which is assigned only in Initialize, so Initialize has to
            // run before the form is shown or used.
            InitializeComponent();
        }

        /// <summary> 
        /// デストラクタ
        /// </summary>
        ~CondDeviceTestRegister()
        {
            // 明示的な開放処理はなし
        }

        #endregion コンストラクタ・デストラクタ

        #region パブリック関数
        /// <summary>
        /// フォーム初期化
        /// </summary>
        /// <param name="CCondDeviceTestCtrl">実行条件付デバイステスト登録画面のコントローラクラス</param>
        public bool Initialize(CondDeviceTestRegisterControl CCondDeviceTestCtrl)
        {
            bool bRet = true;

            // Stored before anything else, because every later step here and every event handler
            // calls through this controller.
            m_cCondDeviceTestControl = CCondDeviceTestCtrl;

            // Captions come from the controller's string table and replace the designer texts. The
            // Alt shortcuts in CondDeviceTestRegister_KeyDown match fixed keys, so they do not
            // follow the mnemonic letters in these strings.
            this.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Title);
            m_LabelDeviceLabel.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Dev);
            m_ButtonClose.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Close);
            m_LabelDataType.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_DataType);
            m_LabelSettingValue.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_SetVal);
            m_ButtonSetting.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Set);
            m_ButtonON.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_ON);
            m_ButtonOFF.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_OFF);
            m_GroupCondition.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Condition);
            m_LabelPouName.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_PouName);
            m_LabelPouNameInfo.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_PouNameInfo);
            m_LabelStepNo.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_StepNo);
            m_LabelTiming.Text = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_Timing);

            // Ten visible drop-down entries and up to 32767 characters for the device/label text.
            // The step number is limited to 7 characters, so any all-digit entry (at most 9999999)
            // fits in Int32 when m_TextStepNo_TextChanged parses it.
            m_ComboLabelDevice.MaxDropDownItems = 10;
            m_ComboLabelDevice.MaxLength = 32767;
            m_TextStepNo.MaxLength = 7;
            // 設定値をPINコードと同様、または制御データ長が長い場合もサポート可能に文字数に変えた
            m_TextSettingValue.MaxLength = 255;

            // 設定ボタンはFalseで初期化
            m_ButtonSetting.Enabled = false;

            // The lists must be filled before InitDisplayInfo assigns text. The data type, program
            // part and timing combos are DropDownList, so they can only show a value that is one
            // of their items.
            UpdateComboBox();
            InitDisplayInfo();

            // Always true; no step in this method reports a failure.
            return bRet;
        }
        #endregion  パブリック関数



        #region Event処理

        /// <summary>
        /// FormClosingイベント
        /// </summary>
        /// <param name="sender">object sender </param>
        /// <param name="e">FormClosingEventArgs e</param>
        private void CondDeviceTestRegisterClosing(object sender, FormClosingEventArgs e)
        {
            // Controller cleanup runs first. The main window is then notified, with this form's
            // handle as wParam; PostMessage only queues that notice, so closing continues without
            // waiting for it.
            m_cCondDeviceTestControl.BeforeClose();
            PostMessage(Process.GetCurrentProcess().MainWindowHandle, CLOSE_MODELESS_DIALOG, this.Handle, 0);
        }

        /// <summary>
        /// Key押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CondDeviceTestRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so this handler sees keys before the focused control. A key
            // marked Handled here does not reach that control's own KeyDown handler.
            if (Keys.Escape == e.KeyCode)
            {
                e.Handled = true;
                // Goes through the normal Close path, so the FormClosing and FormClosed handlers
                // run exactly as they do for the Close button.
                this.Close();
            }
            else if (Keys.Tab == e.KeyCode)
            {
                e.Handled = true;
                // !e.Shift makes Shift+Tab move backward. The remaining arguments limit the search
                // to tab stops, include nested controls such as those in m_GroupCondition, and
                // wrap around at the end.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
            else if (Keys.Return == e.KeyCode)
            {
                // フォーカスのあるボタンを押下
                if (this.m_ButtonON.Focused)
                {
                    // Return clicks only a focused button. When the device/label combo has focus,
                    // Handled stays false, so m_ComboLabelDevice_KeyDown still receives the key
                    // and runs its check.
                    e.Handled = true;
                    this.m_ButtonON.PerformClick();
                }
                else if (this.m_ButtonOFF.Focused)
                {
                    e.Handled = true;
                    this.m_ButtonOFF.PerformClick();
                }
                else if (this.m_ButtonClose.Focused)
                {
                    e.Handled = true;
                    this.m_ButtonClose.PerformClick();
                }
                else if (this.m_ButtonSetting.Focused)
                {
                    e.Handled = true;
                    this.m_ButtonSetting.PerformClick();
                }
            }
            else if (e.Alt)
            {
                // Each Alt shortcut sets SuppressKeyPress so that no KeyPress character follows.
                // PerformClick does nothing on a hidden or disabled button, so Alt+O and Alt+F act
                // only in the 1-bit view, and Alt+E only while Set is visible and enabled.
                if (Keys.O == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ButtonON.Focus();
                    this.m_ButtonON.PerformClick();
                }
                if (Keys.F == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ButtonOFF.Focus();
                    this.m_ButtonOFF.PerformClick();
                }
                if (Keys.E == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ButtonSetting.Focus();
                    this.m_ButtonSetting.PerformClick();
                }
                // The remaining Alt shortcuts only move focus and start no action.
                if (Keys.I == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ComboLabelDevice.Focus();
                }
                if (Keys.A == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ComboDataType.Focus();
                }
                if (Keys.V == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_TextSettingValue.Focus();
                }
                if (Keys.P == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ComboPouName.Focus();
                }
                if (Keys.S == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_TextStepNo.Focus();
                }
                if (Keys.T == e.KeyCode)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.m_ComboTiming.Focus();
                }
            }
        }

        /// <summary>
        /// DeActivated イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CondDeviceTestRegister_DeActivated(object sender, EventArgs e)
        {
            // モデレスダイアログを解除
            PostMessage(Process.GetCurrentProcess().MainWindowHandle, CLOSE_MODELESS_DIALOG, this.Handle, 0);
        }

        /// <summary>
        /// FormClosedイベント
        /// </summary>
        /// <param name="sender">object sender </param>
        /// <param name="e">FormClosedEventArgs e</param>
        private void CondDeviceTestRegisterClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form as soon as it is closed; the Dispose override below runs with
            // disposing set to true.
            Dispose(true);
        }

        /// <summary>
        ///表示情報の更新
        /// </summary>
        public void UpdateDisplayInfo()
        {
            // コンボボックスを更新
            UpdateLabelDeviceCombo();

            // データ型コンボボックスを更新
            RegisterDisplayData stDisplayData;
            // Order matters here. The device/label list is refreshed first, then fresh data is
            // fetched. The data type list is rebuilt for that program part and label before
            // UpdateDisplayView sets the type text, so the type can be found among the items.
            m_cCondDeviceTestControl.GetUpdateData(out stDisplayData);
            m_stDisplayData = stDisplayData;
            UpdateDataTypeCombo(m_stDisplayData.strPouName, m_stDisplayData.strLabelDevice);

            // 表示情報を更新の場合
            UpdateDisplayView();

            // 画面ビュー変更
            UpdateViewForm();
        }

        /// <summary>
        /// 設定ボタンのステータス更新
        /// </summary>
        private void UpdateButtonSettingStatus()
        {
            // 設定TextBoxのカレント文字列を取得（大文字に変換して取得）
            string strCurrentRegisterText = m_TextSettingValue.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
            // Empty or whitespace-only input disables Set without asking the controller. Otherwise
            // the uppercased text and the current data type text go to CheckSettingValue, and its
            // result sets Enabled directly.
            if (string.IsNullOrWhiteSpace(strCurrentRegisterText))
            {
                m_ButtonSetting.Enabled = false;
                return;
            }
            
            if (m_cCondDeviceTestControl.CheckSettingValue(strCurrentRegisterText, m_ComboDataType.Text))
            {
                m_ButtonSetting.Enabled = true;
            }
            else
            {
                m_ButtonSetting.Enabled = false;
            }
        }

        /// <summary>
        /// 表示情報を初期化
        /// </summary>
        private void InitDisplayInfo()
        {
            RegisterDisplayData stDisplayData;
            // Follows the same sequence as UpdateDisplayInfo, but uses the controller's initial
            // data. It does not refresh the device/label list, because UpdateComboBox has already
            // filled it.
            m_cCondDeviceTestControl.GetInitDisplayData(out stDisplayData);
            m_stDisplayData = stDisplayData;

            UpdateDataTypeCombo(m_stDisplayData.strPouName, m_stDisplayData.strLabelDevice);
            // 実行条件付デバイステストに必要な情報の初期化
            UpdateDisplayView();

            // 画面ビュー変更
            UpdateViewForm();
        }

        /// <summary>
        /// 表示情報を更新
        /// </summary>
        private void UpdateDisplayView()
        {
            // デバイス/ラベル
            m_ComboLabelDevice.Text = m_stDisplayData.strLabelDevice;

            // 「強制ON」か「強制OFF」直接選択すると、前回の表示は消している
            m_ComboDataType.Text = string.Empty;
            // If the stored type is empty or not among the rebuilt items, the first item is taken;
            // with an empty list the type stays blank. Selecting an item raises
            // m_ComboDataType_SelectedIndexChanged, which writes the type back into
            // m_stDisplayData. The later assignments to the setting value and step number boxes
            // fire their TextChanged handlers, which copy those values back into the data.
            m_ComboDataType.Text = m_stDisplayData.strDataType;
            if ((null == m_ComboDataType.SelectedItem)
                || ((string.Empty) == m_ComboDataType.Text))
            {
                if (0 < m_ComboDataType.Items.Count)
                {
                    this.m_ComboDataType.Text = m_ComboDataType.Items[0].ToString();
                }
            }

            // 設定値
            m_TextSettingValue.Text = m_stDisplayData.strSettingValue;

            // プログラム部品名
            m_ComboPouName.Text = m_stDisplayData.strPouName;

            // ステップNo.
            m_TextStepNo.Text = m_stDisplayData.strStepNo;

            // 実行タイミング
            m_ComboTiming.Text = m_stDisplayData.strOperationTiming;
        }

        /// <summary>
        /// 初期化時のコンボボックス更新
        /// </summary>
        private void UpdateComboBox()
        {
            // デバイス/ラベルコンボボックス更新
            UpdateLabelDeviceCombo();

            // データ型コンボボックス更新
            UpdateDataTypeCombo(string.Empty, string.Empty);

            //プログラム部品コンボ
            UpdatePouName();

            //実行タイミングコンボ
            UpdateOperationTiming();
        }

        /// <summary>
        /// デバイス/ラベルコンボボックス更新
        /// </summary>
        private void UpdateLabelDeviceCombo()
        {
            // 初期化
            m_ComboLabelDevice.Text = string.Empty;

            // The text is cleared before the list is rebuilt. Afterwards the first entry is
            // selected when any exist. That selection raises
            // m_ComboLabelDevice_SelectedIndexChanged, which rebuilds the data type list if the
            // entry differs from m_stDisplayData.strLabelDevice.
            List<string> labelDeviceList = m_cCondDeviceTestControl.GetLabelDeviceList();
            
            // コンボリストに格納
            this.m_ComboLabelDevice.Items.Clear();
            foreach (string strItem in labelDeviceList)
            {
                this.m_ComboLabelDevice.Items.Add(strItem);
            }

            // コンボリストあるとの場合
            if (0 < this.m_ComboLabelDevice.Items.Count)
            {
                // 初期選択
                this.m_ComboLabelDevice.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// データ型コンボボックス更新
        /// </summary>
        private void UpdateDataTypeCombo(string strPouName, string strLabelDevice)
        {
            // 入力内容で、取得できるぜんぶのデータ型
            List<string> resultDataTypeList = new List<string>();

            // データ型初期値区分
            m_bInitDataType = m_cCondDeviceTestControl.GetDataTypeList(strPouName, strLabelDevice, out resultDataTypeList);

            // コンボリストに格納
            this.m_ComboDataType.Items.Clear();
            // GetDataTypeList fills the list through its out parameter, replacing the empty list
            // created above. Its bool result is kept in m_bInitDataType, which the device/label
            // KeyDown and TextUpdate handlers check.
            foreach (string strResultItem in resultDataTypeList)
            {
                this.m_ComboDataType.Items.Add(strResultItem);
            }
        }

        /// <summary>
        /// プログラム部品名コンボボックス更新
        /// </summary>
        private void UpdatePouName()
        {
            // 初期化
            this.m_ComboPouName.Text = string.Empty;

            // レディデータの中のすべてのプログラム部品名
            List<string> PouNameList = m_cCondDeviceTestControl.GetInitPouNameList();

            // プログラム部品名をコンボリストに格納
            this.m_ComboPouName.Items.Clear();
            // Filled once from Initialize; the user's selection is written back by
            // m_ComboPouName_SelectedIndexChanged.
            foreach (string PouNameItem in PouNameList)
            {
                this.m_ComboPouName.Items.Add(PouNameItem);
            }
        }

        /// <summary>
        /// 実行タイミングコンボボックス更新
        /// </summary>
        private void UpdateOperationTiming()
        {
            // 初期化
            this.m_ComboTiming.Text = string.Empty;

            // レディデータの中のすべての実行タイミング
            List<string> TimingList = m_cCondDeviceTestControl.GetOperationTimingList();

            // 実行タイミングをコンボリストに格納
            this.m_ComboTiming.Items.Clear();
            // Filled once from Initialize. This combo has no change handler, so the chosen timing
            // reaches m_stDisplayData only through SaveDisplayData.
            foreach (string TimingItem in TimingList)
            {
                this.m_ComboTiming.Items.Add(TimingItem);
            }
        }

        /// <summary>
        /// 画面の形だ変更
        /// </summary>
        private void UpdateViewForm()
        {
            // コンボデータ型表示内容
            string strDataTypeBit = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_DataType1bit);
            // Compares with the localized 1-bit type string, so it matches only when the stored
            // type equals that exact text. The 1-bit type shows forced ON/OFF and hides the value
            // input; any other type shows the value input and Set. The ON/OFF buttons overlap the
            // value text box, so only one group is visible at a time.
            if (m_stDisplayData.strDataType == strDataTypeBit)
            {
                this.m_ButtonSetting.Visible = false;     //設定ボタン
                this.m_LabelSettingValue.Visible = false; //設定値ラベル
                this.m_TextSettingValue.Visible = false;  //設定値
                this.m_ButtonON.Visible = true;           //強制ONボタン
                this.m_ButtonOFF.Visible = true;          //強制OFFボタン
            }
            else
            {
                this.m_ButtonSetting.Visible = true;     //設定ボタン
                this.m_LabelSettingValue.Visible = true; //設定値ラベル
                this.m_TextSettingValue.Visible = true;  //設定値
                this.m_ButtonON.Visible = false;           //強制ONボタン
                this.m_ButtonOFF.Visible = false;          //強制OFFボタン
            }
        }

        /// <summary>
        /// 画面表示データを構造体データに保存
        /// </summary>
        private void SaveDisplayData()
        {
            // デバイス/ラベル
            m_stDisplayData.strLabelDevice = m_ComboLabelDevice.Text;
            // データ型
            m_stDisplayData.strDataType = m_ComboDataType.Text;
            // 設定値
            m_stDisplayData.strSettingValue = m_TextSettingValue.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
            // プログラム部品名
            m_stDisplayData.strPouName = m_ComboPouName.Text;
            // ステップNo.
            m_stDisplayData.strStepNo = m_TextStepNo.Text;
            // 実行タイミング
            m_stDisplayData.strOperationTiming = m_ComboTiming.Text;

            //デバイス/ラベルで、ビットデバイスの指定番号範囲をチェーンします。
            m_cCondDeviceTestControl.FormatDeviceLabel(ref m_stDisplayData);
        }

        /// <summary>
        /// メッセージの表示
        /// </summary>
        /// <param name="iErrCode">メッセージNo</param>
        private void ShowMessage(int iErrCode)
        {
            // When the controller returns an empty message for the code, no dialog is shown and
            // focus does not change.
            string strMessage = String.Empty;

            // メッセージの取得
            strMessage = m_cCondDeviceTestControl.GetMessage(iErrCode);
            if (String.Empty != strMessage)
            {
                // メッセージの表示
                string strCaption = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_AppName);
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // MessageBox.Show is modal, so focus moves only after the user closes the box.
                // Codes 4 and 5 focus the program part, 6 and 9 the step number, and 12 the
                // timing; any other code leaves focus where it is.
                switch (iErrCode)
                {
                    case RESULT_ERROR_PROGRAM_SFC_PROG_STEP:     // SFCプログラム登録対象ステップが存在しない
                    case RESULT_ERROR_PROGRAM_SFC_PROG_ONLY:     // SFCプログラムのみ登録できません
                        this.m_ComboPouName.Focus();
                        break;      

                    case RESULT_ERROR_PROGRAM_STEP_NO:           // プログラム部品に登録しているステップ数を超えた
                    case RESULT_ERROR_LADDER_EXIST:              // ラダーが登録されていない
                        this.m_TextStepNo.Focus();
                        break;

                    case RESULT_ERROR_EXEC_TYPE:                 // 実行タイミング入力エラー
                        m_ComboTiming.Focus();
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion Event処理
        
        #region WndProc処理
        /// <summary>
        /// WndProc処理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // メインフレームが無効の場合はマウス操作によるアクティブ化を抑止
            if (WM_MOUSEACTIVATE == m.Msg
                || WM_NCMOUSEMOVE == m.Msg || WM_NCLBUTTONDOWN == m.Msg
                || WM_LBUTTONDOWN == m.Msg || WM_LBUTTONUP == m.Msg)
            {
                // Defaults to enabled, so activation goes ahead when no ISystemMonitorController
                // can be obtained.
                bool bEnableMainframe = true;
                ISystemMonitorController systemMonitorController;
                // A new ServiceProvider is created and queried for every matching mouse message,
                // and GetEnableMainframe is asked again each time; nothing is cached between
                // messages.
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService<ISystemMonitorController>(out systemMonitorController);
                if (systemMonitorController != null)
                {
                    bEnableMainframe = systemMonitorController.GetEnableMainframe();
                }

                if (!bEnableMainframe)
                {
                    // MA_NOACTIVATEANDEAT tells Windows not to activate the window and to discard
                    // the mouse message. Returning before base.WndProc also keeps the form from
                    // processing the click or move itself.
                    m.Result = (IntPtr)MA_NOACTIVATEANDEAT;
                    return;
                }
            }

            // All other messages, and the mouse messages while the main frame is enabled, get
            // normal processing.
            base.WndProc(ref m);
        }
        #endregion WndProc処理
        #region Event処理ステータス

        /// <summary>
        /// 画面終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonClose_Click(object sender, EventArgs e)
        {
            // Closing runs through FormClosing, so the controller's BeforeClose call and the
            // main-window notification happen here as well.
            this.Close();
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonSetting_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // 出力データ初期化
                m_cCondDeviceTestControl.ClearLabelDBInfo();
                int iRet = 0;
                // This step must come after ClearLabelDBInfo and before DoRegister. It copies
                // every control into m_stDisplayData, uppercases the value, and lets
                // FormatDeviceLabel change the device/label by reference.
                SaveDisplayData();
                // Zero means success; any other value is an error code, which is passed to
                // ShowMessage.
                iRet = m_cCondDeviceTestControl.DoRegister(m_stDisplayData);

                // 登録処理
                if (0 != iRet)
                {
                    // For code 9 the command's first step number is written into the step box
                    // before the message appears. Assigning it runs m_TextStepNo_TextChanged,
                    // which stores it in strStepNo, and ShowMessage then focuses the same box
                    // again.
                    if (RESULT_ERROR_PROGRAM_STEP_NO == iRet)
                    {
                        // 範囲外の場合は先頭ステップ番号取得
                        int iFirstStepNo = m_cCondDeviceTestControl.GetErrMessageCommandFirstStepNo();
                        m_TextStepNo.Focus();
                        m_TextStepNo.Text = iFirstStepNo.ToString();
                    }
                    // メッセージを表示
                    ShowMessage(iRet);
                }
                // 成功の場合
                else
                {
                    // 次回に表示で名前つけられたLabelを｢前のラベル指定を使用する｣ で入力ソースに格納
                    m_cCondDeviceTestControl.SetLabelDeviceHistory(m_stDisplayData.strLabelDevice);

                    // デバイス/ラベルコンボボックスを更新
                    UpdateLabelDeviceCombo();
                }
                // Focus returns to the form whether the registration succeeded or failed.
                this.Focus();
            }
        }

        /// <summary>
        /// 強制ON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonON_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // 出力データ初期化
                m_cCondDeviceTestControl.ClearLabelDBInfo();
                int iRet = 0;
                SaveDisplayData();
                // Replaces the value copied from the hidden text box with the localized ON string.
                // Forced ON therefore registers that string as the setting value, whatever the box
                // contains.
                m_stDisplayData.strSettingValue = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_SetVal_ON);

                // 登録処理
                iRet = m_cCondDeviceTestControl.DoRegister(m_stDisplayData);

                // Error and success handling are the same as in m_ButtonSetting_Click, including
                // the step number correction for code 9.
                if (0 != iRet)
                {
                    if (RESULT_ERROR_PROGRAM_STEP_NO == iRet)
                    {
                        // 範囲外の場合は先頭ステップ番号取得
                        int iFirstStepNo = m_cCondDeviceTestControl.GetErrMessageCommandFirstStepNo();
                        m_TextStepNo.Focus();
                        m_TextStepNo.Text = iFirstStepNo.ToString();
                    }
                    // メッセージを表示
                    ShowMessage(iRet);
                }
                // 成功の場合
                else
                {
                    // 次回に表示で名前つけられたLabelを｢前のラベル指定を使用する｣ で入力ソースに格納
                    m_cCondDeviceTestControl.SetLabelDeviceHistory(m_stDisplayData.strLabelDevice);
                    // デバイス/ラベルコンボボックスを更新
                    UpdateLabelDeviceCombo();
                }
                this.Focus();
            }
        }

        /// <summary>
        /// 強制OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonOFF_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // 出力データ初期化
                m_cCondDeviceTestControl.ClearLabelDBInfo();
                int iRet = 0;
                SaveDisplayData();
                // Counterpart of the ON override: the localized OFF string replaces the copied
                // value before registration.
                m_stDisplayData.strSettingValue = m_cCondDeviceTestControl.GetString(GXW3StringID.StrID_CondDevTest_SetVal_OFF);
                // 登録処理
                iRet = m_cCondDeviceTestControl.DoRegister(m_stDisplayData);

                // Error and success handling match the other two register buttons.
                if (0 != iRet)
                {
                    if (RESULT_ERROR_PROGRAM_STEP_NO == iRet)
                    {
                        // 範囲外の場合は先頭ステップ番号取得
                        int iFirstStepNo = m_cCondDeviceTestControl.GetErrMessageCommandFirstStepNo();
                        m_TextStepNo.Focus();
                        m_TextStepNo.Text = iFirstStepNo.ToString();
                    }
                    // メッセージを表示
                    ShowMessage(iRet);
                }
                // 成功の場合
                else
                {
                    // 次回に表示で名前つけられたLabelを｢前のラベル指定を使用する｣ で入力ソースに格納
                    m_cCondDeviceTestControl.SetLabelDeviceHistory(m_stDisplayData.strLabelDevice);
                    // デバイス/ラベルコンボボックスを更新
                    UpdateLabelDeviceCombo();
                }
                this.Focus();
            }
        }

        /// <summary>
        /// デバイス/ラベルコンボボックスKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboLabelDevice_KeyDown(object sender, KeyEventArgs e)
        {
            // Return checks the typed device/label without registering it; other keys pass through
            // to the combo unchanged.
            if (Keys.Return == e.KeyCode)
            {
                // 出力データ初期化
                m_cCondDeviceTestControl.ClearLabelDBInfo();
                int iRet = 0;

                // Only the label is read from the control here; the program part and the other
                // fields keep what m_stDisplayData already holds. The data type list is then
                // rebuilt for that pair.
                m_stDisplayData.strLabelDevice = m_ComboLabelDevice.Text;
                // 入力内容で、取得できるぜんぶのデータ型
                UpdateDataTypeCombo(m_stDisplayData.strPouName, m_stDisplayData.strLabelDevice);
                // When GetDataTypeList returned true, the stored data type is put back instead of
                // picking the first entry.
                if (true == m_bInitDataType)
                {
                    m_ComboDataType.Text = m_stDisplayData.strDataType;
                }
                else if (0 < m_ComboDataType.Items.Count)
                {
                    // Here GetDataTypeList gave no initial type, so the first entry is selected.
                    // When the rebuilt list is empty, nothing is selected.
                    m_ComboDataType.SelectedIndex = 0;
                }

                //デバイス/ラベルで、ビットデバイスの指定番号範囲をチェーンします。
                m_cCondDeviceTestControl.FormatDeviceLabel(ref m_stDisplayData);

                // デバイス/ラベル入力値チェック
                iRet = m_cCondDeviceTestControl.CheckLabelDevice(m_stDisplayData);

                // チェックエラーの場合
                if (0 != iRet)
                {
                    // メッセージを表示
                    ShowMessage(iRet);
                }
                // 成功の場合
                else
                {
                    // 次回に表示で名前つけられたLabelを｢前のラベル指定を使用する｣ で入力ソースに格納;  
                    m_cCondDeviceTestControl.SetLabelDeviceHistory(m_stDisplayData.strLabelDevice);

                    // デバイス/ラベルコンボボックスを更新
                    UpdateLabelDeviceCombo();
                }
                // On success the combo shows the first entry of the refreshed list rather than the
                // typed text, because UpdateLabelDeviceCombo clears and reselects it.
                this.Focus();
            }
        }

        /// <summary>
        /// デバイス/ラベルコンボボックスTextUpdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboLabelDevice_TextUpdate(object sender, EventArgs e)
        {
            // While m_bInitDataType is false, typing in the device/label combo resets the data
            // type list to the one built from an empty program part and label. The typed text
            // itself is not read here.
            if (false == m_bInitDataType)
            {
                // 出力データ初期化
                m_cCondDeviceTestControl.ClearLabelDBInfo();

                // The current type text is saved and reapplied after the rebuild, so the selection
                // survives when the same type is still listed.
                string strDateType = m_ComboDataType.Text;

                // 入力内容で、取得できるぜんぶのデータ型
                UpdateDataTypeCombo(string.Empty, string.Empty);

                m_ComboDataType.Text = strDateType;
            }
        }

        /// <summary>
        /// 設定値テキスト内書き換えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextSettingValue_TextChanged(object sender, EventArgs e)
        {
            // Text文字列を取得
            m_stDisplayData.strSettingValue = m_TextSettingValue.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
            // Every edit, including assignments from UpdateDisplayView, re-evaluates whether Set
            // is enabled.
            UpdateButtonSettingStatus();
        }

        /// <summary>
        /// ステップNo.テキスト内書き換えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextStepNo_TextChanged(object sender, EventArgs e)
        {
            int iStepNo = 0;
            // Empty text, or text that Int32.TryParse accepts, is stored; anything else is rolled
            // back to the last stored value. Example: with "12" stored, typing "12a" restores
            // "12". TryParse's default integer style also accepts a sign and surrounding spaces,
            // so "-3" or " 5" is kept.
            if (Int32.TryParse(m_TextStepNo.Text, out iStepNo) || (string.Empty == m_TextStepNo.Text))
            {
                m_stDisplayData.strStepNo = m_TextStepNo.Text;
            }
            else
            {
                // Reassigning Text raises this handler again, and that second pass stores the text
                // when the earlier value was acceptable.
                m_TextStepNo.Text = m_stDisplayData.strStepNo;
            }
        }

        /// <summary>
        /// コンボボックス選択後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboLabelDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the rebuild when the selection matches the stored label, for example when the
            // first entry after a list refresh equals the label just stored.
            if (m_stDisplayData.strLabelDevice == m_ComboLabelDevice.Text)
            {
                return;
            }

            m_stDisplayData.strLabelDevice = m_ComboLabelDevice.Text;
            // 入力内容で、取得できるぜんぶのデータ型
            UpdateDataTypeCombo(m_stDisplayData.strPouName, m_stDisplayData.strLabelDevice);
            // Nothing is selected if GetDataTypeList returned an empty list. Selecting the first type also
            // raises m_ComboDataType_SelectedIndexChanged, which switches the view and refreshes
            // the Set button.
            if (0 < m_ComboDataType.Items.Count)
            {
                m_ComboDataType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// データ型コンボボックス選択後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored first because UpdateViewForm reads m_stDisplayData.strDataType to decide
            // which input group to show.
            m_stDisplayData.strDataType = m_ComboDataType.Text;
            // 画面ビュー変更
            UpdateViewForm();
            // 設定ボタンのステータス
            UpdateButtonSettingStatus();
        }

        /// <summary>
        /// プログラム部品名コンボボックス選択後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboPouName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the selection is stored. The data type list is rebuilt for the new program part
            // only at the next device/label change.
            m_stDisplayData.strPouName = m_ComboPouName.Text;
        }

        #endregion Event処理ステータス
        #region CondDeviceTestRegister.Designer

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only inside this branch. Any exception while detaching is
            // ignored, so components is still disposed.
            if (disposing && (components != null))
            {
                // ハンドラー追加箇所：Dispose開放
                try
                {
                    // デバイス/ラベルコンボボックスEvent
                    m_ComboLabelDevice.SelectedIndexChanged -= new EventHandler(m_ComboLabelDevice_SelectedIndexChanged);
                    m_ComboLabelDevice.TextUpdate -= new EventHandler(m_ComboLabelDevice_TextUpdate);
                    m_ComboLabelDevice.KeyDown -= new KeyEventHandler(m_ComboLabelDevice_KeyDown);
                    // 閉じるボタン
                    m_ButtonClose.Click -= new EventHandler(m_ButtonClose_Click);
                    // データ型コンボボックスEvent
                    m_ComboDataType.SelectedIndexChanged -= new EventHandler(m_ComboDataType_SelectedIndexChanged);
                    // 設定値テキストEvent
                    m_TextSettingValue.TextChanged -= new EventHandler(m_TextSettingValue_TextChanged);
                    // 設定ボタン
                    m_ButtonSetting.Click -= new EventHandler(m_ButtonSetting_Click);
                    // 強制ON
                    m_ButtonON.Click -= new EventHandler(m_ButtonON_Click);
                    // 強制OFF
                    m_ButtonOFF.Click -= new EventHandler(m_ButtonOFF_Click);
                    // プログラム部品名
                    m_ComboPouName.SelectedIndexChanged -= new EventHandler(m_ComboPouName_SelectedIndexChanged);
                    // ステップ番号
                    m_TextStepNo.TextChanged -= new EventHandler(m_TextStepNo_TextChanged);
                    // DeActivate
                    this.Deactivate -= new EventHandler(CondDeviceTestRegister_DeActivated);
                    // The form's own event handlers are detached as well, including the FormClosed
                    // handler that calls Dispose.
                    this.FormClosing -= new FormClosingEventHandler(CondDeviceTestRegisterClosing);
                    this.FormClosed -= new FormClosedEventHandler(CondDeviceTestRegisterClosed);
                    this.KeyDown -= new KeyEventHandler(CondDeviceTestRegister_KeyDown);
                }
                catch
                {
                    // 解放できなくても、無視
                }
                components.Dispose();
            }
            // Base disposal runs in every case, including when disposing is false.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LabelDeviceLabel = new System.Windows.Forms.Label();
            this.m_ComboLabelDevice = new System.Windows.Forms.ComboBox();
            this.m_ButtonClose = new System.Windows.Forms.Button();
            this.m_LabelDataType = new System.Windows.Forms.Label();
            this.m_ComboDataType = new System.Windows.Forms.ComboBox();
            this.m_LabelSettingValue = new System.Windows.Forms.Label();
            this.m_TextSettingValue = new System.Windows.Forms.TextBox();
            this.m_ButtonSetting = new System.Windows.Forms.Button();
            this.m_ButtonON = new System.Windows.Forms.Button();
            this.m_ButtonOFF = new System.Windows.Forms.Button();
            this.m_LabelPouName = new System.Windows.Forms.Label();
            this.m_ComboPouName = new System.Windows.Forms.ComboBox();
            this.m_LabelPouNameInfo = new System.Windows.Forms.Label();
            this.m_LabelStepNo = new System.Windows.Forms.Label();
            this.m_TextStepNo = new System.Windows.Forms.TextBox();
            this.m_LabelTiming = new System.Windows.Forms.Label();
            this.m_ComboTiming = new System.Windows.Forms.ComboBox();
            this.m_GroupCondition = new System.Windows.Forms.GroupBox();
            this.m_GroupCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelDeviceLabel
            // 
            this.m_LabelDeviceLabel.AutoSize = true;
            this.m_LabelDeviceLabel.Location = new System.Drawing.Point(22, 18);
            this.m_LabelDeviceLabel.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelDeviceLabel.Name = "m_LabelDeviceLabel";
            this.m_LabelDeviceLabel.Size = new System.Drawing.Size(88, 12);
            this.m_LabelDeviceLabel.TabIndex = 0;
            this.m_LabelDeviceLabel.Text = "デバイス/ラベル(&I)";
            // 
            // m_ComboLabelDevice
            // 
            this.m_ComboLabelDevice.FormattingEnabled = true;
            this.m_ComboLabelDevice.Location = new System.Drawing.Point(24, 36);
            this.m_ComboLabelDevice.Margin = new System.Windows.Forms.Padding(1);
            this.m_ComboLabelDevice.Name = "m_ComboLabelDevice";
            this.m_ComboLabelDevice.Size = new System.Drawing.Size(251, 20);
            this.m_ComboLabelDevice.TabIndex = 1;
            this.m_ComboLabelDevice.SelectedIndexChanged += new System.EventHandler(this.m_ComboLabelDevice_SelectedIndexChanged);
            this.m_ComboLabelDevice.TextUpdate += new System.EventHandler(this.m_ComboLabelDevice_TextUpdate);
            this.m_ComboLabelDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboLabelDevice_KeyDown);
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.Location = new System.Drawing.Point(324, 33);
            this.m_ButtonClose.Margin = new System.Windows.Forms.Padding(1);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size(75, 30);
            this.m_ButtonClose.TabIndex = 10;
            this.m_ButtonClose.Text = "閉じる";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            this.m_ButtonClose.Click += new System.EventHandler(this.m_ButtonClose_Click);
            // 
            // m_LabelDataType
            // 
            this.m_LabelDataType.AutoSize = true;
            this.m_LabelDataType.Location = new System.Drawing.Point(22, 68);
            this.m_LabelDataType.Name = "m_LabelDataType";
            this.m_LabelDataType.Size = new System.Drawing.Size(61, 12);
            this.m_LabelDataType.TabIndex = 2;
            this.m_LabelDataType.Text = "データ型(&A)";
            // 
            // m_ComboDataType
            // 
            this.m_ComboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDataType.FormattingEnabled = true;
            this.m_ComboDataType.Location = new System.Drawing.Point(22, 86);
            this.m_ComboDataType.Name = "m_ComboDataType";
            this.m_ComboDataType.Size = new System.Drawing.Size(278, 20);
            this.m_ComboDataType.TabIndex = 3;
            this.m_ComboDataType.SelectedIndexChanged += new System.EventHandler(this.m_ComboDataType_SelectedIndexChanged);
            // 
            // m_LabelSettingValue
            // 
            this.m_LabelSettingValue.AutoSize = true;
            this.m_LabelSettingValue.Location = new System.Drawing.Point(22, 120);
            this.m_LabelSettingValue.Name = "m_LabelSettingValue";
            this.m_LabelSettingValue.Size = new System.Drawing.Size(57, 12);
            this.m_LabelSettingValue.TabIndex = 4;
            this.m_LabelSettingValue.Text = "設定値(&V)";
            // 
            // m_TextSettingValue
            // 
            this.m_TextSettingValue.Location = new System.Drawing.Point(24, 140);
            this.m_TextSettingValue.Name = "m_TextSettingValue";
            this.m_TextSettingValue.Size = new System.Drawing.Size(100, 19);
            this.m_TextSettingValue.TabIndex = 5;
            this.m_TextSettingValue.TextChanged += new System.EventHandler(this.m_TextSettingValue_TextChanged);
            // 
            // m_ButtonSetting
            // 
            this.m_ButtonSetting.Location = new System.Drawing.Point(324, 134);
            this.m_ButtonSetting.Margin = new System.Windows.Forms.Padding(1);
            this.m_ButtonSetting.Name = "m_ButtonSetting";
            this.m_ButtonSetting.Size = new System.Drawing.Size(85, 30);
            this.m_ButtonSetting.TabIndex = 6;
            this.m_ButtonSetting.Text = "設定(&E)";
            this.m_ButtonSetting.UseVisualStyleBackColor = true;
            this.m_ButtonSetting.Click += new System.EventHandler(this.m_ButtonSetting_Click);
            // 
            // m_ButtonON
            // 
            this.m_ButtonON.Location = new System.Drawing.Point(72, 151);
            this.m_ButtonON.Margin = new System.Windows.Forms.Padding(1);
            this.m_ButtonON.Name = "m_ButtonON";
            this.m_ButtonON.Size = new System.Drawing.Size(90, 30);
            this.m_ButtonON.TabIndex = 7;
            this.m_ButtonON.Text = "強制ON(&O)";
            this.m_ButtonON.UseVisualStyleBackColor = true;
            this.m_ButtonON.Visible = false;
            this.m_ButtonON.Click += new System.EventHandler(this.m_ButtonON_Click);
            // 
            // m_ButtonOFF
            // 
            this.m_ButtonOFF.Location = new System.Drawing.Point(177, 151);
            this.m_ButtonOFF.Margin = new System.Windows.Forms.Padding(1);
            this.m_ButtonOFF.Name = "m_ButtonOFF";
            this.m_ButtonOFF.Size = new System.Drawing.Size(90, 30);
            this.m_ButtonOFF.TabIndex = 8;
            this.m_ButtonOFF.Text = "強制OFF(&F)";
            this.m_ButtonOFF.UseVisualStyleBackColor = true;
            this.m_ButtonOFF.Visible = false;
            this.m_ButtonOFF.Click += new System.EventHandler(this.m_ButtonOFF_Click);
            // 
            // m_LabelPouName
            // 
            this.m_LabelPouName.AutoSize = true;
            this.m_LabelPouName.Location = new System.Drawing.Point(7, 27);
            this.m_LabelPouName.Name = "m_LabelPouName";
            this.m_LabelPouName.Size = new System.Drawing.Size(103, 12);
            this.m_LabelPouName.TabIndex = 0;
            this.m_LabelPouName.Text = "プログラム部品名(&P):";
            // 
            // m_ComboPouName
            // 
            this.m_ComboPouName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPouName.FormattingEnabled = true;
            this.m_ComboPouName.Location = new System.Drawing.Point(146, 24);
            this.m_ComboPouName.Name = "m_ComboPouName";
            this.m_ComboPouName.Size = new System.Drawing.Size(160, 20);
            this.m_ComboPouName.TabIndex = 1;
            this.m_ComboPouName.SelectedIndexChanged += new System.EventHandler(this.m_ComboPouName_SelectedIndexChanged);
            // 
            // m_LabelPouNameInfo
            // 
            this.m_LabelPouNameInfo.AutoSize = true;
            this.m_LabelPouNameInfo.Location = new System.Drawing.Point(34, 50);
            this.m_LabelPouNameInfo.Name = "m_LabelPouNameInfo";
            this.m_LabelPouNameInfo.Size = new System.Drawing.Size(171, 12);
            this.m_LabelPouNameInfo.TabIndex = 2;
            this.m_LabelPouNameInfo.Text = "SFCプログラムには設定できません。";
            // 
            // m_LabelStepNo
            // 
            this.m_LabelStepNo.AutoSize = true;
            this.m_LabelStepNo.Location = new System.Drawing.Point(7, 72);
            this.m_LabelStepNo.Name = "m_LabelStepNo";
            this.m_LabelStepNo.Size = new System.Drawing.Size(72, 12);
            this.m_LabelStepNo.TabIndex = 3;
            this.m_LabelStepNo.Text = "ステップNo.(&S):";
            // 
            // m_TextStepNo
            // 
            this.m_TextStepNo.Location = new System.Drawing.Point(146, 67);
            this.m_TextStepNo.MaxLength = 7;
            this.m_TextStepNo.Name = "m_TextStepNo";
            this.m_TextStepNo.Size = new System.Drawing.Size(160, 19);
            this.m_TextStepNo.TabIndex = 4;
            this.m_TextStepNo.TextChanged += new System.EventHandler(this.m_TextStepNo_TextChanged);
            // 
            // m_LabelTiming
            // 
            this.m_LabelTiming.AutoSize = true;
            this.m_LabelTiming.Location = new System.Drawing.Point(7, 100);
            this.m_LabelTiming.Name = "m_LabelTiming";
            this.m_LabelTiming.Size = new System.Drawing.Size(88, 12);
            this.m_LabelTiming.TabIndex = 5;
            this.m_LabelTiming.Text = "実行タイミング(&T):";
            // 
            // m_ComboTiming
            // 
            this.m_ComboTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTiming.FormattingEnabled = true;
            this.m_ComboTiming.Location = new System.Drawing.Point(146, 97);
            this.m_ComboTiming.Name = "m_ComboTiming";
            this.m_ComboTiming.Size = new System.Drawing.Size(185, 20);
            this.m_ComboTiming.TabIndex = 6;
            // 
            // m_GroupCondition
            // 
            this.m_GroupCondition.Controls.Add(this.m_ComboTiming);
            this.m_GroupCondition.Controls.Add(this.m_LabelTiming);
            this.m_GroupCondition.Controls.Add(this.m_TextStepNo);
            this.m_GroupCondition.Controls.Add(this.m_LabelStepNo);
            this.m_GroupCondition.Controls.Add(this.m_LabelPouNameInfo);
            this.m_GroupCondition.Controls.Add(this.m_ComboPouName);
            this.m_GroupCondition.Controls.Add(this.m_LabelPouName);
            this.m_GroupCondition.Location = new System.Drawing.Point(24, 186);
            this.m_GroupCondition.Name = "m_GroupCondition";
            this.m_GroupCondition.Size = new System.Drawing.Size(375, 136);
            this.m_GroupCondition.TabIndex = 9;
            this.m_GroupCondition.TabStop = false;
            this.m_GroupCondition.Text = "実行条件";
            // 
            // CondDeviceTestRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(429, 334);
            this.Controls.Add(this.m_ButtonOFF);
            this.Controls.Add(this.m_ButtonON);
            this.Controls.Add(this.m_GroupCondition);
            this.Controls.Add(this.m_ButtonSetting);
            this.Controls.Add(this.m_TextSettingValue);
            this.Controls.Add(this.m_LabelSettingValue);
            this.Controls.Add(this.m_ComboDataType);
            this.Controls.Add(this.m_LabelDataType);
            this.Controls.Add(this.m_ButtonClose);
            this.Controls.Add(this.m_ComboLabelDevice);
            this.Controls.Add(this.m_LabelDeviceLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CondDeviceTestRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "実行条件付きデバイステスト登録";
            this.Deactivate += new System.EventHandler(this.CondDeviceTestRegister_DeActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CondDeviceTestRegisterClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CondDeviceTestRegisterClosed);
            this.KeyDown += new KeyEventHandler(this.CondDeviceTestRegister_KeyDown);
            this.m_GroupCondition.ResumeLayout(false);
            this.m_GroupCondition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        // デバイス/ラベルコンボボックス
        private System.Windows.Forms.ComboBox m_ComboLabelDevice;
        // デバイス/ラベルラベル
        private System.Windows.Forms.Label m_LabelDeviceLabel;
        // プログラム部品名コンボボックス
        private System.Windows.Forms.ComboBox m_ComboPouName;
        // プログラム部品名ラベル
        private System.Windows.Forms.Label m_LabelPouName;
        // ステップNo.テキストボックス
        private System.Windows.Forms.TextBox m_TextStepNo;
        // ステップNo.ラベル
        private System.Windows.Forms.Label m_LabelStepNo;
        // 実行タイミングコンボボックス
        private System.Windows.Forms.ComboBox m_ComboTiming;
        // 実行タイミングラベル
        private System.Windows.Forms.Label m_LabelTiming;
        // データ型ラベル
        private System.Windows.Forms.Label m_LabelDataType;
        // データ型コンボボックス
        private System.Windows.Forms.ComboBox m_ComboDataType;
        // 設定値
        private System.Windows.Forms.Label m_LabelSettingValue;
        /// <summary>
        /// Value input for types other than the 1-bit type; its text is uppercased whenever it is
        /// copied into m_stDisplayData.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextSettingValue;
        // 設定、強制ON、強制OFFボタン
        private System.Windows.Forms.Button m_ButtonSetting;
        /// <summary>
        /// Visible only for the 1-bit type; it registers with the localized ON string as the value.
        /// </summary>
        private System.Windows.Forms.Button m_ButtonON;
        /// <summary>
        /// OFF counterpart, visible under the same condition as the ON button.
        /// </summary>
        private System.Windows.Forms.Button m_ButtonOFF;
        // プログラム部品名補足説明
        private System.Windows.Forms.Label m_LabelPouNameInfo;
        // 実行条件グループボックス
        private System.Windows.Forms.GroupBox m_GroupCondition;
        // 閉じるボタン
        private System.Windows.Forms.Button m_ButtonClose;

        #endregion
    }
}
