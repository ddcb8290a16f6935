/*
 * Implements add-on management for the user application on top of the base controller. The
 * constructor builds app-specific read, write and convert parts and gives all three the same
 * converter, while a lazily obtained storage service holds the environment add-on and the per-root
 * project add-on data. Initialize or InitializeEnvironmentAddon must run before the Writer-based
 * state changes, because only those two hand Writer the storage. Project create, open and check
 * each first drop any entry for the root and rebuild it through the Reader; create and open then
 * refresh libraries and write dynamic information through the Converter, while check compares two
 * info files instead. Most public calls swallow exceptions and report failure as false or an empty
 * result.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

using Mileria.GXW3.Platform.Managed;

using Mileria.GXW3.AppEnvironment.Managed;


using Mileria.GXW3.Resource.StringTable.Managed;


using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary;
using Mileria.GXW3.Exception.Managed;
using Newtonsoft.Json;
using System.IO.Compression;
using Mileria.GXW3.Entity.Managed;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// ユーザー アプリケーション向けのアドオン管理機能の実装を提供します。
    /// このクラスは正常に動作するためにサービスバス自体を保有します。
    /// </summary>
    internal class AddOnManagementAppController : AddOnManagementController, IAddOnManagementAppController
    {
        /// <summary>
        /// アドオン管理機能のコントローラ読取部を取得します。
        /// </summary>
        protected AddOnManagementAppReadController Reader 
        {
            // Returns the base-class read field cast to the app-specific reader that the
            // constructor stores there; Writer and Converter below follow the same pattern.
            get { return (AddOnManagementAppReadController)m_addOnManagementReadController; }
        }

        /// <summary>
        /// アドオン管理機能のコントローラ書込部を取得します。
        /// </summary>
        protected AddOnManagementAppWriteController Writer
        {
            get { return (AddOnManagementAppWriteController)m_addOnManagementWriteController; }
        }

        /// <summary>
        /// アドオン管理ファイル変換部を取得します。
        /// </summary>
        protected AddOnManagementAppApkFileConverter Converter
        {
            get { return (AddOnManagementAppApkFileConverter)m_addOnManagementApkFileConverter; }
        }

        /// <summary>
        /// ジェネレータを取得します。
        /// </summary>
        protected AddOnManagementAppGenerator Generator {
            get { return m_generator; }
        }

        /// <summary>
        /// アドオン管理ストレージを取得します。
        /// </summary>
        protected IAddOnManagementAppStorage Storage
        {
            get
            {
                // The storage is the bus's service (a module): a caller that asks before Initialize
                // has run (the consistency check asks for the plug-in names) gets it too.
                if (null == m_appStorage)
                {
                    // ProvideService fills m_appStorage through its out parameter, so later reads
                    // reuse that instance until Initialize or InitializeEnvironmentAddon replaces
                    // it or Dispose clears it.
                    new ServiceProvider().ProvideService(out m_appStorage);
                }
                return m_appStorage;
            }
        }

        /// <summary>
        /// ジェネレータ
        /// </summary>
        private AddOnManagementAppGenerator m_generator = new AddOnManagementAppGenerator();

        /// <summary>
        /// アドオン管理ストレージ
        /// </summary>
        private IAddOnManagementAppStorage m_appStorage;

        /// <summary>
        /// 破棄が実施済みなら true
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnManagementAppController() : base()
        {
            // コントローラ、読込部、書込部のインスタンスを作成します。
            m_addOnManagementWriteController = new AddOnManagementAppWriteController();
            // The base-class fields must be assigned before the Reader, Writer and Converter
            // properties are used below, since those properties only cast these fields.
            m_addOnManagementReadController = new AddOnManagementAppReadController();
            m_addOnManagementApkFileConverter = new AddOnManagementAppApkFileConverter();

            // コンバータをセットします
            Reader.Converter = this.Converter;
            // One converter instance is shared by reader, writer and generator, so any state it
            // keeps is seen by all three; Generator is already non-null because its field
            // initializer runs before this constructor body.
            Writer.Converter = this.Converter;
            Generator.Converter = this.Converter;
        }

        /// <summary>
        /// 指定したオブジェクトが破棄されるときマネージリソースを開放します。
        /// </summary>
        /// <param name="disposing">true の場合はマネージリソースも解放する</param>
        protected override void Dispose(bool disposing)
        {
            // m_disposed turns repeated Dispose calls into no-ops, so base.Dispose runs at most
            // once.
            if (!m_disposed)
            {
                if (disposing)
                {
                    m_appStorage = null;
                }
                // After the field is cleared, a later Storage access finds it null and asks the
                // service provider again.
                m_appStorage = null;
                m_disposed = true;

                // 親クラスの処理を呼ぶ
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 端末サービスの初期化を行います。
        /// </summary>
        /// <param name="uiUnitType">UIユニットタイプ定数</param>
        /// <param name="icDnaviClient">DNAVI icDnaviClientインターフェース</param>
        /// <param name="lFunctionID">上位機能ＩＤ</param>
        /// <param name="lSubFunctionID">許可を受ける機能ＩＤ</param>
        public override void Initialize(uint uiUnitType, IDNaviLiteProxy icDnaviClient, long lFunctionID, long lSubFunctionID)
        {
            //ストレージサービスを参照するようにする
            new ServiceProvider().ProvideService(out m_appStorage);
            // Writerもストレージサービス使うのでセットする
            this.Writer.Storage = this.Storage;
        }
        /// <summary>
        /// Returns the storage property as it stands; no reload happens here.
        /// </summary>
        public ApkInfoJsonModel GetEnvironmentAddonInfo()
        {
            return this.Storage.EnvironmentAddonInfo;
        }
        public ApkExtensionJsonModel GetEnvironmentAddonExtension()
        {
            return this.Storage.EnvironmentAddonExtension;
        }
        /// <summary>
        /// An unknown rootName yields a fresh empty model rather than null, so a missing project
        /// add-on cannot be told apart from an empty one by a null check.
        /// </summary>
        public ApkInfoJsonModel GetProjectAddonInfo(string rootName)
        {
            ProjectAddonData model;
            if (!this.Storage.ProjectAddons.TryGetValue(rootName, out model)) {
                return new ApkInfoJsonModel();
            }
            return model.AddonInfo;
        }
        /// <summary>
        /// Same lookup as GetProjectAddonInfo, returning the extension part or a new empty model.
        /// </summary>
        public ApkExtensionJsonModel GetProjectAddonExtension(string rootName)
        {
            ProjectAddonData model;
            if (!this.Storage.ProjectAddons.TryGetValue(rootName, out model)) {
                return new ApkExtensionJsonModel();
            }
            return model.AddonExtension;
        }

        /// <summary>
        /// On success the Reader fills both out values; if it throws, both are set to null and
        /// false is returned.
        /// </summary>
        public bool Deserialize(string filePath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel)
        {
            try {
                return this.Reader.Deserialize(filePath, out infoModel, out extModel);
            }
            catch {
                infoModel = null;
                extModel = null;
            }
            return false;
        }
        /// <summary>
        /// 対応しているMCFWのバージョンであるか否かを判定します。
        /// </summary>
        public bool IsSupportedFrameworkVersion(ApkExtensionJsonModel model)
        {
            // Any exception from the Reader is treated as an unsupported version.
            try {
                return this.Reader.IsSupportedFrameworkVersion(model);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// 指定したルート参照名のアドオンで、対応していないMCFWのバージョンであるものの情報を取得します。
        /// </summary>
        public HashSet<string> GetUnsupportedFrameworkVerisonAddons(string rootName)
        {
            try {
                // The current storage is passed so the Reader can look up the add-ons under
                // rootName; a failure gives an empty set, which reads the same as no unsupported
                // add-ons.
                return this.Reader.GetUnsupportedFrameworkVerisonAddons(this.Storage, rootName);
            }
            catch { }
            return new HashSet<string>();
        }
        /// <summary>
        /// 純正部品であるか否かを判定します。
        /// </summary>
        public bool IsGalleRexProduct(ApkExtensionJsonModel model)
        {
            // An exception counts as not a standard part.
            try {
                return this.Reader.IsGalleRexProduct(model);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Add-onのインストール時に必要となる情報ファイルを出力します。
        /// </summary>
        public bool GenerateAddonInfoJson(string src, string dst, bool silent)
        {
            try {
                // The three Generate methods share one form: the Generator's result, or false if
                // it throws; silent is passed through unchanged.
                return this.Generator.GenerateAddonInfoJson(src, dst, silent);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Add-onのインストール時に必要となる拡張情報ファイルを出力します。
        /// </summary>
        public bool GenerateAddonExtensionJson(string src, string dst, bool silent)
        {
            try {
                return this.Generator.GenerateAddonExtensionJson(src, dst, silent);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Add-onのインストール時に必要となるapkファイルを出力します。
        /// </summary>
        public bool GenerateApk(string src, string dst, bool silent)
        {
            try {
                return this.Generator.GenerateApk(src, dst, silent);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// 現在の環境アドオンの内容に更新します。
        /// </summary>
        public bool InitializeEnvironmentAddon()
        {
            bool b = false;
            try {
                // When the debug helper's WaitAddonController flag is set, a message box blocks
                // here until dismissed, before storage is requested.
                if (AddOnManagementAppDebugHelper.WaitAddonController) {
                    MessageBox.Show("wait");
                }
                //ストレージサービスを参照するようにする
                new ServiceProvider().ProvideService(out m_appStorage);
                //Writerもこれでストレージサービス使うのでセットする
                this.Writer.Storage = Storage;
                // 環境アドオンが更新されていて、かつ、更新後に動的情報更新済みなら true
                bool isUpdateRuledAddon = true;
                // 環境アドオンの情報を更新する
                b = this.Reader.InitialUpdateEnvironmentAddon(Storage, out isUpdateRuledAddon);
                // Dynamic information is written only when the Reader succeeded and reported a
                // rule update; the initial true of isUpdateRuledAddon is overwritten by the out
                // parameter. The &= that follows still calls CopyStandardMCFBDirectory when b is
                // already false, because & evaluates both sides, so the standard-part copy is
                // attempted regardless of earlier failures.
                if (b & isUpdateRuledAddon) {
                    // このフラグが設定されたということはルール更新をした、つまり、動的情報更新済みなので、ここで書いておく
                    b = Converter.WriteEnvironmentAddon(Storage);
                }

                // 純正部品のインストール状況をストレージに保存する
                b &= this.Storage.CopyStandardMCFBDirectory();
            }
            catch {
                // Any exception, including one from the message box or the copy, makes the whole
                // result false.
                b = false;
            }
            return b;
        }

        /// <summary>
        /// アドオンルール処理(新規作成時)
        /// </summary>
        public bool CreateProjectAddon(string rootName, string workArea)
        {
            bool b = false;

            try
            {

                //同じルート名のプロジェクトアドオンがあったら上書きするようになっている
                Storage.ProjectAddons.Remove(rootName);

                // プロジェクトアドオンの更新
                b = Reader.InitialUpdateProjectAddon(Storage, rootName, workArea, OpenProjectMode.Create);
                // A false result from the Reader returns at once, and this method shows no dialog
                // on that path; only exceptions and the later library steps show it.
                if (!b)
                {
                    return b;
                }
            }
            catch
            {
                Reader.ShowUnknownErrorDialog(OpenProjectMode.Create);
                return false;
            }

            // The library steps run outside the try, so an exception from them reaches the caller
            // instead of the dialog; they run in order and stop at the first false.
            b = Storage.InitializeMcLibraries();
            if (b)
            {
                b = Storage.InitializeAvailableMcReferenced(rootName);
                if (b)
                {
                    // ルールのライブラリ追加はルール処理の結果である
                    // ここで動的情報更新する
                    b = Converter.WriteProjectAddon(Storage, rootName);
                }
            }
            // One dialog covers a failure of any of the three library steps.
            if(!b)
            {
                Reader.ShowUnknownErrorDialog(OpenProjectMode.Create);
            }
            return b;
        }

        /// <summary>
        /// アドオンルール処理(プロジェクト展開時)
        /// </summary>
        public bool OpenProjectAddon(string rootName, string workArea, OpenProjectMode mode, out bool openTool)
        {
            bool b = false;
            openTool = false;

            try
            {
                //同じルート名のプロジェクトアドオンがあるかもしれないので削除する
                Storage.ProjectAddons.Remove(rootName);

                // Opening differs from creating by a second Reader pass, UpdateProjectAddon, which
                // also sets openTool; openTool stays false if the first pass fails.
                b = Reader.InitialUpdateProjectAddon(Storage, rootName, workArea, mode);
                if (!b)
                {
                    return b;
                }

                b = Reader.UpdateProjectAddon(Storage, rootName, mode, out openTool);
                if (!b)
                {
                    return b;
                }
            }
            catch
            {
                Reader.ShowUnknownErrorDialog(mode);
                return false;
            }

            // Same library refresh and dynamic information write as CreateProjectAddon, with the
            // dialog given the open mode.
            b = Storage.InitializeMcLibraries();

            if (b)
            {
                b = Storage.InitializeAvailableMcReferenced(rootName);
                if (b)
                {
                   // ルールのライブラリ追加はルール処理の結果である
                    // ここで動的情報更新する
                    b = Converter.WriteProjectAddon(Storage, rootName);
                }
            }
            if (!b)
            {
                Reader.ShowUnknownErrorDialog(mode);
            }
            return b;
        }

        /// <summary>
        /// プロジェクトクローズ時操作
        /// </summary>
        /// <param name="rootName">プロジェクトアドオンが登録されているルート参照名</param>
        /// <returns>処理結果</returns>
        public bool CloseProjectAddon(string rootName)
        {
            bool b = false;

            try
            {
                // With no project add-ons at all the close counts as success; otherwise the result
                // is Remove's, so with entries for A only, closing B returns false, while with no
                // entries closing B returns true.
                if (Storage.ProjectAddons.Count != 0)
                {
                    b = Storage.ProjectAddons.Remove(rootName);
                }
                else
                {
                    b = true;
                }                    
            }
            catch
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// プリインストールスキップを行うかの判定
        /// </summary>
        public bool CheckProjectAddon(string workArea, OpenProjectMode mode,out bool openTool)
        {
            bool result = false;
            string infoJsonPath = "";
            string extensionJsonPath = "";

            string infoJsonPath2nd = "";
            string extensionJsonPath2nd = "";


            // A fixed root name serves as a temporary slot for the checked project's add-on data;
            // it is removed again only when the check succeeds.
            string rootName = "{6FFACED0-B843-48E5-801A-125C2449BC55}";
            openTool = false;

            //プロジェクトフォルダまでのパス
            string targetFolder = workArea.Substring(0,workArea.LastIndexOf("\\"));
            // Each Substring drops the last path segment, so the first info file is looked for two
            // levels above workArea: workArea C:\a\b\c gives targetFolder C:\a\b and filePath
            // C:\a. With fewer than two backslashes LastIndexOf returns -1 and Substring throws,
            // and since this happens before the try, the exception reaches the caller.
            string filePath = targetFolder.Substring(0,targetFolder.LastIndexOf("\\"));

            infoJsonPath = System.IO.Path.Combine(filePath, "AddOnInstallInfo.json");
            extensionJsonPath = System.IO.Path.Combine(filePath, "AddOnInstallExtension.json");

            // The second info file is the one inside workArea itself.
            infoJsonPath2nd = System.IO.Path.Combine(workArea, "AddOnInstallInfo.json");
            extensionJsonPath2nd = System.IO.Path.Combine(workArea, "AddOnInstallExtension.json");
            try
            {
                //チェック対象と同じルート名のプロジェクトアドオンがあるかもしれないので削除する
                Storage.ProjectAddons.Remove(rootName);

                // Both Reader passes must succeed before the info files are compared; a failure
                // returns false at once and leaves the temporary entry in storage.
                result = Reader.InitialUpdateProjectAddon(Storage, rootName, workArea, mode);
                if (result)
                {
                    result = Reader.UpdateProjectAddon(Storage, rootName, mode, out openTool);
                    if(!result)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }


                ApkInfoJsonModel model;
                // A missing or unreadable info file at either location ends the check with false.
                if (!Converter.ReadInfoJson(infoJsonPath, out model))
                {
                    return false;
                }


                ApkInfoJsonModel model2nd;
                if (!Converter.ReadInfoJson(infoJsonPath2nd, out model2nd))
                {
                    return false;
                }

                // The two models are passed by ref, so the Reader may replace them; a false result
                // sets openTool to true, overriding the value from UpdateProjectAddon.
                result = Reader.CheckProjectAddon(ref model, ref model2nd);  
                if(result == false)
                {
                    openTool = true; //APが一致していなかったら後のアドオンマネージャの起動判定にはこっちを使う
                }
            }
            catch
            {
                result = false;
            }
            if (result == true)
            {
                // Only a successful check clears the temporary entry.
                Storage.ProjectAddons.Remove(rootName);
            }
            return result;  
        }



        /// <summary>
        /// " ルール処理呼出時に使用されます。実際には使用しません。
        /// </summary>
        /// <param name="rootName">API関係ルート参照名</param>
        /// <param name="validated">取得したライブラリ情報のリスト</param>
        /// <param name="invalidated">取得した無効ライブラリ情報のリスト</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// アドオンインストール時のMotionControlPartsLibraryは読み込み専用なので、
        /// 取得してもUI上に表示しないが、一応取得出来るようにしておく
        /// </remarks>
        public bool GetValidatedMcLibrary(string rootName, out List<McLibrary> validated, out List<McLibrary> invalidated)
        {
            // This and the storage lookups through GetReferencedMcStructs forward directly to the
            // storage with no exception handling, so storage exceptions reach the caller.
            return Storage.GetValidatedMcLibrary(rootName, out validated, out invalidated);
        }

        /// <summary>
        /// 有効な書換可能アドオンが導入されているかの情報を取得
        /// </summary>
        public bool IsVaildAlterableAddon(string rootName)
        {
            return Storage.IsVaildAlterableAddon(rootName);
        }

        /// <summary>
        /// 導入されているプラグインの情報を取得します。
        /// </summary>
        /// <param name="rootName">API関係ルート参照名</param>
        /// <param name="v">取得したプラグインの情報</param>
        /// <returns>処理結果</returns>
        public bool GetPluginNames(string rootName,out SortedDictionary<string,bool> v)
        {
            // v maps plug-in names to a flag, with keys kept in sorted order by SortedDictionary.
            return Storage.GetPluginNames(rootName, out v);
        }

        /// <summary>
        /// 指定ルートのPVDが持つルートラベル一覧を取得します。
        /// </summary>
        /// <param name="rootName">ルート参照名</param>
        /// <param name="elemName">セレクタの名前</param>
        /// <param name="v">取得したセレクタが対応しているPVD型のメタ情報のリスト</param>
        /// <returns>取得結果</returns>
        public bool GetPvdRootLabel(string rootName, string elemName, out List<CPvd> v)
        {
            return Storage.GetPvdRootLabel(rootName, elemName, out v);
        }

        /// <summary>
        /// 指定のルートから利用可能なライブラリ一覧を取得します。
        /// </summary>
        /// <param name="rootName">ルート参照名</param>
        /// <param name="v">取得したライブラリのリスト</param>
        /// <returns>取得結果</returns>
        public bool GetAvailableMcLibraries(string rootName, out List<McLibrary> v)
        {
            return Storage.GetAvailableMcLibraries(rootName, out v);
        }

        /// <summary>
        /// 指定部品の親ライブラリを取得
        /// </summary>
        public bool GetParentLibrary(string rootName, string mcPartsName, out McLibrary v)
        {
            return Storage.GetParentLibrary(rootName, mcPartsName, out v);
        }
        /// <summary>
        /// 指定部品が参照するMC構造体一覧を取得します。
        /// </summary>
        /// <param name="rootName"></param>
        /// <param name="mcPartsName"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public bool GetReferencedMcStructs(string rootName, string mcPartsName, out List<McStruct> v)
        {
            return Storage.GetReferencedMcStructs(rootName, mcPartsName, out v);
        }

        /// <summary>
        /// アドオンのステータスを変更します
        /// <seealso cref="AddOnManagementAppWriteController.ChangeAddOnState(List{UnitAddOnCommunicationInfo} , string)"/>
        /// </summary>
        /// <remarks>
        /// 動的情報更新を行うのでアドオンマネージャツールからの操作は出来なくなります。
        /// </remarks>
        public virtual bool ChangeAddOnStateForApp(List<UnitAddOnCommunicationInfo> dataInfoList, string rootName)
        {
            // Writer relies on the storage that Initialize or InitializeEnvironmentAddon assigned;
            // this class sets Writer.Storage nowhere else.
            return Writer.ChangeAddOnState(dataInfoList, rootName);
        }
        /// <summary>
        /// ファイル生成を行わないでアドオンのステータスを変更します
        /// <seealso cref="AddOnManagementAppWriteController.ReturnAddOnState(List{string}, string)"/>
        /// </summary>
        public virtual bool ReturnAddOnState(List<string> dataInfoList, string rootName)
        {
            return Writer.ReturnAddOnState(dataInfoList, rootName);
        }

        /// <summary>
        /// プロジェクトドアドインstallInfo.jsonを指定フォルダ(パス)に対してコピーします
        /// <seealso cref="ProjectAddonData.AddonInfo"/>
        /// </summary>
        public bool CopyProjectAddonInfoJson(string rootName, string destinationPath)
        {
            bool result = false;

            try
            {
                // A missing destination folder returns false without copying anything.
                if (Directory.Exists(destinationPath))
                {
                    string sourceFile;
                    string destinationFile;

                    //InstallInfofileをコピー
                    using (EntityProvider provider = new EntityProvider())
                    {
                        // WorkAreaPath is read inside the using block; any exception from FindRoot
                        // or the property lands in the catch and yields false.
                        sourceFile = provider.FindRoot(rootName).WorkAreaPath;
                    }

                    string from1 = sourceFile + "\\" + "AddOnInstallInfo.json";
                    destinationFile = destinationPath + "\\" + "AddOnInstallInfo.json";
                    // File.Copy without the overwrite argument throws if the target already
                    // exists, so an existing copy makes the method return false; if the info file
                    // copies but the extension file fails, the first copy stays in place.
                    File.Copy(from1, destinationFile);

                    //InstallExtensionfileをコピー
                    string from2 = sourceFile + "\\" + "AddOnInstallExtension.json";
                    destinationFile = destinationPath + "\\" + "AddOnInstallExtension.json";
                    File.Copy(from2, destinationFile);

                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// プロジェクトの部品とインストール予定の部品に差分があるかどうかを確認します
        /// </summary>
        /// <param name="rootName">ルート</param>
        /// <param name="targetDirPath">インストールしたいプロジェクトパス</param>
        /// <returns></returns>
        public bool CompareAddonInstallProject(string rootName, string targetDirPath, List<string> addonNames)
        {
            // Forwards with the current storage; unlike most wrappers here, exceptions are not
            // caught.
            return Converter.CompareAddonInstallProject(Storage, rootName, targetDirPath, addonNames);
        }

        /// <summary>
        /// プロジェクトにinfoJsonが存在するかを調べる
        /// </summary>
        public bool ExistProjectAddonInfoJson(string rootName)
        {
            bool result = false;

            try
            {
                string targetPath;
                using (EntityProvider provider = new EntityProvider())
                {
                    targetPath = provider.FindRoot(rootName).WorkAreaPath;
                }

                // Both files must exist in the root's work area; the first missing one returns
                // false.
                if (File.Exists(targetPath + @"\AddOnInstallInfo.json") == false)
                {
                    return result;
                }

                if (File.Exists(targetPath + @"\AddOnInstallExtension.json") == false)
                {
                    return result;
                }

                //ここまで来ていたら正常です
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 指定したuuidのプロジェクトアドオンの有効な部品の部品名の重複情報を取得します
        /// </summary>
        public bool GetDuplicatedMCPartsNameInfo(List<McLibrary> validated,List<string> namelist)
        {
            // Forwards both lists to the storage unchanged, without catching exceptions.
            return Storage.GetDuplicatedMCPartsNameInfo(validated, namelist);
        }
    }
}
