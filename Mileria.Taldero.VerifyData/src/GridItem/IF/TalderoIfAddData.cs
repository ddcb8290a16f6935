using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.GridItem.IF
{
    // Elements of the exported project XML that TalderoIfCoreData/gridItemDef name and the label and
    // device comment diff managers read: the project's addData blocks, the device comment lists,
    // the POU and data type declarations, structure members and FB initial values.

    /// <summary> プロジェクト追加データ（addData/data） </summary>
    public class ProjAddDataIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("handleUnknown")]
        public string HandleUnknown { get; set; }

        /// <summary> デバイスコメントリスト群 </summary>
        [XmlArray("deviceCommentLists")]
        [XmlArrayItem("deviceCommentList")]
        public List<DevCmntListIF> DevCmntLists { get; set; }
    }

    /// <summary> デバイスコメントリスト（名前付き） </summary>
    public class DevCmntListIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("device")]
        public List<DeviceIF> DeviceList { get; set; }
    }

    /// <summary> デバイスとそのコメント </summary>
    public class DeviceIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("comment")]
        public List<CommentIF> CommentList { get; set; }
    }

    /// <summary> POU宣言 </summary>
    public class PouIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("pouType")]
        public string PouType { get; set; }

        [XmlElement("interface")]
        public InterfaceIF Interface { get; set; }
    }

    /// <summary> データ型宣言 </summary>
    public class DataTypeIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("baseType")]
        public BaseTypeIF BaseType { get; set; }
    }

    /// <summary> インタフェース追加データ（公開変数） </summary>
    public class InterfaceAddDataIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("publicVars")]
        public List<PublicVarsIF> PublicVarsList { get; set; }
    }

    /// <summary> 構造体メンバのデバイス割付 </summary>
    public class StructMemberIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("address")]
        public string Address { get; set; }

        [XmlElement("struct")]
        public VarStructDevAssignIF VarStructDevAssign { get; set; }
    }

    /// <summary> FB変数の初期値 </summary>
    public class FbIniVarIF : BaseIF
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlElement("fb")]
        public VarFbIniValIF VarFbIniVal { get; set; }
    }

    /// <summary> データ型のchoice要素名（XmlChoiceIdentifier） </summary>
    public enum ChoiceType
    {
        BOOL,
        WORD,
        DWORD,
        INT,
        DINT,
        REAL,
        LREAL,
        TIME,
        @string,
        wstring,
        derived,
        array,
    }
}
