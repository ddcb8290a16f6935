/*
 * Loads library block definitions from embedded XML resources and indexes them three ways: by
 * block type name, by MilName, and by MilName plus operand count. The constructor picks one of two
 * CPU-name tables. ImportLibs maps a CPU name through that table to a section name, clears the
 * indexes, and imports the M-Lib resource before the S-Lib one. ImportXml walks only the sections
 * that list that name, and ImportBlocks fills the indexes from each body. The dictionaries start
 * out null, so ImportLibs must run before any lookup method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml;

namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib
{
    /// <summary>
    /// GID M-Lib S-Lib loader
    /// </summary>
    public class GidMLibSLib
    {
        /// <summary>
        /// CPU種別
        /// </summary>

        // for GID
        private static readonly Dictionary<string, string> cpuTypesDictGid = new Dictionary<string, string>()
        {
            {"A171SH", "A3U"},
            {"A172SH", "A3U"},
            {"A173UH(S1)", "A3U"},
            {"A1N", "A1"},
            {"A1S", "AnS"},
            {"A1SH / A1SJH", "AnSH"},
            {"A1S-S1", "AnS"},
            {"A273UH(S3)", "A3U"},
            {"A2A", "A2A"},
            {"A2AS", "A2AS"},
            {"A2A-S1", "A2A"},
            {"A2AS-S1", "A2AS"},
            {"A2AS-S30", "A2U"},
            {"A2AS-S60", "A3U"},
            {"A2C", "A2C"},
            {"A2N", "A2"},
            {"A2S", "AnS"},
            {"A2SH", "AnSH"},
            {"A2SH-S1", "AnSH"},
            {"A2S-S1", "AnS"},
            {"A2U", "A2U"},
            {"A2US", "A2U"},
            {"A2U-S1", "A2U"},
            {"A2US-S1", "A2U"},
            {"A3A", "A3A"},
            {"A3N", "A3N"},
            {"A3U", "A3U"},
            {"FX / FX2", "FX2"},
            {"FX0 / FX0S", "FX0"},
            {"FX0N", "FX0N"},
            {"FX1N", "FX1N"},
            {"FX1S", "FX1S"},
            {"FX2N / FX2NC", "FX2N"},
            {"FX3G", "FX3G"},
            {"FX3U / FX3UC", "FX3U"},
            {"FXU / FX2U / FX2C", "FX2C"},
            {"Q00", "Q00_Q01"},
            {"Q00J", "Q00J"},
            {"Q00U", "Q00U_Q01U"},
            {"Q00UJ", "Q00UJ"},
            {"Q01", "Q00_Q01"},
            {"Q01U", "Q00U_Q01U"},
            {"Q02(H)", "Q"},
            {"Q02(H)-A", "Q02_H_A"},
            {"Q02PH", "QnPH"},
            {"Q02U", "Q02U"},
            {"Q03UD", "QnUD"},
            {"Q03UDE", "QnUD"},
            {"Q04UDEH", "QnUD"},
            {"Q04UDH", "QnUD"},
            {"Q06H", "Q"},
            {"Q06H-A", "Q06H_A"},
            {"Q06PH", "QnPH"},
            {"Q06UDEH", "QnUD"},
            {"Q06UDH", "QnUD"},
            {"Q10UDEH", "QnUD"},
            {"Q10UDH", "QnUD"},
            {"Q12H", "Q"},
            {"Q12PH", "QnPH"},
            {"Q12PRH", "QnPRH"},
            {"Q13UDEH", "QnUD"},
            {"Q13UDH", "QnUD"},
            {"Q20UDEH", "QnUD"},
            {"Q20UDH", "QnUD"},
            {"Q25H", "Q"},
            {"Q25PH", "QnPH"},
            {"Q25PRH", "QnPRH"},
            {"Q25SS", "QSS"},
            {"Q26UDEH", "QnUD"},
            {"Q26UDH", "QnUD"},
            {"Q2A(H)", "QnA"},
            {"Q2A(H)-S1", "QnA"},
            {"Q2AS(H)", "QnA"},
            {"Q2AS(H)-S1", "QnA"},
            {"Q3A", "QnA"},
            {"Q4A", "QnA"},
            {"Q4AR", "Q4AR"},
            {"Remote I/O", "QRemoteIO"}
        };


        // for GxW2
        private static readonly Dictionary<string, string> cpuTypesDictGxw2 = new Dictionary<string, string>()
        {
            {"FX/FX2", "FX2C"},
            {"FX0S/FX0", "FX0"},
            {"FX0/FX0S", "FX0"},
            {"FX0N", "FX0N"},
            {"FX1S", "FX1S"},
            {"FX1N", "FX1N"},
            {"FX1N/FX1NC", "FX1N"},
            {"FX2N/FX2NC", "FX2N"},
            {"FXU/FX2U/FX2C", "FX2C"},
            {"FX2/FX2C", "FX2C"},
            {"FX3U", "FX3U"},
            {"FX3U/FX3UC", "FX3U"},
            {"FX3G", "FX3G"},
            {"FX3S", "FX3S"},
            {"Q2A(H)", "QnA"},
            {"Q2AS(H)", "QnA"},
            {"Q2A(H)-S1", "QnA"},
            {"Q2AS(H)-S1", "QnA"},
            {"Q3A", "QnA"},
            {"Q4A", "QnA"},
            {"Q4AR", "Q4AR"},
            {"Q00", "Q00_Q01"},
            {"Q00J", "Q00J"},
            {"Q01", "Q00_Q01"},
            {"Q02(H)", "Q"},
            {"Q02/Q02H", "Q"},
            {"Q06H", "Q"},
            {"Q12H", "Q"},
            {"Q25H", "Q"},
            {"Q25SS", "QSS"},
            {"Q02(H)-A", "Q02_H_A"},
            {"Q06H-A", "Q06H_A"},
            {"RemoteI/O", "RemoteIO"},
            {"QJ72(RemoteI/O)", "RemoteIO"},
            {"Q12PH", "QnPH"},
            {"Q25PH", "QnPH"},
            {"Q02PH", "QnPH"},
            {"Q06PH", "QnPH"},
            {"Q12PRH", "QnPRH"},
            {"Q25PRH", "QnPRH"},
            {"Q02U", "Q02U"},
            {"Q00UJ", "Q00UJ"},
            {"Q00U", "Q00U"},
            {"Q01U", "Q01U"},
            {"Q10UDH", "Q10UDH"},
            {"Q20UDH", "Q20UDH"},
            {"Q10UDEH", "Q10UDEH"},
            {"Q20UDEH", "Q20UDEH"},
            {"Q03UD", "Q03UD"},
            {"Q04UDH", "Q04UDH"},
            {"Q06UDH", "Q06UDH"},
            {"Q13UDH", "Q13UDH"},
            {"Q26UDH", "Q26UDH"},
            {"Q03UDE", "Q03UDE"},
            {"Q04UDEH", "Q04UDEH"},
            {"Q06UDEH", "Q06UDEH"},
            {"Q13UDEH", "Q13UDEH"},
            {"Q26UDEH", "Q26UDEH"},
            {"Q50UDEH", "Q50UDEH"},
            {"Q100UDEH", "Q100UDEH"},
            {"L02", "L02"},
            {"L02S", "L02S"},
            {"L26BT", "L26-BT"},
            {"L26", "L26"},
            {"L06", "L06"},
            {"Q03UDV", "Q03UDV"},
            {"Q04UDV", "Q04UDV"},
            {"Q06UDV", "Q06UDV"},
            {"Q13UDV", "Q13UDV"},
            {"Q26UDV", "Q26UDV"},
            {"Q04UDPV", "Q04UDPV"},
            {"Q06UDPV", "Q06UDPV"},
            {"Q13UDPV", "Q13UDPV"},
            {"Q26UDPV", "Q26UDPV"}
        };

        // 現在処理中のブロックタイプ定数
        private enum LibType
        {
            /// <summary>
            /// Selects which embedded resource ImportXml reads and whether ImportBlocks also builds
            /// the two MilName indexes; only MLib blocks reach those indexes.
            /// </summary>
            MLib,
            SLib
        }

        /// <summary>
        /// One of the two static tables, chosen once in the constructor and shared by every
        /// instance that picks it. Keys are CPU names as given to ImportLibs and values are section
        /// names matched in the XML; for example, the GID table maps "Q06H" to "Q".
        /// </summary>
        private Dictionary<string, string> cpuTypesDict;
        /// <summary>
        /// Maps a type name to a block, taken from both libraries; the first block seen for a name
        /// is kept.
        /// </summary>
        private Dictionary<string, XmlBlock> libIecFunDictionary;
        /// <summary>
        /// Maps a MilName to the first M-Lib block that declared it; IsMilFun tests membership in
        /// this set.
        /// </summary>
        private Dictionary<string, XmlBlock> libMilFunDictionary;
        /// <summary>
        /// Keyed by MilName followed by the operand count in decimal, so "ABC" with two operand
        /// assignments gives "ABC2". On a clash, ImportMilName keeps the block with more operand
        /// assignments other than -1.
        /// </summary>
        private Dictionary<string, XmlBlock> libMilFunParamDictionary;
        /// <summary>
        /// Set only when ImportLibs finds the CPU in the table; an unknown CPU leaves the previous
        /// value in place.
        /// </summary>
        private string currentCpu;

        public string CurrentCpu => currentCpu;

        /// <summary>
        /// true for GID
        /// false for GXW
        /// </summary>
        private bool ForGid = true;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public GidMLibSLib(bool forGid = true)
        {
            // Also decides which resource pair ImportXml reads: the GID pair or the Gxw2 pair.
            ForGid = forGid;
            cpuTypesDict = ForGid ? cpuTypesDictGid : cpuTypesDictGxw2;
        }

        /// <summary>
        /// 辞書初期化処理
        /// </summary>
        private void InitDictionaries()
        {
            // Each dictionary is created on first use and cleared on later imports, so an import
            // replaces the previous CPU's entries rather than adding to them; 1000 is only the
            // initial capacity.
            if (this.libIecFunDictionary == null)
            {
                this.libIecFunDictionary = new Dictionary<string, XmlBlock>(1000);
            }
            else
            {
                this.libIecFunDictionary.Clear();
            }

            if (this.libMilFunDictionary == null)
            {
                this.libMilFunDictionary = new Dictionary<string, XmlBlock>(1000);
            }
            else
            {
                this.libMilFunDictionary.Clear();
            }

            if (this.libMilFunParamDictionary == null)
            {
                this.libMilFunParamDictionary = new Dictionary<string, XmlBlock>(1000);
            }
            else
            {
                this.libMilFunParamDictionary.Clear();
            }
        }
        /// <summary>
        /// CPUに応じたMLibSLibを読み込む
        /// </summary>
        /// <param name="cpu">対象CPU</param>
        public void ImportLibs(string cpu)
        {
            // CPU別定義ファイル読み込み
            string section = null;
            // Clearing happens before the CPU check, so an unknown CPU leaves all three indexes
            // empty and every lookup then returns null or false.
            this.InitDictionaries();

            // SLib CPU定義ファイル
            if (this.cpuTypesDict.ContainsKey(cpu))
            {
                // Keys match exactly and case-sensitively, so "Q06H" is found but "q06h" is not; a
                // null cpu makes ContainsKey throw ArgumentNullException.
                section = this.cpuTypesDict[cpu];
                this.currentCpu = cpu;
            }

            if (!string.IsNullOrEmpty(section))
            {
                // M-Lib is imported first, so where both libraries define the same type name, the
                // M-Lib block is the one kept in the type-name index.
                this.ImportXml(LibType.MLib, section);
                this.ImportXml(LibType.SLib, section);
            }
        }
        /// <summary>
        /// 指定したセクションのLibsを読み込む
        /// </summary>
        /// <param name="section"></param>
        private void ImportLibsBySection(string section)
        {
            // Same steps as ImportLibs, but the section name is given directly, so the CPU table
            // is skipped and CurrentCpu is left untouched.
            this.InitDictionaries();

            if (!string.IsNullOrEmpty(section))
            {
                this.ImportXml(LibType.MLib, section);
                this.ImportXml(LibType.SLib, section);
            }
        }
        /// <summary>
        /// XmlをMLibSの辞書に格納
        /// </summary>
        /// <param name="libType">0:MLib, 1:SLib</param>
        /// <param name="cpu">CPU種別</param>
        private void ImportXml(LibType libType, string cpu)
        {
            XmlLib libStream;
            // The resource string is chosen from ForGid and libType and deserialized afresh on
            // every call; the cpu parameter here holds a section name, not a CPU name.
            using (var xmlReader = new System.IO.StringReader(ForGid?(libType == LibType.MLib ? Libs.MLib : Libs.SLib) : libType == LibType.MLib? Libs.Gxw2MLib:Libs.Gxw2SLib))
            {
                var xmlSerializer = new XmlSerializer(typeof(XmlLib));
                libStream = (XmlLib)xmlSerializer.Deserialize(xmlReader);
            }

            // Sections are visited in document order, and the type-name and MilName indexes keep
            // the first entry per key, so for those two indexes earlier matching sections win over
            // later ones.
            if (libStream.SectionObjects.Any())
            {
                try
                {
                    foreach (var xmlSection in libStream.SectionObjects)
                    {
                        if (this.SectionHasCpu(cpu, xmlSection))
                        {
                            foreach (var body in xmlSection.BodyList)
                            {
                                // BODY内のBLOCK
                                this.ImportBlocks(libType, body);
                            }
                        }
                    }
                }
                catch (ArgumentException)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// BODY内のBlockをDictionaryに取り込む
        /// </summary>
        /// <param name="xmlBody">対象XmlBody</param>
        private void ImportBlocks(LibType libType, XmlBody xmlBody)
        {
            // Only block elements are indexed; OfType filters out any inOutVariable objects in the
            // same body.
            var blocks = xmlBody.BodyType.BodyObjects.OfType<XmlBlock>();

            foreach (var block in blocks)
            {
                // An existing key is skipped instead of added, which avoids the ArgumentException
                // that Add throws on a duplicate key.
                if (!this.libIecFunDictionary.ContainsKey(block.TypeName))
                {
                    this.libIecFunDictionary.Add(block.TypeName, block);
                }

                // S-Lib blocks reach only the type-name index.
                if (libType == LibType.MLib)
                {
                    this.ImportMilName(block);
                }
            }
        }

        /// <summary>
        /// Finds the block's body information in its add data and registers the block under its
        /// MilName and under MilName plus operand count.
        /// </summary>
        private void ImportMilName(XmlBlock xmlBlock)
        {
            // addData parse
            var addData = xmlBlock.AddData.Data.FirstOrDefault(data => data.DataBlock.FirstOrDefault() is XmlBodyInformation);
            // The chosen data entry is the first one whose first DataBlock item is
            // XmlBodyInformation; a block without such an entry is left out of both MilName
            // indexes.
            if (addData != null)
            {
                var bodyInformation = addData.DataBlock.OfType<XmlBodyInformation>().FirstOrDefault();
                if (bodyInformation != null)
                {
                    // Stored on the block so that a later clash can read the operand list of the
                    // block already held in libMilFunParamDictionary through its BodyInformation.
                    xmlBlock.BodyInformation = bodyInformation;

                    if (!this.libMilFunDictionary.ContainsKey(bodyInformation.MilName))
                    {
                        this.libMilFunDictionary.Add(bodyInformation.MilName, xmlBlock);
                    }

                    // This count includes -1 entries, so two definitions of the same MilName with
                    // different list lengths get separate keys.
                    var name = bodyInformation.MilName + bodyInformation.OperandAssignmentList.Count.ToString();
                    if (!this.libMilFunParamDictionary.ContainsKey(name))
                    {
                        this.libMilFunParamDictionary.Add(name, xmlBlock);
                    }
                    //２つ以上ある場合
                    else
                    {
                        // When list lengths are equal, the block with more assigned operands
                        // (entries other than -1) replaces the stored one. For example, a stored
                        // {0, -1} counts 1 and a new {0, 1} counts 2, so the new block wins; a tie
                        // keeps the earlier block.
                        if (this.libMilFunParamDictionary[name].BodyInformation.OperandAssignmentList.Count(x => x != -1) < bodyInformation.OperandAssignmentList.Count(x => x != -1))
                        {
                            this.libMilFunParamDictionary[name] = xmlBlock;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sectionに含まれているCPUかどうか
        /// </summary>
        /// <param name="cpu">CPU種別</param>
        /// <param name="section">対象Section</param>
        /// <returns>true：取込OK</returns>
        private bool SectionHasCpu(string cpu, XmlSection section)
        {
            // A section named exactly "All" is imported for every section name.
            if (section.Section == "All")
            {
                // All列は無条件でインポート
                return true;
            }
            // Otherwise Section is treated as a comma-terminated list and tested by substring, so
            // a name matches only when a comma follows it. For "QnA,Q," the name "Q" matches
            // through "Q,", while a last entry without a trailing comma never matches.
            return section.Section.Contains(cpu + ",");
        }

        /// <summary>
        /// M-LibS定義を取得
        /// </summary>
        /// <param name="milName">PIMファンクション名</param>
        /// <param name="paramCount">PIMファンクションのパラメータ数</param>
        /// <returns>M-Lib定義、見つからない場合はnull</returns>
        public XmlBlock GetLibBlockFromMilName(string milName, int paramCount)
        {
            // The key is built exactly as in ImportMilName; TryGetValue leaves block null when the
            // key is absent, and that null is returned.
            this.libMilFunParamDictionary.TryGetValue(milName + paramCount.ToString(), out var block);
            return block;
        }

        /// <summary>
        /// ライブラリムを定義を取得
        /// </summary>
        /// <param name="name">ブロック名</param>
        /// <returns>S-Lib定義、見つからない場合はnull</returns>
        public XmlBlock GetLibBlock(string name)
        {
            // Looks up by block type name across both libraries; an absent name gives null.
            this.libIecFunDictionary.TryGetValue(name, out var block);
            return block;
        }

        /// <summary>
        /// ファンクション名がM-Libのファンクション名かどうかを取得
        /// </summary>
        /// <param name="name">ブロック名</param>
        /// <returns>true:含まれる</returns>
        public bool IsMilFun(string name)
        {
            // Tests the MilName index only, ignoring operand counts; true means some M-Lib block
            // declared this name.
            return this.libMilFunDictionary.ContainsKey(name);
        }
    }
}
