/*
 * Maps the ladder body of the XML export onto classes that XmlSerializer fills, and indexes every
 * element that has a localId so it can be looked up later. The serializer fills Item and addData
 * but never the lookup table. The caller must pass each deserialized item to AddToIIdDictionary,
 * which walks Children recursively, before LookupById returns anything. A block's Children are not
 * stored but parsed again from its addData on each access.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml
{
    // ラダーの XML 出力（PLCopen XML の body / LD）のうち、照合で読む要素。
    // 各要素は localId で引けるよう LdBody の辞書に登録される（IIdElement）。

    /// <summary>localId を持つ要素（子要素も localId で引ける）</summary>
    public interface IIdElement
    {
        ulong localId { get; }

        IIdElement[] Children { get; }
    }

    /// <summary>body（LD 本体と拡張データ）</summary>
    [XmlType(AnonymousType = true)]
    public class LdBody
    {
        /// <summary>
        /// Filled only by AddToIIdDictionary, since a private field is not touched by the
        /// serializer; it stays empty after deserialization alone.
        /// </summary>
        private readonly Dictionary<ulong, IIdElement> idDictionary = new Dictionary<ulong, IIdElement>();

        [XmlElement("LD", typeof(bodyLD))]
        public object Item { get; set; }

        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData { get; set; }

        /// <summary>要素とその子要素を localId で登録する</summary>
        public void AddToIIdDictionary(IIdElement elem)
        {
            // Assigning through the indexer means a later element with the same localId replaces
            // the earlier one instead of throwing.
            this.idDictionary[elem.localId] = elem;
            // Children must not be null here; the overrides in this file return an empty array
            // when there is nothing to list.
            foreach (IIdElement child in elem.Children)
            {
                this.AddToIIdDictionary(child);
            }
        }

        /// <summary>localId の要素を返す（無ければ false）</summary>
        public bool LookupById(ulong id, out IIdElement elem)
        {
            // On a miss this returns false and elem is null, so callers must check the result
            // before using elem.
            return this.idDictionary.TryGetValue(id, out elem);
        }
    }

    /// <summary>addData の data（name と任意の XML 一つ）</summary>
    public class addDataData
    {
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        [XmlAttribute]
        public string name { get; set; }
    }

    /// <summary>LD の要素の並び</summary>
    public class bodyLD
    {
        /// <summary>
        /// Each attribute binds one element name to a type, so Items holds a mix of these objects
        /// in document order and callers tell them apart by type.
        /// </summary>
        [XmlElement("comment", typeof(bodyFBDComment))]
        [XmlElement("block", typeof(bodyFBDBlock))]
        [XmlElement("inVariable", typeof(bodyFBDInVariable))]
        [XmlElement("outVariable", typeof(bodyFBDOutVariable))]
        [XmlElement("inOutVariable", typeof(bodyFBDInOutVariable))]
        [XmlElement("label", typeof(bodyFBDLabel))]
        [XmlElement("actionBlock", typeof(bodyFBDActionBlock))]
        [XmlElement("coil", typeof(bodyLDCoil))]
        [XmlElement("contact", typeof(bodyLDContact))]
        public object[] Items { get; set; }
    }

    /// <summary>localId を持つ要素の基底（子要素なし）</summary>
    public abstract class bodyIdElement : IIdElement
    {
        [XmlAttribute]
        public ulong localId { get; set; }

        [XmlIgnore]
        public virtual IIdElement[] Children
        {
            // A new empty array on every call, which ends the recursion in AddToIIdDictionary for
            // leaf elements.
            get { return new IIdElement[0]; }
        }
    }

    /// <summary>注釈・文（content の文字列）</summary>
    public class bodyFBDComment : bodyIdElement
    {
        [XmlAnyElement("content")]
        public XmlElement content { get; set; }
    }

    /// <summary>命令・ファンクション（ブロック）。仮引数は addData の parameterInformations にある</summary>
    public class bodyFBDBlock : bodyIdElement
    {
        /// <summary>
        /// Built once and shared by every block, so each Children access reuses it instead of
        /// constructing a serializer again.
        /// </summary>
        private static readonly XmlSerializer parameterSerializer = new XmlSerializer(typeof(parameterInformations));

        [XmlAttribute]
        public string typeName { get; set; }

        [XmlAttribute]
        public string instanceName { get; set; }

        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData { get; set; }

        [XmlIgnore]
        public override IIdElement[] Children
        {
            get
            {
                var children = new List<IIdElement>();
                // A null addData is treated as an empty list, so a block without one simply has no
                // children.
                foreach (var data in this.addData ?? new addDataData[0])
                {
                    // The name test is a substring match, so any data name containing
                    // parameterInformations is parsed, and entries missing either the element or
                    // the name are skipped.
                    if (data.Any == null || data.name == null || !data.name.Contains("parameterInformations"))
                    {
                        continue;
                    }
                    // The element's OuterXml is read back as a separate document whose root must
                    // be parameterInformations.
                    using (var sr = new StringReader(data.Any.OuterXml))
                    {
                        var infos = parameterSerializer.Deserialize(sr) as parameterInformations;
                        if (infos != null && infos.parameterInformation != null)
                        {
                            // Null entries are dropped so that the recursive registration never
                            // reads localId from null.
                            children.AddRange(infos.parameterInformation.Where(p => p != null));
                        }
                    }
                }
                // Every access deserializes new objects, so those registered in the dictionary are
                // not the same instances that a later Children call returns.
                return children.ToArray();
            }
        }
    }

    /// <summary>入力変数</summary>
    public class bodyFBDInVariable : bodyIdElement
    {
        public string expression { get; set; }
    }

    /// <summary>出力変数</summary>
    public class bodyFBDOutVariable : bodyIdElement
    {
        public string expression { get; set; }
    }

    /// <summary>入出力変数（引数）</summary>
    public class bodyFBDInOutVariable : bodyIdElement
    {
        public string expression { get; set; }
    }

    /// <summary>ラベル（ポインタ）</summary>
    public class bodyFBDLabel : bodyIdElement
    {
        [XmlAttribute]
        public string label { get; set; }
    }

    /// <summary>アクションブロック（IST の ST 文を持つアクション）</summary>
    public class bodyFBDActionBlock : bodyIdElement
    {
        [XmlElement("action")]
        public bodyFBDActionBlockAction[] action { get; set; }

        [XmlIgnore]
        public override IIdElement[] Children
        {
            // A missing action list gives no children, and each action is registered by its own
            // localId.
            get { return (this.action ?? new bodyFBDActionBlockAction[0]).Cast<IIdElement>().ToArray(); }
        }
    }

    /// <summary>アクション（inline の ST 文）</summary>
    public class bodyFBDActionBlockAction : bodyIdElement
    {
        public bodyFBDActionBlockActionInline inline { get; set; }
    }

    /// <summary>アクションの inline 本体</summary>
    public class bodyFBDActionBlockActionInline
    {
        [XmlAnyElement]
        public XmlElement Item { get; set; }
    }

    /// <summary>コイル</summary>
    public class bodyLDCoil : bodyIdElement
    {
        [XmlAttribute]
        public string variable { get; set; }
    }

    /// <summary>接点</summary>
    public class bodyLDContact : bodyIdElement
    {
        [XmlAttribute]
        public string variable { get; set; }

        [XmlAttribute]
        public bool negated { get; set; }

        /// <summary>
        /// When the attribute is absent the value stays at the enum default, none.
        /// </summary>
        [XmlAttribute]
        public edgeModifierType edge { get; set; }
    }

    /// <summary>接点のエッジ</summary>
    public enum edgeModifierType
    {
        /// <summary>
        /// As the first member, none is the value 0 and so the default.
        /// </summary>
        none,
        rising,
        falling,
    }
}
