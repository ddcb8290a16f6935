/*
 * Reads optional debug switches once per process: the static constructor looks for
 * AddonManagementTool.debug.config beside the executable and, when present, loads the names of
 * enabled entries into a set. Each public flag is true only when that file existed and its name
 * was loaded, so with no file every flag is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// ユーザー アプリケーション向けのアドオン管理機能に対して
    /// デバッグ用の機能を提供します。
    /// </summary>
    internal class AddOnManagementAppDebugHelper
    {
        private static HashSet<string> m_config;
        public static bool DebugMode {
            get;
            private set;
        }
        static AddOnManagementAppDebugHelper() {
            m_config = new HashSet<string>();
            var f = "AddonManagementTool.debug.config";
            var p = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), f);
            // DebugMode reflects only the file's existence, so it stays true even if loading fails
            // and the set is cleared.
            DebugMode = File.Exists(p);
            if (!DebugMode) { return; }
            _Load(p);
        }
        private static void _Load(string path) {
            try {
                // DTD processing is prohibited and no resolver is set, so a file containing a DTD
                // throws and ends in the catch.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(path, settings)) {
                    // Descendants excludes the root element but includes nested ones, so every
                    // element below the root is read; for example an element with name
                    // WaitAddonController and enable True turns that flag on, since bool.Parse
                    // ignores case.
                    foreach (var item in XElement.Load(reader).Descendants().Select(item => item)) {
                        // An element lacking enable or name, or with an enable value that is not a
                        // boolean, throws, and the catch then empties the whole set.
                        if (bool.Parse(item.Attribute("enable").Value)) {
                            m_config.Add(item.Attribute("name").Value);
                        }
                    }
                }
            }
            catch {
                // ロードが中途で失敗したのなら項目が足りないかもだから安全のためクリアしてしまう
                m_config.Clear();
            }
        }
        /// <summary>
        /// アドオンマネージャの起動待ちを行う場合は true（だが実装利用していない）
        /// </summary> 
        public static bool WaitAddonManagementTool {
            // Every flag below has this form: DebugMode plus the exact, case-sensitive name in the
            // set, as HashSet uses the default string comparer.
            get { return DebugMode && m_config.Contains("WaitAddonManagementTool"); }
        }
        /// <summary>
        /// インストーラの起動待ちを行う場合は true
        /// </summary> 
        public static bool WaitAddonInstaller {
            get { return DebugMode && m_config.Contains("WaitAddonInstaller"); }
        }
        /// <summary>
        /// コントローラの起動待ちを行う場合は true
        /// </summary> 
        public static bool WaitAddonController {
            get { return DebugMode && m_config.Contains("WaitAddonController"); }
        }
        /// <summary>
        /// インストールパス位置をローカルにする場合は true
        /// </summary> 
        public static bool LocalInstallPath {
            get { return DebugMode && m_config.Contains("LocalInstallPath"); }
        }
        /// <summary>
        /// ジェネレータの出力CSV生成中間ファイルを消さない場合は true
        /// </summary> 
        public static bool LeaveGenerateModelCsv {
            get { return DebugMode && m_config.Contains("LeaveGenerateModelCsv"); }
        }
        /// <summary>
        /// MCライブラリの探索リストを使う場合に true
        /// </summary> 
        public static bool SearchMcLibraryDirectories {
            get { return DebugMode && m_config.Contains("SearchMcLibraryDirectories"); }
        }
        /// <summary>
        /// infoの読み込み実装2を使うときには true
        /// </summary> 
        public static bool ReadInfoJson2 {
            get { return DebugMode && m_config.Contains("ReadInfoJson2"); }
        }
    }
}
