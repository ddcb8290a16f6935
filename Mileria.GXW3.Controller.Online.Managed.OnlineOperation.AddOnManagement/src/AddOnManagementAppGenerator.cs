/*
 * Turns a tab-separated export into the two add-on description files, and packs a folder holding
 * them into an add-on package. GenerateAddonInfoJson and GenerateAddonExtensionJson each read the
 * source file line by line and keep the rows whose Label1 selects their section and whose Data4 is
 * not empty. They build a model from those rows, check it with AddOnManagementAppUtility.Validate
 * and serialize it as JSON into the target folder. List sections are filled by _GenerateListItems,
 * which relies on row order: a row whose Data1 equals the list's key label starts a new element,
 * and later rows fill it in. GenerateApk reads both JSON files back through Converter, checks that
 * their add-on names match and asks Converter to compress the folder; each public method reports
 * its outcome in a message box unless silent and returns it as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// AddOnManagement アプリケーションの生成器
    /// </summary>
    internal class AddOnManagementAppGenerator
    {
        /// <summary>
        /// zipファイルに圧縮された情報（json形式）を読み書きするオブジェクト
        /// </summary>
        public IAddOnManagementAppConverter Converter
        {
            // Must be assigned before GenerateApk runs, because GenerateApk reads both JSON files
            // and compresses the package through it; if it is null, the call throws inside
            // GenerateApk's try block and the method returns false.
            get;
            set;
        }

        /// <summary>
        /// AddonInfo.json の生成
        /// </summary>
        /// <returns> true:正常 false:異常 </returns>
        public bool GenerateAddonInfoJson(string src, string dst, bool silent)
        {
            // Stays false unless every step, through to writing the file, succeeds; any exception
            // from reading, parsing, validating or writing is caught below and also gives false.
            bool result = false;

            try
            {
                // 上位から順に、lists と相関リストデータのみで生成する
                ApkInfoJsonModel model = new ApkInfoJsonModel();

                // csvファイル情報をjson形式にモデル化し、プロパティに格納する
                if (_GenerateInfoModel(src, model))
                {
                    // プロパティのチェック
                    if(AddOnManagementAppUtility.Validate(model))
                    {
                        // 末尾文字の確認
                        if ('\\' != dst[dst.Length - 1])
                        {
                            // Makes dst end in a backslash, e.g. C:\out becomes C:\out\ and the
                            // file is written as C:\out\AddonInfo.json. An empty dst throws when
                            // its last character is indexed, and the catch reports that as
                            // failure.
                            dst += @"\";
                        }
                        string jsonFile = Path.Combine(dst, "AddonInfo.json");

                        // ファイル出力
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ApkInfoJsonModel));
                        // FileMode.Create replaces an existing AddonInfo.json. The using block
                        // closes the stream before success is recorded, so a write error leaves
                        // result false.
                        using (FileStream stream = new FileStream(jsonFile, FileMode.Create))
                        {
                            serializer.WriteObject(stream, model);
                        }

                        result = true;
                    }
                }
            }
            catch
            {
                result = false;
            }

            // The source file is deleted whether generation succeeded or failed, unless the debug
            // flag asks to keep it. This runs outside the try block, so an error from File.Delete
            // is not turned into a false result.
            if (!AddOnManagementAppDebugHelper.LeaveGenerateModelCsv)
            {
                File.Delete(src);
            }

            // With silent set, the caller learns the outcome only from the return value.
            if (!silent)
            {
                if (result)
                {
                    MessageBox.Show("Succeed to generate AddonInfo.json.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to generate AddonInfo.json.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// csvファイル情報をjson形式にモデル化
        /// </summary>
        /// <returns> true:正常 false:異常 </returns>
        private bool _GenerateInfoModel(string src, ApkInfoJsonModel model)
        {
            // Holds the kept rows in file order. The order matters because list sections are
            // rebuilt from consecutive rows.
            List<string[]> addonsTables = new List<string[]>();

            // ファイルから文字列を一行ずつ読み込む
            using (StreamReader streamReader = new StreamReader(src))
            {
                string spLine;

                // 文末まで繰り返す
                while ((spLine = streamReader.ReadLine()) != null)
                {
                    // タブ区切りで項目を配列に格納
                    string[] data = spLine.Split('\t');

                    // モデルに再配置
                    if (!string.IsNullOrEmpty(data[(int)CsvCol.Data4]) && (data[(int)CsvCol.Label1] == "Addons"))
                    {
                        // A row is kept only when its Label1 is exactly Addons and its Data4 holds
                        // a value. A line with too few tab-separated columns to reach Data4
                        // throws, and the public caller then returns false.
                        addonsTables.Add(data);
                    }
                }
            }

            _GenerateAddons(addonsTables, model);

            // Returns true whenever the file could be read to the end; malformed content shows up
            // as an exception rather than as a false result.
            return true;
        }

        /// <summary>
        /// Addons配下の情報を取得
        /// </summary>
        private void _GenerateAddons(List<string[]> datas, ApkInfoJsonModel model)
        {
            // この要素は１つしか存在しない（cadditionalってリストで行末なし）
            ApkInfoJsonModel.CAddons addon = new ApkInfoJsonModel.CAddons();
            // A single CAddons element is created and added before the loop, so every Addons row
            // writes into this one element, whatever order the rows come in.
            model.Addons.Add(addon);

            foreach (string[] data in datas)
            {
                string str = data[(int)CsvCol.Data4];
                // Label2 names the add-on field the row sets; rows with other labels are skipped.
                switch (data[(int)CsvCol.Label2])
                {
                    case "Name":
                        addon.Name = str;
                        break;
                    case "Type":
                        // int.Parse throws on non-numeric text such as 1a, which aborts generation
                        // and makes GenerateAddonInfoJson return false.
                        addon.Type = int.Parse(str);
                        break;
                    case "TypeInfo":
                        // Rows reaching here already have a non-empty Data4, so this skips only
                        // whitespace-only values; each other row appends one TypeInfo entry.
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            break;
                        }

                        addon.TypeInfo.Add(str);
                        break;
                    case "HelpText":
                        // For HelpText the culture name is read from Data3, as it is for Function
                        // text.
                        _GenerateHelpText(data, CsvCol.Data3, addon.HelpText);
                        break;
                    case "Version":
                        addon.Version = str;
                        break;
                    case "Author":
                        // _GenerateAuthor picks the author sub-field by Data1, and a later row for
                        // the same sub-field overwrites an earlier one.
                        _GenerateAuthor(data, addon.Author);
                        break;
                    case "EssentialAddon":
                        // Each EssentialAddon row whose Data1 is Name starts a new list element;
                        // the Later or Earlier rows that follow fill in that element.
                        _GenerateListItems(data, "Name", addon.EssentialAddon);
                        break;
                    case "ExclusiveAddon":
                        _GenerateListItems(data, "Name", addon.ExclusiveAddon);
                        break;
                    case "BootSoftware":
                        _GenerateListItems(data, "Name", addon.BootSoftware);
                        break;
                    case "ModuleVersion":
                        // As in the other list sections, a row whose Data1 is Name starts a new
                        // ModuleVersion element.
                        _GenerateListItems(data, "Name", addon.ModuleVersion);
                        break;
                    case "Parameter":
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            break;
                        }

                        // Like TypeInfo, each non-blank Parameter row appends one entry, so
                        // repeated rows build a list in file order.
                        addon.Parameter.Add(str);
                        break;
                    case "Path":
                        addon.Path = str;
                        break;
                    case "FileName":
                        addon.FileName = str;
                        break;
                    case "Status":
                        addon.Status = str;
                        break;
                    case "Functions":
                        // Functions elements are delimited by Number rows rather than Name rows.
                        // For example, Data1 values Number, Version, Text, Number give two
                        // functions, and the first one gets both the version and the text.
                        _GenerateListItems(data, "Number", addon.Functions);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Helptext情報の取得
        /// </summary>
        private void _GenerateHelpText(string[] array, CsvCol col, ApkInfoJsonModel.CHelpText model)
        {
            // The culture column chosen by the caller decides which language slot receives the
            // Data4 text. Cultures other than ja-JP, en-US and zh-CN are dropped, and a repeated
            // culture overwrites the earlier text.
            switch (array[(int)col])
            {
                case "ja-JP":
                    model.jaJP = array[(int)CsvCol.Data4];
                    break;
                case "en-US":
                    model.enUS = array[(int)CsvCol.Data4];
                    break;
                case "zh-CN":
                    model.zhCN = array[(int)CsvCol.Data4];
                    break;
                default:
                    break;
            }
        }

        private void _GenerateAuthor(string[] array, ApkInfoJsonModel.CAuthor model)
        {
            // Data1 picks which author field receives Data4; other values are ignored.
            switch (array[(int)CsvCol.Data1])
            {
                case "Name":
                    model.Name = array[(int)CsvCol.Data4];
                    break;
                case "Address":
                    model.Address = array[(int)CsvCol.Data4];
                    break;
                case "URL":
                    model.URL = array[(int)CsvCol.Data4];
                    break;
                case "EMail":
                    model.EMail = array[(int)CsvCol.Data4];
                    break;
                case "TEL":
                    model.TEL = array[(int)CsvCol.Data4];
                    break;
                case "FAX":
                    model.FAX = array[(int)CsvCol.Data4];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The list is built across several calls: each call either appends a fresh T and fills it,
        /// or fills the element an earlier call added. If a list's first row is not its key row,
        /// the list is still empty, the index below is -1, and the exception makes the public
        /// caller return false.
        /// </summary>
        private void _GenerateListItems<T>(string[] array, string label, List<T> model) where T : new()
        {
            // 上のデータもリストだった場合
            if (label == array[(int)CsvCol.Data1])
            {
                // Example with the label Name: rows whose Data1 values are Name, Later, Name add
                // two elements, and the Later row updates the first of them.
                model.Add(new T());
            }

            // リストデータの集約
            dynamic item = model[model.Count - 1];
            // Because item is dynamic, the _GenerateListItem overload is chosen at run time from
            // the element's actual type, so this one generic method serves every list section.
            _GenerateListItem(array, item);
        }

        private void _GenerateListItem(string[] array, ApkInfoJsonModel.CEssentialAddon model)
        {
            _GenerateAddonItemHelper(array, model);
        }

        private void _GenerateListItem(string[] array, ApkInfoJsonModel.CExclusiveAddon model)
        {
            _GenerateAddonItemHelper(array, model);
        }

        private void _GenerateListItem(string[] array, ApkInfoJsonModel.CBootSoftware model)
        {
            _GenerateAddonItemHelper(array, model);
        }

        /// <summary>
        /// 共通化した処理
        /// </summary>
        private void _GenerateAddonItemHelper(string[] array, dynamic model)
        {
            // Shared by the essential, exclusive and boot software items and bound at run time on
            // model, so each of those types needs Name, Later and Earlier members for the
            // assignments to bind.
            switch (array[(int)CsvCol.Data1])
            {
                case "Name":
                    model.Name = array[(int)CsvCol.Data4];
                    break;
                case "Later":
                    model.Later = array[(int)CsvCol.Data4];
                    break;
                case "Earlier":
                    model.Earlier = array[(int)CsvCol.Data4];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 出現回数が複数の場合の処理例
        /// </summary>
        private void _GenerateListItem(string[] array, ApkInfoJsonModel.CFunction model)
        {
            switch (array[(int)CsvCol.Data1])
            {
                case "Number":
                    // Number is parsed as an int, so a non-numeric value throws and fails the
                    // whole generation.
                    model.Number = int.Parse(array[(int)CsvCol.Data4]);
                    break;
                case "Version":
                    model.Version = array[(int)CsvCol.Data4];
                    break;
                case "Text":
                    // Text rows pass Data3 as the culture column, and the text itself is taken
                    // from Data4.
                    _GenerateHelpText(array, CsvCol.Data3, model.Text);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// AddonExtension.json の生成
        /// </summary>
        /// <returns> true:正常 false:異常 </returns>
        public bool GenerateAddonExtensionJson(string src, string dst, bool silent)
        {
            // Follows the same flow as GenerateAddonInfoJson, but builds an ApkExtensionJsonModel
            // and writes AddonExtension.json.
            bool result = false;

            try
            {
                // 上位から順に、lists と相関リストデータのみで生成する
                ApkExtensionJsonModel model = new ApkExtensionJsonModel();

                // csvファイル情報をjson形式にモデル化し、プロパティに格納する
                if (_GenerateExtensionModel(src, model))
                {
                    // プロパティのチェック
                    if (AddOnManagementAppUtility.Validate(model))
                    {
                        // 末尾文字の確認
                        if ('\\' != dst[dst.Length - 1])
                        {
                            // As with the info file, dst gets a trailing backslash before the file
                            // name is combined; an empty dst throws and is reported as failure.
                            dst += @"\";
                        }
                        string jsonFile = Path.Combine(dst, "AddonExtension.json");

                        // ファイル出力
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ApkExtensionJsonModel));
                        // An existing AddonExtension.json is overwritten.
                        using (FileStream stream = new FileStream(jsonFile, FileMode.Create))
                        {
                            serializer.WriteObject(stream, model);
                        }

                        result = true;
                    }
                }
            }
            catch
            {
                result = false;
            }

            // The source file is removed after either outcome unless the debug flag keeps it, and
            // an error from the delete is not caught here.
            if (!AddOnManagementAppDebugHelper.LeaveGenerateModelCsv)
            {
                File.Delete(src);
            }

            if (!silent)
            {
                if (result)
                {
                    MessageBox.Show("Succeed to generate AddonExtension.json.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to generate AddonExtension.json.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// csvファイル情報をjson形式にモデル化
        /// </summary>
        /// <returns> true:正常 false:異常 </returns>
        private bool _GenerateExtensionModel(string src, ApkExtensionJsonModel model)
        {
            List<string[]> frameworkTables = new List<string[]>();
            List<string[]> extensionTables = new List<string[]>();

            // ファイルから文字列を一行ずつ読み込む
            using (StreamReader streamReader = new StreamReader(src))
            {
                string textLine;

                // 文末まで繰り返す
                while ((textLine = streamReader.ReadLine()) != null)
                {
                    string[] dataArray = textLine.Split('\t');
                    // Rows with an empty Data4 are dropped before the section is checked. The rest
                    // go by Label1 into the Framework or Extensions bucket, and any other section
                    // is ignored.
                    if (!string.IsNullOrEmpty(dataArray[(int)CsvCol.Data4]))
                    {
                        switch (dataArray[(int)CsvCol.Label1])
                        {
                            case "Framework":
                                frameworkTables.Add(dataArray);
                                break;
                            case "Extensions":
                                extensionTables.Add(dataArray);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            _GenerateFramework(frameworkTables, model);
            _GenerateExtentions(extensionTables, model);

            return true;
        }

        /// <summary>
        /// Only the first Framework row's Data4 becomes the framework version, and any further rows
        /// are ignored. With no Framework rows, datas[0] throws and GenerateAddonExtensionJson
        /// returns false.
        /// </summary>
        private void _GenerateFramework(List<string[]> datas, ApkExtensionJsonModel model)
        {
            // この要素は１つしか存在しない. リストにとる必要はない。
            model.Framework.Version = datas[0][(int)CsvCol.Data4];
        }

        private void _GenerateExtentions(List<string[]> datas, ApkExtensionJsonModel model)
        {
            // この要素は１つしか存在しない（extentionのリストで行末なし）
            CExtension extention = new CExtension();
            // One extension element is created, and every Extensions row writes into it in file
            // order.
            model.Extensions.Add(extention);

            foreach (string[] data in datas)
            {
                string str = data[(int)CsvCol.Data4];

                switch (data[(int)CsvCol.Label2])
                {
                    case "Name":
                        extention.Name = str;
                        break;
                    case "Unalterable":
                        // bool.Parse accepts True or False in any letter case and throws on
                        // anything else, such as 1, which fails the generation.
                        extention.Unalterable = bool.Parse(str);
                        break;
                    case "ForceOpen":
                        // ForceOpen is parsed as an int, so non-numeric text fails the generation
                        // in the same way.
                        extention.ForceOpen = int.Parse(str);
                        break;
                    case "AuthorID":
                        extention.AuthorID = str;
                        break;
                    case "TargetUnit":
                        extention.TargetUnit = str;
                        break;
                    case "PVD":
                        // PVD rows are grouped by PluginName rows: each PluginName row starts a
                        // new CPvd, and the LabelListName, RowDataName or DeclName rows that
                        // follow fill it in.
                        _GenerateListItems(data, "PluginName", extention.PVDs);
                        break;
                    case "MCParts":
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            break;
                        }

                        extention.MCParts.Add(str);
                        break;
                    case "MCStructs":
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            break;
                        }

                        extention.MCStructs.Add(str);
                        break;
                    case "InstallBatchPath":
                        extention.InstallBatchPath = str;
                        break;
                    case "UninstallBatchPath":
                        extention.UninstallBatchPath = str;
                        break;
                    case "Deployments":
                        // Each row whose Data1 is AddonPath starts a new deployment entry, taking
                        // its add-on path from Data3 and its deploy path from Data4.
                        _GenerateListItems(data, "AddonPath", extention.Deployments);
                        break;
                    default:
                        break;
                }
            }

            // AddonInfo.json、AddonExtension.json 自体は書かない
            if(null != model.Extensions[0].Deployments)
            {
                // Entries that point at the two description files themselves are dropped, so the
                // deployment list covers only the other files. The comparison is exact and
                // case-sensitive, so an entry such as addoninfo.json stays.
                model.Extensions[0].Deployments.RemoveAll(i => ((i.AddonPath == "AddonInfo.json") || (i.AddonPath == "AddonExtension.json")));
            }
        }

        private void _GenerateListItem(string[] array, CPvd model)
        {
            switch (array[(int)CsvCol.Data1])
            {
                case "PluginName":
                    model.PluginName = array[(int)CsvCol.Data4];
                    break;
                case "LabelListName":
                    model.LabelListName = array[(int)CsvCol.Data4];
                    break;
                case "RowDataName":
                    model.RowDataName = array[(int)CsvCol.Data4];
                    break;
                case "DeclName":
                    model.DeclName = array[(int)CsvCol.Data4];
                    break;
                default:
                    break;
            }
        }

        private void _GenerateListItem(string[] array, CDeployment model)
        {
            // Every row routed here overwrites both paths of the current entry, whatever its Data1
            // says.
            model.AddonPath = array[(int)CsvCol.Data3];
            model.DeployPath = array[(int)CsvCol.Data4];
        }

		//==================================================================================
		// その他
		//==================================================================================
        /// <summary>
        /// アドオン管理モジュール.apk の生成
        /// </summary>
        /// <returns> true:正常 false:異常 </returns>
        public bool GenerateApk(string src, string dst, bool silent)
        {
            // Becomes true only once both files load and validate, the names match and compression
            // returns 0.
            bool result = false;

            try
            {
                // 末尾文字が '\' か判定. ちがうなら付与する
                if ('\\' != src[src.Length - 1])
                {
                    // src must name a folder. A backslash is appended so the file names below can
                    // be concatenated, e.g. C:\work becomes C:\work\AddonInfo.json.
                    src += @"\";
                }

                ApkInfoJsonModel infoModel;
                ApkExtensionJsonModel extensionModel;

                // AddonInfo.json を読み込み、modelに変換、チェック
                string infoFile = src + "AddonInfo.json";
                // Converter reports whether the read succeeded through its return value and hands
                // back the parsed model through the out parameter.
                if (Converter.ReadInfoJson(infoFile, out infoModel))
                {
                    // プロパティのチェック
                    if (AddOnManagementAppUtility.Validate(infoModel))
                    {
                        // AddonExtension.json を読み込み、modelに変換、チェック
                        string extensionFile = src + "AddonExtension.json";
                        // The extension file is read only after AddonInfo.json has loaded and
                        // validated, so a problem in the info file stops the work before this
                        // point.
                        if (Converter.ReadExtensionJson(extensionFile, out extensionModel))
                        {
                            // プロパティのチェック
                            if (AddOnManagementAppUtility.Validate(extensionModel))
                            {
                                // Addons と Extensions のアドオン名が一致するかを判定
                                if (infoModel.Addons[0].Name == extensionModel.Extensions[0].Name)
                                {
                                    // dst may name either a folder or a file. A path with an
                                    // extension is treated as a file and replaced by its parent
                                    // folder, e.g. C:\out\old.zip becomes C:\out.
                                    string zipFile = dst;
                                    if (Path.HasExtension(zipFile))
                                    {
                                        zipFile = Directory.GetParent(zipFile).FullName;
                                    }

                                    // The package is named after the first add-on, e.g. an add-on
                                    // named Foo in C:\out gives C:\out\Foo.gx3apk.
                                    zipFile = Path.Combine(zipFile, infoModel.Addons[0].Name + ".gx3apk");
                                    int resCode = Converter.Compress(src, zipFile);

                                    // Converter.Compress signals success with 0; any other code
                                    // leaves result false.
                                    if (0 == resCode)
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }

            if (!silent)
            {
                if (result)
                {
                    MessageBox.Show("Succeed to generate APK.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to generate APK.", "AddonManagementTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

    }
}
