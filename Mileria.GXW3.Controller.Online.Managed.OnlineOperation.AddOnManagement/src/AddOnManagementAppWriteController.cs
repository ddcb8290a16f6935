/*
 * Installs and uninstalls add-on packages and switches add-ons on or off per project, doing every
 * privileged file operation through an InstallerServer client that is created on first use and
 * closed on dispose. InstallAddOn and UninstallAddOn open that client, run a per-item worker under
 * a progress form, and then rewrite the environment add-on files through Converter from the lists
 * held in Storage. Each item is handled as a small transaction: existing files are renamed to
 * ".bak", new files are moved in and recorded, and _FinalizeUpdate then either deletes the backups
 * or removes the new files and restores the backups. ChangeAddOnState and ReturnAddOnState edit
 * only the per-project add-on lists, using the "disabled/" path value as the off switch, and then
 * recompute and write the project files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Mileria.GXW3.AddOnManagement;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress;
using Mileria.GXW3.Resource.StringTable.Managed;

///////////////////////////////////////////////////////////////////////////////

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// アドオン管理アプリケーションでのアドオン更新機能を提供します。
    /// </summary>
    /// <see cref="Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.AddOnManagementWriteController"/>
    internal class AddOnManagementAppWriteController : AddOnManagementWriteController 
    {
        private bool m_disposed = false;                  // 済フラグ
        /// <summary>
        /// Created lazily by _CreateClient and reused by every later call; all file moves, copies
        /// and deletes below go through it, so it must be non-null before any worker runs.
        /// </summary>
        private InstallerServer m_server;
        /// <summary>
        /// Converter and Storage are dereferenced without null checks in every worker, so both must
        /// be assigned before InstallAddOn, UninstallAddOn or the state methods are called.
        /// </summary>
        public IAddOnManagementAppConverter Converter { get; set; }
        public IAddOnManagementAppStorage Storage { get; set; }

        /// <summary>
        /// 破棄メソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless: the server is closed only once and
            // the base class is disposed only once.
            if (!m_disposed)
            {
                if (disposing)
                {
                    if (m_server != null)
                    {
                        // The client is closed before the server object is disposed, the same
                        // order used on the failure path in _CreateClient.
                        m_server.CloseClient();
                        m_server.Dispose();
                        m_server = null;
                    }
                }

                // 済フラグをたてます
                m_disposed = true;

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 管理者プロセスのクライアントを作成します。
        /// </summary>
        protected bool _CreateClient()
        {
            bool ret = true;

            // A server from an earlier call is reused as is, so install and uninstall in one
            // controller share one client.
            if (m_server != null)
            {
                return ret;
            }

            string clientPath = AddOnManagementAppUtility.GetClientPath();

            m_server = new InstallerServer();
            // On failure the half-built server is closed, disposed and cleared, so m_server stays
            // null and the next call tries again from scratch.
            if (!m_server.CreateClient(clientPath, true, true))
            {
                m_server.CloseClient();
                m_server.Dispose();
                m_server = null;

                return false;
            }

            // When the debug switch is on, the message box blocks this thread until it is
            // dismissed, which holds up the install right after the client starts.
            if (AddOnManagementAppDebugHelper.WaitAddonInstaller)
            {
                MessageBox.Show("wait");
            }

            return true;
        }

        /// <summary>
        /// アドオンをインストールします。
        /// </summary>
        /// <param name="dataInfoList">アドオン情報データリスト</param>
        /// <returns>アドオンのインストール結果</returns>
        public override int InstallAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            int err = 0;
            // Stays empty if CreateTempDirectory throws, which makes the cleanup below skip the
            // delete.
            string tmpPath = string.Empty;

            try
            {
                // 一時ディレクトリを作成
                tmpPath = AddOnManagementAppUtility.CreateTempDirectory();

                // 管理者プロセスとの通信
                if (!_CreateClient())
                {
                    // The same code, 181141505, is also returned by the workers when the user
                    // cancels, so callers see one value for both cases.
                    err = 181141505;
                }
                else
                {
                    // アドオンをインストール(進捗呼び出し)
                    GXW3StringID szTitle = GXW3StringID.UIA_SID_ADDONMGMTAPP_INSTALL_PROGRESS_TITLE;
                    // The first delegate sets up the form, with 100 units per item (3 items give a
                    // range of 0 to 300); the second runs the worker, and its return value becomes
                    // the result of InstallAddOn.
                    err = ShowProgress((ProgressForm) =>
                        {
                            ProgressForm.Minimum = 0;
                            ProgressForm.Maximum = 100 * dataInfoList.Count;
                            ProgressForm.Title = m_stringTable.GetString(szTitle);
                            ProgressForm.ProcessName = string.Empty;
                        },
                        (progressForm) =>
                        {
                            // The worker is given the temp directory, and each package is
                            // extracted into its own subfolder there.
                            int result = _InstallFileList(progressForm, dataInfoList, tmpPath);
                            progressForm.Enable = false;
                            progressForm.Hide();
                            return result;
                        }
                    );
                }
            }
            catch
            {
                // Any exception, including one from ShowProgress, becomes -1; the temp directory
                // is still removed below because this catch does not return.
                err = -1;
            }

            // 一時ディレクトリを削除
            if ((!string.IsNullOrEmpty(tmpPath)) && Directory.Exists(tmpPath))
            {
                // The temp directory is deleted whether the install succeeded, failed or was
                // cancelled; a failed delete is ignored and the result is left unchanged.
                try
                {
                    Directory.Delete(tmpPath, true);
                }
                catch
                {
                    // 削除に失敗しても今はできることはない。
                }
            }

            return err;
        }

        /// <summary>
        /// Installs each item in order and then writes the environment files once, returning 0, -1
        /// if any item failed, or 181141505 if the user cancelled before the last item.
        /// </summary>
        protected int _InstallFileList(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress.AddOnProgressAdapterBase progress, List<UnitAddOnCommunicationInfo> dataInfoList, string workPath)
        {
            int err = 0;
            bool IsCancel = false;

            // The handler only sets a flag; the flag is checked between items, so an item that has
            // started always runs to the end.
            if (progress != null)
            {
                progress.CancelEvent += (sender, e) =>
                {
                    IsCancel = true;
                };
            }

            // Every item starts out failed, so items skipped after a cancel, or that fail part
            // way, keep Success false.
            foreach (var item in dataInfoList)
            {
                item.Success = false;
            }

            // The names of the add-ons installed now, taken before the loop, decide which items
            // must first be uninstalled as a reinstall.
            HashSet<string> tmpAddon = new HashSet<string>();
            foreach (var item in Storage.EnvironmentAddonInfo.Addons)
            {
                tmpAddon.Add(item.Name);
            }

            // APK単位で一時ディレクトリに展開しデコードしてJSONをパースしてアドオンディレクトリに移動
            ApkInfoJsonModel newInfoModel = new ApkInfoJsonModel();
            // These two models collect the info and extension entries of each installed package,
            // one pair per success and in the same order, so index i in one matches index i in the
            // other.
            ApkExtensionJsonModel newExtModel = new ApkExtensionJsonModel();
            bool EnvUpdate = false;
            for (int i = 0; i < dataInfoList.Count; i++)
            {
                var item = dataInfoList[i];

                // 同一アドオンを削除
                if (tmpAddon.Contains(item.AddOnName))
                {
                    // An add-on with the same name is removed first; if that fails, err is
                    // non-zero and the install step for this item is skipped.
                    err = _UninstallFile(item);
                    if (err == 0)
                    {
                        // 環境アドオンからの削除処理
                        Storage.EnvironmentAddonInfo.Addons.RemoveAll(addon => addon.Name == item.AddOnName);
                        Storage.EnvironmentAddonExtension.Extensions.RemoveAll(ext => ext.Name == item.AddOnName);
                        EnvUpdate |= true;
                    }
                }

                // err is 0 here either when there was nothing to remove or when the removal
                // worked.
                if (err == 0)
                {
                    err = _InstallFile(item, item.PcFilePath, workPath, newInfoModel, newExtModel);
                    if (err == 0)
                    {
                        item.Success = true;
                        EnvUpdate |= true;
                    }
                }

                // Progress is reported after an item finishes, at 100 times its index, so with 3
                // items the values are 0, 100 and 200.
                UpdateProgress(progress, item.AddOnName, 100 * i);

                // A cancel during the last item is ignored because all the work is done by then;
                // otherwise the loop stops and the remaining items keep Success false.
                if (IsCancel && i != dataInfoList.Count -1)
                {
                    err = 181141505;
                    break;
                }

                // err is reset so that one failed item does not stop the next one; failures are
                // collected from the Success flags after the loop.
                err = 0;
            }

            // 環境ファイルを更新します。
            if (EnvUpdate)
            {
                // 追加したアドオンを環境アドオン情報ファイルに加えて更新
                for (int i = 0; i < newInfoModel.Addons.Count; i++)
                {
                    // Entries are paired by index, relying on _InstallFile adding one info entry
                    // and one extension entry together for each success.
                    var addonInfo = newInfoModel.Addons[i];
                    var addonExt = newExtModel.Extensions[i];
                    Storage.EnvironmentAddonInfo.Addons.RemoveAll(j => j.Name == addonInfo.Name);
                    Storage.EnvironmentAddonInfo.Addons.Add(addonInfo);
                    Storage.EnvironmentAddonExtension.Extensions.RemoveAll(j => j.Name == addonExt.Name);
                    Storage.EnvironmentAddonExtension.Extensions.Add(addonExt);

                    // The entry object is already in the environment list, so setting its path
                    // here also changes what gets written below.
                    if (!addonExt.Unalterable)
                    {
                        // 禁止設定
                        addonInfo.Path = "disabled/";
                    }
                }

                // Both lists are sorted by add-on name with string.CompareTo, which keeps the
                // written files in a stable order whatever order the items came in.
                Storage.EnvironmentAddonInfo.Addons.Sort((lhs, rhs) => { // Addon名昇順
                    return lhs.Name.CompareTo(rhs.Name);
                });
                Storage.EnvironmentAddonExtension.Extensions.Sort((lhs, rhs) => { // Addon名昇順
                    return lhs.Name.CompareTo(rhs.Name);
                });

                // Written once for the whole batch, and also when only a removal succeeded, so the
                // files match Storage even if the matching install then failed.
                Converter.WriteEnvironmentAddon(Storage);
            }

            // 失敗しているものがあればエラーとします。
            if (181141505 != err)
            {
                // Unless the run was cancelled, one item without Success makes the whole result -1
                // even though the others were installed.
                foreach (var item in dataInfoList)
                {
                    if (!item.Success)
                    {
                        err = -1;
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Installs one package: it is extracted, both JSON files are read and validated, existing
        /// files are backed up, new files are moved in, and the install script is run; it returns 0
        /// or -1, and the transaction is settled by _FinalizeUpdate.
        /// </summary>
        protected int _InstallFile(UnitAddOnCommunicationInfo dataInfo, string ApkPath, string workPath, ApkInfoJsonModel infoModel, ApkExtensionJsonModel extModel)
        {
            int err = 0;

            List<string> backupFileList = new List<string>();
            List<string> installFileList = new List<string>();

            string addonName = dataInfo.AddOnName;

            try
            {
                // Each add-on gets its own folder under the temp directory, so extracted files
                // from different packages do not mix.
                string unZipPath = Path.Combine(workPath, addonName);
                Directory.CreateDirectory(unZipPath);
                // The trailing separator is added after the directory is created and before
                // extraction, so Extract gets a path that ends in a separator.
                unZipPath = unZipPath + Path.DirectorySeparatorChar;
                // A non-zero result from Extract is returned as is, and no backup or install
                // happens.
                err = Converter.Extract(ApkPath, unZipPath);
                if (err == 0)
                {
                    ApkInfoJsonModel jsonInfoModel;
                    string infoPath = Path.Combine(unZipPath, "AddonInfo.json");
                    if (!Converter.ReadInfoJson(infoPath, out jsonInfoModel))
                    {
                        err = -1;
                    }
                    else
                    {
                        // バリデーション
                        if (!AddOnManagementAppUtility.Validate(jsonInfoModel))
                        {
                            err = -1;
                        }
                        else
                        {
                            ApkExtensionJsonModel jsonExtModel;
                            string extPath = Path.Combine(unZipPath, "AddonExtension.json");
                            if (!Converter.ReadExtensionJson(extPath, out jsonExtModel))
                            {
                                err = -1;
                            }
                            else
                            {
                                // バリデーション
                                if (!AddOnManagementAppUtility.Validate(jsonExtModel))
                                {
                                    err = -1;
                                }
                                else
                                {
                                    // ディレクトリ移動
                                    if (!_MoveToBackFile(jsonExtModel, ref backupFileList))
                                    {
                                        err = -1;
                                    }
                                    else if (!_MoveToInstallFile(jsonExtModel, ApkPath, unZipPath, ref installFileList))
                                    {
                                        err = -1;
                                    }
                                    else
                                    {
                                        // インストールスクリプトを実行し、アドオン情報・拡張情報を追記
                                        _CallBatch(jsonExtModel.Extensions[0].InstallBatchPath);
                                        // Only the first info entry and the first extension entry
                                        // are used; they are appended only when every earlier step
                                        // has succeeded.
                                        infoModel.Addons.Add(jsonInfoModel.Addons[0]);
                                        extModel.Extensions.Add(jsonExtModel.Extensions[0]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                err = -1;
            }

            // Runs on success, failure and exception alike: on 0 it drops the backups, otherwise
            // it removes what was installed and restores the backups.
            _FinalizeUpdate(err, backupFileList, installFileList, addonName);

            return err;
        }

        /// <summary>
        /// アドオンをアンインストールします。
        /// </summary>
        /// <param name="dataInfoList">アドオン情報データリスト</param>
        /// <returns>アドオンのアンインストール結果</returns>
        public override int UninstallAddOn(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Mirrors InstallAddOn but needs no temp directory; a client failure returns 181141505
            // and an exception returns -1.
            int err = 0;

            try
            {
                // 管理者プロセスとの通信
                if (!_CreateClient())
                {
                    err = 181141505;
                }
                else
                {
                    // アドオンをアンインストール(進捗呼び出し)
                    GXW3StringID szTitle = GXW3StringID.UIA_SID_ADDONMGMTAPP_UNINSTALL_PROGRESS_TITLE;
                    // With 4 items the form range is 0 to 400; the worker result becomes the
                    // return value.
                    err = ShowProgress((ProgressForm) =>
                        {
                            ProgressForm.Minimum = 0;
                            ProgressForm.Maximum = 100 * dataInfoList.Count;
                            ProgressForm.Title = m_stringTable.GetString(szTitle);
                            ProgressForm.ProcessName = string.Empty;
                        },
                        (progressForm) =>
                        {
                            int result = _UninstallFileList(progressForm, dataInfoList);
                            progressForm.Enable = false;
                            progressForm.Hide();
                            return result;
                        }
                    );
                }
            }
            catch
            {
                err = -1;
            }

            return err;
        }

        /// <summary>
        /// アドオンをアンインストールします。
        /// </summary>
        /// <param name="dataInfoList">アドオン情報データリスト</param>
        /// <returns>アドオンのアンインストール結果</returns>
        protected int _UninstallFileList(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress.AddOnProgressAdapterBase progress, List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Same cancel and progress rules as _InstallFileList: the cancel flag is checked
            // between items, and err is reset after each item, so the loop keeps going after a
            // failure.
            int err = 0;
            bool IsCancel = false;

            if (progress != null)
            {
                progress.CancelEvent += (sender, e) =>
                {
                    IsCancel = true;
                };
            }

            foreach (var item in dataInfoList)
            {
                item.Success = false;
            }

            bool tmp = false;

            // Items are removed one at a time, and each item's files are committed or rolled back
            // on their own inside _UninstallFile.
            for (int i = 0; i < dataInfoList.Count; i++)
            {
                err = _UninstallFile(dataInfoList[i]);
                if (err == 0)
                {
                    dataInfoList[i].Success = true;
                    tmp |= true;
                }

                UpdateProgress(progress, dataInfoList[i].AddOnName, 100 * i);

                if (IsCancel && i != dataInfoList.Count - 1)
                {
                    err = 181141505;
                    break;
                }

                err = 0;
            }

            if (tmp)
            {
                // Only successful items are removed from Storage, so a failed uninstall stays
                // listed in the environment files.
                foreach (var item in dataInfoList)
                {
                    // 成功していたら環境ファイルから削除
                    if (item.Success)
                    {
                        // 環境アドオンからの削除処理
                        Storage.EnvironmentAddonInfo.Addons.RemoveAll(i => i.Name == item.AddOnName);
                        Storage.EnvironmentAddonExtension.Extensions.RemoveAll(i => i.Name == item.AddOnName);
                    }
                }

                Converter.WriteEnvironmentAddon(Storage);
            }

            // 失敗しているものがあればエラーとします。
            if (181141505 != err)
            {
                // As with install, any item without Success turns a non-cancelled run into -1.
                foreach (var item in dataInfoList)
                {
                    if (!item.Success)
                    {
                        err = -1;
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Removes one add-on; when its info or extension JSON is missing, or the extension JSON
        /// cannot be read, the info, extension and bin files are simply deleted and 0 is returned.
        /// </summary>
        protected int _UninstallFile(UnitAddOnCommunicationInfo dataInfo)
        {
            int err = 0;

            List<string> backupFileList = new List<string>();
            List<string> installFileList = new List<string>();

            string addonName = dataInfo.AddOnName;

            try
            {
                string infoPath = AddOnManagementAppUtility.GetAddonInfoPath();
                infoPath = Path.Combine(infoPath, addonName + ".json");
                string extPath = AddOnManagementAppUtility.GetAddonExtensionPath();
                extPath = Path.Combine(extPath, addonName + ".json");
                // Both JSON files are needed to find the deployed files and the uninstall script,
                // so without either one only the fixed files can be deleted.
                if (!File.Exists(infoPath) || !File.Exists(extPath))
                {
                    m_server.DeleteFiles(infoPath);
                    m_server.DeleteFiles(extPath);

                    string binPath = AddOnManagementAppUtility.GetBinPath();
                    binPath = Path.Combine(binPath, addonName + ".bin");
                    m_server.DeleteFiles(binPath);
                }
                else
                {
                    ApkExtensionJsonModel jsonExtModel;
                    if (!Converter.ReadExtensionJson(extPath, out jsonExtModel))
                    {
                        m_server.DeleteFiles(infoPath);
                        m_server.DeleteFiles(extPath);

                        string binPath = AddOnManagementAppUtility.GetBinPath();
                        binPath = Path.Combine(binPath, addonName + ".bin");
                        m_server.DeleteFiles(binPath);
                    }
                    else
                    {
                        // Backing up renames the bin, both JSON files and every deployed file to
                        // ".bak", which takes the add-on out of use before its script runs.
                        if (!_MoveToBackFile(jsonExtModel, ref backupFileList))
                        {
                            err = -1;
                        }
                        else
                        {
                            // The script is looked up under its ".bak" name, the name
                            // _MoveToBackFile gives a deployed file.
                            string script = Path.Combine(AddOnManagementAppUtility.GetInstallPath(), jsonExtModel.Extensions[0].UninstallBatchPath + ".bak");

                            if (!string.IsNullOrWhiteSpace(script))
                            {
                                // The script is copied to a file with a new random name in the
                                // work directory, run from there, and the copy is deleted
                                // afterwards.
                                string fromPath = Path.Combine(AddOnManagementAppUtility.GetWorkPath(), Guid.NewGuid().ToString() + ".bat");

                                if (m_server.CopyFiles(script, fromPath, true))
                                {
                                    _CallBatch(fromPath);

                                    File.Delete(fromPath);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                err = -1;
            }

            // On success the ".bak" files are deleted, which completes the removal;
            // installFileList is always empty here, so a failure only restores the backups.
            _FinalizeUpdate(err, backupFileList, installFileList, addonName);

            // 空になったディレクトリを削除
            _DeleteEmptyDirectories(backupFileList);


            return err;
        }

        /// <summary>
        /// アドオン接続情報検査/アドオン拡張情報ファイルのUserCode書き換え
        /// </summary>
        /// <param name="dataInfoList">有効無効切り替えを行うアドオン情報リスト</param>
        /// <returns>アドオンの有効/無効切り替え結果</returns>
        /// <remarks>
        /// プロジェクト環境でアドオンを有効/無効切り替えする場合、
        /// プロジェクトごとの独自アドオンの情報を保存する必要が有る為、
        /// AddOnManagementImplに独自実装として実装する
        /// </remarks>
        public bool ChangeAddOnState(List<UnitAddOnCommunicationInfo> dataInfoList, string rootName)
        {
            // Switches add-ons on or off in one project's list; it returns false when the project
            // or snapshot is missing, when any recompute or write step fails, or when an exception
            // is thrown.
            bool err = true;

            try
            {
                ProjectAddonData projAddon;
                // rootName selects the project; an unknown project fails before anything changes.
                if (!Storage.ProjectAddons.TryGetValue(rootName, out projAddon))
                {
                    return false;
                }

                // The snapshot is taken before any change, and ReturnAddOnState later compares
                // against it.
                if (!Storage.CreateProjectAddonSnapshot(rootName))
                {
                    return false;
                }

                // プロジェクト用アドオン情報ファイルの更新
                bool tmp = false;

                foreach (var item in dataInfoList)
                {
                    // Items whose name is not in the project list, or whose entry has an empty
                    // name, are marked failed and skipped without stopping the others.
                    var addonInfo = projAddon.AddonInfo.Addons.Find(i => i.Name == item.AddOnName);
                    if (addonInfo == null || string.Empty == addonInfo.Name)
                    {
                        item.Success = false;
                        continue;
                    }

                    // An empty path means enabled and "disabled/" means disabled; these two values
                    // are the only ones this class writes.
                    addonInfo.Path = item.Valid ? string.Empty : "disabled/";
                    item.Success = true;
                    tmp |= err;
                }

                // プロジェクト用アドオン情報ファイルが更新されたら拡張情報にも反映する
                if (tmp)
                {
                    // Holds only the enabled add-ons, keyed by name; a duplicate name would make
                    // Add throw, and the catch would then return false.
                    Dictionary<string, ApkInfoJsonModel.CAddons> addons = new Dictionary<string, ApkInfoJsonModel.CAddons>();
                    foreach (var item in projAddon.AddonInfo.Addons)
                    {
                        if ("disabled/" != item.Path)
                        {
                            addons.Add(item.Name, item);
                        }
                    }

                    // UserCode等の上書き(有効/無効に関係なく適用されるようにFrameworkVersionを先に実施)
                    if (!AddOnManagementAppUtility.ResolveAddonInstallInfo(addons)) { return false; }

                    // FrameworkVersionは有効/無効に関係なくProjectRegiteryに設定されるように上書き
                    if (!AddOnManagementAppUtility.ResolveFrameworkVerision(projAddon.AddonInfo, projAddon.AddonExtension)) { return false; }

                    // 利用コントロールの再計算
                    if (!Storage.InitializeAvailableMcReferenced(rootName)) { return false; }

                    // 決定したアドオン拡張ファイルをプロジェクトごとのファイルに書き込む
                    if (!Converter.WriteProjectAddon(Storage, rootName)) { return false; }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Puts back the enabled or disabled state saved by CreateProjectAddonSnapshot for the
        /// named add-ons, then recomputes and writes the project files the same way as
        /// ChangeAddOnState.
        /// </summary>
        public bool ReturnAddOnState(List<string> dataInfoList, string rootName)
        {
            bool err = true;

            try
            {
                ApkInfoJsonModel snapShot;
                // Without a snapshot for this project the call fails and nothing is changed.
                if (!Storage.GetSnapShot().TryGetValue(rootName, out snapShot))
                {
                    return false;
                }

                ProjectAddonData projAddon;
                if (!Storage.ProjectAddons.TryGetValue(rootName, out projAddon))
                {
                    return false;
                }

                // プロジェクト用アドオン情報ファイルの更新
                bool tmp = false;

                foreach (var item in dataInfoList)
                {
                    var addonInfo = projAddon.AddonInfo.Addons.Find(i => i.Name == item);
                    if (addonInfo == null || string.Empty == addonInfo.Name)
                    {
                        continue;
                    }

                    var addonSnapInfo = snapShot.Addons.Find(i => i.Name == item);
                    // The path is flipped only when it differs from the snapshot; with the two
                    // values "" and "disabled/", a current "disabled/" over a saved "" becomes "",
                    // and the reverse becomes "disabled/".
                    if (addonSnapInfo != null && addonInfo.Path != addonSnapInfo.Path)
                    {
                        if (string.Empty != addonInfo.Path)
                        {
                            addonInfo.Path = string.Empty;
                        }
                        else
                        {
                            addonInfo.Path = "disabled/";
                        }
                    }
                    tmp |= err;
                }

                // プロジェクト用アドオン情報ファイルが更新されたら拡張情報にも反映する
                if (tmp)
                {
                    Dictionary<string, ApkInfoJsonModel.CAddons> addons = new Dictionary<string, ApkInfoJsonModel.CAddons>();
                    foreach (var item in projAddon.AddonInfo.Addons)
                    {
                        if ("disabled/" != item.Path)
                        {
                            addons.Add(item.Name, item);
                        }
                    }

                    // UserCode等の上書き(有効/無効に関係なく適用されるようにFrameworkVersionを先に実施)
                    if (!AddOnManagementAppUtility.ResolveAddonInstallInfo(addons)) { return false; }

                    // FrameworkVersionは有効/無効に関係なくProjectRegiteryに設定されるように上書き
                    if (!AddOnManagementAppUtility.ResolveFrameworkVerision(projAddon.AddonInfo, projAddon.AddonExtension)) { return false; }

                    // 利用コントロールの再計算
                    if (!Storage.InitializeAvailableMcReferenced(rootName)) { return false; }

                    // 決定したアドオン拡張ファイルをプロジェクトごとのファイルに書き込む
                    if (!Converter.WriteProjectAddon(Storage, rootName)) { return false; }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs a script given relative to the install directory through cmd.exe and waits for it
        /// to end; an empty or whitespace path does nothing, and the exit code is not checked.
        /// </summary>
        protected void _CallBatch(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) { return; }
            string script = Path.Combine(AddOnManagementAppUtility.GetInstallPath(), path);
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.UseShellExecute = true;
            processInfo.FileName = "cmd.exe";
            // Both the script and the install path, which is passed to the script as its argument,
            // are put in quotes so that paths with spaces survive.
            processInfo.Arguments = "/c;\"" + script + "\" \"" + AddOnManagementAppUtility.GetInstallPath() + "\"";

            // This later assignment is the one that takes effect; CreateNoWindow is only honoured
            // when UseShellExecute is false.
            processInfo.UseShellExecute = false;
            processInfo.CreateNoWindow = true;     // プロセスにウィンドウを作らない
            using (Process process = Process.Start(processInfo))
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Commits or rolls back one add-on's file changes; exceptions are swallowed because this
        /// runs after the result is already decided.
        /// </summary>
        protected void _FinalizeUpdate(int err, List<string> bakList, List<string> instList, string name)
        {
            try
            {
                if (err == 0)
                {
                    _DeleteBackFile(name, bakList);
                }
                else
                {
                    // Installed files are deleted before the backups are moved back, so no restore
                    // meets a newer file at the same path.
                    foreach (var item in instList)
                    {
                        m_server.DeleteFiles(item);
                    }
                    _RollbackFile(name, bakList);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Renames the add-on's bin, extension JSON, info JSON and deployed files to ".bak",
        /// overwriting older backups; it stops at the first failed move and returns false.
        /// </summary>
        protected bool _MoveToBackFile(ApkExtensionJsonModel model, ref List<string> bakList)
        {
            bool err = true;

            string binPath = AddOnManagementAppUtility.GetBinPath();
            // Fixed files are named after the extension entry's Name; only deployed files go into
            // bakList, and the fixed ones are found again by name in _DeleteBackFile and
            // _RollbackFile.
            binPath = Path.Combine(binPath, model.Extensions[0].Name + ".bin");
            if (File.Exists(binPath))
            {
                err = m_server.MoveFile(binPath, binPath + ".bak", true);
                if (!err)
                {
                    return err;
                }
            }

            string extPath = AddOnManagementAppUtility.GetAddonExtensionPath();
            extPath = Path.Combine(extPath, model.Extensions[0].Name + ".json");
            if (File.Exists(extPath))
            {
                err = m_server.MoveFile(extPath, extPath + ".bak", true);
                if (!err)
                {
                    return err;
                }
            }

            string infoPath = AddOnManagementAppUtility.GetAddonInfoPath();
            infoPath = Path.Combine(infoPath, model.Extensions[0].Name + ".json");
            if (File.Exists(infoPath))
            {
                err = m_server.MoveFile(infoPath, infoPath + ".bak", true);
                if (!err)
                {
                    return err;
                }
            }

            // A missing Deployments list means the add-on has only the fixed files.
            if (model.Extensions[0].Deployments != null)
            {
                string installPath = AddOnManagementAppUtility.GetInstallPath();

                foreach (var item in model.Extensions[0].Deployments)
                {
                    string path = Path.Combine(installPath, item.DeployPath);
                    // A deploy path that resolves outside the install directory, for example
                    // through "..", stops the backup with false.
                    if (!_IsUnderDirectory(installPath, path))
                    {
                        return false;
                    }
                    if (File.Exists(path))
                    {
                        err = m_server.MoveFile(path, path + ".bak", true);
                        if (!err)
                        {
                            return err;
                        }

                        // Only files that actually existed and were renamed are listed, so a
                        // rollback or cleanup never touches a file that was not there.
                        bakList.Add(path);
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Moves a package's extracted files into place and records each destination in instList,
        /// so a later failure can delete exactly what was placed.
        /// </summary>
        protected bool _MoveToInstallFile(ApkExtensionJsonModel model, string ApkPath, string workPath, ref List<string> instList)
        {
            bool err = true;

            if (model.Extensions[0].Deployments != null)
            {
                string installPath = AddOnManagementAppUtility.GetInstallPath();

                foreach (var item in model.Extensions[0].Deployments)
                {
                    // Both ends are checked for containment: the source must stay inside the
                    // extraction folder and the target inside the install directory.
                    string fromPath = Path.Combine(workPath, item.AddonPath);
                    string toPath = Path.Combine(installPath, item.DeployPath);
                    if (!_IsUnderDirectory(workPath, fromPath) || !_IsUnderDirectory(installPath, toPath))
                    {
                        return false;
                    }
                    // No overwrite here, since _MoveToBackFile has already moved any file at the
                    // target path aside.
                    err = m_server.MoveFile(fromPath, toPath, false);
                    if (!err)
                    {
                        return err;
                    }
                    instList.Add(toPath);
                }
            }

            // アドオン拡張ファイルの移動
            string extWorkPath = Path.Combine(workPath, "AddonExtension.json");
            string extPath = AddOnManagementAppUtility.GetAddonExtensionPath();
            extPath = Path.Combine(extPath, model.Extensions[0].Name + ".json");
            // The JSON files are renamed after the add-on's Name on the way in, which is the name
            // _MoveToBackFile and _UninstallFile look for.
            err = m_server.MoveFile(extWorkPath, extPath, true);
            if (!err)
            {
                return err;
            }
            instList.Add(extPath);

            // アドオン情報ファイルの移動
            string infoWorkPath = Path.Combine(workPath, "AddonInfo.json");
            string infoPath = AddOnManagementAppUtility.GetAddonInfoPath();
            infoPath = Path.Combine(infoPath, model.Extensions[0].Name + ".json");
            err = m_server.MoveFile(infoWorkPath, infoPath, true);
            if (!err)
            {
                return err;
            }
            instList.Add(infoPath);

            // パッケージファイルを保存
            string binPath = AddOnManagementAppUtility.GetBinPath();
            binPath = Path.Combine(binPath, model.Extensions[0].Name + ".bin");
            // The package file is copied, not moved, so the caller's source file stays where it
            // is.
            err = m_server.CopyFiles(ApkPath, binPath, true);
            if (!err)
            {
                return err;
            }
            instList.Add(binPath);

            return err;
        }

        /// <summary>
        /// Deletes the backups after a successful change: the ".bak" of each listed deployed file,
        /// then the fixed files found by add-on name.
        /// </summary>
        protected void _DeleteBackFile(string name, List<string> bakList)
        {
            foreach (var item in bakList)
            {
                m_server.DeleteFiles(item + ".bak");
            }

            // With no name only the listed deployed files are handled; the fixed files are
            // skipped.
            if (string.IsNullOrEmpty(name)) { return; }

            string extPath = AddOnManagementAppUtility.GetAddonExtensionPath();
            extPath = Path.Combine(extPath, name + ".json");
            m_server.DeleteFiles(extPath + ".bak");

            string infoPath = AddOnManagementAppUtility.GetAddonInfoPath();
            infoPath = Path.Combine(infoPath, name + ".json");
            m_server.DeleteFiles(infoPath + ".bak");

            string binPath = AddOnManagementAppUtility.GetBinPath();
            binPath = Path.Combine(binPath, name + ".bin");
            m_server.DeleteFiles(binPath + ".bak");
        }

        /// <summary>
        /// Moves every ".bak" back over the original name, deployed files first and then the fixed
        /// files; move results are ignored, so a missing backup is just skipped.
        /// </summary>
        protected void _RollbackFile(string name, List<string> bakList)
        {
            foreach (var item in bakList)
            {
                m_server.MoveFile(item + ".bak", item, true);
            }

            if (string.IsNullOrEmpty(name)) { return; }

            string extPath = AddOnManagementAppUtility.GetAddonExtensionPath();
            extPath = Path.Combine(extPath, name + ".json");
            m_server.MoveFile(extPath + ".bak", extPath, true);

            string infoPath = AddOnManagementAppUtility.GetAddonInfoPath();
            infoPath = Path.Combine(infoPath, name + ".json");
            m_server.MoveFile(infoPath + ".bak", infoPath, true);

            string binPath = AddOnManagementAppUtility.GetBinPath();
            binPath = Path.Combine(binPath, name + ".bin");
            m_server.MoveFile(binPath + ".bak", binPath, true);
        }

        /// <summary>
        /// Deletes folders that uninstalled deployed files have left empty, then climbs from each
        /// deleted folder's parent to the highest folder that is empty, keeping below the install
        /// root.
        /// </summary>
        private void _DeleteEmptyDirectories(List<string> bakList)
        {
            // A sorted set removes duplicate folders when several files shared one directory.
            SortedSet<string> dirs = new SortedSet<string>();
            foreach (var item in bakList)
            {
                dirs.Add(Path.GetDirectoryName(item));
            }

            SortedSet<string> potentialEmptyDirs = new SortedSet<string>();

            foreach (var item in dirs)
            {
                if (Directory.Exists(item) && _IsEmptyDirectory(item))
                {
                    if (m_server.DeleteFiles(item))
                    {
                        // The parent is collected only after a successful delete, because only
                        // then can it have become empty.
                        potentialEmptyDirs.Add(Directory.GetParent(item).FullName);
                    }
                }
            }

            var installPath = AddOnManagementAppUtility.GetInstallPath();

            foreach (var item in potentialEmptyDirs)
            {
                string dir = string.Empty;
                // With install root C:\A and a deleted C:\A\x\y\z, C:\A\x\y is found empty, then
                // C:\A\x holds only that folder and is chosen, then C:\A has other content, so
                // C:\A\x is deleted.
                _GetEmptyParentDirectory(item, ref dir);
                if (string.Empty != dir)
                {
                    // A folder path longer than the install path is taken as lying under it, so
                    // the install root itself is never deleted here.
                    if (dir.Length > installPath.Length)
                    {
                        m_server.DeleteFiles(dir);
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether path, once resolved, lies strictly inside baseDir; an empty baseDir means
        /// the current directory.
        /// </summary>
        private static bool _IsUnderDirectory(string baseDir, string path)
        {
            // The base gets exactly one trailing separator, so C:\Inst does not match C:\Install\x
            // as a prefix.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // The comparison ignores case, and the length test rejects the base folder itself:
            // C:\Inst\..\x resolves to C:\x and fails, and C:\Inst\ alone also fails.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }

        /// <summary>
        /// True when no file exists anywhere below path; empty subfolders still count as empty.
        /// </summary>
        private bool _IsEmptyDirectory(string path)
        {
            if (Directory.GetFiles(path).Length != 0)
            {
                return false;
            }

            foreach (var item in Directory.GetDirectories(path))
            {
                if (!_IsEmptyDirectory(item))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Climbs while each folder has no files and either no subfolders or only the folder
        /// already chosen, leaving in dir the highest such folder, or empty if the first folder has
        /// content.
        /// </summary>
        private void _GetEmptyParentDirectory(string path, ref string dir)
        {
            if (Directory.GetFiles(path).Length != 0)
            {
                return;
            }

            string[] subDir = Directory.GetDirectories(path);
            switch (subDir.Length)
            {
                // A folder with no subfolders can start the chain only when nothing is chosen yet.
                case 0:
                    if (string.Empty == dir)
                    {
                        dir = path;
                        break;
                    }
                    else
                    {
                        return;
                    }

                // A single subfolder continues the chain only if it is the folder chosen one level
                // down; any other subfolder ends the climb.
                case 1:
                    if ((string.Empty != dir) && (subDir[0] == dir))
                    {
                        dir = path;
                        break;
                    }
                    else
                    {
                        return;
                    }

                default:
                    return;
            }

            // Recursion goes one level up at a time and stops at the first folder that breaks the
            // rule, so dir holds the last folder that passed.
            string parentPath = Directory.GetParent(path).FullName;
            _GetEmptyParentDirectory(parentPath, ref dir);
        }
    }
}
