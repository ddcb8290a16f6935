/*
 * Registers user-supplied external device analysis libraries, which are XML .sdcl files, and
 * maintains a tab-separated index file, sdcl.ini, in an install folder read from the registry.
 * Interactive registration lets the user pick up to ten files. Each file goes through text checks,
 * schema-validated deserialization, a version comparison with any installed copy and content
 * checks, is copied under its product ID, and updates an in-memory index that is written only when
 * every file succeeded. Automatic registration does the same for every file in the Lib subfolder
 * when the index is missing or carries another host version stamp, then reconciles the index with
 * the files actually installed. The read side turns an installed library into protocol and
 * packet-element structures for one culture, or lists the indexed devices for a culture. Almost
 * every helper resolves its paths against SDCLFolderPath, so each public entry point looks the
 * folder up and stores it before any such helper runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System;
using Microsoft.Win32;
using System.Text;
using System.Text.RegularExpressions;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using System.Xml.Linq;


namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>
    /// SDCLController
    /// </summary>
    public class SDCLController : ISDCLController, Mileria.GXW3.ServiceBus.Managed.IModule, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        #region variable

        /// <summary>
        /// Reported unchanged through InstanceVersion; the IVersionable properties below only
        /// return these three fields, so changing a value here is what changes what the module
        /// reports.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);

        /// <summary>
        /// Returned as-is by MinAppVersion; nothing in this class compares against it.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// Returned as-is by MaxAppVersion; like the minimum, it is not checked anywhere in this
        /// class.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// ユーザライブラリのインストール先
        /// </summary>
        public string SDCLFolderPath{ get; set ;}

        /// <summary>
        /// ShareDialogConcreteInstance
        /// </summary>
        private ShareStandardProgressAdapter m_ProgressDialog = null;

        /// <summary>
        /// SDCLStringTable
        /// </summary>
        private StringTable _stringTable = null;

        #endregion

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SDCLController()
        {
        }

        #region public function

        /// <summary>
        /// バージョン情報(機能モジュール自身のバージョン)
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        /// <summary>
        /// バージョン情報(この機能モジュールの実行に必要な GX30W3 の最小バージョン)
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        /// <summary>
        /// バージョン情報(この機能モジュールの実行可能な GX30W3 の最大バージョン)
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        #endregion

        #region Externals

        #region public Function

        /// <summary>
        /// ユーザライブラリを登録する
        /// </summary>
        /// <returns></returns>
        public void RegistLibrary()
        {
            // ライブラリファイル選択ダイアログ表示
            string[] selectLibraryList = null;
            // False means the user cancelled, selected more than ten files, or the dialog raised
            // PathTooLongException; the dialog method has already shown any message, so this
            // caller just stops. On true, selectLibraryList holds full paths.
            if (!ShowSimpleDeviceCommunicationSelectDialog(ref selectLibraryList))
            {
                return;
            }

            // ライブラリインストール先取得
            string sdclFolderPath = string.Empty;
            // The install folder is read from the registry on every call instead of being cached,
            // so a changed registry value takes effect at the next registration.
            if (!GetSDCLFolderPath(ref sdclFolderPath))
            {
                MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_MESSAGE), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // GetManagementData, RegistLibrary, RegistAnalyzedLibrary and WriteManagementFile all
            // read this property instead of taking the folder as an argument, so it has to be
            // assigned before any of them runs.
            SDCLFolderPath = sdclFolderPath;

            // 管理ファイルデータの読み込み
            ManagementData managementData = new ManagementData();
            // With no sdcl.ini this still succeeds with an empty entry list and a placeholder
            // version. It fails only when an existing file cannot be read or fails its consistency
            // checks, which is why the message names sdcl.ini.
            if (!GetManagementData(ref managementData))
            {
                string preString = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_FORMATERROR_MESSAGE);
                string caption = string.Format(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_WITH_OVERWITEERROR_HINT), "sdcl.ini");
                MessageBox.Show(preString + caption, StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // プログレスダイアログ初期化&表示
            InitializeProgressDialog(selectLibraryList.Count());
            // The dialog is shown modelessly so the loop keeps running and can poll
            // CancelButtonPressed between files.
            m_ProgressDialog.Show(false);

            // ライブラリ登録
            RegistResult result = RegistResult.Success;
            // Collects file names that were not registered, either because a failure stopped the
            // run or because an installed copy was newer or the same; the result message lists
            // them.
            List<string> noRegistLibrary = new List<string>();

            // Each file is registered through a one-element array so that cancel can be checked
            // and the bar moved between files. The first failure ends the loop, and files copied
            // before it stay in the install folder.
            foreach (var selectLibrary in selectLibraryList)
            {
                // Pumps pending window messages so that a click on the progress dialog's Cancel
                // button is delivered, and its handler sets CancelButtonPressed before the check
                // below.
                System.Windows.Forms.Application.DoEvents();

                // キャンセルボタン押下チェック
                if (m_ProgressDialog.CancelButtonPressed)
                {
                    result = RegistResult.Cancel;
                    break;
                }

                // ライブラリ登録
                string [] tmpLibraries = new string[] { selectLibrary };
                // managementData is changed in memory as each file is registered and passed on to
                // the next iteration; nothing reaches sdcl.ini until the loop has finished.
                result = RegistLibrary(tmpLibraries, ref noRegistLibrary, ref managementData);
                if (result != RegistResult.Success)
                {
                    break;
                }

                // プログレスバー更新
                m_ProgressDialog.Value++;
            }

            // プログレスダイアログ終了
            m_ProgressDialog.Close();
            // The adapter is dropped so the next registration starts with a fresh dialog from
            // InitializeProgressDialog.
            m_ProgressDialog = null;

            // With no existing sdcl.ini and a real failure, the result is shown and the method
            // ends here. A cancel falls through to the general display below. In neither case is
            // the file written, because only Success leads to WriteManagementFile.
            if (!File.Exists(Path.Combine(SDCLFolderPath, "sdcl.ini")) && result != RegistResult.Success && RegistResult.Cancel != result)
            {
                ShowRegistLibraryResult(result, noRegistLibrary);
                return;
            }

            // Only a fully successful run rewrites sdcl.ini; after a cancel or a failure the
            // in-memory index changes are discarded.
            if (result == RegistResult.Success)
            {
                // 管理ファイルデータ書き込み
                result |= WriteManagementFile(ref managementData);
                // The write's outcome has just been OR-ed into result, which was Success before
                // it. Any other combined value adds sdcl.ini to the list, so a FormatError message
                // names the index file as the one that failed.
                if (result != RegistResult.Success)
                {
                    noRegistLibrary.Add("sdcl.ini");
                }
            }

            // Success, cancel and every failure that reached this point share this one message
            // box.
            ShowRegistLibraryResult(result, noRegistLibrary);
            return;
        }

        /// <summary>
        /// ユーザライブラリを自動登録する
        /// </summary>
        /// <returns></returns>
        public bool RegistLibraryAutomaticary()
        {

            // Shared with the finally block. Whatever result holds when control leaves the try,
            // including an early return, decides the message ShowAutoRegistLibraryResult shows,
            // and Success shows nothing.
            List<string> noRegistLibrary = new List<string>();
            RegistResult result = RegistResult.Success;

            // The indefinite progress indicator begins here, and the using block disposes it after
            // the finally block has shown the result.
            using(Progress progress = new Progress())
            {
                progress.BeginProcess(EPROGRESSTYPE.INFINITE, StringTable.GetString((GXW3StringID)ProjectStringID.PROCESSING));

                try
                {
                    // ライブラリインストール先取得
                    string sdclFolderPath = string.Empty;
                    // These early returns happen while result is still Success, so the finally
                    // block adds no second message after the one shown here.
                    if (!GetSDCLFolderPath(ref sdclFolderPath))
                    {
                        MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_MESSAGE), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    SDCLFolderPath = sdclFolderPath;

                    // 管理ファイルデータの読み込み
                    ManagementData managementData = new ManagementData();
                    if (!GetManagementData(ref managementData))
                    {
                        MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_MESSAGE), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    // ライブラリ一覧整流要否チェック
                    if (!NeedAutoRegister(ref managementData))
                    {
                        // Nothing to do when sdcl.ini exists and was stamped with the current host
                        // version; the method returns true and the finally block stays silent.
                        return true;
                    }

                    // 整流チェック
                    try
                    {
                        // ライブラリ登録
                        string[] analyzedLibraryList = Directory.GetFiles(Path.Combine(SDCLFolderPath, "Lib"), "*.sdcl", SearchOption.TopDirectoryOnly);
                        // Libraries to install come only from the top level of the Lib subfolder,
                        // and an empty folder counts as a failure. If that folder is missing,
                        // Directory.GetFiles above throws, and the catch below turns that into
                        // AutoRegistError.
                        if(analyzedLibraryList.Count() == 0)
                        {
                            MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_MESSAGE), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        // Every file in Lib goes through the same validation and copy as manual
                        // registration. Each is copied to the install folder under its product ID,
                        // and files whose installed copy is newer or the same are skipped.
                        result =  RegistLibrary(analyzedLibraryList, ref noRegistLibrary, ref managementData);
                        if (result == RegistResult.Success)
                        {
                            // 更新リスト作成
                            string[] externalDeviceConfigurationLibraryList = Directory.GetFiles(SDCLFolderPath, "*.sdcl", SearchOption.TopDirectoryOnly);
                            // The index is then reconciled with the .sdcl files now in the install
                            // folder itself, not in Lib. Entries whose file is gone are dropped,
                            // and files present without an entry are read and added.
                            List<string> deleteFromManagemendData = new List<string>();
                            List<string> addToManagementData = new List<string>();
                            // For example, with index entries A.sdcl and B.sdcl and installed
                            // files B.sdcl and C.sdcl, A.sdcl goes to the delete list and C.sdcl
                            // to the add list.
                            GetAdditionalProcessingLibraryListForManagementData(ref deleteFromManagemendData, ref addToManagementData, ref managementData, ref externalDeviceConfigurationLibraryList);

                            // 削除対象になっているライブラリ情報を管理データから削除
                            if (deleteFromManagemendData.Count() != 0)
                            {
                                // Replaces managementData with a filtered copy; the remaining
                                // entries keep their order.
                                DeleteLibraryFromManagementData(deleteFromManagemendData, ref managementData);
                            }

                            // 追加対象になっているライブラリ情報を管理データに追加
                            if (addToManagementData.Count() != 0)
                            {
                                // A failed addition sets AutoRegistError, so the index is not
                                // written and the finally block reports the failure.
                                if (!AddLibraryToManagementData(addToManagementData, ref managementData))
                                {
                                    result = RegistResult.AutoRegistError;
                                }
                            }
                        }

                    }
                    catch
                    {
                        // Any exception from the folder scan, registration or reconciliation, such
                        // as a missing Lib folder, becomes AutoRegistError instead of leaving the
                        // method.
                        result = RegistResult.AutoRegistError;
                    }

                    // The running host version is stamped into the data before writing, so on the
                    // next run NeedAutoRegister finds the versions equal and skips the work.
                    string tempStr = managementData.VersionInfomation;
                    GetGXW3Version(ref tempStr);
                    managementData.VersionInfomation = tempStr;

                    // Without an existing sdcl.ini a failure returns false. With one, a failure
                    // still reaches the true at the end. In both cases the finally block shows the
                    // failure message.
                    if (!File.Exists(Path.Combine(SDCLFolderPath, "sdcl.ini")) && result != RegistResult.Success)
                    {
                        return false;
                    }

                    // The index is written only after a fully successful scan, registration and
                    // reconciliation.
                    if (result == RegistResult.Success)
                    {
                        // 管理ファイルデータ書き込み
                        result = WriteManagementFile(ref managementData);
                    }
                }
                finally
                {
                    // Runs on every exit from the try, including the early returns above, so this
                    // is the single place the automatic result is announced.
                    ShowAutoRegistLibraryResult(result);

                    // ウィンドウがないとプログレスが残るので、空のウィンドウを開いて閉じる。
                    using (Form dummyForm = new Form())
                    {
                        dummyForm.Opacity = 0;
                        dummyForm.Show();
                        dummyForm.Close();
                    }
                }
            }
            
            // Reached after a successful write, and also after a failure when sdcl.ini already
            // existed; callers get false only from the early failure paths.
            return true;
        }

        /// <summary>
        /// 外部機器解析に渡すプロトコルデータ一覧を作成
        /// </summary>
        /// <param name="szCultureName"></param>
        /// <param name="szTagetLibrary"></param>
        /// <param name="stProtocols"></param>
        /// <returns></returns>
        public bool GetLibraryProtocolsData(string szCultureName, string szTagetLibrary, ref List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> stProtocols)
        {
            // On failure the user sees the parameter cooperation message, and stProtocols may
            // already hold protocols added before the failing step.
            if (!GetLibraryProtocolsData_Main(szCultureName, szTagetLibrary, ref stProtocols))
            {
                List<string> noRegistLibrary = new List<string>();
                ShowRegistLibraryResult(RegistResult.ParameterCooperationError, noRegistLibrary);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ユーザ定義ライブラリに登録されている情報を取得
        /// </summary>
        /// <param name="szCultureName"></param>
        /// <param name="simpleDevCommList"></param>
        /// <returns></returns>
        public bool GetSimpleDevCommList(string szCultureName, ref List<Tuple<string, string, string, ushort, byte, string>> simpleDevCommList)
        {
            // Any failure while reading the index shows one generic message. Entries added to
            // simpleDevCommList before a failing entry remain in it.
            if (!GetSimpleDevCommList_Main(szCultureName, ref simpleDevCommList))
            {
                List<string> noRegistLibrary = new List<string>();
                ShowRegistLibraryResult(RegistResult.ParameterCooperationError, noRegistLibrary);
                return false;
            }
            return true;
        }

        #endregion

        #region RegistLibrary_private_Function

        /// <summary>
        /// ライブラリファイルの選択ダイアログを表示する
        /// </summary>
        /// <param name="selecterLibraryList"></param>
        /// <returns></returns>
        private bool ShowSimpleDeviceCommunicationSelectDialog(ref string[] selecterLibraryList)
        {
            // ライブラリファイルの選択ダイアログを生成
            using(OpenFileDialog selectFileDlg = new OpenFileDialog())
            {

                // ダイアログのタイトル
                selectFileDlg.Title = StringTable.GetString((GXW3StringID)SDCLStringID.SDCL_SDCLSELECTERDIALOG_TITLE);

                // ダイアログのフィルタ
                selectFileDlg.Filter = StringTable.GetString((GXW3StringID)SDCLStringID.SDCL_SDCLSELECTERDIALOG_FILTER);

                // 複数選択の許可
                selectFileDlg.Multiselect = true;

                // 存在しないパスを指定したら例外を発生する
                selectFileDlg.CheckFileExists = true;

                // ダイアログ表示
                try
                {
                    // Anything but OK, including closing the dialog, is treated as a cancel and
                    // shows no message.
                    if (System.Windows.Forms.DialogResult.OK != selectFileDlg.ShowDialog())
                    {
                        return false;
                    }

                    // 選択したライブラリが多すぎる場合
                    if (10 < selectFileDlg.FileNames.Count())
                    {
                        // Up to ten files are accepted. An eleventh makes the whole selection
                        // refused rather than trimmed, and the user has to start again.
                        MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_TOMANYSELECTED), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // FileNames holds full paths; the caller registers them in this order and uses
                    // the count for the progress bar.
                    selecterLibraryList = selectFileDlg.FileNames;
                }
                catch (PathTooLongException)
                {
                    // The overwrite-failure message is reused for a path that is too long.
                    MessageBox.Show(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_OVERWRITEERROR_MESSAGE), StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ユーザライブラリを登録
        /// </summary>
        /// <param name="selecterLibraryList"></param>
        /// <param name="noRegistLibrary"></param>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private RegistResult RegistLibrary(string[] selecterLibraryList, ref List<string> noRegistLibrary,  ref ManagementData managementData)
        {
            // 外部機器解析ライブラリ読み込み設定を作成
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // The schema is loaded once per call and shared by all files. If the schema file is
            // missing from the install path, every library in the call fails with AccessError.
            if (!CreateXmlReaderSettings(ref readerSettings))
            {
                return RegistResult.AccessError;
            }

            // Set by CheckLibraryRegist for each file. True means an installed copy is newer or
            // the same, so the file is listed as not registered and the loop continues with the
            // next one.
            bool bRegistSkip = false;
            // Steps run in a fixed order for each file: existence, install folder, text form,
            // schema-validated deserialization, comparison with the installed copy, content
            // checks, conversion, copy and index update. The first failing file ends the call, and
            // earlier files in the same array stay copied and indexed.
            foreach (var library in selecterLibraryList)
            {
                // ファイルの存在チェック
                if (!File.Exists(library))
                {
                    // A missing source file returns at once, without adding its name to
                    // noRegistLibrary.
                    return RegistResult.AccessError;
                }

                // 外部機器解析ライブラリ名を取得
                string libraryName = Path.GetFileName(library);

                // インストールパスの存在確認
                if (!Directory.Exists(SDCLFolderPath))
                {
                    noRegistLibrary.Add(libraryName);
                    return RegistResult.FormatError;
                }

                // 外部機器解析ライブラリ共通のチェック(XML、文字コードおよび改行)
                RegistResult result = RegistResult.Success;
                // These checks run on the raw file before deserialization: the XML declaration's
                // version and encoding, no byte order mark, and CRLF line breaks.
                result = CheckLibraryCommonSpec(library);
                if (result != RegistResult.Success)
                {
                    noRegistLibrary.Add(libraryName);
                    return result;
                }

                // 外部機器解析ライブラリ読み込み
                SimpleDeviceCommunication SimpleDeviceCommunication = null;
                // Schema errors, unknown nodes and read failures all come back here as FormatError
                // or AccessError.
                result = DeserializeLibraryData(library, readerSettings, ref SimpleDeviceCommunication);
                if (result != RegistResult.Success)
                {
                    noRegistLibrary.Add(libraryName);
                    return result;
                }

                // 同一ライブラリ存在チェック
                if (!CheckLibraryRegist(ref managementData, ref SimpleDeviceCommunication, ref bRegistSkip))
                {
                    // ライブラリが存在するがアクセスエラーの場合
                    return RegistResult.AccessError;
                }

                // パケット種類とデータ定義を型の値で指定した時に変換できるか
                if (!CheckLibraryData(ref SimpleDeviceCommunication))
                {
                    // CheckLibraryData needs the deserialized object. It requires send and receive
                    // packets for the communication types that use them, and requires every
                    // multilingual string to cover the same languages as Manufacture.
                    noRegistLibrary.Add(libraryName);
                    return RegistResult.FormatError;
                }

                // 最新ライブラリ情報の場合は登録しない
                if (!bRegistSkip)
                {
                    // 管理ファイルに書き込むための情報を取得
                    LibraryData libraryData = new LibraryData();
                    // Turns the multilingual fields into lists ordered by Manufacture's languages.
                    // A language repeated in Manufacture makes this step fail.
                    if (!GetLibraryDataForManagementFile(ref SimpleDeviceCommunication, ref libraryData))
                    {
                        noRegistLibrary.Add(libraryName);
                        return RegistResult.FormatError;
                    }

                    // 外部機器解析ライブラリの登録
                    result = RegistAnalyzedLibrary(ref libraryData, library);
                    // The copy above is named after the product ID, not the source file name, so
                    // registering a file with an existing product ID replaces the installed copy.
                    if (result != RegistResult.Success)
                    {
                        noRegistLibrary.Add(libraryName);
                        return result;
                    }

                    // 管理ファイルデータの更新
                    if (!UpdateManagementData(ref managementData, ref libraryData, library))
                    {
                        // A failure to update the index is reported against sdcl.ini rather than
                        // against the library file.
                        noRegistLibrary.Add("sdcl.ini");
                        return RegistResult.FormatError;
                    }
                }
                else
                {
                    // Skipped files are listed so the success message can tell the user they were
                    // not registered.
                    noRegistLibrary.Add(libraryName);
                }

            }
            // Reached only when every file was either registered or skipped.
            return RegistResult.Success;
        }

        /// <summary>
        /// XML読込設定を作成
        /// </summary>
        /// <param name="xmlSettings"></param>
        /// <returns></returns>
        private bool CreateXmlReaderSettings(ref XmlReaderSettings xmlSettings)
        {
            // スキーマファイルが存在するかチェック
            string Xsd = GetSchema();
            // GetSchema builds the path from the host install path. A missing schema makes this
            // method return false and leaves xmlSettings as it was passed in.
            if (!File.Exists(Xsd))
            {
                return false;
            }

            // スキーマ設定
            XmlSchemaSet sc = new XmlSchemaSet();
            // A null target namespace lets the set take the namespace declared in the schema file.
            sc.Add(null, Xsd);

            // XML読込設定
            xmlSettings = new XmlReaderSettings
            {
                // スキーマ有効化
                Schemas = sc,
                // XSDチェック有効化
                ValidationType = ValidationType.Schema,
                // XSDによる検証時に警告を生成
                ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings

            };
            // With ValidationType.Schema and no ValidationEventHandler attached, validation errors
            // are thrown as exceptions while a reader using these settings reads. The callers'
            // catch blocks turn those exceptions into failures.
            return true;
        }

        /// <summary>
        /// 解析ライブラリの登録
        /// </summary>
        /// <param name="libraryData"></param>
        /// <param name="library"></param>
        /// <returns></returns>
        private RegistResult RegistAnalyzedLibrary(ref LibraryData libraryData, string library)
        {
            // 解析ライブラリの登録
            try
            {
                // Overwrites any file of the same name. For example, ProductID "ABC" is copied to
                // ABC.sdcl in the install folder, whatever the source file was called.
                File.Copy(library, Path.Combine(SDCLFolderPath, (libraryData.ProductID + ".sdcl")), true);
            }
            catch (UnauthorizedAccessException)
            {
                // UnauthorizedAccessException is mapped on its own so the overwrite-specific
                // message can be shown. IOException, for example a locked target, becomes
                // AccessError, and anything else FormatError.
                return RegistResult.OverWriteErrorWithUnauthorizedAccess;
            }
            catch (IOException)
            {
                return RegistResult.AccessError;
            }
            catch
            {
                return RegistResult.FormatError;
            }
            return RegistResult.Success;
        }

        /// <summary>
        /// ライブラリファイルのデシリアライズ
        /// </summary>
        /// <param name="library"></param>
        /// <param name="xmlSettings"></param>
        /// <param name="SimpleDeviceCommunication"></param>
        /// <returns></returns>
        private RegistResult DeserializeLibraryData(string library, XmlReaderSettings xmlSettings, ref SimpleDeviceCommunication SimpleDeviceCommunication)
        {
            // XMLデシリアライズのために SimpleDeviceCommunication型のXmlSerializerインスタンスを生成
            XmlSerializer serializer = new XmlSerializer(typeof(SimpleDeviceCommunication));
            try
            {
                // The file is read as UTF-8 without byte-order-mark detection. On the registration
                // path, CheckFileCommonSpec has already refused files that start with a UTF-8 byte
                // order mark.
                using (StreamReader sr = new StreamReader(library, Encoding.UTF8, false))
                {
                    using (XmlReader reader = XmlReader.Create(sr, xmlSettings))
                    {
                        // Subscribing here turns any node the serializer cannot map into an
                        // exception, so files with extra content fail instead of losing that
                        // content silently.
                        serializer.UnknownNode += new XmlNodeEventHandler(Serializer_Unknown);
                        SimpleDeviceCommunication = (SimpleDeviceCommunication)serializer.Deserialize(reader);
                    }
                }
            }
            catch (IOException)
            {
                return RegistResult.AccessError;
            }
            catch (UnauthorizedAccessException)
            {
                return RegistResult.AccessError;
            }
            catch(XmlException)
            {
                // Whatever other exception reaches these blocks, including schema validation
                // errors and the exception raised by Serializer_Unknown, the result is
                // FormatError. Only IO and access failures give AccessError.
                return RegistResult.FormatError;
            }
            catch
            {
                return RegistResult.FormatError;
            }
            finally
            {
                // A new delegate for the same instance and method compares equal to the one added
                // above, so this removes that handler.
                serializer.UnknownNode -= new XmlNodeEventHandler(Serializer_Unknown);
            }
            return RegistResult.Success;
        }

        /// <summary>
        /// Xml内の要素とスキーマが一致しない場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Serializer_Unknown(object sender, XmlNodeEventArgs e)
        {
            // Thrown on the first unknown node so deserialization stops; DeserializeLibraryData
            // maps the failure to FormatError.
            throw new XmlException();
        }

        /// <summary>
        /// ライブラリの登録されているライブラリのバージョン情報を取得
        /// </summary>
        /// <param name="libraryName"></param>
        /// <param name="formatVersion"></param>
        /// <param name="libraryVersion"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private bool GetTargetLibraryVersionData(string libraryName, ref ushort formatVersion, ref ushort libraryVersion, ref DateTime dateTime)
        {
            // ライブラリが出来ないないときは空をreturn
            if(!File.Exists(Path.Combine(SDCLFolderPath, libraryName)))
            {
                // A missing installed file returns true with the ref values untouched.
                // CheckLibraryRegist only calls this method after confirming that the file exists.
                return true;
            }

            // 外部機器解析ライブラリ読み込み設定を作成
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // The installed copy is read with the same schema validation as a newly selected file.
            if (!CreateXmlReaderSettings(ref readerSettings))
            {
                return false;
            }

            try
            {
                using (XmlReader reader = XmlReader.Create(Path.Combine(SDCLFolderPath, libraryName), readerSettings))
                {
                    // ReadToFollowing only moves forward, so the three elements must appear in
                    // this order: FormatVersion, LibraryVersion, CreatedDate. If one is absent the
                    // reader ends up at the end of the file, ReadString returns an empty string,
                    // and the parse fails.
                    reader.ReadToFollowing("FormatVersion");
                    // Values outside 0..65535, for example "70000", fail the parse and the
                    // comparison is abandoned.
                    if (!ushort.TryParse(reader.ReadString(), out formatVersion))
                    {
                        return false;
                    }
                    reader.ReadToFollowing("LibraryVersion");
                    if (!ushort.TryParse(reader.ReadString(), out libraryVersion))
                    {
                        return false;
                    }
                    reader.ReadToFollowing("CreatedDate");
                    // DateTime.TryParse uses the current culture, so the stored date must be in a
                    // form that culture accepts.
                    if (!DateTime.TryParse(reader.ReadString(), out dateTime))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Read and validation errors are reported as false, which CheckLibraryRegist turns
                // into AccessError.
                return false;

            }

            return true;
        }

        /// <summary>
        /// 解析ライブラリ情報を管理ファイルの形式に変換する
        /// </summary>
        /// <param name="SimpleDeviceCommunication"></param>
        /// <param name="libraryData"></param>
        /// <returns></returns>
        private bool GetLibraryDataForManagementFile(ref SimpleDeviceCommunication SimpleDeviceCommunication, ref LibraryData libraryData)
        {
            // 言語情報をGXW3形式に変換
            Dictionary<TypeMultilingualStringStringLanguage, string> stringDictionary = new Dictionary<TypeMultilingualStringStringLanguage, string>();

            // Language fixes the order of every per-language list in LibraryData: the n-th
            // Manufacture, Category and ProductName entry all belong to Language[n].
            libraryData.Language = new List<TypeMultilingualStringStringLanguage>();
            try
            {
                foreach (var item in SimpleDeviceCommunication.ExternalDevice.Manufacture)
                {
                    // Dictionary.Add throws on a repeated language, so a Manufacture list that
                    // names the same language twice makes this method return false.
                    stringDictionary.Add(item.Language, item.Value.ToString());
                    libraryData.Language.Add(item.Language);
                }
            }
            catch
            {
                return false;
            }

            libraryData.Manufacture = new List<string>();
            foreach (var lang in libraryData.Language)
            {
                libraryData.Manufacture.Add(stringDictionary[lang].ToString());
            }

            // カテゴリ
            foreach (var item in SimpleDeviceCommunication.ExternalDevice.Category)
            {
                // The indexer overwrites the manufacturer text kept under each language with
                // category text. One dictionary is reused field by field, and only the languages
                // taken from Manufacture are read back.
                stringDictionary[item.Language] = item.Value;
            }

            libraryData.Category = new List<string>();
            foreach (var lang in libraryData.Language)
            {
                libraryData.Category.Add(stringDictionary[lang]);
            }

            // 製品名
            foreach (var item in SimpleDeviceCommunication.ExternalDevice.ProductName)
            {
                // Same overwrite for the product names, done after the category lists have already
                // been copied out.
                stringDictionary[item.Language] = item.Value;
            }

            libraryData.ProductName = new List<string>();
            foreach (var lang in libraryData.Language)
            {
                libraryData.ProductName.Add(stringDictionary[lang]);
            }

            // These three values are copied without checks. ProductID later decides both the
            // installed file name and the index entry name.
            libraryData.RemotePortNumber = SimpleDeviceCommunication.ExternalDevice.RemotePortNumber;
            libraryData.TransportProtocol = SimpleDeviceCommunication.ExternalDevice.TransportProtocol;
            libraryData.ProductID = SimpleDeviceCommunication.ExternalDevice.ProductId;

            return true;
        }

        /// <summary>
        /// ライブラリ登録結果のメッセージボックス表示
        /// </summary>
        /// <param name="registResult"></param>
        /// <param name="noRegistLibrary"></param>
        private void ShowRegistLibraryResult(RegistResult registResult, List<string> noRegistLibrary)
        {
            string resultMessege = string.Empty;
            string noRegistMessege = string.Empty;

            // Success appends one hint for each skipped library. FormatError names only the last
            // file added to noRegistLibrary, or sdcl.ini when the list is empty. The two access
            // errors share one message.
            switch (registResult)
            {
                case RegistResult.Success:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONCOMPLETE_MESSAGE);
                    // 登録対象に指定されて登録しなかったライブラリがあれば追加でアナウンスする
                    if (noRegistLibrary.Count() != 0)
                    {
                        noRegistMessege = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONCOMPLETE_WITH_NOREGIST_MESSAGE);
                        foreach (var library in noRegistLibrary)
                        {
                            noRegistMessege += string.Format(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONCOMPLETE_WITH_NOREGIST_HINT), library);
                        }
                        resultMessege += noRegistMessege;
                    }
                    break;
                case RegistResult.Cancel:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONCANCEL_MESSAGE);
                    break;
                case RegistResult.FormatError:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_FORMATERROR_MESSAGE);
                    if (noRegistLibrary.Count() != 0)
                    {
                        // The last entry is the file that stopped the run, because RegistLibrary
                        // returns right after adding it, and a failed index write appends sdcl.ini
                        // last.
                        noRegistMessege = string.Format(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_WITH_OVERWITEERROR_HINT), noRegistLibrary[noRegistLibrary.Count() - 1]);

                    }
                    else
                    {
                        noRegistMessege = string.Format(StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_WITH_OVERWITEERROR_HINT), "sdcl.ini");
                    }
                    resultMessege += noRegistMessege;
                    break;
                case RegistResult.AccessError:
                case RegistResult.OverWriteErrorWithUnauthorizedAccess:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.REGISTRATIONFAILURE_OVERWRITEERROR_MESSAGE);
                    break;
                case RegistResult.ParameterCooperationError:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.PARAMETERCOOPERATIONFAILURE_MESSAGE);
                    break;
                // Values without a case here, such as AutoRegistError, leave the message empty, so
                // no box appears.
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(resultMessege))
            {
                MessageBox.Show(resultMessege, StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// ライブラリ自動登録結果のメッセージボックス表示
        /// </summary>
        /// <param name="registResult"></param>
        private void ShowAutoRegistLibraryResult(RegistResult registResult)
        {
            string resultMessege = string.Empty;

            // Success is silent. Only an unauthorized overwrite gets its own text, and every other
            // result shares the general automatic-registration failure message.
            switch (registResult)
            {
                case RegistResult.Success:
                    break;
                case RegistResult.OverWriteErrorWithUnauthorizedAccess:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.AUTOREGISTRATIONFAILURE_WITH_OVERWITEERROR_MESSAGE);
                    break;
                default:
                    resultMessege = StringTable.GetString((GXW3StringID)ProjectStringID.AUTOREGISTRATIONFAILURE_MESSAGE);
                    break;
            }

            if (!string.IsNullOrEmpty(resultMessege))
            {
                MessageBox.Show(resultMessege, StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// GXW3のバージョンを取得
        /// </summary>
        /// <param name="versionString"></param>
        private void GetGXW3Version(ref string versionString)
        {
            string major = string.Empty;
            string minor = string.Empty;
            GetGxw3Version(ref major, ref minor);
            // The incoming value is ignored and replaced. If either version call fails, both parts
            // stay empty and the result is just ".". For example, major 1 with minor "23" gives
            // "1.23".
            versionString = major + "." + minor;

        }

        /// <summary>
        /// GXWのバージョンを取得(GX30W3のProductクラスを使用て取得する)
        /// </summary>
        /// <param name="majorVersion"></param>
        /// <param name="minorVersion"></param>
        private void GetGxw3Version(ref string majorVersion, ref string minorVersion)
        {
            // GX30W3のVerison取得
            ISystemEnvironment systemEnvironment = null;
            // Finds the first SystemEnvironment element below the "Product" root of the entity
            // tree.
            using (EntityProvider provider = new EntityProvider())
            {
                systemEnvironment =
                    (ISystemEnvironment)((IElement)provider.FindRoot("Product"))
                    .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.SystemEnvironment);
            }

            uint majorVersionSource = 0;
            string minorVersionSource = "";

            // Both calls must succeed; otherwise the ref strings keep whatever the caller passed
            // in.
            if(systemEnvironment.GetMajorVersion(out majorVersionSource) == Mileria.GXW3.Entity.Managed.Base.Product.Results.Success
            && systemEnvironment.GetMinorVersion(out minorVersionSource) == Mileria.GXW3.Entity.Managed.Base.Product.Results.Success)
            {
                majorVersion = majorVersionSource.ToString();
                minorVersion = minorVersionSource.ToString();
            }
            return;
        }


        /// <summary>
        /// External Definition Library Schema パスを取得
        /// </summary>
        /// <returns></returns>
        private string GetSchema()
        {
            // The schema is expected in the Service\Managed folder below the host install path.
            return Path.Combine(GetInstallPath(), "Service\\Managed", "SimpleDeviceCommunicationLibrary.xsd");
        }

        /// <summary>
        /// ユーザ ライブラリのインストール先を取得
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool GetSDCLFolderPath(ref string path)
        {
            try
            {
                // Reads the "File Location" value from a fixed key under HKEY_LOCAL_MACHINE. A
                // missing key, a missing value or any exception, such as denied access, returns
                // false and leaves path unchanged.
                using(RegistryKey register = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\App\SimpleDeviceCommunicationLibrary"))
                {
                    object value = null;
                    if (register != null)
                    {
                        value = register.GetValue("File Location", null);
                    }
                    if (value == null)
                    {
                        return false;
                    }
                    path = value.ToString();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// GXW3インストールパスを取得
        /// </summary>
        /// <returns></returns>
        private string GetInstallPath()
        {
            // Stays null when FindDescendants returns null; otherwise the install path comes from
            // the first SystemEnvironment element found.
            string installPath = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement[] systemEnvironment =
                    ((IElement)provider.FindRoot("Product"))
                    .FindDescendants(Mileria.GXW3.Entity.Managed.Base.Product.Types.SystemEnvironment);

                if (systemEnvironment != null)
                {
                    ((ISystemEnvironment)systemEnvironment[0]).GetInstallPath(out installPath);

                }
            }
            return installPath;
        }
        #endregion ReregistLibrary

        #region GetLibraryProtocolsData

        /// <summary>
        /// ユーザ定義ライブラリに登録されている情報を取得
        /// </summary>
        /// <param name="szCultureName"></param>
        /// <param name="szTagetLibrary"></param>
        /// <param name="stProtocols"></param>
        /// <returns></returns>
        private bool GetLibraryProtocolsData_Main(string szCultureName, string szTagetLibrary, ref List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> stProtocols)
        {
            // ライブラリインストール先取得
            string sdclFolderPath = string.Empty;
            if (!GetSDCLFolderPath(ref sdclFolderPath))
            {
                return false;
            }
            SDCLFolderPath = sdclFolderPath;

            // szTagetLibrary is a file name relative to the install folder, as stored in an index
            // entry's library file name line.
            string targetLibraryPath = Path.Combine(SDCLFolderPath, szTagetLibrary);

            // 外部機器解析ライブラリ読み込み設定を作成
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            if (!CreateXmlReaderSettings(ref readerSettings))
            {
                return false;
            }

            // 外部機器解析ライブラリ読み込み
            SimpleDeviceCommunication SimpleDeviceCommunication = null;
            // Unlike registration, the installed file is not put through CheckLibraryCommonSpec
            // here; only schema validation and CheckLibraryData apply.
            RegistResult result = DeserializeLibraryData(targetLibraryPath, readerSettings, ref SimpleDeviceCommunication);
            if (result != RegistResult.Success)
            {
                return false;
            }

            // パケット種類とデータ定義を型の値で指定した時に変換できるか
            if (!CheckLibraryData(ref SimpleDeviceCommunication))
            {
                return false;
            }

            // 引数の言語に対応する情報を取得
            TypeMultilingualStringStringLanguage targetLanguage = TypeMultilingualStringStringLanguage.enUS;
            // When no Manufacture language matches the culture, the method still returns true and
            // leaves stProtocols unchanged, so the caller sees success and whatever list it passed
            // in.
            if (!ConvertLanguageInfoToXML(szCultureName, ref targetLanguage, SimpleDeviceCommunication))
            {
                return true;
            }

            // ユーザ定義ライブラリの情報を取得
            if (!ConvertProtocolDataToStruct(ref targetLanguage, ref SimpleDeviceCommunication, ref stProtocols))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 管理ファイルに登録されているライブラリ一覧を取得
        /// </summary>
        /// <param name="szCultureName"></param>
        /// <param name="simpleDevCommList"></param>
        /// <returns></returns>
        private bool GetSimpleDevCommList_Main(string szCultureName, ref List<Tuple<string, string, string, ushort, byte, string>> simpleDevCommList)
        {
            // ライブラリインストール先取得
            string sdclFolderPath = string.Empty;
            if (!GetSDCLFolderPath(ref sdclFolderPath))
            {
                return false;
            }
            SDCLFolderPath = sdclFolderPath;

            // 管理ファイルの存在チェック
            if (!File.Exists(Path.Combine(SDCLFolderPath, "sdcl.ini")))
            {
                // Unlike GetManagementData, a missing index is a failure here, because there is
                // nothing to list.
                return false;
            }

            // 管理ファイルデータの読み込み
            ManagementData managementData = new ManagementData();
            if (!GetManagementData(ref managementData))
            {
                return false;
            }

            // Entries without the requested culture are skipped. For a matching entry, the
            // culture's position in Language picks the same position in the three name lists,
            // which ReadManagementData has checked to be equally long.
            foreach (MacroData macroData in managementData.MacroData)
            {
                if (macroData.Language.Contains(szCultureName))
                {
                    int index = macroData.Language.IndexOf(szCultureName);

                    // 機器側ポート番号
                    ushort remotePortNumber = 0;
                    // The port is stored as text; a value outside 0..65535 fails the whole
                    // listing, not just this entry.
                    if (!ushort.TryParse(macroData.RemotePortNumber, out remotePortNumber))
                    {
                        return false;
                    }

                    // 伝送方式
                    if (!SDCLDefines.TransPortProtoclToParameterDictonary.ContainsKey(macroData.TransportProtocol))
                    {
                        return false;
                    }

                    // Tuple order: manufacturer, category, product name, port, transport protocol
                    // byte from SDCLDefines, and library file name.
                    Tuple<string, string, string, ushort, byte, string> simpleDevComm = new Tuple<string, string, string, ushort, byte, string>(
                        macroData.Manufacture[index],
                        macroData.Category[index],
                        macroData.ProductName[index],
                        remotePortNumber,
                        SDCLDefines.TransPortProtoclToParameterDictonary[macroData.TransportProtocol],
                        macroData.AnalyzedLibraryName);
                    simpleDevCommList.Add(simpleDevComm);
                }
            }

            return true;
        }

        /// <summary>
        /// ライブラリファイルの言語情報をGXW3形式に変換
        /// </summary>
        /// <param name="srcLang">言語</param>
        /// <param name="destLang">変換後の言語</param>
        /// <param name="simpleDeviceCommunication">ライブラリ情報</param>
        /// <returns></returns>
        private bool ConvertLanguageInfoToXML(string srcLang, ref TypeMultilingualStringStringLanguage destLang, SimpleDeviceCommunication simpleDeviceCommunication)
        {
            // Each hyphen becomes "*", and the result is used as a regular expression against the
            // language enum names. For example "en-US" becomes "en*US", where "n*" matches the
            // single n of "enUS". IsMatch finds a match anywhere in the name, and the first
            // Manufacture language that matches wins.
            string modifiedString = srcLang.Replace("-", "*");

            foreach (var item in simpleDeviceCommunication.ExternalDevice.Manufacture)
            {
                if(Regex.IsMatch(item.Language.ToString(), modifiedString ))
                {
                    destLang = item.Language;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ユーザ定義ライブラリ情報を引数渡し用の構造体に変換
        /// </summary>
        /// <param name="targetLanguage"></param>
        /// <param name="simpleDeviceCommunication"></param>
        /// <param name="stProtocols"></param>
        /// <returns></returns>
        private bool ConvertProtocolDataToStruct(ref TypeMultilingualStringStringLanguage targetLanguage, ref SimpleDeviceCommunication simpleDeviceCommunication, 
            ref List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> stProtocols)
        {
            #region Check

            // 言語情報を取得をGXW3形式に変換
            Dictionary<TypeMultilingualStringStringLanguage, string> stringDictionary = new Dictionary<TypeMultilingualStringStringLanguage, string>();
            // The dictionary's keys are Manufacture's languages. GetString requires every later
            // string list to use exactly that set and overwrites the values, so after each
            // GetString call the entry for targetLanguage holds that field's text.
            try
            {
                foreach (var item in simpleDeviceCommunication.ExternalDevice.Manufacture)
                {
                    stringDictionary.Add(item.Language, item.Value);
                }
            } 
            catch
            {
                return false;
            }

            // カテゴリ
            if (!GetString(simpleDeviceCommunication.ExternalDevice.Category, ref stringDictionary))
            {
                return false;
            }

            // 製品名
            if (!GetString(simpleDeviceCommunication.ExternalDevice.ProductName, ref stringDictionary))
            {
                return false;
            }

            #endregion

            // プロトコル名
            foreach (var protocol in simpleDeviceCommunication.ExternalDevice.Protocols)
            {

                // Each protocol yields one struct; its send packet is embedded in it and its
                // receive packets are collected in stReceivePacketArray.
                ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocol = new ST_PARAM_SIM_DEV_COMM_PROTOCOL();
                bool bAutomaticAddition = false;

                // 解析ライブラリに設定されているプロトコル名
                if (!GetString(protocol.ProtocolName, ref stringDictionary))
                {
                    return false;
                }
                // targetLanguage came from Manufacture, and GetString has just checked that this
                // list uses the same languages, so the key is present.
                stProtocol.szProtocolName = stringDictionary[targetLanguage];

                // トリガー
                if (!SDCLDefines.TriggerDictonary.ContainsKey(protocol.Trigger))
                {
                    return false;
                }
                // A trigger without an entry in SDCLDefines.TriggerDictonary makes the whole
                // conversion fail.
                stProtocol.byteTrigger = SDCLDefines.TriggerDictonary[protocol.Trigger];

                // 通信種別
                int stComType = protocol.CommunicationType == SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType.ReceiveOnly ? (int)EM_SIM_COM_PROTOCOL.RECEIVE : (int)EM_SIM_COM_PROTOCOL.SENDRECEIVE;
                // Only ReceiveOnly maps to RECEIVE. Every other communication type is passed as
                // SENDRECEIVE, including the types that CheckPackets treats on their own.
                stProtocol.byteCommunicationType = Convert.ToByte(stComType);

                // 自動付加
                bAutomaticAddition = protocol.AutomaticAddition;

                // 受信バッファクリアの有無
                stProtocol.bClearReceiveBuffer = protocol.ClearSystemReceiveArea;

                // 送信パケット
                if (protocol.SendPackets != null)
                {
                    // パケット名
                    if (!GetString(protocol.SendPackets.Packet.PacketName, ref stringDictionary))
                    {
                        return false;
                    }
                    stProtocol.stSendPacket.szPacketName = stringDictionary[targetLanguage];
                    // Packet type 0 marks the single send packet, and type 1 each receive packet.
                    stProtocol.stSendPacket.bytePacketType = 0;

                    // パケットエレメント
                    List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> stElementList = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();
                    if (!GetElement(targetLanguage, ref stringDictionary, protocol.SendPackets.Packet.Elements, ref stElementList))
                    {
                        return false;
                    }
                    // Elements are appended in the order they appear in the library file.
                    stProtocol.stSendPacket.stElementArray.AddRange(stElementList);

                }

                // 受信パケット
                if (protocol.ReceivePackets != null)
                {
                    // A protocol can have several receive packets, each converted the same way as
                    // the send packet.
                    foreach (var packet in protocol.ReceivePackets.Packet)
                    {
                        ST_PARAM_SIM_DEV_COMM_PACKET stReceivePacket = new ST_PARAM_SIM_DEV_COMM_PACKET();

                        // パケット名
                        if (!GetString(packet.PacketName, ref stringDictionary))
                        {
                            return false;
                        }
                        stReceivePacket.szPacketName = stringDictionary[targetLanguage];
                        stReceivePacket.bytePacketType = 1;

                        // パケットエレメント
                        List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> stElementList = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> ();
                        if (!GetElement(targetLanguage, ref stringDictionary, packet.Elements, ref stElementList))
                        {
                            return false;
                        }
                        stReceivePacket.stElementArray.AddRange(stElementList);

                        stProtocol.stReceivePacketArray.Add(stReceivePacket);
                    }
                }
                // AutomaticAddition travels as the pair's key, next to the struct rather than
                // inside it.
                stProtocols.Add(new KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>(bAutomaticAddition, stProtocol));
            }
            return true;
        }

        /// <summary>
        /// パケットエレメント情報を引数渡し用の構造体に変換
        /// </summary>
        /// <param name="targetLanguage"></param>
        /// <param name="stringDictionary"></param>
        /// <param name="elements"></param>
        /// <param name="stElementList"></param>
        /// <returns></returns>
        private bool GetElement(TypeMultilingualStringStringLanguage targetLanguage, ref Dictionary<TypeMultilingualStringStringLanguage, string> stringDictionary,
            List<object> elements, ref List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> stElementList)
        {
            // Each element's runtime type selects its byte layout and its frame-type key. The key
            // is the element type plus one value per type: input method, fixed or variable,
            // processing method, or 0. Elements of a type not tested here are skipped without
            // error.
            foreach (var element in elements)
            {
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT();
                // Starts empty and is replaced by the StructToByte_ helper that matches the
                // element type.
                byte[] bytePacketData = new byte[0];

                if (element is TypeElementsStaticData)
                {
                    #region String
                    TypeElementsStaticData sDataElement = (TypeElementsStaticData)element;


                    if (sDataElement != null)
                    {
                        if (!GetString(sDataElement.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    // Read right after GetString, so the dictionary still holds this element's
                    // name.
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    stElement.byteDataArray = new List<byte>(sDataElement.Value);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsStaticData), (int)sDataElement.InputMethod);
                    // For static data the bytes are the file's value as-is, and the frame type
                    // depends on InputMethod.
                    if(!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsLength)
                {
                    #region 0x20
                    TypeElementsLength elementLangth = (TypeElementsLength)element;
                    if (elementLangth != null)
                    {
                        if (!GetString(elementLangth.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    if (!StructToByte_0x20(elementLangth, ref bytePacketData))
                    {
                        return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsLength), 0);
                    // Length elements have a single frame type, so the second part of the key is
                    // always 0.
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsNonConversionVariable)
                {
                    #region 0x41,0x49
                    TypeElementsNonConversionVariable typeElementsNonConversionVariable = (TypeElementsNonConversionVariable)element;
                    if (typeElementsNonConversionVariable != null)
                    {
                        if (!GetString(typeElementsNonConversionVariable.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    if (!StructToByte_0x41_0x49(typeElementsNonConversionVariable, ref bytePacketData))
                    {
                        return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsNonConversionVariable), (int)typeElementsNonConversionVariable.FixedOrVariable);
                    // Fixed and variable forms of the same element map to different frame types
                    // through FixedOrVariable.
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsConversionVariable)
                {
                    #region 0x51,0x59
                    TypeElementsConversionVariable typeElementsConversionVariable = (TypeElementsConversionVariable)element;
                    if (typeElementsConversionVariable != null)
                    {
                        if (!GetString(typeElementsConversionVariable.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    if (!StructToByte_0x51_0x59(typeElementsConversionVariable, ref bytePacketData))
                    {
                        return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsConversionVariable), (int)typeElementsConversionVariable.FixedOrVariable);
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsNonVerifiedReception)
                {
                    #region 0x60
                    TypeElementsNonVerifiedReception typeElementsNonVerifiedReception = (TypeElementsNonVerifiedReception)element;
                    if (typeElementsNonVerifiedReception != null)
                    {
                        if (!GetString(typeElementsNonVerifiedReception.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    if (!StructToByte_0x60(typeElementsNonVerifiedReception, ref bytePacketData))
                    {
                        return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsNonVerifiedReception), 0);
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsCheckCode)
                {
                    #region 0x30,0x31
                    TypeElementsCheckCode typeElementsCheckCode = (TypeElementsCheckCode)element;

                    if (typeElementsCheckCode != null)
                    {
                        if (!GetString(typeElementsCheckCode.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // CRC and BCC share one layout with range, length, complement and data flow.
                    // Modbus CRC only needs the range. Any other processing method rejects the
                    // element.
                    switch (typeElementsCheckCode.ProcessingMethod)
                    {
                        case TypeElementsCheckCodeProcessingMethod.CRC:
                        case TypeElementsCheckCodeProcessingMethod.BCC:
                            // データ配列
                            if (!StructToByte_0x30_0x31(typeElementsCheckCode, ref bytePacketData))
                            {
                                return false;
                            }
                            break;
                        case TypeElementsCheckCodeProcessingMethod.CrcModbus:
                            // データ配列
                            if (!StructToByte_0x34(typeElementsCheckCode, ref bytePacketData))
                            {
                                return false;
                            }
                            break;
                        default:
                            return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsCheckCode), (int)typeElementsCheckCode.ProcessingMethod);
                    // The processing method is also the second part of the key, so CRC, BCC and
                    // Modbus CRC each need their own dictionary entry.
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
                else if (element is TypeElementsLength_Ex)
                {
                    #region 0x21
                    TypeElementsLength_Ex elementLangth = (TypeElementsLength_Ex)element;
                    if (elementLangth != null)
                    {
                        if (!GetString(elementLangth.Name, ref stringDictionary))
                        {
                            return false;
                        }
                    }
                    stElement.szElementName = stringDictionary[targetLanguage];

                    // データ配列
                    if (!StructToByte_0x21(elementLangth, ref bytePacketData))
                    {
                        return false;
                    }
                    stElement.byteDataArray = new List<byte>(bytePacketData);

                    // フレーム種別
                    Tuple<Type, int> tupleSDtata = new Tuple<Type, int>(typeof(TypeElementsLength_Ex), 0);
                    if (!SDCLDefines.FramTypeDictionary.ContainsKey(tupleSDtata))
                    {
                        return false;
                    }
                    stElement.byteFrameType = SDCLDefines.FramTypeDictionary[tupleSDtata];

                    stElementList.Add(stElement);
                    #endregion
                }
            }
            return true;
        }

        /// <summary>
        /// 長さ
        /// </summary>
        /// <param name="typeElementsLength"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x20(TypeElementsLength typeElementsLength, ref byte[] convertResult)
        {
            var value = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20();

            // Convert.ToByte throws OverflowException for a value outside 0..255, and no method
            // between here and GetLibraryProtocolsData catches it.
            value.ucCodeType = Convert.ToByte(typeElementsLength.CodeType);
            value.ucDataLength = Convert.ToByte(typeElementsLength.DataLength);
            value.ucCalculationRangeStart = Convert.ToByte(typeElementsLength.RangeStart);
            value.ucCalculationRangeEnd = Convert.ToByte(typeElementsLength.RangeEnd);
            value.ucDataOrder = Convert.ToByte(typeElementsLength.DataFlow);
            // The struct turns its fields into the byte sequence stored as the element's data
            // array.
            convertResult = value.GetByteDataList();

            return true;
        }

        /// <summary>
        /// 変換なし変数
        /// </summary>
        /// <param name="typeElementsNonConversionVariable"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x41_0x49(TypeElementsNonConversionVariable typeElementsNonConversionVariable, ref byte[] convertResult)
        {
            var value =
                new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();

            // DataLength is text. For example "1024" parses, while "-1" or "70000" makes the
            // element invalid.
            if (!ushort.TryParse(typeElementsNonConversionVariable.DataLength, out value.wDataLength))
            {
                return false;
            }
            value.ucDataStorageUnit = Convert.ToByte(typeElementsNonConversionVariable.UnitOfStoredData);
            // Both the descriptive names and plain "false" or "true" are accepted: "false" is
            // stored like "Nothing" and "true" like "2ByteSwapping". Any other text rejects the
            // element.
            switch (typeElementsNonConversionVariable.ByteSwap)
            {
                case "Nothing":
                    value.ucByteSwap = 0;
                    break;
                case "2ByteSwapping":
                    value.ucByteSwap = 1;
                    break;
                case "2WordSwapping":
                    value.ucByteSwap = 2;
                    break;
                case "4ByteSwapping":
                    value.ucByteSwap = 3;
                    break;
                // 解析ライブラリ仕様書準拠で、Xmlで実際に設定されている値
                case "false":
                    value.ucByteSwap = 0;
                    break;
                case "true":
                    value.ucByteSwap = 1;
                    break;
                default:
                    return false;
            }
            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// 変換あり変数
        /// </summary>
        /// <param name="typeElementsConversionVariable"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x51_0x59(TypeElementsConversionVariable typeElementsConversionVariable, ref byte[] convertResult)
        {
            var value =
                new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();

            // NumberOfData is parsed from text into wDataCount; a failed parse rejects the
            // element.
            if (!ushort.TryParse(typeElementsConversionVariable.NumberOfData, out value.wDataCount))
            {
                return false;
            }
            value.ucConversionSize = Convert.ToByte(typeElementsConversionVariable.ConversionUnit);
            value.ucConversionContent = Convert.ToByte(typeElementsConversionVariable.Conversion);
            value.ucNumberOfDigits = Convert.ToByte(typeElementsConversionVariable.NumberOfDigits);
            value.ucFillCharacter = Convert.ToByte(typeElementsConversionVariable.BlankPaddedCharacter);
            value.ucCodeCharacter = Convert.ToByte(typeElementsConversionVariable.SignCharacter);

            int numberOfDecimals = 0;
            // "None" means no decimals and "Variable" is stored as 15. Any other text must be an
            // integer that the Convert.ToByte below can fit into 0..255. For example "3" is stored
            // as 3, while "-1" parses and then makes Convert.ToByte throw.
            switch (typeElementsConversionVariable.NumberOfDecimals)
            {
                case "None":
                    numberOfDecimals = 0;
                    break;
                case "Variable":
                    numberOfDecimals = 15;
                    break;
                default:
                    if (!int.TryParse(typeElementsConversionVariable.NumberOfDecimals, out numberOfDecimals))
                    {
                        return false;
                    }
                    break;
            }
            value.ucDecimalPointDigit = Convert.ToByte(numberOfDecimals);
            value.ucDelimiter = Convert.ToByte(typeElementsConversionVariable.Delimiter);

            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// 受信データ非検証情報設定
        /// </summary>
        /// <param name="typeElementsNonVerifiedReception"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x60(TypeElementsNonVerifiedReception typeElementsNonVerifiedReception, ref byte[] convertResult)
        {
            var value =
                new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60();

            // DataLength must parse as 0..65535; for example "512" is stored, and a non-numeric
            // value rejects the element.
            if (!ushort.TryParse(typeElementsNonVerifiedReception.DataLength, out value.wDataLength))
            {
                return false;
            }
            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// CRC/BCC
        /// </summary>
        /// <param name="typeElementsCheckCode"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x30_0x31(TypeElementsCheckCode typeElementsCheckCode, ref byte[] convertResult)
        {
            var value =
                new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();

            // チェックコードの種類
            value.ucCodeType = Convert.ToByte(typeElementsCheckCode.CodeType);

            // データ長
            value.ucDataLength = Convert.ToByte(typeElementsCheckCode.CheckCodeLength);

            // 演算対象範囲(始点)
            value.ucCalculationRangeStart = Convert.ToByte(typeElementsCheckCode.RangeStart);

            // 演算対象範囲(終点)
            value.ucCalculationRangeEnd = Convert.ToByte(typeElementsCheckCode.RangeEnd);

            // 演算結果の補数
            value.ucComplement = Convert.ToByte(typeElementsCheckCode.ComplementOperation);

            // データの流れ
            value.ucDataOrder = Convert.ToByte(typeElementsCheckCode.DataFlow);

            // All six fields went through Convert.ToByte, so each must lie within 0..255 or an
            // exception leaves this method.
            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// CRC(Modbus)
        /// </summary>
        /// <param name="typeElementsCheckCode"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x34(TypeElementsCheckCode typeElementsCheckCode, ref byte[] convertResult)
        {
            var value =
                new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();

            // 演算対象範囲(始点)
            value.ucCalculationRangeStart = Convert.ToByte(typeElementsCheckCode.RangeStart);

            // 演算対象範囲(終点)
            value.ucCalculationRangeEnd = Convert.ToByte(typeElementsCheckCode.RangeEnd);

            // Only the start and end of the calculation range are set for Modbus CRC; the
            // element's other check-code fields are not used.
            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// 長さ(拡張)
        /// </summary>
        /// <param name="typeElementsLength"></param>
        /// <param name="convertResult"></param>
        /// <returns></returns>
        private bool StructToByte_0x21(TypeElementsLength_Ex typeElementsLength, ref byte[] convertResult)
        {
            // byte配列に変換
            var value = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21();

            value.ucCodeType = Convert.ToByte(typeElementsLength.CodeType);
            value.ucDataLength = Convert.ToByte(typeElementsLength.DataLength);
            value.ucCalculationRangeStart = Convert.ToByte(typeElementsLength.RangeStart);
            value.ucCalculationRangeEnd = Convert.ToByte(typeElementsLength.RangeEnd);
            value.ucDataOrder = Convert.ToByte(typeElementsLength.DataFlow);

            // The named units map to 0, 1, 2 and 4. "Custom_N" stores N itself; for example
            // "Custom_8" gives 8. "Custom_300" or plain "Custom_" fails byte.TryParse and rejects
            // the element.
            switch (typeElementsLength.DataUnit)
            {
                case "Bit":
                    value.ucDataUnit = 0;
                    break;
                case "Byte":
                    value.ucDataUnit = 1;
                    break;
                case "Word":
                    value.ucDataUnit = 2;
                    break;
                case "DoubleWord":
                    value.ucDataUnit = 4;
                    break;
                default:
                    // Xmlで実際に値はCustom_[Int]の形をしているので、 [Int]を Byte型に変換する
                    const string header = "Custom_";
                    if (typeElementsLength.DataUnit.StartsWith(header))
                    {
                        if (!byte.TryParse(typeElementsLength.DataUnit.Substring(header.Length), out value.ucDataUnit))
                        {
                            return false;
                        }
                        break;

                    }
                    return false;
            }

            convertResult = value.GetByteDataList();
            return true;
        }

        /// <summary>
        /// ユーザライブラリの文字列情報を辞書に登録
        /// </summary>
        /// <param name="target"></param>
        /// <param name="stringDictionary"></param>
        /// <returns></returns>
        private bool GetString(TypeMultilingualStringString[] target, ref Dictionary<TypeMultilingualStringStringLanguage, string> stringDictionary)
        {
            // The list must have exactly as many entries as the dictionary and use only its
            // languages, so every multilingual field carries the same language set as Manufacture.
            // With two keys, a one-entry list fails on the count, and a two-entry list with an
            // unknown language fails on the lookup.
            if (stringDictionary.Count() != target.Length)
            {
                return false;
            }

            // 文字列情報を取得
            foreach (var item in target)
            {
                if (!stringDictionary.ContainsKey(item.Language))
                {
                    return false;
                }
                // Values are overwritten, not added, so the dictionary keeps its keys and now
                // holds this list's text for the caller to read.
                stringDictionary[item.Language] = item.Value;
            }
            return true;
        }
        #endregion OutputLibraryList

        #endregion
       
        #region Common

        /// <summary>
        /// StringTableの取得
        /// </summary>
        private StringTable StringTable
        {
            get
            {
                // Created on first use and then reused; every message lookup in this class goes
                // through this property.
                if (_stringTable == null)
                {
                    _stringTable = StringTable.CreateStringTable<SDCLController>(this);
                }

                return _stringTable;
            }
        }

        /// <summary>
        /// プログレスダイアログ初期化
        /// </summary>
        private void InitializeProgressDialog(int libraryCount)
        {
            // プログレスダイアログの初期化
            m_ProgressDialog = new ShareStandardProgressAdapter(null);

            // タイトル
            m_ProgressDialog.Title = StringTable.GetString((GXW3StringID)SDCLStringID.SDCL_PROGRESSDIALOG_TITLE);

            // 処理名
            m_ProgressDialog.ProcessName = StringTable.GetString((GXW3StringID)SDCLStringID.SDCL_PROGRESSDIALOG_CAPTION);

            // プログレスバー最小値
            m_ProgressDialog.Minimum = 0;

            // プログレスバー最大値
            m_ProgressDialog.Maximum = libraryCount;

            // プログレスバー現在値
            m_ProgressDialog.Value = 0;

            // プログレスダイアログ操作有効化
            m_ProgressDialog.Enable = true;

            // キャンセルボタンの表示
            m_ProgressDialog.CancelButtonVisible =  true;

            // システムメニューの表示
            m_ProgressDialog.SystemMenuVisible = false;

            // ダイアログ結果イベント
            m_ProgressDialog.DialogResultEvent += (object sender, DialogResultEventArgs e) =>
            {
                // キャンセルボタン押下された場合
                if (System.Windows.Forms.DialogResult.Cancel == e.DialogResult)
                {
                    // キャンセルボタン押されたかのフラグを立てる
                    m_ProgressDialog.CancelButtonPressed = true;
                }
            };
        }

        /// <summary>
        /// 管理データ更新のための対象ライブラリリストの取得
        /// </summary>
        /// <param name="deleteFromManagemendData"></param>
        /// <param name="addToManagementData"></param>
        /// <param name="managementData"></param>
        /// <param name="analyzedLibraryList"></param>
        private void GetAdditionalProcessingLibraryListForManagementData(ref List<string> deleteFromManagemendData, ref List<string> addToManagementData, ref ManagementData managementData, ref string[] analyzedLibraryList)
        {
            // 既存店管理対象ライブラリ名をリスト化
            List<string> existingLibraryList = new List<string>();
            // Names are compared with ordinal, case-sensitive string equality, so "a.sdcl" and
            // "A.sdcl" count as different libraries.
            foreach(MacroData library in managementData.MacroData)
            {
                existingLibraryList.Add(library.AnalyzedLibraryName);
            }

            // インストールされたライブラリ名をリスト化
            List<string> targetLibraryList = new List<string>();
            foreach (string library in analyzedLibraryList)
            {
                // The full paths from Directory.GetFiles are cut down to file names so they match
                // the names stored in the index.
                targetLibraryList.Add(Path.GetFileName(library));
            }

            foreach (string library in targetLibraryList)
            {
                if (!existingLibraryList.Contains(library))
                {
                    addToManagementData.Add(library);
                }
            }

            foreach (string library in existingLibraryList)
            {
                // The reverse check: an index entry whose file is no longer in the folder is
                // marked for removal.
                if (!targetLibraryList.Contains(library))
                {
                    deleteFromManagemendData.Add(library);
                }
            }

            return;
        }
        #endregion

        #region ExternalLibraryCheck

        /// <summary>
        /// ライブ参照前のチェック
        /// </summary>
        /// <param name="SimpleDeviceCommunication"></param>
        /// <returns></returns>
        private bool CheckLibraryData(ref SimpleDeviceCommunication SimpleDeviceCommunication)
        {
            // ライブラリからパス情報を取得
            if (!CheckPackets(SimpleDeviceCommunication.ExternalDevice.Protocols))
            {
                return false;
            }

            // 文字列情報をチェック
            if (!CheckMultilingualString(ref SimpleDeviceCommunication))
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// ライブラリ仕様共通チェック
        /// </summary>
        /// <param name="library"></param>
        /// <returns></returns>
        private RegistResult CheckLibraryCommonSpec(string library)
        {
            RegistResult result = RegistResult.Success;
            // Xmlのチェック
            result = CheckXMLCommonSpec(library);

            // The XML check runs first; when it fails, its result is returned and the text-format
            // check is skipped.
            if (result != RegistResult.Success)
            {
                return result;
            }

            // テキストファイルのチェック
            return CheckFileCommonSpec(library);

        }

        /// <summary>
        /// ライブラリ仕様XMLチェック
        /// </summary>
        /// <param name="library"></param>
        /// <returns></returns>
        private RegistResult CheckXMLCommonSpec(string library)
        {
            try
            {
                // Loading the whole document reports malformed XML as FormatError. Other load
                // failures, such as a file that cannot be opened, fall through to AccessError.
                XDocument File = XDocument.Load(library);
                // The declaration must state version "1.0" and encoding "UTF-8" exactly; the
                // comparison is case-sensitive, so "utf-8" is rejected.
                if ("1.0" != File.Declaration.Version)
                {
                    return RegistResult.FormatError;
                }

                if ("UTF-8" != File.Declaration.Encoding)
                {
                    return RegistResult.FormatError;
                }
            }
            catch (XmlException)
            {
                return RegistResult.FormatError;
            }
            catch
            {
                return RegistResult.AccessError;
            }
            return RegistResult.Success;
        }

        /// <summary>
        /// ライブラリ仕様ファイルチェック
        /// </summary>
        /// <param name="library"></param>
        /// <returns></returns>
        private RegistResult CheckFileCommonSpec(string library)
        {
            try
            {
                using (FileStream fs = File.OpenRead(library))
                {
                    byte[] BOMs = new byte[3];
                    // A UTF-8 byte order mark (EF BB BF) at the start of the file rejects it.
                    fs.Read(BOMs, 0, BOMs.Count());
                    if (0xEF == BOMs[0] && 0xBB == BOMs[1] && 0xBF == BOMs[2])
                    {
                        return RegistResult.FormatError;
                    }
                }

                using (StreamReader sr = new StreamReader(library))
                {
                    string value = sr.ReadToEnd();
                    // The first pattern rejects any CR not followed by LF. The second, anchored at
                    // the start of the text, matches when an LF appears before any CR, so the
                    // first line break must be CRLF: "a\r\nb" passes, "a\nb" fails.
                    if (Regex.IsMatch(value, "\r(?!\n)")
                        || Regex.IsMatch(value, "^([^\r]*)\n"))
                    {
                        return RegistResult.FormatError;
                    }

                }
            }
            catch
            {
                // Any read failure is AccessError, unlike the format problems above.
                return RegistResult.AccessError;
            }

            return RegistResult.Success;
        }

        /// <summary>
        /// 登録済みライブラリチェック(この処理は内部で同名管理対象外、より新しい管理対象がいるかどうかも同時に見ている)
        /// </summary>
        /// <param name="managementData"></param>
        /// <param name="SimpleDeviceCommunication"></param>
        /// <param name="bRegistSkip"></param>
        /// <returns></returns>
        private bool CheckLibraryRegist(ref ManagementData managementData, ref SimpleDeviceCommunication SimpleDeviceCommunication ,ref bool bRegistSkip)
        {
            // Reset first, so a skip from the previous file in RegistLibrary's loop does not carry
            // over to this one.
            bRegistSkip = false;

            // 対象ライブラリが見つからなかった
            if (!File.Exists(Path.Combine(SDCLFolderPath, (SimpleDeviceCommunication.ExternalDevice.ProductId + ".sdcl"))))
            {
                bRegistSkip = false;
                // No installed copy under this product ID means there is nothing to compare, so
                // the file is registered.
                return true;
            }

            // The comparison runs only for an index entry with the same library file name; an
            // installed file without such an entry is overwritten without one.
            foreach (MacroData m in managementData.MacroData)
            {
                if (string.Equals(m.AnalyzedLibraryName, (SimpleDeviceCommunication.ExternalDevice.ProductId + ".sdcl")))
                {
                    ushort FormatVersion = 0;
                    ushort LibraryVersion = 0;
                    DateTime dt = new DateTime();

                    // 登録している外部機器解析ライブラリのバージョン情報を取得
                    if (!GetTargetLibraryVersionData(m.AnalyzedLibraryName, ref FormatVersion, ref LibraryVersion, ref dt))
                    {
                        return false;
                    }

                    // 登録済みライブラリの形式版数の方が新しい場合は登録しない
                    if (FormatVersion > SimpleDeviceCommunication.FormatVersion)
                    {
                        // Format version, then library version, then creation date are compared,
                        // and the first difference decides. Installed 2/3 against new 2/4
                        // registers; installed 3/1 against new 2/9 skips. With equal versions, an
                        // installed date earlier than the new one registers.
                        bRegistSkip = true;
                        break;
                    }
                    else if (FormatVersion < SimpleDeviceCommunication.FormatVersion)
                    {
                        break;
                    }
                    // 登録済みライブラリのライブラリ版数の方が新しい場合は登録しない
                    if (LibraryVersion > SimpleDeviceCommunication.LibraryVersion)
                    {
                        bRegistSkip = true;
                        break;
                    }
                    else if (LibraryVersion < SimpleDeviceCommunication.LibraryVersion)
                    {
                        break;
                    } 
                    // 登録済みライブラリの作成日時の方が古い場合は登録する
                    if (dt < SimpleDeviceCommunication.CreatedDate)
                    {
                        break;
                    }
                    // Same versions, and an installed date that is not older: the existing copy is
                    // kept.
                    bRegistSkip = true;
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// プロトコル情報チェック
        /// </summary>
        /// <param name="protcols"></param>
        /// <returns></returns>
        private bool CheckPackets(List<SimpleDeviceCommunicationExternalDeviceProtocol> protcols)
        {
            foreach (var protocol in protcols)
            {
                // SendAndReceive and one further communication type need a send packet;
                // SendAndReceive also needs at least one receive packet. Other types pass without
                // packet checks.
                if (SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType.SendAndReceive == protocol.CommunicationType
                    || SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType.MITUTOYOWIRELESSDIGIMATIC == protocol.CommunicationType)
                {
                    if (null == protocol.SendPackets || null == protocol.SendPackets.Packet)
                    {
                        return false;
                    }
                }

                if (SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType.SendAndReceive == protocol.CommunicationType)
                {
                    if (null == protocol.ReceivePackets || null == protocol.ReceivePackets.Packet || protocol.ReceivePackets.Packet.Count() < 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 管理ファイルが再登録するかを決定する
        /// </summary>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private bool NeedAutoRegister(ref ManagementData managementData)
        {
            // 外部機器解析ライブラリ管理ファイルが存在しなければ登録必要
            if (!File.Exists(Path.Combine(SDCLFolderPath, "sdcl.ini")))
            {
                // A missing index always triggers automatic registration.
                return true;
            }

            // GX30W3のバージョンが変わっていれば登録必要
            string tempStr = managementData.VersionInfomation;
            // tempStr is overwritten with the running host version, so the stored version is
            // compared with the current one, and any difference, upgrade or downgrade, triggers
            // registration.
            GetGXW3Version(ref tempStr);
            if (managementData.VersionInfomation != tempStr)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 文字列情報チェック
        /// </summary>
        /// <param name="simpleDeviceCommunication"></param>
        /// <returns></returns>
        private bool CheckMultilingualString(ref SimpleDeviceCommunication simpleDeviceCommunication)
        {
            // 言語情報をGXW3形式に変換
            Dictionary<TypeMultilingualStringStringLanguage, string> stringDictionary = new Dictionary<TypeMultilingualStringStringLanguage, string>();
            // Builds the same language-keyed dictionary as ConvertProtocolDataToStruct, but only
            // to check that category, product, protocol, packet and element names all use exactly
            // Manufacture's languages.
            try
            {
                foreach (var item in simpleDeviceCommunication.ExternalDevice.Manufacture)
                {
                    stringDictionary.Add(item.Language, item.Value);
                }
            }
            catch
            {
                return false;
            }

            // カテゴリー
            if(!GetString(simpleDeviceCommunication.ExternalDevice.Category, ref stringDictionary))
            {
                return false;
            }

            // 製品名
            if (!GetString(simpleDeviceCommunication.ExternalDevice.ProductName, ref stringDictionary))
            {
                return false;
            }

            // プロトコル名
            foreach (var item in simpleDeviceCommunication.ExternalDevice.Protocols)
            {
                // プロトコル名
                if (!GetString(item.ProtocolName, ref stringDictionary))
                {
                    return false;
                }

                // パケット名
                List<object> elementList = new List<object>();
                if (item.SendPackets != null)
                {
                    if (!GetString(item.SendPackets.Packet.PacketName, ref stringDictionary))
                    {
                        return false;
                    }
                    // Elements from the send packet and from all receive packets are pooled and
                    // checked together after the packet names.
                    elementList.AddRange(item.SendPackets.Packet.Elements);
                }
                if (item.ReceivePackets != null)
                {
                    foreach (var receivePacket in item.ReceivePackets.Packet)
                    {
                        if (!GetString(receivePacket.PacketName, ref stringDictionary))
                        {
                            return false;
                        }
                        elementList.AddRange(receivePacket.Elements);
                    }
                }

                //  パケットエレメント
                foreach(var element in elementList)
                {
                    // Each element type has its own Name property, so the type is tested before
                    // the check; elements of other types are not checked.
                    if (element is TypeElementsStaticData)
                    {
                        var target = (TypeElementsStaticData)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                        continue;
                    }
                    if (element is TypeElementsLength)
                    {
                        var target = (TypeElementsLength)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                        continue;
                    }
                    if (element is TypeElementsNonConversionVariable)
                    {
                        var target = (TypeElementsNonConversionVariable)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                        continue;
                    }
                    if (element is TypeElementsConversionVariable)
                    {
                        var target = (TypeElementsConversionVariable)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                        continue;
                    }
                    if (element is TypeElementsNonVerifiedReception)
                    {
                        var target = (TypeElementsNonVerifiedReception)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                    }
                    if (element is TypeElementsCheckCode)
                    {
                        var target = (TypeElementsCheckCode)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                        continue;
                    }
                    if (element is TypeElementsLength_Ex)
                    {
                        var target = (TypeElementsLength_Ex)element;
                        if (target != null)
                        {
                            if (!GetString(target.Name, ref stringDictionary))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        #region Util

        #region ManagementFile

        /// <summary>
        /// 管理ファイルを取得し、読み込む
        /// </summary>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private bool GetManagementData(ref ManagementData managementData)
        {
            bool bresult = true;
            // The header text is fixed and written back unchanged by WriteManagementFile; reading
            // an existing file never replaces it.
            managementData.FileHeder = "#_______________________________________________________________________\r\n# GX Works3 -Simple Device Communication Library Function-\r\n# \r\n# Copyright(C) 2020 Northwind Controls Co. All Rights Reserved\r\n#_______________________________________________________________________";
            // MacroData starts empty, so callers can add entries even when no index exists yet.
            managementData.MacroData = new List<MacroData>();

            // 管理ファイルの存在チェック
            if (File.Exists(Path.Combine(SDCLFolderPath, "sdcl.ini")))
            {
                // 存在した場合、管理ファイルを読み込む
                bresult = ReadManagementData(ref managementData);
            }
            else
            {
                // 存在しない場合、仮のバージョンを設定
                managementData.VersionInfomation = "1.000A";
            }
            // A missing index is not an error here; only a failed read of an existing file returns
            // false.
            return bresult;
        }

        /// <summary>
        /// 管理ファイルを読み込む
        /// </summary>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private bool ReadManagementData(ref ManagementData managementData)
        {
            // The same BOM-less UTF-8 encoding that WriteManagementFile uses.
            Encoding encoding = new UTF8Encoding(false);
            try
            {
                using (StreamReader reader = new StreamReader(Path.Combine(SDCLFolderPath, "sdcl.ini"), encoding))
                {
                    string textLine = string.Empty;
                    // Lines other than the version line and the entry marker, such as the header
                    // and blank lines, are ignored. Each marker starts a fixed block of seven
                    // lines.
                    while ((textLine = reader.ReadLine()) != null)
                    {
                        // バージョン情報を取得
                        if (textLine.Contains("GX Works3 Version:"))
                        {
                            // The version is everything after the first colon; for example, a
                            // version line ending in ":1.23" stores "1.23". A later version line
                            // replaces an earlier one.
                            int index = textLine.IndexOf(":") + 1;
                            managementData.VersionInfomation = textLine.Substring(index, (textLine.Length - index));
                            continue;
                        }

                        // ライブラリ情報をマクロデータから取得
                        if (textLine.Contains("<MacroData>"))
                        {
                            MacroData tempMacro;
                            tempMacro = new MacroData();

                            // 表示言語一覧取得
                            textLine = reader.ReadLine();
                            // A file that ends inside an entry is rejected as a whole.
                            if (textLine == null)
                            {
                                return false;
                            }

                            tempMacro.Language = new List<string>();
                            // Languages are unescaped like the other lists, although
                            // WriteManagementFile writes them without escaping.
                            foreach (var text in textLine.Split(SDCLDefines.SplitTabChar))
                            {
                                tempMacro.Language.Add(ConvertToNormalString(text));
                            }

                            // メーカー名一覧取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }

                            tempMacro.Manufacture = new List<string>();
                            // Names were escaped on writing, so a tab inside a manufacturer name
                            // was stored as "&#x08;" and does not split the line here.
                            foreach (var text in textLine.Split(SDCLDefines.SplitTabChar))
                            {
                                tempMacro.Manufacture.Add(ConvertToNormalString(text));
                            }

                            // 機器分類一覧取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }

                            tempMacro.Category = new List<string>();
                            foreach (var text in textLine.Split(SDCLDefines.SplitTabChar))
                            {
                                tempMacro.Category.Add(ConvertToNormalString(text));
                            }

                            // 製品名一覧取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }

                            tempMacro.ProductName = new List<string>();
                            foreach (var text in textLine.Split(SDCLDefines.SplitTabChar))
                            {
                                tempMacro.ProductName.Add(ConvertToNormalString(text));
                            }

                            // 機器側ポート番号を取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }

                            // Kept as text; GetSimpleDevCommList_Main parses it as a port number
                            // later.
                            tempMacro.RemotePortNumber = textLine;

                            // 伝送方式を取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }

                            // 表示上の文字列をXmlの設定値に変換
                            if (!SDCLDefines.TransPortProtoclToXMLDictonary.ContainsKey(textLine))
                            {
                                // The line holds the display text written through
                                // TransPortProtoclToStringDictonary.
                                // TransPortProtoclToXMLDictonary must map it back, so the two
                                // tables have to stay inverse for the file to round-trip.
                                return false;
                            }
                            tempMacro.TransportProtocol = SDCLDefines.TransPortProtoclToXMLDictonary[textLine];

                            // 解析ライブラリファイル名を取得
                            textLine = reader.ReadLine();
                            if (textLine == null)
                            {
                                return false;
                            }
                            char[] invalidChars = Path.GetInvalidFileNameChars();
                            // A library file name containing characters not allowed in file names,
                            // such as a path separator, rejects the whole file.
                            if (textLine.IndexOfAny(invalidChars) >= 0)
                            {
                                return false;
                            }
                            tempMacro.AnalyzedLibraryName = textLine;
                            managementData.MacroData.Add(tempMacro);
                        }
                    }
                    
                    // 管理ファイルの整合性チェック
                    if (string.IsNullOrEmpty(managementData.VersionInfomation))
                    {
                        // An index without a version line is invalid.
                        return false;
                    }

                    if (managementData.MacroData.Count() == 0)
                    {
                        // An index must contain at least one entry to be read successfully.
                        return false;
                    }

                    foreach (var item in managementData.MacroData)
                    {
                        if (item.Language.Count() == 0
                        || item.Manufacture.Count() == 0
                        || item.Category.Count() == 0
                        || item.ProductName.Count() == 0
                        || string.IsNullOrEmpty(item.RemotePortNumber)
                        || string.IsNullOrEmpty(item.AnalyzedLibraryName))
                        {
                            return false;
                        }

                        // Every per-language list must have one item per language;
                        // GetSimpleDevCommList_Main relies on this when it reads the three name
                        // lists at the same index.
                        int sz = item.Language.Count();
                        if (sz != item.Manufacture.Count()
                        || sz != item.Category.Count()
                        || sz != item.ProductName.Count())
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading, including a file that cannot be opened, becomes
                // false.
                return false;
            }
           return true;
        }


        /// <summary>
        /// 管理ファイルに書き出す
        /// </summary>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private RegistResult WriteManagementFile(ref ManagementData managementData)
        {
            Encoding encoding = new UTF8Encoding(false);

            try
            {
                // The file is rewritten from scratch, with append set to false, in BOM-less UTF-8
                // with CRLF line breaks: header, blank line, version line, blank line, then one
                // block per entry.
                using (StreamWriter writer = new StreamWriter(Path.Combine(SDCLFolderPath, "sdcl.ini"), false, encoding))
                {
                    writer.Write(managementData.FileHeder);
                    writer.Write("\r\n");
                    writer.Write("\r\n");
                    writer.Write("GX Works3 Version:" + managementData.VersionInfomation);
                    writer.Write("\r\n");
                    writer.Write("\r\n");

                    // Each block is the marker line followed by seven lines in the order
                    // ReadManagementData reads them: languages, manufacturers, categories, product
                    // names, port, transport protocol and library file name, then a blank line.
                    foreach (var item in managementData.MacroData)
                    {
                        // MacroDataの書き込み
                        writer.Write("<MacroData>");
                        writer.Write("\r\n");

                        // ライブラリ情報の書き込み
                        int count = 0;
                        string tempString = string.Empty;

                        tempString = string.Empty;
                        // Languages are joined with tabs without escaping. The three name lists
                        // are escaped first, so a tab or line break inside a name cannot break the
                        // layout. Two languages give two values separated by one tab.
                        foreach (var lang in item.Language)
                        {
                            if (0 < count)
                            {
                                tempString += "\t";
                            }
                            tempString += lang;
                            count++;
                        }
                        writer.Write(tempString);
                        writer.Write("\r\n");

                        tempString = string.Empty;
                        count = 0;
                        foreach (var maker in item.Manufacture)
                        {
                            if (0 < count)
                            {
                                tempString += "\t";
                            }
                            tempString += ConvertToEscapeString(maker);
                            count++;
                        }
                        writer.Write(tempString);
                        writer.Write("\r\n");

                        tempString = string.Empty;
                        count = 0;
                        foreach (var category in item.Category)
                        {
                            if (0 < count)
                            {
                                tempString += "\t";
                            }
                            tempString += ConvertToEscapeString(category);
                            count++;
                        }
                        writer.Write(tempString);
                        writer.Write("\r\n");

                        tempString = string.Empty;
                        count = 0;
                        foreach (var product in item.ProductName)
                        {
                            if (0 < count)
                            {
                                tempString += "\t";
                            }
                            tempString += ConvertToEscapeString(product);
                            count++;
                        }
                        writer.Write(tempString);
                        writer.Write("\r\n");

                        writer.Write(item.RemotePortNumber);
                        writer.Write("\r\n");

                        // A protocol value missing from the table throws KeyNotFoundException,
                        // which the catch-all turns into FormatError.
                        writer.Write(SDCLDefines.TransPortProtoclToStringDictonary[item.TransportProtocol]);
                        writer.Write("\r\n");

                        writer.Write(item.AnalyzedLibraryName);
                        writer.Write("\r\n");
                        writer.Write("\r\n");
                    }
                }
            }
            catch(UnauthorizedAccessException)
            {
                // The three catch blocks map failures to the same results as
                // RegistAnalyzedLibrary, so both writes lead to the same messages.
                return RegistResult.OverWriteErrorWithUnauthorizedAccess;
            }
            catch(IOException)
            {
                return RegistResult.AccessError;
            }
            catch
            {
                return RegistResult.FormatError;
            }

            return RegistResult.Success;
        }

        /// <summary>
        /// 管理ファイルを更新
        /// </summary>
        /// <param name="managementData"></param>
        /// <param name="libraryData"></param>
        /// <param name="library"></param>
        /// <returns></returns>
        private bool UpdateManagementData(ref ManagementData managementData, ref LibraryData libraryData, string library)
        {
            // LibraryConfigurationFileに書き込む情報を作成
            var libraryConfiguration = new MacroData();
            libraryConfiguration.Language = new List<string>();

            // 言語情報
            List<string> langList = new List<string>();
            // Languages are taken from the Language attribute text in the file itself, in document
            // order, not from the deserialized enum values. They must line up with libraryData's
            // lists, which follow the deserialized Manufacture order.
            ConvertLanguageInfoToGXW3(ref langList , library);
            libraryConfiguration.Language = langList;
            libraryConfiguration.Manufacture = new List<string>(libraryData.Manufacture);
            libraryConfiguration.Category = new List<string>(libraryData.Category);
            libraryConfiguration.ProductName = new List<string>(libraryData.ProductName);
            libraryConfiguration.RemotePortNumber = libraryData.RemotePortNumber;
            libraryConfiguration.TransportProtocol = libraryData.TransportProtocol;
            // The entry name is always ProductID plus ".sdcl", the same name RegistAnalyzedLibrary
            // copies to.
            libraryConfiguration.AnalyzedLibraryName = (libraryData.ProductID + ".sdcl");

            // 管理ファイルの更新
            bool bResult = false;
            int count = 0;
            // count ends as the index of the first entry whose name contains the new name, or as
            // the list length when none does.
            foreach (var importedLibFile in managementData.MacroData)
            {
                if (importedLibFile.AnalyzedLibraryName.Contains((libraryData.ProductID + ".sdcl")))
                {
                    bResult = true;
                    break;
                }
                count++;
            }
            if (!bResult)
            {
                 managementData.MacroData.Add(libraryConfiguration);
            }
            else
            {
                // Replacing at that index keeps the entry's position in sdcl.ini.
                managementData.MacroData[count] = libraryConfiguration;
            }
            // Always true; this method has no failure path.
            return true;
        }

        /// <summary>
        /// 管理掲示データから対象データを削除
        /// </summary>
        /// <param name="deleteFromManagemendData"></param>
        /// <param name="managementData"></param>
        private void DeleteLibraryFromManagementData(List<string> deleteFromManagemendData, ref ManagementData managementData)
        {
            // A new object receives the header, the version and the entries whose file name is not
            // in the delete list, in their original order, and then replaces the caller's instance
            // through ref.
            ManagementData tmpManagementData = new ManagementData();
            tmpManagementData.MacroData = new List<MacroData>();
            tmpManagementData.FileHeder = managementData.FileHeder;
            tmpManagementData.VersionInfomation = managementData.VersionInfomation;

            foreach (MacroData MacroData in managementData.MacroData)
            {
                if (!deleteFromManagemendData.Contains(MacroData.AnalyzedLibraryName))
                {
                    tmpManagementData.MacroData.Add(MacroData);
                }
            }

            managementData = tmpManagementData;
        }

        /// <summary>
        /// 管理掲示データに対象データを追加
        /// </summary>
        /// <param name="addToManagementData"></param>
        /// <param name="managementData"></param>
        /// <returns></returns>
        private bool AddLibraryToManagementData(List<string> addToManagementData, ref ManagementData managementData)
        {
            foreach(var analyzedLibraryFile in addToManagementData)
            {
                MacroData libraryConfiguration = new MacroData();
                libraryConfiguration.AnalyzedLibraryName = analyzedLibraryFile;

                // Names come from the install folder itself, so the file read here is the
                // installed copy rather than the Lib source.
                string fullPath = Path.Combine(SDCLFolderPath, analyzedLibraryFile);
                // 外部機器解析ライブラリ読み込み設定を作成
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Settings are rebuilt for every file, and a missing schema stops the whole
                // addition.
                if (!CreateXmlReaderSettings(ref readerSettings))
                {
                    return false;
                }

                // 外部機器解析ライブラリ読み込み
                SimpleDeviceCommunication SimpleDeviceCommunication = null;
                // Only schema validation runs here; CheckLibraryData and the text checks used in
                // registration are not repeated.
                RegistResult result = DeserializeLibraryData(fullPath, readerSettings, ref SimpleDeviceCommunication);
                if (result != RegistResult.Success)
                {
                    return false;
                }

                // 外部機器解析ライブラリマクロデータの取得
                LibraryData libraryData = new LibraryData();
                if (!GetLibraryDataForManagementFile(ref SimpleDeviceCommunication, ref libraryData))
                {
                    return false;
                }

                // 管理ファイルデータの更新
                if (!UpdateManagementData(ref managementData, ref libraryData, fullPath))
                {
                    return false;
                }
            }

            // The first failure returns false with earlier additions already in managementData;
            // RegistLibraryAutomaticary then leaves the index file unwritten.
            return true;
        }


        /// <summary>
        /// 外部機器解析ライブラリの言語情報を整形
        /// </summary>
        /// <param name="langList"></param>
        /// <param name="library"></param>
        /// <returns></returns>
        private bool ConvertLanguageInfoToGXW3(ref List<string> langList, string library)
        {

            try
            {
                XDocument doc = XDocument.Load(library);
                // Walks the sibling nodes that start at Manufacture's first child, reparsing each
                // as an element and appending its Language attribute value. A node that is not
                // such an element, or a missing Manufacture element, throws and returns false.
                XNode node = doc.Element("SimpleDeviceCommunication")
                            .Element("ExternalDevice")
                            .Element("Manufacture").FirstNode;
                do
                {
                    XElement xml = XElement.Parse(node.ToString());
                    langList.Add(xml.Attribute("Language").Value);
                    node = node.NextNode;
                } while (node != null);
            }
            catch
            {
                return false;
            }

            // 何も読み込んでいなければ、解析失敗で return
            if(langList.Count == 0)
            {
                return false;
            }

            return true;
        }

        #endregion [ManagementFile]

        #endregion Util

        #region MISC
        /// <summary>
        /// エスケープを考慮した文字列を変換
        /// </summary>
        /// <param name="srcString"></param>
        /// <returns></returns>
        private string ConvertToEscapeString(string srcString)
        {
            // "&" must be escaped first; escaping it later would also turn the "&" of the inserted
            // "&#x0A;" and "&#x08;" into "&amp;". CRLF is replaced before LF so the pair becomes
            // one token and no CR is left in front of it. Example: "A&B\tC" is stored as
            // "A&amp;B&#x08;C". Tabs are escaped because sdcl.ini separates per-language values
            // with tabs, and line breaks because every field must stay on one line.
            return srcString.Replace("&", "&amp;").Replace("\r\n", "&#x0A;").Replace("\n", "&#x0A;").Replace("\t", "&#x08;");
        }

        /// <summary>
        /// エスケープを考慮した文字列を変換
        /// </summary>
        /// <param name="srcString"></param>
        /// <returns></returns>
        private string ConvertToNormalString(string srcString)
        {
            // Reverses ConvertToEscapeString. "&amp;" is replaced last so that a literal "&#x0A;"
            // stored as "&amp;#x0A;" comes back as those six characters and not as a line break.
            // Writing stores both CRLF and a bare LF as "&#x0A;", so either one reads back as
            // CRLF.
            return srcString.Replace("&#x0A;", "\r\n").Replace("&#x08;", "\t").Replace("&amp;", "&");
        }

        #endregion
    }
}
