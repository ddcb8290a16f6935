/*
 * Classes that XmlSerializer fills from the XML of label (GVL) variable definitions. A
 * GlobalVarsIF holds VariableIF items, and each VariableIF holds a VarTypeIF, an initial value and
 * a list of VarAddDataIF entries with line number, comment, remark, system label and device
 * assignment parts. Some setters also work out display text while the XML is read: VarRemarkIF
 * turns formatted remark markup into plain text, and VarSysLabelIF turns relation and attribute
 * codes into resource strings. VarTypeIF relies on XmlChoiceIdentifier to record which type
 * element was present, and MakeTypeString builds a type string from that. Many properties are
 * marked XmlIgnore, so the serializer never sets them; apart from constructor defaults, nothing
 * here assigns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using XmlEncoding = System.String;
using Mileria.Taldero.Properties;

namespace Mileria.Taldero.VerifyData.GridItem.IF
{
    /// <summary>
    /// GVL要素
    /// Label-GVL要素
    /// </summary>
    public class VarAddDataIF : BaseIF
    {
        /// <summary>
        /// name属性
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// addData要素の種別
        /// </summary>
        [XmlIgnore]
        public int AddDataType { get; set; }

        /// <summary>
        /// handleUnknown属性
        /// </summary>
        [XmlAttribute("handleUnknown")]
        public string HandleUnknown { get; set; }

        /// <summary>
        /// variableLineNumber要素
        /// </summary>
        [XmlElement("variableLineNumber")]
        public VarLineNumIF VarLineNum { get; set; }

        /// <summary>
        /// variableFbInitialValue要素
        /// </summary>
        [XmlElement("variableFbInitialValue")]
        public VarFbIniValIF VarFbIniVal { get; set; }

        /// <summary>
        /// variableComments要素
        /// </summary>
        [XmlElement("variableComments")]
        public VarCmntsIF VarCmntList { get; set; }

        /// <summary>
        /// variableRemark要素
        /// </summary>
        [XmlElement("variableRemark")]
        public VarRemarkIF VarRemark { get; set; }

        /// <summary>
        /// variableSystemLabel要素
        /// </summary>
        [XmlElement("variableSystemLabel")]
        public VarSysLabelIF VarSysLabel { get; set; }

        /// <summary>
        /// variableExternalDeviceAccess要素
        /// </summary>
        [XmlElement("variableExternalDeviceAccess")]
        public VarExtDevAccessIF VarExtDevAccess { get; set; }

        /// <summary>
        /// variableStructDeviceAssignment要素
        /// </summary>
        [XmlElement("variableStructDeviceAssignment")]
        public VarStructDevAssignIF VarStructDevAssign { get; set; }

        /// <summary>
        /// variableFbDeviceAssignment要素
        /// </summary>
        [XmlElement("variableFbDeviceAssignment")]
        public VarFbDevAssignIF VarFbDevAssign { get; set; }

        /// <summary>
        /// variableDtv要素
        /// </summary>
        [XmlElement("variableDtv")]
        public VarDtvIF VarDtv { get; set; }
    }

    /// <summary>
    /// data-GVL要素
    /// Label-GVL要素
    /// </summary>
    public class GlobalVarsIF : BaseIF
    {
        /// <summary>
        /// name属性
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// constant属性
        /// </summary>
        [XmlAttribute("constant")]
        public bool Constant { get; set; }

        /// <summary>
        /// retain属性
        /// </summary>
        [XmlAttribute("retain")]
        public bool Retain { get; set; }

        /// <summary>
        /// variable要素
        /// </summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }

        /// <summary>
        /// ローカルラベルデータ
        /// </summary>
        [XmlIgnore]
        public GlobalVarsIF PairGlobalLabelData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GlobalVarsIF()
        {
            // XmlSerializer builds the object through this constructor and then sets only the
            // attributes that are present, so a missing constant or retain attribute reads as
            // false.
            Constant = false;
            Retain = false;
        }
    }

    /// <summary>
    /// variableLineNumber要素
    /// Label-GVL要素
    /// </summary>
    public class VarLineNumIF : BaseIF
    {
        /// <summary>
        /// number属性
        /// </summary>
        [XmlAttribute("number")]
        public int Number { get; set; }
    }

    /// <summary>
    /// Range要素
    /// 配列 - Signed型 - 添字
    /// </summary>
    public class RangeSignedIF : BaseIF
    {
        /// <summary>
        /// lower属性
        /// </summary>
        [XmlAttribute("lower")]
        public string Lower { get; set; }

        /// <summary>
        /// upper属性
        /// </summary>
        [XmlAttribute("upper")]
        public string Upper { get; set; }
    }

    /// <summary>
    /// initialValue要素
    /// </summary>
    public class InitialValueIF : BaseIF
    {
        /// <summary>
        /// simpleValue要素
        /// </summary>
        [XmlElement("simpleValue")]
        public SimpleValueIF SimpleValue { get; set; }
    }

    /// <summary>
    /// type - array要素
    /// Label-GVL要素
    /// </summary>
    public class TypeArrayIF : BaseIF
    {
        /// <summary>
        /// dimension要素
        /// </summary>
        [XmlElement("dimension")]
        public List<RangeSignedIF> Dimension { get; set; }

        /// <summary>
        /// baseType要素
        /// </summary>
        [XmlElement("baseType")]
        public VarTypeIF ArrayTypeName { get; set; }
    }

    /// <summary>
    /// type - derived要素
    /// Label-GVL要素
    /// </summary>
    public class TypeDerivedIF : BaseIF
    {
        /// <summary>
        /// name属性
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// type - string要素
    /// Label-GVL要素
    /// </summary>
    public class TypeStringIF : BaseIF
    {
        /// <summary>
        /// length属性
        /// </summary>
        [XmlAttribute("length")]
        public string Length { get; set; }
    }

    /// <summary>
    /// type - wstring要素
    /// Label-GVL要素
    /// </summary>
    public class TypeWstringIF : BaseIF
    {
        /// <summary>
        /// length属性
        /// </summary>
        [XmlAttribute("length")]
        public string Length { get; set; }
    }

    /// <summary>
    /// variableRemark要素
    /// Label-GVL要素
    /// </summary>
    public class VarRemarkIF : BaseIF
    {
        /// <summary>
        /// テキスト要素(制約対応)
        /// </summary>
        [XmlAnyElement]
        public XmlElement Html
        {
            // The getter always returns null, so serializing this object writes no remark element
            // back out; the text is kept only in Remark.
            get { return null; }
            set
            {
                // This setter runs while the XML is read, and it gets whatever child element
                // XmlAnyElement did not match to another member.
                string textString = string.Empty;
                // ReadFormattedTextElement, from BaseIF, turns the received element into the text
                // passed back in textString.
                this.ReadFormattedTextElement(value, out textString);
                // Remark is the only place this remark text is stored, since Html returns nothing.
                Remark = textString;
            }
        }

        /// <summary>
        /// 変数備考格納用変数
        /// </summary>
        [XmlIgnore]
        public string Remark { get; set; }      //備考

    }

    /// <summary>
    /// variableSystemLabel要素
    /// Label-GVL要素
    /// </summary>
    public class VarSysLabelIF : BaseIF
    {
        /// <summary>
        /// Keeps the raw relation code as read. SysLblRelation keeps the display text worked out
        /// from it.
        /// </summary>
        private string relation;

        /// <summary>
        /// Keeps the raw attribute code as read. SysLblAttribute keeps the display text worked out
        /// from it.
        /// </summary>
        private string attribute;

        /// <summary>
        /// relation属性
        /// </summary>
        [XmlAttribute("relation")]
        public string Relation
        {
            get { return relation; }
            set
            {
                // The raw value is stored first, so the getter returns exactly what the XML held,
                // even when it is a code that is not recognised.
                relation = value;
                // The match is exact and case-sensitive: "public" gives the public resource text,
                // but "Public" falls to the default case. When the relation attribute is absent,
                // this setter never runs and SysLblRelation stays null rather than empty.
                switch (value)
                {
                    // 注：Relationの照らし合わせ正解データを格納
                    case "public":
                        SysLblRelation = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLRELATION_PUBLIC;
                        break;
                    case "reference":
                        SysLblRelation = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLRELATION_REFERENCE;
                        break;
                    // Any other code, and also a null value, clears SysLblRelation to an empty
                    // string.
                    default:
                        SysLblRelation = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// name属性
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// attribute属性
        /// </summary>
        [XmlAttribute("attribute")]
        public string Attribute
        {
            get { return attribute; }
            set
            {
                attribute = value;
                // Like Relation, this maps the exact codes global, local, share, link and inOut to
                // resource text. When the attribute is absent, the setter does not run and
                // SysLblAttribute keeps its earlier value, which is null on a new object.
                switch (value)
                {
                    // 注：Attributeの照らし合わせ用正解データを格納
                    case "global":
                        SysLblAttribute = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE_GLOBAL;
                        break;
                    case "local":
                        SysLblAttribute = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LOCAL;
                        break;
                    case "share":
                        SysLblAttribute = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE_SHARE;
                        break;
                    case "link":
                        SysLblAttribute = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LINK;
                        break;
                    case "inOut":
                        SysLblAttribute = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_SYSLBLATTRIBUTE_INOUT;
                        break;
                    // Any code that is not recognised, including null, gives an empty
                    // SysLblAttribute.
                    default:
                        SysLblAttribute = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// システムラベルの種別
        /// </summary>
        [XmlIgnore]
        public string SysLblRelation { get; set; }

        /// <summary>
        /// システムラベルの属性
        /// </summary>
        [XmlIgnore]
        public string SysLblAttribute { get; set; }
    }

    /// <summary>
    /// choice要素 - type要素
    /// Label-GVL要素
    /// </summary>
    public class VarTypeIF : BaseIF
    {
        /// <summary>
        /// BOOL/WORD/DWORD/INT/DINT/REAL/LREAL/TIME/string/wstring/derived/array要素
        /// </summary>
        [XmlElement("BOOL", typeof(object))]
        [XmlElement("WORD", typeof(object))]
        [XmlElement("DWORD", typeof(object))]
        [XmlElement("INT", typeof(object))]
        [XmlElement("DINT", typeof(object))]
        [XmlElement("REAL", typeof(object))]
        [XmlElement("LREAL", typeof(object))]
        [XmlElement("TIME", typeof(object))]
        [XmlElement("string", typeof(TypeStringIF))]
        [XmlElement("wstring", typeof(TypeWstringIF))]
        [XmlElement("derived", typeof(TypeDerivedIF))]
        [XmlElement("array", typeof(TypeArrayIF))]
        [XmlChoiceIdentifier("TypeName")]
        public object TypeItem { get; set; }

        /// <summary>
        /// choice組合せ用のEnum型 データ型格納用プロパティ
        /// </summary>
        [XmlIgnore]
        public ChoiceType TypeName { get; set; }

        /// <summary>
        /// データ型文字列を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public string TypeNameString { get; set; }

        /// <summary>
        /// データ型生成メソッド
        /// </summary>
        /// <returns>データ型文字列</returns>
        public string MakeTypeString()
        {
            // Builds the text in two parts: a primitive prefix from GetTypeString, then a suffix
            // that depends on TypeName. The result is cached in TypeNameString.
            System.Text.StringBuilder typeString = new StringBuilder();

            // プリミティブ型
            string typePrimitive = GetTypeString(TypeName);
            // For derived and array the prefix is empty, so their branches below write the whole
            // text. For BOOL through TIME there is no suffix, so the prefix alone is the result.
            typeString.Append(typePrimitive);

            // string, wstringの場合
            if (ChoiceType.@string == TypeName)
            {
                // This relies on TypeItem being a TypeStringIF whenever TypeName is string, which
                // the XmlElement and XmlChoiceIdentifier pairs set up. For a length of 32 the
                // result is the IDS_LABEL_DATATYPE_STRING text followed by "(32)".
                TypeStringIF item = TypeItem as TypeStringIF;
                typeString.Append("(" + item.Length + ")");
            }
            else if (ChoiceType.wstring == TypeName)
            {
                // The wstring case works in the same way as string, with its own resource prefix
                // and the length in brackets.
                TypeWstringIF item = TypeItem as TypeWstringIF;
                typeString.Append("(" + item.Length + ")");
            }
            // derivedを場合
            else if (ChoiceType.derived == TypeName)
            {
                // There is no prefix here, so the text is either the system structure text or the
                // raw derived name.
                TypeDerivedIF item = TypeItem as TypeDerivedIF;
                // システム構造型の場合、当該の文字列に変換して出力
                string replaceString = GetSystemStructString(item.Name);
                // An empty result from GetSystemStructString means the name is not one of the
                // listed system structures, so the name is written as it is. A null name is
                // appended as nothing.
                if (string.IsNullOrEmpty(replaceString) == true)
                {
                    // ユーザー構造型の場合、そのまま出力
                    replaceString = item.Name;
                }
                // Only one of the two texts is ever appended: either the system structure text or
                // the user's own type name.
                typeString.Append(replaceString);
            }
            // arrayの場合
            else if (ChoiceType.array == TypeName)
            {
                // The array element text comes from calling MakeTypeString on the baseType, so a
                // nested array type is built by the same method. That call also sets
                // TypeNameString on the inner VarTypeIF.
                TypeArrayIF item = TypeItem as TypeArrayIF;
                // データ型のプリミティブ型を取得し、出力
                string arrayType = item.ArrayTypeName.MakeTypeString();
                // The bracket is opened before the dimensions are added, so an array with an empty
                // Dimension list still gives "type()".
                typeString.Append(arrayType + "(");
                // 配列の定数のLower値、Upper値を、Lower..Upperの形式で出力
                for (int dimensionCount = 0; dimensionCount < item.Dimension.Count; dimensionCount++)
                {
                    // A comma goes before every dimension except the first, so there is no
                    // trailing comma.
                    if (dimensionCount != 0)
                    {
                        typeString.Append(",");
                    }
                    // Lower and Upper are joined exactly as they appear in the XML, which may be a
                    // constant name rather than a number. For an INT base type with dimensions
                    // 0..9 and 1..3, the result is the INT resource text followed by
                    // "(0..9,1..3)".
                    typeString.Append(item.Dimension[dimensionCount].Lower + ".."
                        + item.Dimension[dimensionCount].Upper);
                }
                typeString.Append(")");
            }
            // Each call overwrites the cached TypeNameString, so it holds the text from the most
            // recent call.
            TypeNameString = typeString.ToString();

            return TypeNameString;
        }

        /// <summary>
        /// ローカルラベルデータのデータ型文字列を作成するメソッド
        /// </summary>
        /// <param name="dataType">シリアライズから取得したデータ型</param>
        /// <returns>作成したデータ型文字列</returns>
        protected string GetTypeString(ChoiceType dataType)
        {
            // Starts empty so that any type without a fixed primitive text returns an empty
            // string.
            string returnString = string.Empty;
            switch (dataType)
            {
                case ChoiceType.BOOL:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_BIT;
                    break;
                case ChoiceType.WORD:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_WORD;
                    break;
                case ChoiceType.DWORD:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_DWORD;
                    break;
                case ChoiceType.INT:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_INT;
                    break;
                case ChoiceType.DINT:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_DINT;
                    break;
                case ChoiceType.REAL:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_REAL;
                    break;
                case ChoiceType.LREAL:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_LREAL;
                    break;
                case ChoiceType.TIME:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_TIME;
                    break;
                case ChoiceType.@string:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_STRING;
                    break;
                case ChoiceType.wstring:
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_WSTRING;
                    break;
                // Derived and array types get no prefix; MakeTypeString writes their text itself.
                case ChoiceType.derived:
                    break;
                case ChoiceType.array:
                    break;
                default:
                    break;
            }
            return returnString;
        }

        /// <summary>
        /// システム構造型チェック&amp;データ型文字列作成のメソッド
        /// </summary>
        /// <param name="dataType">シリアライズから取得したデータ型</param>
        /// <returns>データ表示用の文字列</returns>
        protected string GetSystemStructString(string dataType)
        {
            string returnString = string.Empty;
            // The match is exact and case-sensitive against seven system structure names; for
            // example "TIMER" gives the IDS_LABEL_DATATYPE_TIMER text, while "Timer" does not
            // match.
            switch (dataType)
            {
                case "POINTER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_POINTER;
                    break;
                case "TIMER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_TIMER;
                    break;
                case "COUNTER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_COUNTER;
                    break;
                case "LCOUNTER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_LCOUNTER;
                    break;
                case "RETENTIVETIMER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_RETENTIVETIMER;
                    break;
                case "LRETENTIVETIMER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_LRETENTIVETIMER;
                    break;
                case "LTIMER":
                    returnString = Mileria.Taldero.Properties.Resources.IDS_LABEL_DATATYPE_LTIMER;
                    break;
                // An empty return tells MakeTypeString to use the derived name unchanged.
                default:
                    // システム構造型ではない場合は処理なし
                    break;
            }
            return returnString;
        }
    }

    /// <summary>
    /// variable要素
    /// Label-GVL要素
    /// </summary>
    public class VariableIF : BaseIF
    {
        /// <summary>
        /// name属性
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// address属性
        /// </summary>
        [XmlAttribute("address")]
        public string Address { get; set; }

        /// <summary>
        /// consistencyCheck属性
        /// </summary>
        [XmlAttribute("consistencyCheck")]
        public bool ConsistencyCheck { get; set; }

        /// <summary>
        /// type要素－type要素
        /// </summary>
        [XmlElement("type")]
        public VarTypeIF VarType { get; set; }

        /// <summary>
        /// initialValue要素
        /// </summary>
        [XmlElement("initialValue")]
        public InitialValueIF InitialValue { get; set; }

        /// <summary>
        /// addData要素
        /// </summary>
        [XmlArray("addData")]
        [XmlArrayItem("data")]
        public List<VarAddDataIF> VarAddDataList { get; set; }

        /// <summary>
        /// クラスを格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public string Class { get; set; }

        /// <summary>
        /// データ型を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public string DataType { get; set; }

        /// <summary>
        /// 行を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public int LineNumber { get; set; }

        /// <summary>
        /// 初期値を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public string InitialVal { get; set; }

        /// <summary>
        /// 定数値を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public string ConstVal { get; set; }

        /// <summary>
        /// 変数コメント格納用プロパティ
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Dictionary<int, string>> VarCmntDic { get; set; }

        /// <summary>
        /// 変数備考格納用変数
        /// </summary>
        [XmlIgnore]
        public string Remark { get; set; }

        /// <summary>
        /// SysLblRelation
        /// </summary>
        [XmlIgnore]
        public string SysLblRelation { get; set; }

        /// <summary>
        /// SysLblName
        /// </summary>
        [XmlIgnore]
        public string SysLblName { get; set; }

        /// <summary>
        /// SysLblAttribute
        /// </summary>
        [XmlIgnore]
        public string SysLblAttribute { get; set; }

        /// <summary>
        /// 外部装置アクセス格納用プロパティ
        /// </summary>
        [XmlIgnore]
        public string ExAccess { get; set; }

        /// <summary>
        /// ローカルラベルデータに存在する構造体定義を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public VarStructDevAssignIF VarStructDevAssign { get; set; }

        /// <summary>
        /// 変数IECDataType格納用プロパティ
        /// </summary>
        [XmlIgnore]
        public string IsDtv { get; set; }

        /// <summary>
        /// 変数HandleUnknown格納用プロパティ
        /// </summary>
        [XmlIgnore]
        public string HNE { get; set; }

        /// <summary>
        /// ファンクションブロック初期値の構造体定義を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public VarFbIniValIF FbIniVal { get; set; }

        /// <summary>
        /// ファンクションブロックデバイス割付情報の構造体定義を格納するプロパティ
        /// </summary>
        [XmlIgnore]
        public VarFbDevAssignIF FbDevAssign { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VariableIF()
        {
            // The constructor sets these defaults before the serializer applies any attributes.
            LineNumber = 0;
            // ConsistencyCheck starts as true, so a variable without a consistencyCheck attribute
            // is read as true, while an explicit "false" sets it to false.
            ConsistencyCheck = true;
            // ExAccess and IsDtv start with the resource text for an invalid item, and keep it
            // unless other code assigns a value.
            ExAccess = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
            IsDtv = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
            // SysLblRelation starts as an empty string, while SysLblName and SysLblAttribute start
            // as null.
            SysLblRelation = string.Empty;
        }
    }
}
