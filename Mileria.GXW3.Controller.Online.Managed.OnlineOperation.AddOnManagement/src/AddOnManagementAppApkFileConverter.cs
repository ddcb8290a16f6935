/*
 * Loads, filters, saves and compares add-on installation metadata kept as two JSON files per
 * directory: an info file and an extension file. The directory is either the environment work
 * folder or a project folder. Parsing walks each file key by key with Newtonsoft JObject after
 * RemoveBoms, then _ReadAddon drops a fixed set of default add-on names from both lists. Models
 * move to and from an IAddOnManagementAppStorage, whose ProjectAddons dictionary is keyed by root
 * name. Writing overwrites both files through DataContractJsonSerializer, and project writes first
 * drop entries whose Path is "disabled/". The info Addons list and the extension Extensions list
 * are paired by index.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// Implements the app converter on top of the base APK file converter and declares no instance
    /// fields, so each call works only on the paths, storage and lists it is given.
    /// </summary>
    class AddOnManagementAppApkFileConverter : AddOnManagementApkFileConverter, IAddOnManagementAppConverter
    {
        // 現環境アドオン情報を読み込む
        public bool ReadEnvironmentAddon(IAddOnManagementAppStorage storage)
        {
            // 返却値
            bool answer = false;

            // Any exception from the file reads, the parsing or InitializeEnvironmentAddon is
            // swallowed, and the method returns false; answer becomes true only when both files
            // parse and the storage accepts the models.
            try
            {
                // 新規で情報をぶちこむ
                ApkInfoJsonModel infoModel = storage.EnvironmentAddonInfo;
                ApkExtensionJsonModel extModel = storage.EnvironmentAddonExtension;

                // 現環境アドオン情報を読み取る
                answer = this._ReadAddon(AddOnManagementAppUtility.GetWorkPath(), out infoModel, out extModel);
                // The storage is called only after both files parsed, so a failed read never
                // reaches InitializeEnvironmentAddon and leaves the storage's current environment
                // models as they were.
                if (answer)
                {
                    // 格納
                    answer = storage.InitializeEnvironmentAddon(infoModel, extModel);
                }
            }
            catch (System.Exception)
            {

            }

            return answer;
        }

        // プロジェクトに関連するアドオン情報を読み込む
        public bool ReadProjectAddon(ProjectAddonData data)
        {
            // apk情報、アドオン情報を読み込む
            ApkInfoJsonModel infoModel;
            ApkExtensionJsonModel extModel;
            // No try here, so an IO exception from File.ReadAllBytes inside _ReadAddon reaches the
            // caller; parse errors do not, because the parse helpers catch them and return false.
            bool ok = this._ReadAddon(data.DirPath, out infoModel, out extModel);

            // The models are stored even when ok is false: AddonInfo is null if the info file is
            // missing, and a failed info parse leaves a partly filled AddonInfo beside a null
            // AddonExtension.
            data.AddonInfo = infoModel;
            data.AddonExtension = extModel;
            return ok;
        }
        // プロジェクトまたは現環境アドオン情報を読み込む
        protected bool _ReadAddon(string dirPath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel)
        {
            // Both outs start null, so an early return leaves any model not yet read as null;
            // callers must check the returned bool before using either model.
            infoModel = null;
            extModel = null;

            // DefautAddon
            var defaultAddonNames = new List<string>() { 
                "baseSystem",
                "FileTransfer",
                "Logging",
                "PlcInstruction",
                "Program_ST",
                "ServoSystemRecorder"
            };

            // apk情報、アドオン情報を読み込む
            string infoPath = Path.Combine(dirPath, JSON_FILE_NAME);
            // The info file is required; when it is missing the method returns false before the
            // extension file is even looked for.
            if (!File.Exists(infoPath))
            {
                return false;
            }
            // A parse failure returns false with infoModel holding the partly filled instance from
            // ReadInfoJson, not null.
            if (!this.ReadInfoJson(infoPath, out infoModel))
            {
                return false;
            }
            // Walks backwards so RemoveAt never shifts an unvisited entry into a visited index.
            // Example: Addons [baseSystem, Logging, X]; i=2 keeps X, i=1 removes Logging, i=0
            // removes baseSystem, leaving [X]. Matching is exact and case-sensitive, and every
            // entry carrying a listed name is removed, duplicates included.
            for (int i = infoModel.Addons.Count - 1; i >= 0; i--)
            {
                foreach (var defaultAddonName in defaultAddonNames)
                {
                    if (infoModel.Addons[i].Name == defaultAddonName)
                    {
                        infoModel.Addons.RemoveAt(i);
                        // After RemoveAt, index i holds the following entry or lies past the end,
                        // so comparing further names against Addons[i] must stop here.
                        break;
                    }
                }
            }


            // アドオン情報を読み込む
            {
                // The extension file gets the same handling; if it is missing or fails to parse,
                // infoModel is already set to the filtered info model while the method returns
                // false.
                string extPath = Path.Combine(dirPath, JSON_EXTENSION_FILE_NAME);
                if (!File.Exists(extPath))
                {
                    return false;
                }
                if (!this.ReadExtensionJson(extPath, out extModel))
                {
                    return false;
                }
                // Same backward removal by Name on Extensions, so when both files list the default
                // add-ons at matching positions the two lists stay aligned by index, which
                // WriteProjectAddon depends on.
                for (int i = extModel.Extensions.Count - 1; i >= 0; i--)
                {
                    foreach (var defaultAddonName in defaultAddonNames)
                    {
                        if (extModel.Extensions[i].Name == defaultAddonName)
                        {
                            extModel.Extensions.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            // true only means both files existed and parsed; nothing here checks that Addons and
            // Extensions have the same count or order.
            return true;
        }

        // 現環境アドオン情報を出力する
        public bool WriteEnvironmentAddon(IAddOnManagementAppStorage storage)
        {
            // Writes the storage's environment models as they stand, without the "disabled/"
            // filtering that WriteProjectAddon applies.
            return this._WriteAddon(AddOnManagementAppUtility.GetWorkPath(), storage.EnvironmentAddonInfo, storage.EnvironmentAddonExtension);
        }

        // プロジェクトアドオン情報を出力する
        public bool WriteProjectAddon(IAddOnManagementAppStorage storage, string rootName)
        {
            // 該当プロジェクトのアドオンデータを取得する
            ProjectAddonData data;
            // An unknown root name returns false without touching any file.
            if (!storage.ProjectAddons.TryGetValue(rootName, out data))
            {
                return false;
            }
            // 元データを書き換えないようにプロジェクトアドオンデータを複製しておく
            ApkInfoJsonModel addonInfo = (ApkInfoJsonModel)data.AddonInfo.Clone();
            ApkExtensionJsonModel addonExt = (ApkExtensionJsonModel)data.AddonExtension.Clone();

            // 無効化されたアドオンを除外する
            var addons = new List<ApkInfoJsonModel.CAddons>();
            // The kept entries are collected into new lists, and the clones' lists are then
            // replaced as a whole rather than edited in place.
            var extensions = new List<CExtension>();
            // Addons and Extensions are paired by index, so Extensions needs an entry at every
            // Addons index, in the same order. A shorter Extensions list raises an out-of-range
            // exception here that is not caught. Example: paths ["", "disabled/", ""] keep index 0
            // and 2 of both lists.
            for (int i = 0; i < addonInfo.Addons.Count; ++i)
            {
                // Only an exact "disabled/" string is skipped; any other value, including an empty
                // path or a differently cased one, is written.
                if ("disabled/" == addonInfo.Addons[i].Path)
                {
                    continue;
                }
                addons.Add(addonInfo.Addons[i]);
                extensions.Add(addonExt.Extensions[i]);
            }
            addonInfo.Addons = addons;
            addonExt.Extensions = extensions;

            // The filtered clones go to the project's own directory, while the models held in
            // storage keep their disabled entries.
            return this._WriteAddon(data.DirPath, addonInfo, addonExt);
        }
        // 現環境・プロジェクトアドオン情報を出力する
        protected bool _WriteAddon(string dirPath, ApkInfoJsonModel addonInfo, ApkExtensionJsonModel addonExtension)
        {
            // 返却値
            bool answer = false;

            // Each file is opened with FileMode.Create, which creates it or truncates it. The info
            // file is written and closed before the extension file, so a failure on the second
            // write leaves a new info file beside an emptied or old extension file and returns
            // false.
            try
            {
                string addonPath = Path.Combine(dirPath, JSON_FILE_NAME);
                // Writing follows the models' data contracts, while reading looks keys up by name,
                // so a saved file only reads back fully if the contract member names match the
                // keys parsed in _ReadInfoJson2 and _ReadExtensionJson.
                var infoSerializer = new DataContractJsonSerializer(typeof(ApkInfoJsonModel));
                using (var fs1 = new FileStream(addonPath, FileMode.Create))
                {
                    infoSerializer.WriteObject(fs1, addonInfo);
                }
                string extPath = Path.Combine(dirPath, JSON_EXTENSION_FILE_NAME);
                var extSerializer = new DataContractJsonSerializer(typeof(ApkExtensionJsonModel));
                using (var fs2 = new FileStream(extPath, FileMode.Create))
                {
                    extSerializer.WriteObject(fs2, addonExtension);
                }

                // 正常に完了
                answer = true;
            }
            catch { }

            return answer;
        }

        // 配置情報と、プロジェクト導入アドオン情報を算出します。
        public bool CompareAddonInstallProject(IAddOnManagementAppStorage storage, string rootName, string targetDirPath, List<string> addonNames)
        {
            // 返却値
            bool answer = false;

            // Returns true only when every requested name is found both in the stored project info
            // and in the info read from targetDirPath, and the project entry's Path is blank after
            // trimming. found marks the first mismatch and ends the loop; any exception gives
            // false.
            try
            {
                // プロジェクト情報の取得
                ProjectAddonData projectData;
                if (!storage.ProjectAddons.TryGetValue(rootName, out projectData))
                {
                    return false;
                }
                // The project side uses the model already held in storage rather than rereading
                // the project directory.
                ApkInfoJsonModel projectInfo = projectData.AddonInfo;
                // 対象プロジェクトの情報取得
                ApkInfoJsonModel targetInfo;
                ApkExtensionJsonModel targetExt;
                // The target directory is read fresh from disk, so its default add-ons are already
                // removed; asking about a default name therefore always gives false.
                if (!this._ReadAddon(targetDirPath, out targetInfo, out targetExt))
                {
                    return false;
                }

                bool found = false;
                ApkInfoJsonModel.CAddons _projectAddon = null;
                ApkInfoJsonModel.CAddons _targetAddon = null;
                // With an empty addonNames list the loop does nothing, found stays false and the
                // result is true. Example: names [A], project A with Path "  ", target has A; Trim
                // gives an empty string, so true. A project Path of "disabled/" would give false.
                foreach (var name in addonNames)
                {
                    _projectAddon = null;
                    _targetAddon = null;
                    // プロジェクトアドオン取得
                    foreach (var addon in projectInfo.Addons)
                    {
                        if (name != addon.Name)
                        {
                            continue;
                        }
                        _projectAddon = addon;
                        break;
                    }
                    // A name missing from the project counts as a mismatch and stops the loop.
                    if (null == _projectAddon)
                    {
                        found = true;
                        break;
                    }

                    // ターゲットアドオン取得
                    foreach (var addon in targetInfo.Addons)
                    {
                        if (name != addon.Name)
                        {
                            continue;
                        }
                        _targetAddon = addon;
                        break;
                    }
                    // Likewise, a name missing from the target directory's info stops the loop
                    // with a false result.
                    if (null == _targetAddon)
                    {
                        found = true;
                        break;
                    }

                    // プロジェクトアドオンのパスが空でなければ不一致
                    if (string.Empty != _projectAddon.Path.Trim())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    answer = true;
                }
            }
            catch
            {
                answer = false;
            }

            return answer;
        }

        // ApkインフォJSONを読み込む
        public bool ReadInfoJson(string path, out ApkInfoJsonModel model)
        {
            // The file is read outside any try, so IO errors propagate to the caller; only parse
            // errors become false.
            byte[] bytes = File.ReadAllBytes(path);

            // With the debug flag set, the parsed model is returned as is; otherwise a successful
            // parse is returned as a Clone of that model.
            if (AddOnManagementAppDebugHelper.ReadInfoJson2)
            {
                return this._ReadInfoJson2(bytes, out model);
            }

            bool ok = this._ReadInfoJson2(bytes, out model);
            if (ok)
            {
                // On failure no clone is made, and model is the partly filled instance created by
                // _ReadInfoJson2.
                model = (ApkInfoJsonModel)model.Clone();
            }
            return ok;
        }
        // ApkインフォJSONを読み込む
        protected bool _ReadInfoJson<T>(byte[] bytes, out T model) where T : new()
        {
            if (null == bytes || 0 == bytes.Length)
            {
                model = new T();
                return false;
            }

            bytes = RemoveBoms(bytes);

            using (MemoryStream ms = new MemoryStream(bytes))
            {
                System.Runtime.Serialization.Json.DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(T));
                ms.Position = 0;// 取り出しやすいようにシーク位置を変更
                model = (T)json.ReadObject(ms);
            }
            return true;
        }

        public bool ReadExtensionJson(string path, out ApkExtensionJsonModel model)
        {
            // As with ReadInfoJson, ReadAllBytes runs outside the parser's try and can throw to
            // the caller.
            byte[] bytes = File.ReadAllBytes(path);
            return this._ReadExtensionJson(bytes, out model);
        }
        protected bool _ReadExtensionJson(byte[] bytes, out ApkExtensionJsonModel model)
        {
            // 返却値
            bool answer = true;
            // model is created before the try, so it is never null on return: empty or invalid
            // input leaves an empty or partly filled instance alongside false.
            model = new ApkExtensionJsonModel();
            // The top-level Framework.Version is required. If Framework or its Version key is
            // absent, the indexer or ToObject call on null throws and the catch turns it into
            // false.
            try
            {
                // Null or empty bytes return false from inside the try, before anything is
                // decoded.
                if (null == bytes || 0 == bytes.Length)
                {
                    return false;
                }

                // Decoding always uses UTF-8 on the bytes returned by RemoveBoms.
                bytes = RemoveBoms(bytes);

                // トップレベルを読み解く
                JObject jo = JObject.Parse(Encoding.UTF8.GetString(bytes));
                // FrameworkVersion
                model.Framework.Version = jo["Framework"]["Version"].ToObject<string>();

                // エクステンションリスト
                foreach (var je in jo["Extensions"])
                {
                    // Each extension is added to the list before its fields are filled, so if a
                    // required key is missing the partial entry stays in model.Extensions while
                    // the method returns false.
                    var extension = new CExtension();
                    model.Extensions.Add(extension);

                    // Name is required for every extension; the scalar fields below are optional
                    // and keep a new CExtension's values when absent.
                    extension.Name = je["Name"].ToObject<string>();
                    if (null != je["Unalterable"])
                    {
                        extension.Unalterable = je["Unalterable"].ToObject<bool>();
                    }
                    if (null != je["ForceOpen"])
                    {
                        extension.ForceOpen = je["ForceOpen"].ToObject<int>();
                    }
                    if (null != je["AuthorID"])
                    {
                        extension.AuthorID = je["AuthorID"].ToObject<string>();
                    }
                    if (null != je["TargetUnit"])
                    {
                        extension.TargetUnit = je["TargetUnit"].ToObject<string>();
                    }

                    // PVD
                    if (null != je["PVDs"])
                    {
                        foreach (var pvd in je["PVDs"])
                        {
                            CPvd p = new CPvd();
                            extension.PVDs.Add(p);
                            // All four PVD keys are required in each entry, and one missing key
                            // aborts the whole file read.
                            p.PluginName = pvd["PluginName"].ToObject<string>();
                            p.LabelListName = pvd["LabelListName"].ToObject<string>();
                            p.RowDataName = pvd["RowDataName"].ToObject<string>();
                            p.DeclName = pvd["DeclName"].ToObject<string>();
                        }
                    }

                    // MCPARTS
                    if (null != je["MCParts"])
                    {
                        foreach (var parts in je["MCParts"])
                        {
                            // Each MCParts item is converted to a string individually; MCStructs
                            // below is read the same way.
                            extension.MCParts.Add(parts.ToObject<string>());
                        }
                    }

                    // MCStructs
                    if (null != je["MCStructs"])
                    {
                        foreach (var item in je["MCStructs"])
                        {
                            extension.MCStructs.Add(item.ToObject<string>());
                        }
                    }

                    // InstallBatchPath
                    if (null != je["InstallBatchPath"])
                    {
                        extension.InstallBatchPath = je["InstallBatchPath"].ToObject<string>();
                    }

                    // UninstallBatchPath
                    if (null != je["UninstallBatchPath"])
                    {
                        extension.UninstallBatchPath = je["UninstallBatchPath"].ToObject<string>();
                    }

                    // DEPLOYMENT
                    if (null != je["Deployments"])
                    {
                        foreach (var dep in je["Deployments"])
                        {
                            CDeployment d = new CDeployment();
                            extension.Deployments.Add(d);
                            // AddonPath and DeployPath are both required in every deployment
                            // entry.
                            d.AddonPath = dep["AddonPath"].ToObject<string>();
                            d.DeployPath = dep["DeployPath"].ToObject<string>();
                        }
                    }

                    // EXTENSION FRAMEWORK
                    if ((null != je["Framework"]) && (null != je["Framework"]["Version"]))
                    {
                        // An extension's own Framework.Version wins; otherwise it inherits the
                        // top-level version read earlier. Example: top-level "1.0" and no
                        // per-extension Framework gives this extension "1.0".
                        extension.Framework.Version = je["Framework"]["Version"].ToObject<string>();
                    }
                    else
                    {
                        extension.Framework.Version = model.Framework.Version;
                    }
                }
            }
            catch
            {
                // Any exception lands here, including JSON syntax errors and values that cannot
                // convert to the target type; extensions appended before the failure stay in the
                // model.
                answer = false;
            }
            return answer;
        }

        // アドオンエントリファイル名（ベーシックなもの）
        const string JSON_FILE_NAME = "AddOnInstallInfo.json";
        // アドオン拡張情報ファイル名
        const string JSON_EXTENSION_FILE_NAME = "AddOnInstallExtension.json";


        // ApkインフォJSONを読み込む
        protected bool _ReadInfoJson2(byte[] bytes, out ApkInfoJsonModel model)
        {
            // 返却値
            bool answer = true;
            // As in _ReadExtensionJson, a fresh model is created first, so callers get a non-null
            // instance even on failure.
            model = new ApkInfoJsonModel();
            try
            {
                // Unlike the extension reader, every key in the info file is optional: each lookup
                // is null-checked, and absent keys leave the model's initial values.
                if (null == bytes || 0 == bytes.Length)
                {
                    return false;
                }

                // BOMを除去する
                bytes = RemoveBoms(bytes);

                // トップレベルを読み解く
                JObject jo = JObject.Parse(Encoding.UTF8.GetString(bytes));

                //-------------
                // AddonInfo
                //-------------
                JToken t = jo["AddonInfo"];
                // AddonNum is stored as read and is not compared with the number of Addons entries
                // parsed below.
                if (null != t)
                {
                    t = t["AddonNum"];
                    if (null != t)
                    {
                        model.AddonInfo.AddonNum = t.ToObject<int>();
                    }
                }

                //-------------
                // Addons
                //-------------
                if (null != jo["Addons"])
                {
                    // Entries are appended in file order, which is the order WriteProjectAddon
                    // pairs with Extensions.
                    foreach (var ja in jo["Addons"])
                    {
                        ApkInfoJsonModel.CAddons addonInst = new ApkInfoJsonModel.CAddons();
                        model.Addons.Add(addonInst);

                        //-------------
                        // Addon.Name
                        //-------------
                        t = ja["Name"];
                        if (null != t)
                        {
                            addonInst.Name = t.ToObject<string>();
                        }
                        //-------------
                        // Addon.Type
                        //-------------
                        t = ja["Type"];
                        if (null != t)
                        {
                            // Type must convert to int; a non-numeric value throws, and the whole
                            // read returns false.
                            addonInst.Type = t.ToObject<int>();
                        }

                        //-------------
                        // Addon.TypeInfo
                        //-------------
                        if (null != ja["TypeInfo"])
                        {
                            foreach (var _i in ja["TypeInfo"])
                            {
                                addonInst.TypeInfo.Add(_i.ToObject<string>());
                            }
                        }

                        //-------------
                        // Addon.HelpText
                        //-------------
                        JToken helpText = ja["HelpText"];
                        // The locale keys "ja-JP", "en-US" and "zh-CN" map to jaJP, enUS and zhCN;
                        // any other locale keys are ignored.
                        if (null != helpText)
                        {
                            // jaJP
                            t = helpText["ja-JP"];
                            if (null != t)
                            {
                                addonInst.HelpText.jaJP = t.ToObject<string>();
                            }
                            // enUS
                            t = helpText["en-US"];
                            if (null != t)
                            {
                                addonInst.HelpText.enUS = t.ToObject<string>();
                            }
                            // zhCN
                            t = helpText["zh-CN"];
                            if (null != t)
                            {
                                addonInst.HelpText.zhCN = t.ToObject<string>();
                            }
                        }

                        // バージョン
                        t = ja["Version"];
                        if (null != t)
                        {
                            addonInst.Version = t.ToObject<string>();
                        }

                        //-------------
                        // Addon.Author
                        //-------------
                        JToken author = ja["Author"];
                        if (null != author)
                        {
                            // Name
                            t = author["Name"];
                            if (null != t)
                            {
                                addonInst.Author.Name = t.ToObject<string>();
                            }
                            // Address
                            t = author["Address"];
                            if (null != t)
                            {
                                addonInst.Author.Address = t.ToObject<string>();
                            }
                            // URL
                            t = author["URL"];
                            if (null != t)
                            {
                                addonInst.Author.URL = t.ToObject<string>();
                            }
                            // EMail
                            t = author["EMail"];
                            if (null != t)
                            {
                                addonInst.Author.EMail = t.ToObject<string>();
                            }
                            // TEL
                            t = author["TEL"];
                            if (null != t)
                            {
                                addonInst.Author.TEL = t.ToObject<string>();
                            }
                            // FAX
                            t = author["FAX"];
                            if (null != t)
                            {
                                addonInst.Author.FAX = t.ToObject<string>();
                            }
                        }

                        //-------------
                        // Addon.EssentialAddon
                        //-------------
                        if (null != ja["EssentialAddon"])
                        {
                            // EssentialAddon, ExclusiveAddon, BootSoftware and ModuleVersion items
                            // are all read the same way, each with optional Name, Later and
                            // Earlier strings; an item with none of these keys is still added as
                            // an empty entry.
                            foreach (var _i in ja["EssentialAddon"])
                            {
                                ApkInfoJsonModel.CEssentialAddon _item = new ApkInfoJsonModel.CEssentialAddon();
                                addonInst.EssentialAddon.Add(_item);
                                // Name
                                t = _i["Name"];
                                if (null != t)
                                {
                                    _item.Name = t.ToObject<string>();
                                }
                                // Later
                                t = _i["Later"];
                                if (null != t)
                                {
                                    _item.Later = t.ToObject<string>();
                                }
                                // Earlier
                                t = _i["Earlier"];
                                if (null != t)
                                {
                                    _item.Earlier = t.ToObject<string>();
                                }
                            }
                        }

                        //-------------
                        // Addon.ExclusiveAddon
                        //-------------
                        if (null != ja["ExclusiveAddon"])
                        {
                            foreach (var _i in ja["ExclusiveAddon"])
                            {
                                ApkInfoJsonModel.CExclusiveAddon _item = new ApkInfoJsonModel.CExclusiveAddon();
                                addonInst.ExclusiveAddon.Add(_item);
                                // Name
                                t = _i["Name"];
                                if (null != t)
                                {
                                    _item.Name = t.ToObject<string>();
                                }
                                // Later
                                t = _i["Later"];
                                if (null != t)
                                {
                                    _item.Later = t.ToObject<string>();
                                }
                                // Earlier
                                t = _i["Earlier"];
                                if (null != t)
                                {
                                    _item.Earlier = t.ToObject<string>();
                                }
                            }
                        }

                        //-------------
                        // Addon.BootSoftware
                        //-------------
                        if (null != ja["BootSoftware"])
                        {
                            foreach (var _i in ja["BootSoftware"])
                            {
                                ApkInfoJsonModel.CBootSoftware _item = new ApkInfoJsonModel.CBootSoftware();
                                addonInst.BootSoftware.Add(_item);
                                // Name
                                t = _i["Name"];
                                if (null != t)
                                {
                                    _item.Name = t.ToObject<string>();
                                }
                                // Later
                                t = _i["Later"];
                                if (null != t)
                                {
                                    _item.Later = t.ToObject<string>();
                                }
                                // Earlier
                                t = _i["Earlier"];
                                if (null != t)
                                {
                                    _item.Earlier = t.ToObject<string>();
                                }
                            }
                        }

                        //-------------
                        // Addon.ModuleVersion
                        //-------------
                        if (null != ja["ModuleVersion"])
                        {
                            foreach (var _i in ja["ModuleVersion"])
                            {
                                ApkInfoJsonModel.CModuleVersion _item = new ApkInfoJsonModel.CModuleVersion();
                                addonInst.ModuleVersion.Add(_item);
                                // Name
                                t = _i["Name"];
                                if (null != t)
                                {
                                    _item.Name = t.ToObject<string>();
                                }
                                // Later
                                t = _i["Later"];
                                if (null != t)
                                {
                                    _item.Later = t.ToObject<string>();
                                }
                                // Earlier
                                t = _i["Earlier"];
                                if (null != t)
                                {
                                    _item.Earlier = t.ToObject<string>();
                                }
                            }
                        }

                        //-------------
                        // Addon.Parameter
                        //-------------
                        if (null != ja["Parameter"])
                        {
                            foreach (var _i in ja["Parameter"])
                            {
                                addonInst.Parameter.Add(_i.ToObject<string>());
                            }
                        }

                        //-------------
                        // Addon.Path
                        //-------------
                        t = ja["Path"];
                        // This Path is the value WriteProjectAddon compares with "disabled/" and
                        // that CompareAddonInstallProject requires to be blank.
                        if (null != t)
                        {
                            addonInst.Path = t.ToObject<string>();
                        }

                        //-------------
                        // Addon.FileName
                        //-------------
                        t = ja["FileName"];
                        if (null != t)
                        {
                            addonInst.FileName = t.ToObject<string>();
                        }

                        //-------------
                        // Addon.Status
                        //-------------
                        t = ja["Status"];
                        if (null != t)
                        {
                            addonInst.Status = t.ToObject<string>();
                        }

                        //-------------
                        // Function
                        //-------------
                        if (null != ja["Functions"])
                        {
                            // A function's Text reuses the helpText variable and the same locale
                            // mapping as the add-on HelpText.
                            foreach (var _f in ja["Functions"])
                            {
                                ApkInfoJsonModel.CFunction function = new ApkInfoJsonModel.CFunction();
                                addonInst.Functions.Add(function);

                                // Number
                                t = _f["Number"];
                                if (null != t)
                                {
                                    // Number must convert to int, and a non-numeric value ends the
                                    // whole read with false.
                                    function.Number = t.ToObject<int>();
                                }
                                // バージョン
                                t = _f["Version"];
                                if (null != t)
                                {
                                    function.Version = t.ToObject<string>();
                                }

                                // Text
                                helpText = _f["Text"];
                                if (null != helpText)
                                {
                                    // jaJP
                                    t = helpText["ja-JP"];
                                    if (null != t)
                                    {
                                        function.Text.jaJP = t.ToObject<string>();
                                    }
                                    // enUS
                                    t = helpText["en-US"];
                                    if (null != t)
                                    {
                                        function.Text.enUS = t.ToObject<string>();
                                    }
                                    // zhCN
                                    t = helpText["zh-CN"];
                                    if (null != t)
                                    {
                                        function.Text.zhCN = t.ToObject<string>();
                                    }
                                }
                            }
                        }
                    }
                }

                //-------------
                // パッケージ
                //-------------
                var package = jo["Package"];
                // Package is optional as a whole; when present, its name, help text, version and
                // author are read with the same null-checked pattern used for each add-on.
                if (null != package)
                {
                    //-------------
                    // Package.Name
                    //-------------
                    t = package["Name"];
                    if (null != t)
                    {
                        model.Package.Name = t.ToObject<string>();
                    }

                    //-------------
                    // Package.HelpText
                    //-------------
                    JToken helpText = package["HelpText"];
                    if (null != helpText)
                    {
                        // jaJP
                        t = helpText["ja-JP"];
                        if (null != t)
                        {
                            model.Package.HelpText.jaJP = t.ToObject<string>();
                        }
                        // enUS
                        t = helpText["en-US"];
                        if (null != t)
                        {
                            model.Package.HelpText.enUS = t.ToObject<string>();
                        }
                        // zhCN
                        t = helpText["zh-CN"];
                        if (null != t)
                        {
                            model.Package.HelpText.zhCN = t.ToObject<string>();
                        }
                    }

                    // バージョン
                    t = package["Version"];
                    if (null != t)
                    {
                        model.Package.Version = t.ToObject<string>();
                    }

                    //-------------
                    // Package.Author
                    //-------------
                    JToken author = package["Author"];
                    if (null != author)
                    {
                        // Name
                        t = author["Name"];
                        if (null != t)
                        {
                            model.Package.Author.Name = t.ToObject<string>();
                        }
                        // Address
                        t = author["Address"];
                        if (null != t)
                        {
                            model.Package.Author.Address = t.ToObject<string>();
                        }
                        // URL
                        t = author["URL"];
                        if (null != t)
                        {
                            model.Package.Author.URL = t.ToObject<string>();
                        }
                        // EMail
                        t = author["EMail"];
                        if (null != t)
                        {
                            model.Package.Author.EMail = t.ToObject<string>();
                        }
                        // TEL
                        t = author["TEL"];
                        if (null != t)
                        {
                            model.Package.Author.TEL = t.ToObject<string>();
                        }
                        // FAX
                        t = author["FAX"];
                        if (null != t)
                        {
                            model.Package.Author.FAX = t.ToObject<string>();
                        }
                    }
                }
            }
            catch
            {
                // Any exception ends the parse; add-ons already appended stay in the model and
                // false is returned.
                answer = false;
            }
            return answer;
        }




    }
}
