/*
 * Acts as the protocol-specific core controller. It builds the icon, unit catalog, configuration,
 * detected-device and view objects, and releases them again. It runs the system-configuration
 * checks that fill the Output window, saves and loads parameters through serializer classes, and
 * handles profile registration and deletion and the manual-viewer launch. InitializeForProtocol
 * must run first, because it stores the managed folder path, two registry flags and the GX Works3
 * refresh mode in fields that later calls read. Layers are built in the order control, model, view
 * and released in reverse by TerminateForProtocol. Many methods report results as
 * SOLNORIAReturnCode values and turn caught exceptions into SYSTEM_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EtherNet/IPに関するコントローラクラス
    /// </summary>
    public class MILALIACoreCtrl : SOLNORIACoreCtrlFieldWrapper<MILALIAIconCtrl, MILALIAUnitCatalogDataCtrl, MILALIAConfigurationSettingDataCtrl>
    {
        /// <summary>
        /// Highperformance connection only上書き禁止フラグ。[デフォルトFalse]
        /// </summary>
        private Boolean m_bExclusiveOwnerDuplicate = false;

        /// <summary>
        /// Highperformance connection only上書き禁止フラグ。[デフォルトFalse]
        /// </summary>
        public Boolean bExclusiveOwnerDuplicate
        {
            // True only when InitializeForProtocol read the registry value successfully and found
            // it non-zero. A failed read or a stored 0 leaves it false, which is also its value
            // before initialization.
            get { return m_bExclusiveOwnerDuplicate; }
        }

        /// <summary>
        /// 設定ファイル取込許可フラグ。[デフォルトFalse]
        /// </summary>
        private Boolean m_bConfigurationImport = false;

        /// <summary>
        /// 設定ファイル取込許可フラグ。[デフォルトFalse]
        /// </summary>
        public Boolean bConfigurationImport
        {
            // Follows the same rule as bExclusiveOwnerDuplicate: it is true only after a
            // successful registry read of a non-zero value, and false otherwise or before
            // initialization.
            get { return m_bConfigurationImport; }
        }

        /// <summary>
        /// プロファイルマネージドフォルダ絶対パス。
        /// </summary>
        private string m_strManagedDirectoryPath = string.Empty;

        /// <summary>
        /// 更新方法。[デフォルト：無し]
        /// </summary>
        private UInt16 m_usRefreshMode = MNCEIPGXW3OptionDefine.REFRESHMODE_NONE;

        /// <summary>
        /// Profile操作で利用する排他Mutexの名前を表わす。
        /// </summary>
        private static readonly string MUTEXNAME = "SOLNORIAForEIP_PROFILE_OPERATION_MUTEX";

        /// <summary>
        /// Output Windowに表示する件数制限
        /// </summary>
        public static readonly int MAX_OUTPUT_COUNT = 50;

        /// <summary>
        /// EDSファイル登録・削除先ディレクトリ
        /// </summary>
        public static readonly string EDS_DIRECTORY_NAME = "ELVIVIA\\MNCforEIP";

        /// <summary>
        /// eMELSEC-NETマニュアル（日本語マニュアル）オプション
        /// </summary>
        public static readonly string OPTION_HANDOL = "-H:{0}H ";
        /// <summary>
        /// eMELSEC-NETマニュアル（日本語マニュアル）オプション
        /// </summary>
        public static readonly string OPTION_LANGURAGE = "-L:{0} ";
        /// <summary>
        /// eMELSEC-NETマニュアル（英語マニュアル）オプション
        /// </summary>
        public static readonly string OPTION_HELPID_EN = "-C:ID=SH082472ENG";
        /// <summary>
        /// eMELSEC-NETマニュアル（日本語マニュアル）オプション
        /// </summary>
        public static readonly string OPTION_HELPID_JP = "-C:ID=SH082471";
        /// <summary>
        /// eMELSEC-NETマニュアル（中国語マニュアル）オプション
        /// </summary>
        public static readonly string OPTION_HELPID_CN = "-C:ID=SH082473CHN";

        /// <summary>
        /// レジストリの上書き禁止フラグ情報(無効)
        /// </summary>
        public static readonly UInt32 DISABLE_EXCLUSIVE_OWNER_DUPLICATE_REG_VALUE = 0;

        /// <summary>
        /// レジストリの設定ファイル取込可否情報(無効)
        /// </summary>
        public static readonly UInt32 DISABLE_CONFIGURATION_IMPORT_REG_VALUE = 0;

        /// <summary>
        /// 連携対象GX Works3のバージョン
        /// </summary>
        public static readonly string SUPPORTED_GXW3_VERSION = "1.095Z";

        /// <summary>
        /// 連携対象GX Works3のバージョン(リフレッシュ設定情報取得対応版)
        /// </summary>
        public static readonly string SUPPORTED_REFRESH_CONFIG_GXW3_VERSION = "1.100E";

        /// <summary>
        /// 通知リフレッシュ設定ファイル名
        /// </summary>
        public static readonly string NOTIFY_REFLECT_REFRESH_CONFIG_FILE_NAME = "ReflectRefreshConfig";

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cCommandLine">プロトコル共通コマンドライン情報</param>
        public MILALIACoreCtrl(SOLNORIACommandLine cCommandLine) : base(cCommandLine)
        {
        }
        #endregion

        /// <summary>
        /// MNCプロトコル個別情報初期処理
        /// </summary>
        /// <param name="cDialogOwner">オーナーウィンドウ</param>
        /// <returns>処理結果</returns>
        protected override UInt32 InitializeForProtocol(IWin32Window cDialogOwner)
        {
            //処理結果
            UInt32 uiResult = SOLNORIAReturnCode.SUCCESS;

            // プロファイルマネージドフォルダ絶対パスの取得
            uiResult = GetManagedDirectoryPath(out m_strManagedDirectoryPath);
            // The icon and catalog controllers are built from the managed folder path, so any
            // failure to read it aborts start-up with SYSTEM_ERROR, whatever code was returned.
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // レジストリからの各情報の取得
            //  上書き禁止フラグ
            UInt32 uiValue = DISABLE_EXCLUSIVE_OWNER_DUPLICATE_REG_VALUE;
            // A failed registry read is not fatal and leaves the flag false. Any non-zero stored
            // value, e.g. 1 or 5, turns it on; only the disable value 0 keeps it off.
            uiResult = MILALIADataUserSetting.GetExclusiveOwnerDuplicate(out uiValue);
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                this.m_bExclusiveOwnerDuplicate = false;
            }
            else if (DISABLE_EXCLUSIVE_OWNER_DUPLICATE_REG_VALUE != uiValue)
            {
                this.m_bExclusiveOwnerDuplicate = true;
            }
            else
            {
                this.m_bExclusiveOwnerDuplicate = false;
            }
            //  設定ファイル取込可否情報
            uint uiDisable = DISABLE_CONFIGURATION_IMPORT_REG_VALUE;
            // A read failure or a stored 0 keeps configuration import disabled; any other value
            // enables it.
            uiResult = MILALIADataUserSetting.GetConfigurationImport(out uiDisable);
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                this.m_bConfigurationImport = false;
            }
            else if (DISABLE_CONFIGURATION_IMPORT_REG_VALUE != uiDisable)
            {
                this.m_bConfigurationImport = true;
            }
            else
            {
                this.m_bConfigurationImport = false;
            }

            // 制御層の初期化処理
            uiResult = this.InitializeCtrl();
            // The icon controller created by InitializeCtrl is passed to the unit catalog during
            // InitializeModel, so the control layer has to succeed before the model layer starts.
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // モデル層の初期化処理
            uiResult = this.InitializeModel();
            // A model failure keeps its own code, unlike the control and view steps. A specific
            // result from Deserialize therefore reaches the caller unchanged.
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                return uiResult;
            }

            // View層の初期化処理
            uiResult = this.InitializeView();
            // The view is built last because MILALIABaseEdit takes the configuration data
            // controller created during model initialization. Any view failure is reported here as
            // SYSTEM_ERROR.
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            //起動時にOutputに出力するデータ

            List<SOLNORIAOutputWindowData> cParameterNotExistList;
            // The output budget starts one above MAX_OUTPUT_COUNT, i.e. 50 + 1 = 51. It is passed
            // by reference so the callee can change it.
            int iOutputCount = MAX_OUTPUT_COUNT + 1;
            this.cProtocolConfigurationSettingDataCtrl.GetNotExistCatalogDataList(ref iOutputCount, out cParameterNotExistList);

            List<SOLNORIAOutputWindowData> cCompatibilityErrorList = null;
            // Compatibility problems found in the connection list are appended after the
            // missing-catalog entries. A null list only means there is nothing to add.
            uiResult = this.cProtocolConfigurationSettingDataCtrl.cConnectionListCtrl.ComplementCompatibility(out cCompatibilityErrorList);
            if (SOLNORIAReturnCode.SUCCESS != uiResult)
            {
                // Failure of the compatibility step itself stops start-up with SYSTEM_ERROR, even
                // though all three layers already exist at this point.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            if (null != cCompatibilityErrorList)
            {
                cParameterNotExistList.AddRange(cCompatibilityErrorList);
            }

            // The Output window is only touched when something was found; with an empty list
            // start-up simply ends with SUCCESS.
            if (0 != cParameterNotExistList.Count)
            {
                // All three severity filters are switched on before showing the data, so start-up
                // entries of every type are visible whatever state the filters were in.
                this.cBaseEdit.cOutputWindow.bErrorButtonChecked = true;
                this.cBaseEdit.cOutputWindow.bWarningButtonChecked = true;
                this.cBaseEdit.cOutputWindow.bInformationButtonChecked = true;

                uiResult = this.cBaseEdit.cOutputWindow.ShowOutputData(cParameterNotExistList, false, true);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    // Failure to display the start-up entries is treated like any other start-up
                    // failure.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 制御層の初期化処理を行う
        /// </summary>
        /// <returns>処理結果</returns>
        private uint InitializeCtrl()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            // Creates the icon controller from the managed folder path read earlier, then calls
            // Initialize through cSOLNORIAProtocolIconCtrl. An exception from the constructor and
            // a failed Initialize both give SYSTEM_ERROR.
            try
            {
                // SOLNORIAIconCtrlクラスのインスタンス生成
                this.cSOLNORIAIconCtrl = new MILALIAIconCtrl(m_strManagedDirectoryPath);

                // アイコン情報の初期化処理を行う
                uiResult = this.cSOLNORIAProtocolIconCtrl.Initialize();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モデル層の初期化処理を行う
        /// </summary>
        /// <returns>処理結果</returns>
        private uint InitializeModel()
        {
            try
            {
                // The progress dialog is set up with the application name and the start-up
                // description, then handed to InitializeModellSub as the task's state object.
                using (SOLNORIAProgressDlg cProgressDlg = new SOLNORIAProgressDlg(false))
                {
                    cProgressDlg.strTitle = GetApplicationName();
                    cProgressDlg.strDecription = Properties.Resources.STARTUP_PROGRESS_DESCRIPTION;
                    cProgressDlg.iProgress = 0;

                    // InitializeModellSub runs on a task started by the default task factory.
                    // task.Wait blocks this thread until the task finishes. An exception thrown
                    // inside the task would surface from Wait as an AggregateException and be
                    // turned into SYSTEM_ERROR by the catch below.
                    using (Task<uint> task = Task<uint>.Factory.StartNew(InitializeModellSub, (object)cProgressDlg))
                    {
                        DialogResult result = DialogResult.OK;

                        task.Wait();

                        if (DialogResult.Abort == result)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // A failed sub-initialization passes its own code through, e.g. a specific
                        // failure code from Deserialize.
                        if (SOLNORIAReturnCode.SUCCESS != task.Result)
                        {
                            return task.Result;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while creating the dialog or running the task is reported as
                // SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モデル層の初期化処理を行う(進捗)
        /// </summary>
        /// <param name="objParam">Progressダイアログ、データ</param>
        /// <returns>処理結果</returns>
        private uint InitializeModellSub(object objParam)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The command-line language is applied before any catalog or configuration data is
                // loaded. If it cannot be applied, model initialization stops with SYSTEM_ERROR.
                uiResult = SOLNORIALaguageChanger.ChangeLanguage(this.cCommandLine.strLanguage);

                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // All four progress callbacks have empty bodies, so progress reported by the
                // catalog, deserialize, GX Works3 and open-structure steps is not passed on
                // anywhere.
                SetProgressType setProgressUnitCatalog = (int iNumerator, int iDenominator) =>
                {
                };
                SetProgressType setProgressSecurity = (int iNumerator, int iDenominator) =>
                {
                };
                SetProgressType setProgressGXW3 = (int iNumerator, int iDenominator) =>
                {
                };
                SetProgressType setProgressOpenStructure = (int iNumerator, int iDenominator) =>
                {
                };

                // The catalog controller is built for the command-line language. It is initialized
                // with the managed folder path and the icon controller created by InitializeCtrl.
                this.cUnitCatalogDataCtrl = new MILALIAUnitCatalogDataCtrl(this.cCommandLine.strLanguage);

                uiResult = this.cProtocolUnitCatalogDataCtrl.Initialize(m_strManagedDirectoryPath, this.cSOLNORIAProtocolIconCtrl, setProgressUnitCatalog);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 設定情報のデータコントローラーのインスタンス生成
                this.cConfigurationSettingDataCtrl = new MILALIAConfigurationSettingDataCtrl();

                // The configuration controller must exist before Deserialize runs, because
                // Deserialize builds its MILALIAUnitExParamData from this controller object.
                uiResult = this.cProtocolConfigurationSettingDataCtrl.Initialize();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // GX Works3 data is read from the temporary directory. Its refresh mode is kept in
                // m_usRefreshMode for CheckExistAutoRefreshConnectionData, and its top I/O and IP
                // address feed both Deserialize and the detected-device controller.
                MILALIAGxw3Configuration cMILALIAGxw3Configuration = new MILALIAGxw3Configuration(this.cCommandLine.strTemporaryDirectoryPath, setProgressGXW3);
                m_usRefreshMode = cMILALIAGxw3Configuration.RefreshMode;
                // A Deserialize failure returns its own code rather than being mapped to
                // SYSTEM_ERROR.
                uiResult = this.Deserialize(this.cCommandLine.strTemporaryDirectoryPath, cMILALIAGxw3Configuration, setProgressSecurity);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return uiResult;
                }

                // 起動時の情報は即時反映状態である必要がある
                SOLNORIAOpenStructureDataController cOpenStructureCtrl = new SOLNORIAOpenStructureDataController(this.cCommandLine.strTemporaryDirectoryPath, setProgressOpenStructure);
                // Open-structure data is required at start-up. If it could not be loaded,
                // initialization fails before any detected-device controller is built.
                if (null == cOpenStructureCtrl.cOpenData)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 検出機器のデータコントローラーのインスタンス生成
                this.cDetectDeviceDataCtrl = new MILALIADetectDeviceDataCtrl(this.cCommandLine.strLanguage, 
                                                    cOpenStructureCtrl.cOpenData, 
                                                    cMILALIAGxw3Configuration.TopIO, 
                                                    cMILALIAGxw3Configuration.IPAddr,
                                                    cCommandLine.bCSRegistryFlg,
                                                    cCommandLine.usSessionNo,
                                                    cCommandLine.byteSessionIDArray);
            }
            catch
            {
                // Any exception in the steps above becomes SYSTEM_ERROR. Controllers already
                // assigned stay in their fields until TerminateModel releases them.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// View層の初期化処理を行う
        /// </summary>
        /// <returns>処理結果</returns>
        private uint InitializeView()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The view receives this controller and the configuration data controller, so it
                // can only be created once the model layer exists.
                this.cBaseEdit = new MILALIABaseEdit((MILALIACoreCtrl)this, this.cProtocolConfigurationSettingDataCtrl);

                // The view's own failure code is returned here, but InitializeForProtocol maps
                // every view failure to SYSTEM_ERROR.
                uiResult = this.cBaseEdit.Initialize();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return uiResult;
                }
            }
            catch
            {
                // An exception from the view constructor or from Initialize is reported as
                // SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// MNCプロトコル個別情報終了処理
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // Teardown reverses construction. The view goes first because it holds the
            // configuration controller, then the model controllers, then the icon controller.
            this.TerminateView();
            this.TerminateModel();
            this.TerminateCtrl();
            // After teardown the managed folder path is gone, so a new initialization must read it
            // again.
            this.m_strManagedDirectoryPath = null;
        }

        /// <summary>
        /// View層の終了処理を行う
        /// </summary>
        private void TerminateView()
        {
            // Each teardown step checks for null and clears the field afterwards. Teardown after a
            // partial start-up, or a second teardown, therefore skips objects that were never
            // created or were already released.
            if (null != this.cBaseEdit)
            {
                this.cBaseEdit.Terminate();
                this.cBaseEdit = null;
            }
        }

        /// <summary>
        /// モデル層の終了処理を行う
        /// </summary>
        private void TerminateModel()
        {
            // Model controllers are terminated in the reverse of their creation order in
            // InitializeModellSub: detected devices, then configuration, then unit catalog.
            if (null != this.cDetectDeviceDataCtrl)
            {
                this.cDetectDeviceDataCtrl.Terminate();
                this.cDetectDeviceDataCtrl = null;
            }

            // 設定情報のデータコントローラーの終了
            if (null != this.cConfigurationSettingDataCtrl)
            {
                this.cConfigurationSettingDataCtrl.Terminate();
                this.cConfigurationSettingDataCtrl = null;
            }

            // ユニットカタログ情報
            if (null != this.cUnitCatalogDataCtrl)
            {
                this.cUnitCatalogDataCtrl.Terminate();
                this.cUnitCatalogDataCtrl = null;
            }
        }

        /// <summary>
        /// 制御層の終了処理を行う
        /// </summary>
        private void TerminateCtrl()
        {
            // SOLNORIAIconCtrlクラスのインスタンス
            if (null != this.cSOLNORIAIconCtrl)
            {
                // The icon controller is disposed rather than terminated, and the field is cleared
                // so a repeated teardown skips it.
                this.cSOLNORIAIconCtrl.Dispose();
                this.cSOLNORIAIconCtrl = null;
            }
        }

        /// <summary>
        /// 起動しているアプリケーション名を表す文字列を取得する。
        /// </summary>
        /// <returns> MNCアプリケーション名</returns>
        public override string GetApplicationName()
        {
            return Resources.APPLICATION_NAME;
        }

        /// <summary>
        /// 言語情報を表す文字列を取得する。
        /// </summary>
        /// <returns> ja-JP(日本語),en-US(英語),zh-CN(中国語) </returns>
        public override string GetLanguage()
        {
            // Returns the language exactly as given on the command line. The same value drives
            // ChangeLanguage, the catalog and detection controllers, and the manual-viewer
            // arguments.
            return this.cCommandLine.strLanguage;
        }

        /// <summary>
        /// Outputに表示する件数を取得する。
        /// </summary>
        /// <returns>Outputに表示する件数</returns>
        public override int OutputShowLimitCount()
        {
            // This limit of 50 also sets the check budget of 51 and is the count given to the
            // truncation message when the budget runs out.
            return MAX_OUTPUT_COUNT;
        }

        /// <summary>
        /// システム構成チェック
        /// </summary>
        /// <param name="outputWindowDataList">処理結果(Outputに出力するためのデータを受け取る)</param>
        /// <param name="cAdditionalInfo">チェック追加情報(反映メッセージ有で使用する)</param>
        /// <param name="iErrorCount">エラーメッセージ件数</param>
        /// <param name="iWarningCount">警告メッセージ件数</param>
        /// <param name="iInformationCount">通知メッセージ件数</param>
        /// <returns>処理結果</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public override uint CheckSystemConfigAdditionalInfo(
            ref List<SOLNORIAOutputWindowData> outputWindowDataList,
            out IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo,
            out int iErrorCount,
            out int iWarningCount,
            out int iInformationCount)
        {
            // The wait cursor object lives for the whole using block, so it is disposed on every
            // return path inside it, including the INVALID_ARGS return.
            using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(Cursors.WaitCursor))
            {
                // All out values are set before the argument check. Callers therefore get zero
                // counts and a fresh additional-info object even when INVALID_ARGS is returned.
                iErrorCount = 0;
                iWarningCount = 0;
                iInformationCount = 0;
                cAdditionalInfo = new MILALIACheckSystemConfigAddtionalInfo();

                if (null == outputWindowDataList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // The caller's list is cleared and refilled, so entries from an earlier check run
                // are discarded.
                outputWindowDataList.Clear();

                // パラメータの存在するかチェックを行う
                int iOutputCount = MAX_OUTPUT_COUNT + 1;
                List<SOLNORIAOutputWindowData> cParameterNotExistList;
                // The budget of 51 is shared by reference across the missing-catalog, duplicate-IP
                // and connection-unit checks. Once it drops to 0 or below, the remaining limited
                // checks are skipped.
                if (this.cProtocolConfigurationSettingDataCtrl.GetNotExistCatalogDataList(ref iOutputCount, out cParameterNotExistList))
                {
                    outputWindowDataList.AddRange(cParameterNotExistList);
                }

                // 件数上限に達していたら以下のチェックを行わない
                if (0 < iOutputCount)
                {
                    // リモートスレーブ局、ローカルスレーブ局、リモート入出力局が持つIPアドレスの重複をチェックを行う
                    // Menuの「リンク起動 > 詳細パラメータ > IPアドレス検索」の検索アドレスを検索対象へ追加して行う
                    if (this.cProtocolConfigurationSettingDataCtrl.GetDuplicationIPAdrress(ref iOutputCount, out cParameterNotExistList))
                    {
                        outputWindowDataList.AddRange(cParameterNotExistList);
                    }

                    // 件数上限に達していたら以下のチェックを行わない
                    if (0 < iOutputCount)
                    {
                        // Units without connection settings are checked only if the duplicate-IP
                        // check still left budget.
                        if (this.cProtocolConfigurationSettingDataCtrl.GetNotExistConnectionSetUnit(ref iOutputCount, out cParameterNotExistList))
                        {
                            outputWindowDataList.AddRange(cParameterNotExistList);
                        }
                    }
                }

                // プロパティの仕様チェック
                if (this.cProtocolConfigurationSettingDataCtrl.GetCheckPPS(out cParameterNotExistList))
                {
                    // The property specification check and the auto-refresh check below are not
                    // limited by the budget and run even when it is used up.
                    outputWindowDataList.AddRange(cParameterNotExistList);
                }


                // オートリフレッシュ設定が存在するか検出対象かチェック
                if (SOLNORIAReturnCode.SUCCESS != CheckExistAutoRefreshConnectionData(out cParameterNotExistList))
                {
                    // If the auto-refresh check itself fails, the method returns SYSTEM_ERROR. The
                    // caller's list keeps whatever was added up to this point.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // A non-empty auto-refresh result also sets bExistAutoRefreshConnectionData.
                // ExportNotifyFile later reads that flag to decide whether to create the
                // notification file.
                if (0 != cParameterNotExistList.Count)
                {
                    outputWindowDataList.AddRange(cParameterNotExistList);

                    // システム構成チェックが通知フラグを設定する
                    if (null != cAdditionalInfo)
                    {
                        ((MILALIACheckSystemConfigAddtionalInfo)cAdditionalInfo).bExistAutoRefreshConnectionData = true;
                    }
                }

                // 件数上限に達していたら丸めこみメッセージをOutput Windowに表示する
                if (0 >= iOutputCount)
                {
                    // When the budget ran out, the last entry in the list is removed and the
                    // summary message OUTWNDMSGID_00010006 is appended in its place. That message
                    // is built with MAX_OUTPUT_COUNT and the system-check progress title.
                    outputWindowDataList.RemoveAt(outputWindowDataList.Count - 1);
                    string strOutputMessage;
                    SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType iErrorType;
                    MILALIAOutWndMessageViewer.GetOutputWindowMessage(SOLNORIAOutWndMessageID.OUTWNDMSGID_00010006, out strOutputMessage, out iErrorType);
                    outputWindowDataList.Add(new SOLNORIAOutputWindowData(strOutputMessage, iErrorType, null, MAX_OUTPUT_COUNT, EIP.Properties.Resources.SYSTEM_CONFIG_CHECK_PROGRESS_TITLE));
                }


                // Counting happens after truncation, so the summary message is counted under the
                // type GetOutputWindowMessage gave it. Entries of any type other than error,
                // warning or information are not counted.
                foreach (SOLNORIAOutputWindowData cOutputData in outputWindowDataList)
                {
                    if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR == cOutputData.eErrorType)
                    {
                        iErrorCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING == cOutputData.eErrorType)
                    {
                        iWarningCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION == cOutputData.eErrorType)
                    {
                        iInformationCount++;
                    }
                }
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// システム構成未変更時チェック
        /// </summary>
        /// <param name="outputWindowDataList">処理結果(Outputに出力するためのデータを受け取る)</param>
        /// <param name="iWarningCount">警告メッセージ件数</param>
        /// <param name="iInformationCount">通知メッセージ件数</param>
        /// <returns>処理結果</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public override uint UnChangedCheckSystemConfig(
            ref List<SOLNORIAOutputWindowData> outputWindowDataList,
            out int iWarningCount,
            out int iInformationCount)
        {
            using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(Cursors.WaitCursor))
            {
                // Runs only the property specification check. Unlike the full check, it has no
                // error count and skips the catalog, IP, connection and auto-refresh checks.
                iWarningCount = 0;
                iInformationCount = 0;

                if (null == outputWindowDataList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                outputWindowDataList.Clear();

                // プロパティの仕様チェック
                List<SOLNORIAOutputWindowData> cParameterNotExistList;
                if (this.cProtocolConfigurationSettingDataCtrl.GetCheckPPS(out cParameterNotExistList))
                {
                    outputWindowDataList.AddRange(cParameterNotExistList);
                }

                // Only warning and information entries are counted; error entries stay in the list
                // but no count is kept for them.
                foreach (SOLNORIAOutputWindowData cOutputData in outputWindowDataList)
                {
                    if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING == cOutputData.eErrorType)
                    {
                        iWarningCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION == cOutputData.eErrorType)
                    {
                        iInformationCount++;
                    }
                }
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// システム構成チェック(機器検出用)
        /// </summary>
        /// <param name="outputWindowDataList">処理結果(Outputに出力するためのデータを受け取る)</param>
        /// <param name="iErrorCount">エラーメッセージ件数</param>
        /// <param name="iInformationCount">通知メッセージ件数</param>
        /// <returns>処理結果</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public UInt32 CheckSystemConfigForDetectDevice(ref List<SOLNORIAOutputWindowData> outputWindowDataList,
                                                        out int iErrorCount, 
                                                        out int iInformationCount)
        {
            using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(Cursors.WaitCursor))
            {
                // A reduced check for device detection. It covers only missing catalog data and
                // duplicate IP addresses, with the same 51 budget and the same truncation message
                // as the full check.
                iErrorCount = 0;
                iInformationCount = 0;

                outputWindowDataList.Clear();

                // パラメータの存在するかチェックを行う
                int iOutputCount = MAX_OUTPUT_COUNT + 1;
                List<SOLNORIAOutputWindowData> cParameterNotExistList;
                if (this.cProtocolConfigurationSettingDataCtrl.GetNotExistCatalogDataList(ref iOutputCount, out cParameterNotExistList))
                {
                    outputWindowDataList.AddRange(cParameterNotExistList);
                }

                // 件数上限に達していたら以下のチェックを行わない
                if (0 < iOutputCount)
                {
                    // リモートスレーブ局、ローカルスレーブ局、リモート入出力局が持つIPアドレスの重複をチェックを行う
                    // Menuの「リンク起動 > 詳細パラメータ > IPアドレス検索」の検索アドレスを検索対象へ追加して行う
                    if (this.cProtocolConfigurationSettingDataCtrl.GetDuplicationIPAdrress(ref iOutputCount, out cParameterNotExistList))
                    {
                        outputWindowDataList.AddRange(cParameterNotExistList);
                    }
                }

                // 件数上限に達していたら丸めこみメッセージをOutput Windowに表示する
                if (0 >= iOutputCount)
                {
                    outputWindowDataList.RemoveAt(outputWindowDataList.Count - 1);
                    string strOutputMessage;
                    SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType iErrorType;
                    MILALIAOutWndMessageViewer.GetOutputWindowMessage(SOLNORIAOutWndMessageID.OUTWNDMSGID_00010006, out strOutputMessage, out iErrorType);
                    outputWindowDataList.Add(new SOLNORIAOutputWindowData(strOutputMessage, iErrorType, null, MAX_OUTPUT_COUNT, EIP.Properties.Resources.SYSTEM_CONFIG_CHECK_PROGRESS_TITLE));
                }


                // Warnings are not counted here; only error and information entries add to the out
                // counts.
                foreach (SOLNORIAOutputWindowData cOutputData in outputWindowDataList)
                {
                    if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR == cOutputData.eErrorType)
                    {
                        iErrorCount++;
                    }
                    else if (SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION == cOutputData.eErrorType)
                    {
                        iInformationCount++;
                    }
                }
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>  
        ///  保存処理
        /// </summary>  
        /// <returns>保存結果</returns> 
        public override uint Save()
        {
            // Writes the current parameters into the command-line temporary directory. Any
            // failure, including a specific code from Serialize, is reported as SYSTEM_ERROR.
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            IMNCProgressDlgParam cProgressParam = null;

            try
            {
                using (SOLNORIAProgressDlg cSOLNORIAProgressDlg = new SOLNORIAProgressDlg(false))
                {
                    cProgressParam = cSOLNORIAProgressDlg;
                    if (null == cProgressParam)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The callback forwards the step numerator and denominator to SetProgress
                    // together with a 0 to 100 range for the dialog.
                    cProgressParam.iProgress = 0;
                    //　セッターの宣言と定義
                    SetProgressType setProgressSecurity = (int iNumerator, int iDenominator) =>
                    {
                        // 進捗表示を割り合いで計算
                        cProgressParam.SetProgress(0, 100, iNumerator, iDenominator);

                    };

                    // The temporary directory is the same one Deserialize read from during
                    // start-up.
                    uiResult = this.Serialize(this.cCommandLine.strTemporaryDirectoryPath, setProgressSecurity);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// MNCforEIPが対応しているGX Works3の推奨のバージョン情報を取得する。
        /// </summary>
        /// <returns> MNCforEIPが推奨するGX Works3のバージョン情報 </returns>
        public override string GetGXW3SupportVersion()
        {
            // Returns only the recommended GX Works3 version. The auto-refresh check instead
            // requires at least SUPPORTED_REFRESH_CONFIG_GXW3_VERSION.
            return SUPPORTED_GXW3_VERSION;
        }

        /// <summary>
        /// 通知ファイルをエクスポートする
        /// </summary>
        /// <param name="cAdditionalInfo">システム構成追加情報（反映メッセージ有で使用する)</param>
        /// <returns>処理結果</returns>
        public override uint ExportNotifyFile(IMNCCheckSystemConfigAddtionalInfo cAdditionalInfo)
        {
            // The argument is expected to be the MILALIACheckSystemConfigAddtionalInfo made by
            // CheckSystemConfigAdditionalInfo. Any other implementation makes the cast throw,
            // which is reported as SYSTEM_ERROR.
            if (null == cAdditionalInfo)
            {
                return SOLNORIAReturnCode.INVALID_ARGS;        
            }

            try
            {
                // オートリフレッシュ設定が通知対象
                if (((MILALIACheckSystemConfigAddtionalInfo)cAdditionalInfo).bExistAutoRefreshConnectionData)
                {
                    // The file's existence is the notification. It is opened or created for
                    // writing and closed again without writing, so an existing file keeps its
                    // content.
                    using (FileStream cNotifyFileStream = new FileStream(
                        System.IO.Path.Combine(this.cCommandLine.strTemporaryDirectoryPath, NOTIFY_REFLECT_REFRESH_CONFIG_FILE_NAME), 
                        FileMode.OpenOrCreate, 
                        FileAccess.Write))
                    {

                    }
                }

                // When the flag is false, no file is touched and the result is still SUCCESS.
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// 通知ファイルを全て削除する
        /// </summary>
        /// <returns>処理結果</returns>
        public override uint DeleteNotifyFile()
        {
            try
            {
                // Removes the same file ExportNotifyFile creates. A file that is already missing
                // still counts as success.
                string szNotifyFilePath = System.IO.Path.Combine(this.cCommandLine.strTemporaryDirectoryPath, NOTIFY_REFLECT_REFRESH_CONFIG_FILE_NAME);

                if (File.Exists(szNotifyFilePath))
                {
                    File.Delete(szNotifyFilePath);
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// ユニットカタログがログ編集としてユニットツリーメニューの「削除」の
        /// 使用可否を表すフラグを取得する
        /// </summary>
        /// <returns>処理結果</returns>
        public UInt32 IsDeletableUnit(MILALIAUnitCatalogData cMILALIAUnitCatalogData, out Boolean bIsDeletable, out Boolean bIsPreinstalled)
        {
            // Both flags start as false before the catalog controller is asked, so an exception
            // thrown before it assigns them leaves them false.
            bIsDeletable = false;
            bIsPreinstalled = false;
            try
            {
                UInt32 uiResult = this.cProtocolUnitCatalogDataCtrl.IsDeletableUnit(cMILALIAUnitCatalogData, out bIsDeletable, out bIsPreinstalled);
                // INVALID_ARGS from the catalog controller is reported as SYSTEM_ERROR. Every
                // other code, including SUCCESS, passes through unchanged.
                if (SOLNORIAReturnCode.INVALID_ARGS == uiResult)
                {
                    uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                return uiResult;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// Profile操作で利用する排他Mutexの名前を取得する
        /// </summary>
        /// <returns>Mutexの名前</returns>
        protected override string GetProfileOperationMutexName()
        {
            // The mutex name is fixed, so every caller asking for it gets the same name for
            // profile operations.
            return MUTEXNAME;
        }

        /// <summary>
        /// プロファイルの削除処理を行う
        /// </summary>
        /// <param name="cSOLNORIAUnitCatalogData">ユニットカタログ情報</param>
        /// <param name="cMessageResult">処理結果メッセージ</param>
        /// <returns>処理結果</returns>
        protected override UInt32 DeleteProfileForProtocol(SOLNORIAUnitCatalogData cSOLNORIAUnitCatalogData, IMNCMessageViewer cMessageResult)
        {
            try
            {
                // The catalog data must be the MILALIA subtype. A different subtype fails the as
                // cast and is treated as INVALID_ARGS, the same as a null message viewer.
                MILALIAUnitCatalogData cMILALIAUnitCatalogData = cSOLNORIAUnitCatalogData as MILALIAUnitCatalogData;
                if (null == cMILALIAUnitCatalogData || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 構成に含まれているか診断
                Boolean bIsConfigured = false;
                // A profile still used in the configuration cannot be deleted. A failed lookup
                // gives SYSTEM_ERROR with MSGID_00010004, a match gives CANCEL with
                // MSGID_00030003, and only an unused profile reaches DeleteProfile.
                UInt32 uiResult = this.CheckConfiguredProfile(cMILALIAUnitCatalogData, out bIsConfigured);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                if (bIsConfigured)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00030003);
                    return SOLNORIAReturnCode.CANCEL;
                }

                // 削除処理
                uiResult = this.cProtocolUnitCatalogDataCtrl.DeleteProfile(cMILALIAUnitCatalogData);
                // A deletion failure and any exception share the generic message MSGID_00010004
                // and the SYSTEM_ERROR result.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// プロファイルの登録処理を行う
        /// </summary>
        /// <param name="strSelectedFilePathList">登録対象プロファイル群の選択情報</param>
        /// <param name="cMessageResult">処理結果メッセージ</param>
        /// <param name="cOutWndResultList">Output Window表示情報リスト</param>
        /// <param name="bUpdateUnitCatalog">ユニットカタログを更新したか</param>
        /// <returns>処理結果</returns>
        protected override UInt32 RegisterProfileForProtocol(List<String> strSelectedFilePathList, IMNCMessageViewer cMessageResult, out List<SOLNORIAOutputWindowData> cOutWndResultList, out Boolean bUpdateUnitCatalog)
        {
            cOutWndResultList = null;
            bUpdateUnitCatalog = false;

            try
            {
                // The arguments are checked after the out values were set to null and false, so
                // INVALID_ARGS leaves them that way.
                if (null == strSelectedFilePathList || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 登録処理（全登録時はDBのリビルドを行う）
                int iSucceedCount = 0;
                Boolean bIsFileTypeError = false;
                // The catalog controller registers the selected files and reports how many
                // succeeded and whether a file-type error occurred. A failure of the call itself
                // gets the generic message and SYSTEM_ERROR.
                UInt32 uiResult = this.cProtocolUnitCatalogDataCtrl.RegisterProfile(strSelectedFilePathList, out cOutWndResultList, out bUpdateUnitCatalog, out iSucceedCount, out bIsFileTypeError);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // MSGID_00030002 with both counts is shown when every file succeeded or a
                // file-type error was seen, e.g. 3 of 3 formatted as "3" and "3". A partial
                // success without a file-type error, e.g. 2 of 3, gets MSGID_00030001 instead.
                if (strSelectedFilePathList.Count <= iSucceedCount || bIsFileTypeError)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00030002, iSucceedCount.ToString(SOLNORIACultureInfo.CurrentCulture), strSelectedFilePathList.Count.ToString(SOLNORIACultureInfo.CurrentCulture));
                }
                else
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00030001);
                }
            }
            catch
            {
                cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// プロファイルマネージドフォルダの絶対パスを取得する
        /// </summary>
        /// <param name="strManagedDirectoryPath">プロファイルマネージドフォルダの絶対パス</param>
        /// <returns>処理結果</returns>
        private UInt32 GetManagedDirectoryPath(out string strManagedDirectoryPath)
        {
            // The out path stays null unless the program data folder is read successfully. Any
            // failure or exception becomes SYSTEM_ERROR.
            strManagedDirectoryPath = null;

            try
            {
                // アプリケーションデータフォルダの取得
                UInt32 uiResult = MILALIADataMachineSetting.GetProgramData(out strManagedDirectoryPath);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// プロファイルの削除可否判定処理
        /// </summary>
        /// <param name="cMILALIAUnitCatalogData">ユニットカタログ情報</param>
        /// <param name="bIsConfigured">構成に含まれていたか</param>
        /// <returns>処理結果</returns>
        public UInt32 CheckConfiguredProfile(MILALIAUnitCatalogData cMILALIAUnitCatalogData, out Boolean bIsConfigured)
        {
            // The search stops at the first match and reports it through bIsConfigured with
            // SUCCESS. Finding no match also returns SUCCESS, with the flag false.
            bIsConfigured = false;

            // Search order: the master station's base unit, then each local station's own catalog
            // data, then, for stations with module settings, the chassis catalog data and each
            // module.
            try
            {
                // ベースユニット
                if (EqualsCatalogDeviceInfo(this.cProtocolConfigurationSettingDataCtrl.cMasterStationData.cUnitCatalogData, cMILALIAUnitCatalogData))
                {
                    bIsConfigured = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ローカルスレーブ局。或はBクラスIP機器。
                List<MILALIALocalStationData> cListLocalStationData = this.cProtocolConfigurationSettingDataCtrl.cLocalStationDataList;
                // Stations without catalog data are skipped before the comparison.
                if (-1 != cListLocalStationData.FindIndex(stationData =>
                {
                    return (null != stationData.cUnitCatalogData) && EqualsCatalogDeviceInfo(cMILALIAUnitCatalogData, stationData.cUnitCatalogData);
                }))
                {
                    bIsConfigured = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // リモート入出力局（MELSEC-Q&Lモジュールタイプ）
                List<MILALIALocalStationData> cListRemoteStationData = this.cProtocolConfigurationSettingDataCtrl.cLocalStationDataList.FindAll(data =>
                {
                    // Only stations that have module settings are searched for chassis and module
                    // catalog data.
                    return (null != data.cModuleSetting);
                });
                foreach (MILALIALocalStationData cLocalStationData in cListRemoteStationData)
                {
                    // エンドユニット
                    if ((null != cLocalStationData.cModuleSetting.cChassisCatalogData) && EqualsCatalogDeviceInfo(cMILALIAUnitCatalogData, cLocalStationData.cModuleSetting.cChassisCatalogData))
                    {
                        bIsConfigured = true;
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    // モジュール情報
                    if (-1 != cLocalStationData.cModuleSetting.cModuleLocalStationDataList.FindIndex(stationData =>
                    {
                        // Modules whose catalog data or DeviceInfo is null are skipped.
                        return (null != stationData.cUnitCatalogData) && (null != stationData.cUnitCatalogData.DeviceInfo) && EqualsCatalogDeviceInfo(cMILALIAUnitCatalogData, stationData.cUnitCatalogData);
                    }))
                    {
                        bIsConfigured = true;
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
            }
            catch
            {
                // An exception, e.g. from a null master station or a null station list, yields
                // SYSTEM_ERROR with bIsConfigured still false.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// カタログのデバイス情報比較処理
        /// 本処理は必ずフォーマット仕様で存在するベンダー・プロダクト種別・コードを前提としている
        /// </summary>
        /// <param name="src">カタログデータ</param>
        /// <param name="dst">カタログデータ</param>
        /// <returns>True:同一デバイス情報/False:デバイス情報不一致</returns>
        private static Boolean EqualsCatalogDeviceInfo(MILALIAUnitCatalogData src, MILALIAUnitCatalogData dst)
        {
            // nullのままの場合
            if (src == null || dst == null)
            {
                // Null data on either side counts as no match, so two null entries are never
                // treated as the same device.
                return false;
            }

            // デバイス情報がnullのままの場合
            if (src.DeviceInfo == null || dst.DeviceInfo == null)
            {
                return false;
            }

            // プロダクト種別・コードの比較
            if (src.DeviceInfo.VendCode == dst.DeviceInfo.VendCode &&
                src.DeviceInfo.ProdType == dst.DeviceInfo.ProdType &&
                src.DeviceInfo.ProdCode == dst.DeviceInfo.ProdCode &&
                src.DeviceInfo.MajRev == dst.DeviceInfo.MajRev)
            {
                // Devices are identified by vendor code, product type, product code and major
                // revision, and all four must match. Two entries that agree on these four are
                // treated as the same device even if other fields differ.
                return true;
            }
            return false;
        }
        

        /// <summary>
        /// シリアライズ処理
        /// </summary>
        /// <param name="szDirectory">作業ディレクトリ</param>
        /// <param name="setProgressFunc">プログレスダイアログの進捗の折り返しを行うデリゲート</param>
        /// <returns>処理結果</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "setProgressFunc")]
        private UInt32 Serialize(String szDirectory, SetProgressType setProgressFunc)
        {
            // Serialize chains its steps through uiResult: construction, setting the directory,
            // Do, then Commit. The code from the first failing step is returned and the later
            // steps are skipped.
            UInt32 uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamData cMILALIAUnitExParamData = null;
            MILALIAUnitExParamSerializer cMILALIAUnitExParamSerializer = null;

            try
            {
                cMILALIAUnitExParamData = new MILALIAUnitExParamData(this);
                cMILALIAUnitExParamSerializer = new MILALIAUnitExParamSerializer();
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                cMILALIAUnitExParamData.Directory = szDirectory;
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Do gets the data by reference, and Commit runs only after Do succeeded.
                uiResult = cMILALIAUnitExParamSerializer.Do(ref cMILALIAUnitExParamData);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cMILALIAUnitExParamSerializer.Commit(cMILALIAUnitExParamData);
            }

            return uiResult;
        }

        /// <summary>
        /// デシリアライズ処理
        /// </summary>
        /// <param name="szDirectory">作業ディレクトリ</param>
        /// <param name="cGXW3Config">GXW3から連携した情報</param>
        /// <param name="setProgressFunc">プログレスダイアログの進捗の折り返しを行うデリゲート</param>
        /// <returns>処理結果</returns>
        private UInt32 Deserialize(String szDirectory, MILALIAGxw3Configuration cGXW3Config, SetProgressType setProgressFunc)
        {
            // Follows the same chain as Serialize, but also copies the GX Works3 top I/O and IP
            // address into the data before Do. The first failing step's code is returned.
            UInt32 uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamData cMILALIAUnitExParamData = null;
            MILALIAUnitExParamDeserializer cMILALIAUnitExParamDeserializer = null;

            // Progress is reported as 0/2, 1/2 and 2/2 around the steps, and these calls run even
            // after an earlier step failed.
            setProgressFunc(0, 2);

            try
            {
                cMILALIAUnitExParamData = new MILALIAUnitExParamData(this);
                cMILALIAUnitExParamDeserializer = new MILALIAUnitExParamDeserializer();
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // cGXW3Config is read here, outside any try in this method. A null value would
                // throw to the caller, where InitializeModellSub's catch turns it into
                // SYSTEM_ERROR.
                cMILALIAUnitExParamData.Directory = szDirectory;
                cMILALIAUnitExParamData.TopIO = cGXW3Config.TopIO;
                cMILALIAUnitExParamData.IPAddr = cGXW3Config.IPAddr;
            }

            setProgressFunc(1, 2);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cMILALIAUnitExParamDeserializer.Do(ref cMILALIAUnitExParamData);
            }

            setProgressFunc(2, 2);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cMILALIAUnitExParamDeserializer.Commit(cMILALIAUnitExParamData);
            }

            return uiResult;
        }

        /// <summary>
        /// マニュアルビューアを起動する
        /// </summary>
        /// <param name="szArguments">マニュアルビューアに送る引数</param>
        /// <returns>処理結果</returns>
        public UInt32 LaunchManualViewer(String szArguments)
        {
            UInt32 uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                String szManualViewerLocation;
                // The viewer path comes from machine settings. A failure to read it returns that
                // code unchanged instead of SYSTEM_ERROR.
                uiResult = MILALIADataMachineSetting.GetEManualLocation(out szManualViewerLocation);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return uiResult;
                }

                using (Process cProcess = new Process())
                {
                    // The viewer is started directly, not through the shell, with no window for
                    // the new process and with the given arguments.
                    cProcess.StartInfo.UseShellExecute = false;
                    cProcess.StartInfo.FileName = szManualViewerLocation;
                    cProcess.StartInfo.CreateNoWindow = true;
                    cProcess.StartInfo.Arguments = szArguments;
                    // Disposing the Process object at the end of the using block releases only
                    // this handle; the started viewer keeps running.
                    cProcess.Start();
                }
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        /// <summary>
        /// マニュアルビューア起動のための引数を取得する
        /// </summary>
        /// <param name="szArguments">マニュアルビューアに送る引数</param>
        /// <returns>処理結果</returns>
        public Boolean GetLaunchArguments(out String szArguments)
        {
            // Builds one argument string: the window-handle option, then the language option, then
            // one help ID chosen by language.
            szArguments = "";

            IntPtr hSOLNORIAForEIP = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            // The main window handle is formatted as lowercase hex, e.g. handle 0x1A2B gives
            // "-H:1a2bH ".
            szArguments += String.Format(SOLNORIACultureInfo.CurrentCulture, OPTION_HANDOL, hSOLNORIAForEIP.ToString("x"));
            szArguments += String.Format(SOLNORIACultureInfo.CurrentCulture, OPTION_LANGURAGE, this.cCommandLine.strLanguage);
            // Japanese and Chinese each get their own help ID. Any other language falls back to
            // the English one, e.g. "-H:1a2bH -L:en-US -C:ID=SH082472ENG" when en-US matches
            // neither constant.
            if (SOLNORIALaguageChanger.JA_JP.Equals(this.cCommandLine.strLanguage))
            {
                szArguments += OPTION_HELPID_JP;
            }
            else if (SOLNORIALaguageChanger.ZH_CN.Equals(this.cCommandLine.strLanguage))
            {
                szArguments += OPTION_HELPID_CN;
            }
            else
            {
                szArguments += OPTION_HELPID_EN;
            }

            // Every path that completes returns true.
            return true;
        }    

        /// <summary>
        /// オートリフレッシュ設定が存在するか検出対象かチェック
        /// </summary>
        /// <param name="outputWindowDataList">処理結果(Outputに出力するためのデータを受け取る)</param>
        /// <returns>処理結果</returns>
        private UInt32 CheckExistAutoRefreshConnectionData(out List<SOLNORIAOutputWindowData> outputWindowDataList)
        {
            outputWindowDataList = null;
            UInt32 uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The list is created first, so a successful return always gives the caller a
                // non-null list. The caller reads its Count directly.
                outputWindowDataList = new List<SOLNORIAOutputWindowData>();

                // GX Works3がリフレッシュ設定情報を送る対応版以上のバージョンのチェックを行う
                uiResult = SOLNORIAVersionChecker.CheckGXW3Version(SUPPORTED_REFRESH_CONFIG_GXW3_VERSION);
                // A GX Works3 older than the refresh-aware version is not an error: the method
                // returns SUCCESS with an empty list. Any other version-check failure returns
                // SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    if (SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION == uiResult)
                    {
                        // GX Works3が対応版よりも古い場合はエラーを返さない
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // 更新方法が機器指定
                if (MNCEIPGXW3OptionDefine.REFRESHMODE_DEVICE == m_usRefreshMode)
                {
                    // Only the device refresh mode read from GX Works3 at start-up leads to a
                    // check. With the default mode or any other mode, the list stays empty.
                    Boolean bExist = false;

                    // オートリフレッシュ設定が存在するか
                    if (SOLNORIAReturnCode.SUCCESS != this.cProtocolConfigurationSettingDataCtrl.IsExistAutoRefreshConnectionData(out bExist))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (bExist)
                    {
                        // When auto-refresh connection data exists, one OUTWNDMSGID_00060009 entry
                        // is added. Its type comes from GetOutputWindowMessage and is what the
                        // caller counts it under.
                        string strReflectMessage;
                        SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType eErrorType;
                        MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00060009, out strReflectMessage, out eErrorType);
                        outputWindowDataList.Add(new SOLNORIAOutputWindowData(strReflectMessage, eErrorType, null));
                    }
                }

                return SOLNORIAReturnCode.SUCCESS; 
            }
            catch
            {
                // An exception becomes SYSTEM_ERROR. The out list may already be an empty list
                // rather than null at that point.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
    }
}
