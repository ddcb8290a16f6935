/*
 * Reads and writes the simulator's system layout as an XML tree: systems that each hold a config
 * text and bases, and bases that each hold units with optional runswitch, mode, mtw2_version and
 * sd settings. ReadSystem fills the three nested structs from a file, and WriteSystem rebuilds the
 * same element and attribute names from them, so a list that is written and read back keeps the
 * same nesting. ReadVersion looks only at the root's gxss attribute. Every attribute lookup goes
 * through _get_attribute_value, which turns a missing attribute into an empty string.
 */
namespace GXSysSim3
{
    using System.Xml;
    using System.Collections.Generic;

    /// <summary>
    /// Config設定ファイルのクラス
    /// </summary>
    static class ConfigXml
    {
        # region [ プロパティ ]
        /// <summary>
        /// バージョン
        /// </summary>
        private const string _version = "3.0";
        /// <summary>
        /// Returns the constant that WriteSystem puts in the root's gxss attribute and that
        /// ReadVersion falls back to.
        /// </summary>
        public static string Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        private const string _fileName = "config.xml";
        public static string FileName
        {
            get
            {
                return _fileName;
            }
        }
        #endregion

        #region [ 構造体 ]

        /// <summary>
        /// One unit element. phs and check come from attributes and are empty strings when the
        /// attribute is absent. runswitch, mode and mtw2 come from child element text, and sdused
        /// and sdpath come from the sd element's attributes; each stays null when its element is
        /// missing.
        /// </summary>
        public struct stSystemUnitInfo
        {
            public string phs;
            public string check;
            public string runswitch;
            public string mode;
            public string mtw2;
            public string sdused;
            public string sdpath;
        }
        /// <summary>
        /// One base element: its no and checked attributes, plus its units in document order.
        /// </summary>
        public struct stSystemBaseInfo
        {
            public string no;
            public string check;
            public List<stSystemUnitInfo> unitList;
        }
        /// <summary>
        /// One system element. config stays null when there is no config child. If there are
        /// several, the last one wins because each match overwrites the field.
        /// </summary>
        public struct stSystemInfo
        {
            public string sys;
            public string check;
            public string config;
            public List<stSystemBaseInfo> baseList;
        }
        #endregion

        #region [ Xml読み込み処理 ]
        /// <summary>
        /// GXSSバージョンを読み込む
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>GXSSバージョン</returns>
        public static string ReadVersion(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch any external DTD or entity that the file
            // references.
            doc.XmlResolver = null;
            doc.Load(path);
            // Index 0 is expected to be the XML declaration, which WriteSystem writes first, so
            // the systems root element sits at index 1.
            XmlNode node = doc.ChildNodes[1]; //ドキュメント
            var gxss = _get_attribute_value("gxss", node);
            // An empty or missing gxss attribute falls back to the built-in version, so a file
            // whose root lacks gxss reads as 3.0.
            if (!string.IsNullOrEmpty(gxss))
            {
                return gxss;
            }
            return _version;
        }

        /// <summary>
        /// 構成を読み込む
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>リスト</returns>
        public static List<stSystemInfo> ReadSystem(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            List<stSystemInfo> systems = new List<stSystemInfo>();
            // Every child of the root is taken as a system, whatever its element name. As in
            // ReadVersion, index 1 relies on the declaration being the first node.
            XmlNodeList nodes = doc.ChildNodes[1].ChildNodes;
            for (int i = 0; i < nodes.Count; i++)
            {
                stSystemInfo sys;
                sys = new stSystemInfo();
                XmlNode node = nodes[i];
                sys.sys = _get_attribute_value("sys", node);
                sys.check = _get_attribute_value("checked", node);
                sys.baseList = new List<stSystemBaseInfo>();
                // Only children named config or base are used and any others are skipped. Names
                // are compared case-sensitively with Equals.
                for (int j = 0; j < node.ChildNodes.Count; j++)
                {
                    var child = nodes[i].ChildNodes[j];
                    if (child.Name.Equals("config"))
                    {
                        sys.config = child.InnerText;
                    }
                    if (child.Name.Equals("base"))
                    {
                        stSystemBaseInfo info;
                        info = new stSystemBaseInfo();
                        XmlNode baseNode = child;
                        info.no = _get_attribute_value("no", baseNode);
                        info.check = _get_attribute_value("checked", baseNode);
                        info.unitList = new List<stSystemUnitInfo>();
                        // Every child of a base becomes a unit without any check of its name, so
                        // the position in unitList follows document order.
                        for (int k = 0; k < baseNode.ChildNodes.Count; k++)
                        {
                            stSystemUnitInfo unit;
                            unit = new stSystemUnitInfo();
                            XmlNode unitNode = baseNode.ChildNodes[k];
                            unit.phs = _get_attribute_value("phs", unitNode);
                            unit.check = _get_attribute_value("checked", unitNode);
                            // Child elements are matched by name, so their order in the file does
                            // not matter, and a repeated element overwrites the earlier value.
                            for (int l = 0; l < unitNode.ChildNodes.Count; l++)
                            {
                                if (unitNode.ChildNodes[l].Name.Equals("mode"))
                                {
                                    unit.mode = unitNode.ChildNodes[l].InnerText;
                                }
                                if (unitNode.ChildNodes[l].Name.Equals("runswitch"))
                                {
                                    unit.runswitch = unitNode.ChildNodes[l].InnerText;
                                }
                                if (unitNode.ChildNodes[l].Name.Equals("mtw2_version"))
                                {
                                    unit.mtw2 = unitNode.ChildNodes[l].InnerText;
                                }
                                if (unitNode.ChildNodes[l].Name.Equals("sd"))
                                {
                                    // Both values come from attributes of the same sd element. A
                                    // missing attribute gives an empty string, while a missing sd
                                    // element leaves both null.
                                    unit.sdused = _get_attribute_value("sdused", unitNode.ChildNodes[l]);
                                    unit.sdpath = _get_attribute_value("sdpath", unitNode.ChildNodes[l]);
                                }
                            }
                            // The structs are value types and are copied into the list, so each
                            // must be fully filled before Add; changing the local afterwards would
                            // not reach the list. The same holds for info and sys below.
                            info.unitList.Add(unit);
                        }
                        sys.baseList.Add(info);
                    }
                }
                systems.Add(sys);
            }
            return systems;
        }
        #endregion
        #region [ Xml書き込み処理 ]
        /// <summary>
        /// 構成を書き込む
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="list">リスト</param>
        public static void WriteSystem(string path, List<stSystemInfo> list)
        {
            // Builds a new document rather than editing the existing file, so doc.Save at the end
            // replaces the whole file with only what the structs hold.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(declaration);
            XmlElement element_node = doc.CreateElement("systems");

            // The version attribute gets Gxw3Section.GetVersion's major.minor string, which is
            // empty when that registry data is missing. gxss gets this class's own version for
            // ReadVersion.
            RegistryManager.LocalMachine.Gxw3Section gxw3 = new RegistryManager.LocalMachine.Gxw3Section();
            element_node.SetAttribute("version", gxw3.GetVersion());
            element_node.SetAttribute("gxss", _version);
            doc.AppendChild(element_node);
            // 構成
            for (int i = 0; i < list.Count; i++)
            {
                // Every system's baseList and every base's unitList must be non-null, as
                // ReadSystem builds them, because the loops read their Count directly.
                XmlElement system = doc.CreateElement("system");
                system.SetAttribute("sys", list[i].sys.ToString());
                // checked is written only when it is non-empty. ReadSystem turns a missing
                // attribute back into an empty string, so the value survives a round trip.
                if (!string.IsNullOrEmpty(list[i].check))
                {
                    system.SetAttribute("checked", list[i].check);
                }
                element_node.AppendChild(system);
                XmlElement xe_config = doc.CreateElement("config");
                // A config element is created for every system, whatever the config value is.
                xe_config.InnerText = list[i].config;
                system.AppendChild(xe_config);
                // ベース
                for (int j = 0; j < list[i].baseList.Count; j++)
                {
                    XmlElement baseItem = doc.CreateElement("base");
                    baseItem.SetAttribute("no", list[i].baseList[j].no);
                    if (!string.IsNullOrEmpty(list[i].baseList[j].check))
                    {
                        baseItem.SetAttribute("checked", list[i].baseList[j].check);
                    }
                    system.AppendChild(baseItem);
                    // ユニット
                    for (int k = 0; k < list[i].baseList[j].unitList.Count; k++)
                    {
                        // ユニット
                        XmlElement unitItem = doc.CreateElement("unit");
                        unitItem.SetAttribute("phs", list[i].baseList[j].unitList[k].phs);
                        if (!string.IsNullOrEmpty(list[i].baseList[j].unitList[k].check))
                        {
                            unitItem.SetAttribute("checked", list[i].baseList[j].unitList[k].check);
                        }
                        baseItem.AppendChild(unitItem);

                        //　シミュレーション機能
                        if (!string.IsNullOrEmpty(list[i].baseList[j].unitList[k].runswitch))
                        {
                            // Optional children are written only when their field is non-empty, in
                            // the order runswitch, sd, mtw2_version, mode. ReadSystem matches them
                            // by name, so the order carries no meaning.
                            XmlElement xe_runswitch = doc.CreateElement("runswitch");
                            xe_runswitch.InnerText = list[i].baseList[j].unitList[k].runswitch;
                            unitItem.AppendChild(xe_runswitch);
                        }

                        // SD
                        if (!string.IsNullOrEmpty(list[i].baseList[j].unitList[k].sdused))
                        {
                            // The sd element carries both attributes but is written only when
                            // sdused is non-empty, so a unit with only sdpath set does not keep
                            // it.
                            XmlElement xe_sd = doc.CreateElement("sd");
                            xe_sd.SetAttribute("sdused", list[i].baseList[j].unitList[k].sdused);
                            xe_sd.SetAttribute("sdpath", list[i].baseList[j].unitList[k].sdpath);
                            unitItem.AppendChild(xe_sd);
                        }

                        // MTW2
                        if (!string.IsNullOrEmpty(list[i].baseList[j].unitList[k].mtw2))
                        {
                            XmlElement xe_mtw2 = doc.CreateElement("mtw2_version");
                            xe_mtw2.InnerText = list[i].baseList[j].unitList[k].mtw2;
                            unitItem.AppendChild(xe_mtw2);
                        }

                        // FX演算ハードモデルシミュレーション機能のみ
                        if (!string.IsNullOrEmpty(list[i].baseList[j].unitList[k].mode))
                        {
                            XmlElement xe_mode = doc.CreateElement("mode");
                            xe_mode.InnerText = list[i].baseList[j].unitList[k].mode;
                            unitItem.AppendChild(xe_mode);
                        }
                    }
                    // ユニット
                }
                // ベース
            }
            // 構成

            // 書き込みを実施
            doc.Save(path);
        }
        #endregion

        #region [ private ]
        /// <summary>
        /// Scans the node's attributes in order and returns the first one whose name matches
        /// exactly, case and any prefix included. Non-element nodes such as text or comments have
        /// null Attributes, so they, like elements without the attribute, yield an empty string and
        /// never null.
        /// </summary>
        private static string _get_attribute_value(string name, XmlNode node)
        {
            if (node.Attributes != null)
            {
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    if (name.Equals(node.Attributes[i].Name))
                    {
                        return node.Attributes[i].Value;
                    }
                }
            }
            return "";
        }
        #endregion
    }
}
