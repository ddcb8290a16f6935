/*
 * Maps PLCopen-style body XML onto classes for XmlSerializer. A body holds one type element (FBD,
 * LD or SFC), and the element name picks the concrete XmlBodyTypeBase subclass. Each type holds a
 * mixed list of block and inOutVariable elements, kept in document order as
 * XmlGraphicalObjectsBase items. Graphical objects carry an id, a position and a size, and block
 * variables link through connection points to connections that refer to other objects by local id.
 * ShouldSerialize methods let the serializer leave default-valued attributes out when writing.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml
{
    /// <summary>
    /// PLCOpen XML Body v1.0
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("body")]
    public class XmlBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FBD", typeof(XmlBodyTypeFbd))]
        [System.Xml.Serialization.XmlElementAttribute("LD", typeof(XmlBodyTypeLd))]
        [System.Xml.Serialization.XmlElementAttribute("SFC", typeof(XmlBodyTypeSfc))]
        public XmlBodyTypeBase BodyType;
    }
    
    /// <summary>
    /// Bodyタイプ基底クラス
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(XmlBodyTypeFbd)), System.Xml.Serialization.XmlInclude(typeof(XmlBodyTypeLd)), System.Xml.Serialization.XmlInclude(typeof(XmlBodyTypeSfc))]
    public abstract class XmlBodyTypeBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("block", typeof(XmlBlock))]
        [System.Xml.Serialization.XmlElementAttribute("inOutVariable", typeof(XmlInOutVariable))]
        public List<XmlGraphicalObjectsBase> BodyObjects = new List<XmlGraphicalObjectsBase>();
    }

    /// <summary>
    /// PLCOpen XML Body FBD type v1.0
    /// </summary>
    public class XmlBodyTypeFbd : XmlBodyTypeBase {
    }

    /// <summary>
    /// PLCOpen XML Body LD type v1.0
    /// </summary>
    public class XmlBodyTypeLd : XmlBodyTypeBase {
    }

    /// <summary>
    /// PLCOpen XML Body SFC type v1.0
    /// </summary>
    public class XmlBodyTypeSfc : XmlBodyTypeBase {
    }

    /// <summary>
    /// グラフィック要素基底クラス
    /// </summary>
    public abstract class XmlGraphicalObjectsBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("localId")]
        public uint LocalId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("position")]
        public XmlPosition Position { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public uint Height;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public uint Width;

        /// <summary>
        /// XmlSerializer calls ShouldSerialize&lt;Member&gt; before writing that member, so a zero
        /// Height is left out. A written object never shows height="0", and reading an absent
        /// attribute gives 0 again.
        /// </summary>
        public bool ShouldSerializeHeight()
        {
            return this.Height != default(uint);
        }

        /// <summary>
        /// Same rule for width: 0 means the attribute is not written.
        /// </summary>
        public bool ShouldSerializeWidth()
        {
            return this.Width != default(uint);
        }
    }

    /// <summary>
    /// 座標クラス
    /// </summary>
    public class XmlPosition
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute("x")]
        public int X { get; set; }
        /// <summary>
        /// Coordinates are signed int, unlike the uint sizes, and an absent x or y attribute reads
        /// as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("y")]
        public int Y { get; set; }
    }


    /// <summary>
    /// 変数共通クラス
    /// </summary>
    public abstract class XmlVariable : XmlGraphicalObjectsBase
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("expression")]
        public string Expression = string.Empty;
    }

    /// <summary>
    /// InOut変数
    /// </summary>
    [System.Xml.Serialization.XmlRoot("inOutVariable")]
    public class XmlInOutVariable : XmlVariable
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("negatedIn")]
        public uint NegatedIn;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("edgeIn")]
        public uint EdgeIn;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("storageIn")]
        public uint StorageIn;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("negatedOut")]
        public uint NegatedOut;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("edgeOut")]
        public uint EdgeOut;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("storageOut")]
        public uint StorageOut;

        public bool ShouldSerializeNegatedIn()
        {
            return this.Height != default(uint);
        }

        public bool ShouldSerializeEdgeIn()
        {
            return this.Height != default(uint);
        }

        public bool ShouldSerializeStorageIn()
        {
            return this.Height != default(uint);
        }

        public bool ShouldSerializeNegatedOut()
        {
            return this.Height != default(uint);
        }

        public bool ShouldSerializeEdgeOut()
        {
            return this.Height != default(uint);
        }

        public bool ShouldSerializeStorageOut()
        {
            return this.Height != default(uint);
        }
    }

    /// <summary>
    /// where変数
    /// </summary>
    [System.Xml.Serialization.XmlRoot("variable")]
    public class XmlBlockVariable
    {
        /// <summary>
        /// Constants are static rather than instance data, so they never appear in the XML; they
        /// hold the EN and ENO formal parameter names as strings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public const string VarEn = "EN";

        [System.Xml.Serialization.XmlIgnore]
        public const string VarEno = "ENO";

        /// <summary>
        /// Starts empty rather than null, so a variable without a formalParameter attribute reads
        /// as an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("formalParameter")]
        public string FormalParameter = string.Empty;

        /// <summary>
        /// A plain bool attribute: XmlSerializer reads "true"/"false" or "1"/"0", and a missing
        /// attribute leaves it false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("negated")]
        public bool Negated;

        [System.Xml.Serialization.XmlAttribute("hidden")]
        public bool Hidden;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("connectionPointIn", IsNullable=false)]
        public XmlConnectionPointIn ConnectionPointIn;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("connectionPointOut", IsNullable=false)]
        public XmlConnectionPointOut ConnectionPointOut;

        /// <summary>
        /// Writes negated only when true, so the default false is omitted; ShouldSerializeHidden
        /// does the same for hidden.
        /// </summary>
        public bool ShouldSerializeNegated()
        {
            return this.Negated;
        }

        public bool ShouldSerializeHidden()
        {
            return this.Hidden;
        }
    }


    /// <summary>
    /// The XmlInclude entries register both subclasses, so the serializer knows them wherever this
    /// base type is declared. Both point kinds share the relPosition and expression child elements
    /// and the globalId attribute defined here.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(XmlConnectionPointIn))]
    [System.Xml.Serialization.XmlInclude(typeof(XmlConnectionPointOut))]
    public class XmlConnectionPointBase
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relPosition")]
        public XmlPosition RelativePos { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("expression", IsNullable=false)]
        public string Expression;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("globalId")]
        public uint GlobalId;
    }

    /// <summary>
    /// ConnectionPointIn
    /// </summary>
    [System.Xml.Serialization.XmlRoot("connectionPointIn")]
    public class XmlConnectionPointIn : XmlConnectionPointBase
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("connection", IsNullable=false)]
        public List<XmlConnection> Connection;
    }

    /// <summary>
    /// ConnectionPointOut
    /// </summary>
    [System.Xml.Serialization.XmlRoot("connectionPointOut")]
    public class XmlConnectionPointOut : XmlConnectionPointBase
    {
    }

    /// <summary>
    /// Connection
    /// </summary>
    [System.Xml.Serialization.XmlRoot("connection")]
    public class XmlConnection
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("refLocalId")]
        public uint RefLocalId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("formalParameter")]
        public string FormalParameter;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("position")]
        public XmlPosition Position { get; set; }

    }
}
