/*
 * Edits two groups of unit settings, a timer-sync method and the GOT cooperation group (enable, IP
 * address, login name, password), through an IModelFacade; the dialog keeps no values of its own.
 * Controls write into the facade with ParamChangedRequest when a combo selection changes or a text
 * field loses focus. The facade's DataChanged event carries current values and enabled states back
 * into the controls through facade_DataChanged. m_editFlag records whether any accepted change
 * altered a stored value, so FormClosing can offer a rollback through UnitSettingModel, while
 * m_inputErrorFLag blocks OK and the communication test after a rejected entry. The Load handler
 * binds the combos before asking the facade for data, so incoming values can be selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Properties;
using Camera.CameraConfigurationSetting.Repository;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.ViewController.Utility;
using Camera.CameraConfigurationSetting.ViewController.ViewData;

namespace Camera.CameraConfigurationSetting.ViewController.View
{
    internal partial class UnitSettingDlg : Form
    {
        /// <summary>
        /// Set when an accepted edit changes a stored value or a reset to defaults is confirmed.
        /// Cleared by OK and by FormClosing. When it is still true at close, the user is asked to
        /// confirm, and a Yes rolls the parameters back through the model.
        /// </summary>
        private bool m_editFlag;

        /// <summary>
        /// The shared parameter store: every read and write of the dialog's values goes through it.
        /// Its DataChanged event is subscribed in the constructor and unsubscribed only when
        /// FormClosing is allowed to finish.
        /// </summary>
        private IModelFacade m_facade;

        /// <summary>
        /// Created by this dialog and handed to UnitSettingModel. The dialog calls it directly only
        /// to show the last platform error when the support check or the communication test reports
        /// a DNavi error.
        /// </summary>
        private IPlatformRepository m_platform;

        /// <summary>
        /// Runs the snapshot, rollback, support check and communication test. It is set to null in
        /// FormClosing, so nothing may use it after a close has gone through.
        /// </summary>
        private UnitSettingModel m_model;

        /// <summary>
        /// Guidance and combo-choice data keyed by IDName. SetUIData fills it once with five
        /// entries; UpdataGuidance and the Load handler search it by IDName.
        /// </summary>
        private List<UIData> m_uiDataList = new List<UIData>();

        /// <summary>
        /// True while the last Leave validation of the IP address, login name or password was
        /// rejected. While true, btnOk_Click and btnGotCommunicationTest_Click do nothing. A later
        /// accepted Leave clears it, and so does the end of every btnOk_Click.
        /// </summary>
        private bool m_inputErrorFLag;

        /// <summary>
        /// Set by the KeyDown handlers on a copy, cut or paste shortcut. It lets the next KeyPress
        /// through even when the character check rejects it. The KeyPress handler clears it, so it
        /// admits exactly one key press.
        /// </summary>
        private bool m_shortcutFlag;
        
        /// <summary>
        /// Throws ArgumentNullException on a null facade before any other object is created. The
        /// steps below must run in order: controls exist before fonts and resources touch them, and
        /// the event is attached before data starts flowing.
        /// </summary>
        public UnitSettingDlg(IModelFacade facade)
        {
            if(facade == null)
            {
                throw new ArgumentNullException("facade");
            }

            // フォーム表示前処理
            m_facade = facade;
            // One PlatformRepository per dialog, shared with the model created next.
            m_platform = new PlatformRepository();
            m_model = new UnitSettingModel(facade, m_platform);

            // All later steps reference designer-created controls, so this call must come before
            // the font change and InitializeForm.
            InitializeComponent();

            // フォントを設定する
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // フォーム初期化
            InitializeForm();

            // event登録
            m_facade.DataChanged += new EventHandler<DataChangedArgs>(facade_DataChanged);

            // Issued once per dialog, after the DataChanged handler has been attached.
            m_model.DataSnapShotRequest();
        }

        /// <summary>フォームを初期化します。</summary>
        private void InitializeForm()
        {
            // 一時非表示処理
            tabCommon.TabPages.Remove(tabPage1);
            // リソースを設定する
            SetResurces();
            // コンボボックスデータ等を設定する
            SetUIData();
        }

        /// <summary>リソースの設定を行います。</summary>
        private void SetResurces()
        {
            // 画面名称
            Text = Resources.UI_02014000;

            // タブ内項目
            tabPage1.Text     = Resources.UI_02014001;
            // InitializeForm removes tabPage1 from tabCommon before this method runs, so tabPage2
            // is the only tab the user sees. The tabPage1 caption above is still assigned.
            tabPage2.Text     = Resources.UI_02014006;

            // 時刻同期方法
            lblTimeSyncMethod.Text    = Resources.UI_02014002;
            // Both reset-to-default buttons use the same caption resource.
            btnTimeSyncMethodDef.Text = Resources.UI_02015005;

            // GOT連携方法
            lblGotCooperation.Text        = Resources.UI_02014007;
            lblGotIpAddress.Text          = Resources.UI_02014017;
            lblGotUserId.Text             = Resources.UI_02014010;
            lblGotPassword.Text           = Resources.UI_02014011;
            btnGotDef.Text                = Resources.UI_02015005;
            btnGotCommunicationTest.Text  = Resources.UI_02014012;

            // Header above the read-only txtExplanation, which UpdataGuidance fills as focus moves
            // between fields.
            lblExplanation.Text       = Resources.UI_02000004;
            btnOk.Text                = Resources.UI_02000000;
            btnCancel.Text            = Resources.UI_02000001;
        }
        
        /// <summary>コンボボックスデータ等を設定します。</summary>
        private void SetUIData()
        {
            // 時刻同期方法
            Dictionary<int, string> tsMethodDic = new Dictionary<int, string>();

            // This IDName is the key that ties the entry to the facade parameter and to the
            // lookups in UpdataGuidance and the Load handler. Every place must build it with
            // GetIDName from the same category and parameter pair.
            string tsIdName = IdNameUtility.GetIDName(
                UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod);

            // The parameter value is later used directly as the combo's SelectedIndex, and the
            // selected index is written back as the value. These keys must therefore match item
            // positions: value 1 selects the second item.
            tsMethodDic.Add(0, Resources.UI_02014003);
            tsMethodDic.Add(1, Resources.UI_02014004);

            // Built as UIDataWithValues so it carries display values. The Load handler finds it by
            // IDName and casts it with as; a plain UIData would leave the combo without a data
            // source.
            var tsUIData = new UIDataWithValues(
                tsIdName, Resources.UI_02014002, Resources.UI_02014005, tsMethodDic);

            m_uiDataList.Add(tsUIData);

            // GOT連携方法
            Dictionary<int, string> gotEnableDic = new Dictionary<int, string>();

            string gotIdName = IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.GOTEnable);

            // The same index-equals-value rule applies here. facade_DataChanged also reads 0 as
            // the state that disables the communication test button.
            gotEnableDic.Add(0, Resources.UI_02014008);
            gotEnableDic.Add(1, Resources.UI_02014009);

            var gotUIData = new UIDataWithValues(
                gotIdName, Resources.UI_02014007, Resources.UI_02014013, gotEnableDic);

            m_uiDataList.Add(gotUIData);

            // GOTIPアドレス
            UIData gotIpData = new UIData(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress),
                Resources.UI_02014017, Resources.UI_02014014);

            // The three text fields are plain UIData entries. They supply only a caption and
            // guidance text, with no choice list.
            m_uiDataList.Add(gotIpData);

            // GOTアカウント
            UIData gotUserIdData = new UIData(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName),
                Resources.UI_02014010, Resources.UI_02014015);

            m_uiDataList.Add(gotUserIdData);

            // GOTパスワード
            UIData gotPasswordData = new UIData(
                IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword),
                Resources.UI_02014011, Resources.UI_02014016);

            m_uiDataList.Add(gotPasswordData);
        }

        /// <summary>ガイダンスを更新します。</summary>
        /// <param name="idName"></param>
        private void UpdataGuidance(string idName)
        {
            // Every caller passes a GetIDName result, so null reaching this method is treated as a
            // programming error.
            if (idName == null)
            {
                throw new ArgumentNullException("idName");
            }

            // Takes the first entry with a matching IDName. When nothing matches, the guidance box
            // keeps its previous text instead of being cleared.
            UIData data = m_uiDataList.FirstOrDefault(
                (UIData d) => { return d.IDName == idName; });

            if(data != null)
            {
                txtExplanation.Text = data.Guidance;
            }
        }

        /// <summary>
        /// Turns the first CheckResult from ParamEndSetting into a single message, and switches to
        /// tabPage2 for both handled error kinds. For NotEnteredError, each missing field adds its
        /// caption plus the UI_02000027 separator, and the result is formatted into MI_02000000.
        /// For OutOfRangeError, each match overwrites errorMsg, so only the last matching field in
        /// ErrorParamList is reported. Any other ErrorID returns an empty string, which btnOk_Click
        /// treats as no error.
        /// </summary>
        private string GetGotErrorMsg(CheckResult checkResult)
        {
            string errorMsg = string.Empty;

            if (checkResult.ErrorID == ErrorID.NotEnteredError)
            {
                tabCommon.SelectedTab = tabPage2;

                foreach (var errorIDName in checkResult.ErrorParamList)
                {
                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.IPAdress))
                    {
                        errorMsg += Resources.UI_02014018 +
                            Resources.UI_02000027;
                    }

                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName))
                    {
                        errorMsg += Resources.UI_02014019 +
                            Resources.UI_02000027;
                    }

                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                    {
                        errorMsg += Resources.UI_02014020 +
                            Resources.UI_02000027;
                    }
                }
                // Example: a missing IP address and a missing login name produce IP caption,
                // separator, login caption, separator. TrimEnd then removes the trailing run of
                // separator characters, which leaves the two captions joined by one separator.
                return string.Format(CultureInfo.InvariantCulture,
                    Resources.MI_02000000,
                    errorMsg.TrimEnd(Resources.UI_02000027.ToCharArray()));
            }
            else if (checkResult.ErrorID == ErrorID.OutOfRangeError)
            {
                tabCommon.SelectedTab = tabPage2;

                foreach (var errorIDName in checkResult.ErrorParamList)
                {
                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.IPAdress))
                    {
                        // Unlike the login name and password branches, the IP range message
                        // inserts the tab caption UI_02014006, not a field caption.
                        errorMsg = string.Format(CultureInfo.InvariantCulture,
                            Resources.MI_02014000,
                            Resources.UI_02014006);
                    }

                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName))
                    {
                        errorMsg = string.Format(CultureInfo.InvariantCulture,
                            Resources.MI_02000009,
                            Resources.UI_02014019);
                    }

                    if (errorIDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                    {
                        errorMsg = string.Format(CultureInfo.InvariantCulture,
                            Resources.MI_02000009,
                            Resources.UI_02014020);
                    }
                }
            }

            // Reached only for OutOfRangeError or an unhandled ErrorID. The second case returns an
            // empty string.
            return errorMsg;
        }

        /// <summary>
        /// Maps the model's communication-test result to one message box. Every listed case,
        /// Success included, is shown through ViewUtil.ShowErrorMessage. The three cases for
        /// another running component share MI_02000007, each inserting a different name. Connect,
        /// timeout, retry and exception results share MI_02014004.
        /// </summary>
        private void ShowGotCommTestErrorMsg(
            UnitSettingModel.comTestResult comTestResult)
        {
            switch(comTestResult)
            {
                case UnitSettingModel.comTestResult.Success:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02014003);
                    break;
                case UnitSettingModel.comTestResult.OtherRunningTool:
                    ViewUtil.ShowErrorMessage(this, string.Format(
                        CultureInfo.CurrentCulture, Resources.MI_02000007,
                        Resources.UI_02000028));
                    break;
                case UnitSettingModel.comTestResult.OtherRunningGOT:
                    ViewUtil.ShowErrorMessage(this, string.Format(
                        CultureInfo.CurrentCulture, Resources.MI_02000007,
                        Resources.UI_02000029));
                    break;
                case UnitSettingModel.comTestResult.OtherRunningLadder:
                    ViewUtil.ShowErrorMessage(this, string.Format(
                        CultureInfo.CurrentCulture, Resources.MI_02000007,
                        Resources.UI_02000030));
                    break;
                case UnitSettingModel.comTestResult.GotAccountError:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02014005);
                    break;
                case UnitSettingModel.comTestResult.GotFtpBusyError:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02014006);
                    break;
                case UnitSettingModel.comTestResult.GotFileAccessError:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02014007);
                    break;
                case UnitSettingModel.comTestResult.ProcessRequestError:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02000010);
                    break;
                // Four failure kinds fall through to a single shared message.
                case UnitSettingModel.comTestResult.GotConnectError:
                case UnitSettingModel.comTestResult.GotFtpTimeoutError:
                case UnitSettingModel.comTestResult.RetryError:
                case UnitSettingModel.comTestResult.ExceptionError:
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02014004);
                    break;
                // Any result value not listed above shows no message at all.
                default:
                    break;
            }
        }

        /// <summary>ロード</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonSettingDlg_Load(object sender, EventArgs e)
        {
            // Finds the timer-sync entry by IDName. The as cast yields null if the entry was not
            // built as UIDataWithValues, and then the combo gets no data source.
            UIDataWithValues tsUIData =
                m_uiDataList.FirstOrDefault(
                (UIData d) =>
                { return d.IDName == IdNameUtility.GetIDName(
                UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod); })
                as UIDataWithValues;

            if (tsUIData != null)
            {
                // The second argument holds every key of the dictionary, so the data source is
                // built from all choices.
                IList<ComboItem> dataSerce =
                        ViewUtil.CreateDataSource(
                        tsUIData.DisplayValues,
                        new HashSet<int>(tsUIData.DisplayValues.Keys));

                cmbTimeSyncMethod.ValueMember = "Key";
                cmbTimeSyncMethod.DisplayMember = "Display";
                // The handler is detached while DataSource is assigned. Binding selects the first
                // item and raises SelectedIndexChanged, which would otherwise write index 0 to the
                // facade before any real value has arrived.
                cmbTimeSyncMethod.SelectedIndexChanged -= cmbTimeSyncMethod_SelectedIndexChanged;
                cmbTimeSyncMethod.DataSource = dataSerce;
                cmbTimeSyncMethod.SelectedIndexChanged += cmbTimeSyncMethod_SelectedIndexChanged;
            }

            UIDataWithValues Gotdata =
                m_uiDataList.FirstOrDefault(
                (UIData d) => 
                { return d.IDName == IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.GOTEnable); }) 
                as UIDataWithValues;

            if (Gotdata != null)
            {
                IList<ComboItem> dataSerce =
                    ViewUtil.CreateDataSource(
                    Gotdata.DisplayValues,
                    new HashSet<int>(Gotdata.DisplayValues.Keys));

                cmbGotCooperation.ValueMember = "Key";
                cmbGotCooperation.DisplayMember = "Display";

                // Same detach, bind and reattach order as the timer-sync combo, so binding does
                // not write GOT enable 0 into the facade.
                cmbGotCooperation.SelectedIndexChanged -= cmbGotCooperation_SelectedIndexChanged;
                cmbGotCooperation.DataSource = dataSerce;
                cmbGotCooperation.SelectedIndexChanged += cmbGotCooperation_SelectedIndexChanged;
            }

            // データ要求
            m_facade.OnDataChange(SettingID.TimerSync);
            // These requests come after both combos are bound. If the facade answers by raising
            // DataChanged, the Items.Count checks in facade_DataChanged pass and the current
            // values can be selected.
            m_facade.OnDataChange(SettingID.GOT);

            // Reads the type parameter of each of four cameras. Any of them may be null, and a
            // null camera is ignored in the check below.
            ParamBase<int> cameraType1 = 
                m_facade.GetParam<int>(SettingID.Camera1,
                    IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting, 
                    AdvancedSettingParam.Type));

            ParamBase<int> cameraType2 =
                m_facade.GetParam<int>(SettingID.Camera2,
                    IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting, 
                    AdvancedSettingParam.Type));

            ParamBase<int> cameraType3 =
                m_facade.GetParam<int>(SettingID.Camera3,
                    IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting, 
                    AdvancedSettingParam.Type));

            ParamBase<int> cameraType4 =
                m_facade.GetParam<int>(SettingID.Camera4,
                    IdNameUtility.GetIDName(
                    AdvancedSettingCategory.BasicSetting, 
                    AdvancedSettingParam.Type));

            ParamBase<int> timeSyncMethod =
                m_facade.GetParam<int>(SettingID.TimerSync, 
                    IdNameUtility.GetIDName(
                    UnitSettingCategory.TimerSync, 
                    UnitSettingParam.TimerSyncMethod));

            // The timer-sync choice is locked when any available camera has a nonzero type. For
            // example, types 0, 0, 2, 0 give Enabled false, while all zeros or all nulls give
            // true. With no timer-sync parameter, nothing is changed.
            if (timeSyncMethod != null)
            {
                if ((cameraType1 != null && cameraType1.CurrentValue != 0) ||
                     (cameraType2 != null && cameraType2.CurrentValue != 0) ||
                     (cameraType3 != null && cameraType3.CurrentValue != 0) ||
                     (cameraType4 != null && cameraType4.CurrentValue != 0))
                {
                    timeSyncMethod.Enabled = false;
                }
                else
                {
                    timeSyncMethod.Enabled = true;
                }
                // Sends the unchanged CurrentValue back after the Enabled change. m_editFlag is
                // not touched here, so this step alone does not trigger the close confirmation.
                m_facade.ParamChangedRequest(
                    SettingID.TimerSync, timeSyncMethod.IDName,
                    timeSyncMethod.CurrentValue);
            }
        }

        /// <summary>時刻同期方法初期値設定</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTimeSyncMethodDef_Click(object sender, EventArgs e)
        {
            // [[はい]]が押下された場合
            if (ViewUtil.ShowYesNoMessage(this,
                string.Format(
                CultureInfo.InvariantCulture, Resources.MW_02014001,
                Resources.UI_02014001)) == DialogResult.Yes)
            {
                // The whole TimerSync group is reset only on Yes. m_editFlag is set even if the
                // values were already at their defaults, so closing will still ask for
                // confirmation.
                m_facade.ParamDefault(SettingID.TimerSync);
                m_editFlag = true;
            }
        }
       
        /// <summary>GOT連携方法初期値設定</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGotDef_Click(object sender, EventArgs e)
        {
            // [[はい]]が押下された場合
            if (ViewUtil.ShowYesNoMessage(this,
                string.Format(
                CultureInfo.InvariantCulture, Resources.MW_02014001,
                Resources.UI_02014006)) == DialogResult.Yes)
            {
                // Resets the whole GOT group on Yes, and marks the dialog edited in the same way
                // as the timer-sync reset.
                m_facade.ParamDefault(SettingID.GOT);
                m_editFlag = true;
            }
        }

        /// <summary>
        /// Moving focus to the button lets the Leave handler of a field still being edited run
        /// first, so its validation result is in m_inputErrorFLag before the flag is read. After
        /// that, the handler checks for missing GOT fields, then unit support, and only then runs
        /// the test on a BackgroundWorker while ProgressDlg is shown modally.
        /// </summary>
        private void btnGotCommunicationTest_Click(object sender, EventArgs e)
        {
            this.btnGotCommunicationTest.Focus();

            if (!m_inputErrorFLag)
            {
                // Only the first CheckResult is examined. Only NotEnteredError stops the test
                // here; an out-of-range result falls through to the support check.
                CheckResult gotErrorInfo = 
                    m_facade.ParamEndSetting(SettingID.GOT).FirstOrDefault();

                if (gotErrorInfo != null &&
                    gotErrorInfo.ErrorID == ErrorID.NotEnteredError)
                {
                    string errorMsg = string.Empty;

                    // Builds the same joined list of missing-field captions as GetGotErrorMsg, but
                    // without switching tabs.
                    foreach (var errorIDName in gotErrorInfo.ErrorParamList)
                    {
                        if (errorIDName == IdNameUtility.GetIDName(
                            UnitSettingCategory.GOT, UnitSettingParam.IPAdress))
                        {
                            errorMsg += Resources.UI_02014018 +
                                Resources.UI_02000027;
                        }

                        if (errorIDName == IdNameUtility.GetIDName(
                            UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName))
                        {
                            errorMsg += Resources.UI_02014019 +
                                Resources.UI_02000027;
                        }

                        if (errorIDName == IdNameUtility.GetIDName(
                            UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                        {
                            errorMsg += Resources.UI_02014020 +
                                Resources.UI_02000027;
                        }
                    }

                    ViewUtil.ShowErrorMessage(this,
                        string.Format(CultureInfo.InvariantCulture,
                        Resources.MI_02000000,
                        errorMsg.TrimEnd(Resources.UI_02000027.ToCharArray())));

                    return;
                }

                // These results keep their Success values if the worker's DoWork never assigns
                // them.
                SupportCheckReult checkResult = SupportCheckReult.Success;
                CommunicationResult commResult = CommunicationResult.Success;
                UnitSettingModel.comTestResult comTestResult = UnitSettingModel.comTestResult.Success;


                try
                {
                    // The wait cursor is restored in finally, which also covers the early returns
                    // below.
                    this.Cursor = Cursors.WaitCursor;

                    checkResult = m_model.CheckSupportUnit();
                    // Each failing support-check result shows its own message and returns without
                    // testing. A result that is neither listed here nor Success skips the test
                    // without any message.
                    if (checkResult == SupportCheckReult.DNaviError)
                    {
                        m_platform.ShowLastErrorMessage();
                        return;
                    }

                    if (checkResult == SupportCheckReult.NoUnitError ||
                        checkResult == SupportCheckReult.UnitInvalidError)
                    {
                        ViewUtil.ShowErrorMessage(this, Resources.MI_02000004);
                        return;
                    }

                    if (checkResult == SupportCheckReult.MultiCPUError)
                    {
                        ViewUtil.ShowErrorMessage(this, Resources.MI_02000005);
                        return;
                    }

                    if (checkResult == SupportCheckReult.Success)
                    {
                        // DoWork writes commResult and comTestResult through the closure. The
                        // worker is handed to ProgressDlg, and both results are read only after
                        // its ShowDialog has returned.
                        using (BackgroundWorker worker = new BackgroundWorker())
                        {
                            worker.DoWork += delegate(object s, DoWorkEventArgs a)
                            {
                                commResult = m_model.CommunicationTest(out comTestResult);
                            };

                            using (ProgressDlg prog = new ProgressDlg(worker))
                            {
                                prog.StatusLabel = Resources.UI_02000036;
                                prog.Text = this.Text;
                                prog.ShowDialog(this);
                            }
                        }

                        // A DNavi error shows the platform's last error instead of a
                        // communication-test message.
                        if (commResult == CommunicationResult.DnaviError)
                        {
                            m_platform.ShowLastErrorMessage();
                            return;
                        }

                        ShowGotCommTestErrorMsg(comTestResult);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>設定反映。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Taking focus runs any pending Leave validation first. A rejected entry blocks only
            // this click, because the flag is cleared at the end. A second click then goes on, and
            // the rejected field has already been reset to its stored value.
            btnOk.Focus();
            if (!m_inputErrorFLag)
            {
                ParamBase<int> gotEnable = m_facade.GetParam<int>(
                    SettingID.GOT,IdNameUtility.GetIDName(
                    UnitSettingCategory.GOT,
                    UnitSettingParam.GOTEnable));
                // Missing or out-of-range GOT fields are checked only when GOT enable is 1. With
                // 0, the dialog closes without this check.
                if (gotEnable.CurrentValue == 1)
                {
                    CheckResult gotErrorInfo = m_facade.ParamEndSetting(SettingID.GOT).FirstOrDefault();
                    if (gotErrorInfo != null)
                    {
                        string gotErrorMsg = GetGotErrorMsg(gotErrorInfo);
                        if (!string.IsNullOrEmpty(gotErrorMsg))
                        {
                            ViewUtil.ShowErrorMessage(this, gotErrorMsg);
                            return;
                        }
                    }
                }
                // m_editFlag is cleared before Close, so FormClosing sees no edits, skips the
                // rollback prompt and keeps the facade's new values.
                DialogResult = DialogResult.OK;
                m_editFlag = false;
                Close();
            }

            m_inputErrorFLag = false;
        }

        /// <summary>キャンセル。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves m_editFlag as it is. FormClosing therefore asks for confirmation, and
            // a Yes rolls back.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Copies changed parameters into the controls. Setting SelectedIndex here raises the combo
        /// handlers, which write the same value back. Because they compare the old and new stored
        /// values, an equal value leaves m_editFlag unset.
        /// </summary>
        private void facade_DataChanged(object sender, DataChangedArgs e)
        {
            foreach (ParamBase<int> intParam in e.IntergerParamList)
            {
                // Timer-sync parameters are matched by SettingID and IDName, while GOT enable is
                // matched by IDName alone.
                if (intParam.SettingID == SettingID.TimerSync)
                {
                    if (intParam.IDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod))
                    {                        
                        // Before the Load handler binds the combo, it has no items, and only
                        // Enabled is applied.
                        if (cmbTimeSyncMethod.Items.Count > 0)
                        {
                            // The value is used directly as an index, so it must lie within the
                            // item range. For example, 1 selects the second item.
                            cmbTimeSyncMethod.SelectedIndex = intParam.CurrentValue;
                        }

                        // Enable設定
                        cmbTimeSyncMethod.Enabled = intParam.Enabled;
                    }
                }
                else if (intParam.IDName == IdNameUtility.GetIDName(
                    UnitSettingCategory.GOT, UnitSettingParam.GOTEnable))
                {
                    if (cmbGotCooperation.Items.Count > 0)
                    {
                        cmbGotCooperation.SelectedIndex = intParam.CurrentValue;
                    }

                    // A value of 0 disables the communication test button, and any other value
                    // enables it.
                    if (intParam.CurrentValue == 0)
                    {
                        btnGotCommunicationTest.Enabled = false;
                    }
                    else
                    {
                        btnGotCommunicationTest.Enabled = true;
                    }
                }
            }

            foreach (ParamBase<string> stringtParam in e.StringParamList)
            {
                if (stringtParam.IDName == IdNameUtility.GetIDName(
                        UnitSettingCategory.GOT, UnitSettingParam.IPAdress))
                {
                    // Assigning Text here does not raise Leave, so a value coming from the facade
                    // is neither validated nor counted as an edit.
                    ctmIpAddress.Text = stringtParam.CurrentValue;

                    ctmIpAddress.Enabled = stringtParam.Enabled;

                    if (!stringtParam.Enabled)
                    {
                        // The custom control's background follows its enabled state: Control color
                        // when disabled, Window color when enabled.
                        ctmIpAddress.setBackColor(Color.FromKnownColor(KnownColor.Control));
                    }
                    else
                    {
                        ctmIpAddress.setBackColor(Color.FromKnownColor(KnownColor.Window));
                    }
                }
                else if (stringtParam.IDName == IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName))
                {
                    txtGotUserId.Text = stringtParam.CurrentValue;

                    // Enable設定
                    txtGotUserId.Enabled = stringtParam.Enabled;
                }
                else if (stringtParam.IDName == IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.FtpPassword))
                {
                    txtGotPassword.Text = stringtParam.CurrentValue;

                    // Enable設定
                    txtGotPassword.Enabled = stringtParam.Enabled;
                }
            }
        }

        /// <summary>
        /// Each Enter handler shows the guidance for its own field in txtExplanation, looked up by
        /// the same IDName used for the facade.
        /// </summary>
        private void cmbTimeSyncMethod_Enter(object sender, EventArgs e)
        {
            string idName = IdNameUtility.GetIDName(
                UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod);
            UpdataGuidance(idName);
        }

        private void cmbGotCooperation_Enter(object sender, EventArgs e)
        {
            string idName = IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.GOTEnable);
            UpdataGuidance(idName);
        }

        private void ctmIpAddress_Enter(object sender, EventArgs e)
        {
            string idName = IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.IPAdress);
            UpdataGuidance(idName);
        }

        private void txtGotUserId_Enter(object sender, EventArgs e)
        {
            string idName = IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName);
            UpdataGuidance(idName);
        }

        private void txtGotPassword_Enter(object sender, EventArgs e)
        {
            string idName = IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.FtpPassword);
            UpdataGuidance(idName);
        }

        /// <summary>
        /// Writes the selected index as the parameter value, then reads it back. m_editFlag is set
        /// only if the stored value actually changed: selecting 1 over a stored 0 sets it, while
        /// reselecting 0 does not.
        /// </summary>
        private void cmbTimeSyncMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParamBase<int> param = m_facade.GetParam<int>(
                SettingID.TimerSync, IdNameUtility.GetIDName(
                UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod));

            if (param != null)
            {
                int oldValue = param.CurrentValue;
                m_facade.ParamChangedRequest(
                SettingID.TimerSync, param.IDName, cmbTimeSyncMethod.SelectedIndex);

                int newValue = m_facade.GetParam<int>(SettingID.TimerSync, param.IDName).CurrentValue;

                if (!oldValue.Equals(newValue))
                {
                    m_editFlag = true;
                }
            }
        }

        /// <summary>
        /// Same write-and-compare pattern for GOT enable. If the facade rejects or ignores the
        /// value, old equals new and nothing is marked edited.
        /// </summary>
        private void cmbGotCooperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParamBase<int> param = m_facade.GetParam<int>(
                SettingID.GOT, IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.GOTEnable));

            if (param != null)
            {
                int oldValue = param.CurrentValue;

                m_facade.ParamChangedRequest(SettingID.GOT, param.IDName, cmbGotCooperation.SelectedIndex);

                int newValue = m_facade.GetParam<int>(SettingID.GOT, param.IDName).CurrentValue;


                if (!oldValue.Equals(newValue))
                {
                    m_editFlag = true;
                }
            }
        }

        /// <summary>
        /// The text is parsed with the IPAddress type from the imported project namespaces. It is
        /// accepted for the facade only when all four octets are at least 0, or all four are at
        /// most 0. A rejection by either this octet test or the facade shows the same range message
        /// with the default minimum and maximum, puts the stored value back, sets m_inputErrorFLag
        /// and returns focus to the control.
        /// </summary>
        private void ctmIpAddress_Leave(object sender, EventArgs e)
        {
            ParamBase<string> param = m_facade.GetParam<string>(
                SettingID.GOT, IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.IPAdress));

            if (param != null)
            {
                string oldValue = param.CurrentValue;

                IPAddress address = IPAddress.Parse(ctmIpAddress.Text);
                if ((address.Octet1 >= 0 && address.Octet2 >= 0 && 
                    address.Octet3 >= 0 && address.Octet4 >= 0) ||
                    (address.Octet1 <= 0 && address.Octet2 <= 0 && 
                    address.Octet3 <= 0 && address.Octet4 <= 0))
                {
                    // The raw control text is passed to the facade, which returns an ErrorID. Only
                    // NoError counts as accepted.
                    ErrorID checkResult = m_facade.ParamChangedRequest(
                        SettingID.GOT, param.IDName, ctmIpAddress.Text);

                    if (checkResult == ErrorID.NoError)
                    {
                        string newValue = m_facade.GetParam<string>(SettingID.GOT, param.IDName).CurrentValue;
                        if (!oldValue.Equals(newValue, StringComparison.Ordinal))
                        {
                            m_editFlag = true;
                        }

                        m_inputErrorFLag = false;
                    }
                    else
                    {
                        // Focus is requested before the message box, and the text is reset to the
                        // stored value after it.
                        ctmIpAddress.Focus();
                        ViewUtil.ShowErrorMessage(this,
                        string.Format(CultureInfo.InvariantCulture,
                        Resources.MI_02000001,
                        RangeCheckUtility.DefaultMinIpAddress,
                        RangeCheckUtility.DefaultMaxIpAddress));

                        ctmIpAddress.Text = oldValue;
                        m_inputErrorFLag = true;
                    }
                }
                else
                {
                    ctmIpAddress.Focus();
                    ViewUtil.ShowErrorMessage(this,
                    string.Format(CultureInfo.InvariantCulture,
                    Resources.MI_02000001,
                    RangeCheckUtility.DefaultMinIpAddress,
                    RangeCheckUtility.DefaultMaxIpAddress));

                    ctmIpAddress.Text = oldValue;
                    m_inputErrorFLag = true;
                }
            }
        }

        /// <summary>
        /// Same validate-on-leave pattern for the login name. A rejection shows MI_02000006,
        /// restores the stored text, sets m_inputErrorFLag and refocuses the box last.
        /// </summary>
        private void txtGotUserId_Leave(object sender, EventArgs e)
        {
            ParamBase<string> param = m_facade.GetParam<string>(
                SettingID.GOT, IdNameUtility.GetIDName(
                UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName));

            if (param != null)
            {
                string oldValue = param.CurrentValue;

                ErrorID checkResult = m_facade.ParamChangedRequest(
                    SettingID.GOT, param.IDName, txtGotUserId.Text);

                if (checkResult == ErrorID.NoError)
                {
                    string newValue = m_facade.GetParam<string>(SettingID.GOT, param.IDName).CurrentValue;

                    if (!oldValue.Equals(newValue, StringComparison.Ordinal))
                    {
                        m_editFlag = true;
                    }

                    m_inputErrorFLag = false;
                }
                else
                {
                    ViewUtil.ShowErrorMessage(this,Resources.MI_02000006);

                    txtGotUserId.Text = oldValue;
                    m_inputErrorFLag = true;
                    txtGotUserId.Focus();
                }
            }
        }

        /// <summary>
        /// The order decides which keys pass: a character accepted by CheckLoginRelatedInput, then
        /// backspace, then one key press allowed by a pending shortcut. Anything else is swallowed.
        /// The login name passes false as the second argument, while the password handler passes
        /// true.
        /// </summary>
        private void txtGotUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ViewUtil.CheckLoginRelatedInput(e.KeyChar.ToString(), false, 0))
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }

            // A Ctrl+letter key press arrives as a control character. If the check above rejects
            // it, this flag lets exactly that one through, and is then cleared.
            if (m_shortcutFlag)
            {
                e.Handled = false;
                m_shortcutFlag = false;
                return;
            }

            e.Handled = true;
        }

        private void txtGotUserId_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control is true whenever Ctrl is held, so these shortcuts match even with Shift or
            // Alt added.
            if ((e.KeyCode == Keys.V && e.Control) || // CTRL+V
               (e.KeyCode == Keys.C && e.Control) || // CTRL+C
               (e.KeyCode == Keys.X && e.Control)) // CTRL+X
            {
                m_shortcutFlag = true;
            }
        }

        /// <summary>
        /// Same validate-on-leave pattern for the password: accepted values update m_editFlag only
        /// on an ordinal change, and rejected ones are reverted with MI_02000006 and flagged.
        /// </summary>
        private void txtGotPassword_Leave(object sender, EventArgs e)
        {
            ParamBase<string> param = m_facade.GetParam<string>(SettingID.GOT, IdNameUtility.GetIDName(
                                     UnitSettingCategory.GOT, UnitSettingParam.FtpPassword));

            if (param != null)
            {
                string oldValue = param.CurrentValue;

                ErrorID checkResult = m_facade.ParamChangedRequest(
                                     SettingID.GOT, param.IDName, txtGotPassword.Text);

                if (checkResult == ErrorID.NoError)
                {
                    string newValue = m_facade.GetParam<string>(SettingID.GOT, param.IDName).CurrentValue;

                    if (!oldValue.Equals(newValue, StringComparison.Ordinal))
                    {
                        m_editFlag = true;
                    }

                    m_inputErrorFLag = false;
                }
                else
                {
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02000006);

                    txtGotPassword.Text = oldValue;
                    m_inputErrorFLag = true;
                    txtGotPassword.Focus();
                }
            }
        }

        /// <summary>
        /// Same filter order as the login name, but CheckLoginRelatedInput is called with true as
        /// its second argument.
        /// </summary>
        private void txtGotPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ViewUtil.CheckLoginRelatedInput(e.KeyChar.ToString(), true, 0))
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }

            if (m_shortcutFlag)
            {
                e.Handled = false;
                m_shortcutFlag = false;
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// For tabPage1, if Focus on the combo fails, for example because it is disabled, no Enter
        /// event fires, so the guidance is updated directly. Any other tab moves focus to the GOT
        /// combo, whose Enter handler updates the guidance.
        /// </summary>
        private void tabCommon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabCommon.SelectedTab == tabPage1)
            {
                if(!cmbTimeSyncMethod.Focus())
                {
                    string idName = IdNameUtility.GetIDName(
                        UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod);
                    UpdataGuidance(idName);
                }
            }
            else
            {
                cmbGotCooperation.Focus();
            }
        }

        /// <summary>
        /// With unsaved edits, Yes rolls the parameters back and lets the close finish, while No
        /// cancels the close. Closing through OK clears m_editFlag first, so there is no prompt in
        /// that case.
        /// </summary>
        private void UnitSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // [編集フラグ]がTrue場合
            if (m_editFlag)
            {
                // [アプリケーションの終了確認]ダイアログを表示
                // [はい]が選択された場合
                if (ViewUtil.ShowYesNoMessage(
                    this, Resources.MW_02000002) ==
                    DialogResult.Yes)
                {
                    // ロールバック
                    m_model.ParamRollBack();
                }
                else
                {
                    // [終了処理を行わない]
                    e.Cancel = true;
                    // Returning here keeps the DataChanged subscription, so the dialog that stays
                    // open still receives updates.
                    return;
                }
            }

            // オブジェクト開放
            m_model = null;

            // フラグOFF
            m_editFlag = false;

            // Unsubscribing lets the facade stop calling into this closed form.
            m_facade.DataChanged -= facade_DataChanged;
        }

        /// <summary>
        /// Focusing the GOT combo once the form is shown fires its Enter handler, so its guidance
        /// text is the first one displayed.
        /// </summary>
        private void UnitSettingDlg_Shown(object sender, EventArgs e)
        {
            cmbGotCooperation.Focus();
        }

        /// <summary>
        /// KeyData must equal Ctrl+C exactly, so Ctrl+Shift+C does not match. A match suppresses
        /// the key and empties the clipboard. Ctrl+V sets m_shortcutFlag so the following KeyPress
        /// can pass, and Ctrl+X is not handled in this method.
        /// </summary>
        private void txtGotPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                // Cancel copy
                e.SuppressKeyPress = true;
                Clipboard.Clear();
            }
            else
            {
                if (e.KeyData == (Keys.V | Keys.Control))
                {
                    m_shortcutFlag = true;
                }
            }
        }
    }
}
