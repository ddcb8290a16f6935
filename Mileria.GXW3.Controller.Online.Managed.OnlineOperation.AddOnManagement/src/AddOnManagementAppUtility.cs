/*
 * Builds the add-on manager's file locations, compares version strings on their first two numeric
 * parts, checks package metadata, and decides which add-ons in a set may stay enabled.
 * Install-side paths all derive from GetInstallPath, which reads the registry or, with the debug
 * flag set, the executable's folder. Per-user JSON files and temporary folders derive from
 * GetWorkPath. ResolveAddonInstallInfo drives _ResolveEssential and _ResolveExclusive over one
 * shared candidate dictionary, removing failing add-ons and setting their Path to "disabled/".
 * ResolveFrameworkVerision later reads that marker to skip them, and every version test goes
 * through VersionTextToInt and CompareVersion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    class AddOnManagementAppUtility
    {
        /// <summary>
        /// Returns the folder of the running executable when the debug flag LocalInstallPath is
        /// set, otherwise the InstallPath value under the product's key in HKEY_LOCAL_MACHINE. A
        /// missing key gives an empty string, and every path built on it then turns relative:
        /// GetClientPath yields just "AddonInstaller.exe", resolved against the current directory.
        /// </summary>
        public static string GetInstallPath()
        {
            if (AddOnManagementAppDebugHelper.LocalInstallPath)
            {
                return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }

            Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\CurrentVersion");
            if (null == rkey)
            {
                return "";
            }
            return rkey.GetValue("InstallPath").ToString();
        }
        /// <summary>
        /// A per-user location under the local application data folder, separate from the install
        /// folder; the JSON state files and the temporary folders live here.
        /// </summary>
        public static string GetWorkPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVIRIX", "SWnDN-GPPW3");
        }
        public static string GetClientPath()
        {
            return Path.Combine(GetInstallPath(), "AddonInstaller.exe");
        }
        /// <summary>
        /// AddonInfo sits under the install folder, with ext and bin below it; all three follow
        /// GetInstallPath, so they are relative when the registry key is absent.
        /// </summary>
        public static string GetAddonInfoPath()
        {
            return Path.Combine(GetInstallPath(), "AddonInfo");
        }
        public static string GetAddonExtensionPath()
        {
            return Path.Combine(GetAddonInfoPath(), "ext");
        }
        /// <summary>
        /// Both JSON state files live in the per-user work folder, not under the install folder.
        /// </summary>
        public static string GetAddonInstallInfoPath()
        {
            return Path.Combine(GetWorkPath(), "AddOnInstallInfo.json");
        }
        public static string GetAddonInstallExtensionPath()
        {
            return Path.Combine(GetWorkPath(), "AddOnInstallExtension.json");
        }
        public static string GetBinPath()
        {
            return Path.Combine(GetAddonInfoPath(), "bin");
        }
        /// <summary>
        /// Each call makes a fresh folder named by a new GUID under the work folder. The delete
        /// branch only matters on a name clash and ensures the returned folder is empty.
        /// CreateDirectory also creates the work folder itself when it doesn't exist yet, and this
        /// method never removes the folder afterwards.
        /// </summary>
        public static string CreateTempDirectory()
        {
            string rootPath = GetWorkPath();
            string tempPath = Path.Combine(rootPath, Guid.NewGuid().ToString());
            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
            Directory.CreateDirectory(tempPath);
            return tempPath;
        }
        public static bool VersionTextToInt(string text, ref int major, ref int minor)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            string[] tokens = text.Split(new char[] { '.' });
            if (tokens.Length < 2)
            {
                return false;
            }
            if (!int.TryParse(tokens[0], out major))
            {
                return false;
            }
            if (!int.TryParse(tokens[1], out minor))
            {
                return false;
            }
            return true;
        }
        // 文字列で記載されているバージョン情報を比較します。返り値はlhsが新しいなら 1 、rhsが新しいなら -1 、それ以外は 0 。
        public static int CompareVersion(string lhs, string rhs)
        {
            int xMajor = 0;
            int xMinor = 0;
            AddOnManagementAppUtility.VersionTextToInt(lhs, ref xMajor, ref xMinor);

            int yMajor = 0;
            int yMinor = 0;
            AddOnManagementAppUtility.VersionTextToInt(rhs, ref yMajor, ref yMinor);

            if (xMajor < yMajor)
            {
                return -1;
            }
            if (xMajor > yMajor)
            {
                return 1;
            }
            if (xMinor < yMinor)
            {
                return -1;
            }
            if (xMinor > yMinor)
            {
                return 1;
            }
            return 0;
        }

        // apkメタデータのバリデータ
        public static bool Validate(ApkInfoJsonModel model)
        {
            // Accepts only a package holding exactly one add-on with a non-empty name and a
            // version of at least major.minor. An empty Addons list fails, and so does a list with
            // two entries; a version of "1.2.3" passes while "1" fails.
            if (null == model.Addons)
            {
                return false;
            }
            if (1 != model.Addons.Count)
            {
                return false;
            }
            if (string.IsNullOrEmpty(model.Addons[0].Name))
            {
                return false;
            }
            int major = 0;
            int minor = 0;
            if (!AddOnManagementAppUtility.VersionTextToInt(model.Addons[0].Version, ref major, ref minor))
            {
                return false;
            }
            return true;
        }
        // apkメタデータのバリデータ
        public static bool Validate(ApkExtensionJsonModel model)
        {
            // Has the same shape as the add-on check: the model must hold exactly one extension,
            // and it must have a name.
            if (null == model.Extensions)
            {
                return false;
            }
            if (1 != model.Extensions.Count)
            {
                return false;
            }
            CExtension extension = model.Extensions[0];
            if (string.IsNullOrEmpty(extension.Name))
            {
                return false;
            }
            int major = 0;
            int minor = 0;
            // The version checked here is the model-level Framework, the object
            // ResolveFrameworkVerision replaces, not the extension's own Framework.
            if (!AddOnManagementAppUtility.VersionTextToInt(model.Framework.Version, ref major, ref minor))
            {
                return false;
            }

            // Deployment paths are tested joined onto the install folder. When that folder is
            // empty, a relative deployment path stays relative, fails the absolute-URI test, and
            // fails the whole model.
            string installPath = AddOnManagementAppUtility.GetInstallPath();

            // An extension with no deployments passes this loop; a single bad entry fails the
            // whole model.
            foreach (CDeployment deploy in extension.Deployments)
            {
                // 相対パス指定でのアップディレクトリは認めない
                if (deploy.AddonPath.Contains("..\\"))
                {
                    return false;
                }
                if (deploy.DeployPath.Contains("..\\"))
                {
                    return false;
                }
                Uri uri;
                if (!Uri.TryCreate(Path.Combine(installPath, deploy.AddonPath), UriKind.Absolute, out uri))
                {
                    return false;
                }
                if (!Uri.TryCreate(Path.Combine(installPath, deploy.DeployPath), UriKind.Absolute, out uri))
                {
                    return false;
                }
            }
            return true;
        }

        // 依存アドオンを解決する
        public static bool ResolveAddonInstallInfo(Dictionary<string, ApkInfoJsonModel.CAddons> candidates)
        {
            // 返却値
            bool answer = false;

            // Keeps removing add-ons until one full round finds no failure, then returns true. The
            // dictionary must be keyed by each add-on's Name, since removal goes by addon.Name.
            // The caller's add-on objects are changed in place. An exception anywhere, such as a
            // null EssentialAddon list, lands in the empty catch and leaves the result false;
            // add-ons already marked and removed before that point stay marked and removed.
            try
            {
                // すべてのアドオンを判定できるまでループ
                while (true)
                {
                    // このループの中で1つでも依存不整合が発生したらtrueにする
                    bool found = false;

                    // 依存必須アドオンをチェック
                    foreach (ApkInfoJsonModel.CAddons addon in candidates.Values.ToList()/*コレクションを走査中に要素を削除するためリスト化*/)
                    {
                        // スタックを準備
                        List<string> stack = new List<string>();
                        // 依存必須アドオンチェック
                        if (!_ResolveEssential(addon, candidates, stack))
                        {
                            // チェック失敗を登録
                            found = true;
                            // パスを変更（無効化）
                            addon.Path = "disabled/";
                            // 無効指定
                            candidates.Remove(addon.Name);
                            // 1件でも見つかったら、依存アドオンの状態が変わっているかもしれないので最初からやり直す
                            break;
                        }
                    }

                    // The exclusive pass runs only after a full essential pass with no failure.
                    // Unlike that pass, it walks the whole snapshot instead of stopping at the
                    // first failure, so snapshot order settles mutual exclusions: if A excludes B
                    // and B excludes A, whichever comes first is removed and the other then
                    // passes. Any removal here sends control back to the essential pass, because
                    // dropping an add-on can break what depended on it.
                    if (!found)
                    {
                        // 依存排他アドオンをチェック
                        foreach (ApkInfoJsonModel.CAddons addon in candidates.Values.ToList()/*コレクションを走査中に要素を削除するためリスト化*/)
                        {
                            // 依存排他アドオンチェック
                            if (!_ResolveExclusive(addon, candidates))
                            {
                                // チェック失敗を登録
                                found = true;
                                // パスを変更（無効化）
                                addon.Path = "disabled/";
                                // 無効指定
                                candidates.Remove(addon.Name);
                            }
                        }
                        // バージョン依存で正当性が失われてるアドオンが無い
                        if (!found)
                        {
                            // This point is reached only when both passes finish without removing
                            // anything.
                            break;
                        }
                    }

                }
                // 依存アドオンを満たしている
                answer = true;
            }
            catch
            {
                
            }

            return answer;
        }
        // 依存必須アドオン
        protected static bool _ResolveEssential(ApkInfoJsonModel.CAddons addon, Dictionary<string, ApkInfoJsonModel.CAddons> candidates, List<string> stack)
        {
            // 依存関係をトレースし、すでに同じものにぶち当たった場合は成功となる
            int index = stack.IndexOf(addon.Name);
            // An add-on already on the current chain counts as satisfied, so a cycle such as A→B→A
            // passes instead of recursing forever.
            if (-1 != index)
            {
                return true;
            }

            // トレースを登録
            stack.Add(addon.Name);

            // すべての依存関係を調査
            foreach (ApkInfoJsonModel.CEssentialAddon essential in addon.EssentialAddon)
            {
                // 依存アドオンが存在していなければだめ
                ApkInfoJsonModel.CAddons dependent;
                // A missing dependency fails, including one removed earlier by
                // ResolveAddonInstallInfo; that is how a removal spreads to the add-ons that need
                // it.
                if (!candidates.TryGetValue(essential.Name, out dependent))
                {
                    return false;
                }
                // 下限バージョンがあれば
                if (!string.IsNullOrEmpty(essential.Later))
                {
                    // 依存アドオンのバージョンが下限より古ければダメ
                    if (0 < AddOnManagementAppUtility.CompareVersion(essential.Later, dependent.Version))
                    {
                        // Later is an inclusive lower bound: Later "2.1" with the dependency at
                        // "2.0" compares as 1 and fails, while a dependency at "2.1" itself
                        // passes.
                        return false;
                    }
                }
                // 上限バージョンがあれば
                if (!string.IsNullOrEmpty(essential.Earlier))
                {
                    // 依存アドオンのバージョンが上限より新しければダメ
                    if (0 > AddOnManagementAppUtility.CompareVersion(essential.Earlier, dependent.Version))
                    {
                        // Earlier is an inclusive upper bound: Earlier "3.0" with the dependency
                        // at "3.1" compares as -1 and fails, while "3.0" passes.
                        return false;
                    }
                }
                // 依存アドオンの依存関係も満たす必要アリ
                if (!_ResolveEssential(dependent, candidates, new List<string>(stack)))
                {
                    // Each branch gets its own copy of the chain, so sibling branches don't see
                    // each other's entries. A dependency shared by two branches is checked once
                    // per branch, and only a repeat on one path is cut short.
                    return false;
                }
            }

            // すべての依存関係を満たした
            return true;
        }
        // 依存排他アドオン
        protected static bool _ResolveExclusive(ApkInfoJsonModel.CAddons addon, Dictionary<string, ApkInfoJsonModel.CAddons> candidates)
        {
            // すべての依存関係を調査
            foreach (ApkInfoJsonModel.CExclusiveAddon exclusiveAddon in addon.ExclusiveAddon)
            {
                // 排他アドオンが存在していたら
                ApkInfoJsonModel.CAddons exclusiveAddonInst;
                // An exclusion applies only when the named add-on is present and its version lies
                // inside the range, with both bounds inclusive and an empty bound meaning open.
                // With Later "1.0" and Earlier "2.0", a version of "1.5" returns false, while
                // "2.1" moves on to the next entry; with neither bound set, any version excludes.
                if (candidates.TryGetValue(exclusiveAddon.Name, out exclusiveAddonInst))
                {
                    // 下限バージョンが記入されていて、登録されているアドオンがそれより古ければ対象外です。
                    if (!string.IsNullOrEmpty(exclusiveAddon.Later) && 0 < AddOnManagementAppUtility.CompareVersion(exclusiveAddon.Later, exclusiveAddonInst.Version))
                    {
                        continue;
                    }
                    // 上限バージョンが記入されていて、登録されているアドオンがそれより新しければ対象外です。
                    if (!string.IsNullOrEmpty(exclusiveAddon.Earlier) && 0 > AddOnManagementAppUtility.CompareVersion(exclusiveAddon.Earlier, exclusiveAddonInst.Version))
                    {
                        continue;
                    }
                    // 排他範囲内なのでアウトです。
                    return false;
                }
            }

            // すべての依存関係を満たした
            return true;
        }
        // アドオン拡張情報から、必要とするフレームワーク情報を回収します。
        public static bool ResolveFrameworkVerision(ApkInfoJsonModel infoModel, ApkExtensionJsonModel extModel)
        {
            // infoModel で残ったアドオン情報と一致する
            if (extModel.Extensions.Count != infoModel.Addons.Count)
            {
                // Extensions and Addons are paired by index, so the i-th extension must describe
                // the i-th add-on. A count mismatch stops here, before Framework is touched.
                return false;
            }

            // 最低のバージョンを入れておく
            var framework = new CFramework();
            framework.Version = "1.0.0.0";
            extModel.Framework = framework;

            for (int i = 0; i < extModel.Extensions.Count; ++i)
            {
                // 無効化したアドオンは無視する
                if ("disabled/" == infoModel.Addons[i].Path)
                {
                    // This matches the exact marker ResolveAddonInstallInfo writes into Path for
                    // add-ons it drops.
                    continue;
                }
                // より新しいフレームワークバージョンを採用する
                if (AddOnManagementAppUtility.CompareVersion(extModel.Framework.Version, extModel.Extensions[i].Framework.Version) < 0)
                {
                    extModel.Framework.Version = extModel.Extensions[i].Framework.Version;
                }
            }

            // Always true once the counts match.
            return true;
        }
    }
}
