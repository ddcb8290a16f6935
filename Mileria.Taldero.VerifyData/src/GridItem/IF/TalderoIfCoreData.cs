using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.GridItem.IF
{
    /// <summary> XMLデータ共通基底IF </summary>
    public class BaseIF
    {
        /// <summary> HTMLネームスペース文字列 </summary>
        public const string HtmlNamespace = "http://www.w3.org/1999/xhtml";

        /// <summary> 対になる要素のインデックス </summary>
        [XmlIgnore]
        public int PairIndex { get; set; }

        /// <summary> 差分結果リスト </summary>
        [XmlIgnore]
        public List<GridItemDiffManager.GridDiffResult> Results { get; set; }

        /// <summary> 基底IF：初期化</summary>
        public BaseIF()
        {
            // -1 means no partner element has been matched on the other side yet; a real pair uses
            // a non-negative index.
            this.PairIndex = -1;
            this.Results = new List<GridItemDiffManager.GridDiffResult>();
        }

        /// <summary> HTML形式の要素からテキストを読み出す </summary>
        /// <param name="formattedText">読出し対象要素</param>
        /// <param name="text">読み出したテキスト</param>
        /// <returns>HTMLネームスペース以外の要素の場合はfalse</returns>
        public bool ReadFormattedTextElement(XmlElement formattedText, out string text)
        {
            bool result = true;
            text = string.Empty;

            // A missing element gives empty text and true; only an element outside the XHTML
            // namespace is reported as false.
            if (formattedText != null)
            {
                if (formattedText.NamespaceURI.Equals(HtmlNamespace, StringComparison.InvariantCulture))
                {
                    text = formattedText.InnerText;
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }
    }

    /// <summary> デバイスコメント情報 </summary>
    public class DevCmntIF : BaseIF
    {
        /// <summary> 並び順 </summary>
        [XmlIgnore]
        public int OrderIndex { get; set; }

        /// <summary> デバイスコメントのディクショナリ </summary>
        [XmlIgnore]
        public Dictionary<int, string> DicDevCmnt { get; set; }

        /// <summary> デバイスコメント情報：初期化</summary>
        public DevCmntIF()
        {
            this.DicDevCmnt = new Dictionary<int, string>();
        }
    }

    /// <summary> プロジェクト情報 </summary>
    public class ProjectIF : BaseIF
    {
        /// <summary> インスタンス </summary>
        [XmlElement("instances")]
        public InstancesIF Instances { get; set; }

        /// <summary> 追加データ </summary>
        [XmlArray("addData")]
        [XmlArrayItem("data")]
        public List<ProjAddDataIF> ProjAddData { get; set; }

        /// <summary> 型データ </summary>
        [XmlElement("types")]
        public ProjTypesIF ProjTypes { get; set; }

        /// <summary>変数リスト</summary>
        [XmlIgnore]
        public List<VariableIF> VariableList { get; set; }

        /// <summary>デバイス名をキーとしてデバイスコメント情報を管理するディクショナリ</summary>
        [XmlIgnore]
        public Dictionary<string, DevCmntIF> DicDevice { get; set; }
    }

    /// <summary> 型データ情報 </summary>
    public class ProjTypesIF : BaseIF
    {
        /// <summary> POU情報 </summary>
        [XmlArray("pous")]
        [XmlArrayItem("pou")]
        public List<PouIF> PouList { get; set; }

        /// <summary> データ型情報 </summary>
        [XmlArray("dataTypes")]
        [XmlArrayItem("dataType")]
        public List<DataTypeIF> DataTypeList { get; set; }
    }

    /// <summary> インスタンス情報 </summary>
    public class InstancesIF : BaseIF
    {
        /// <summary>構成情報リスト </summary>
        [XmlArray("configurations")]
        [XmlArrayItem("configuration")]
        public List<ConfigurationIF> Configurations { get; set; }
    }

    /// <summary> 構成情報 </summary>
    public class ConfigurationIF : BaseIF
    {
        /// <summary>グローバル変数リスト </summary>
        [XmlElement("globalVars")]
        public List<GlobalVarsIF> GlobalVarsList { get; set; }
    }

    /// <summary> 基本型情報 </summary>
    public class BaseTypeIF : BaseIF
    {
        /// <summary> 構造体リスト </summary>
        [XmlElement("struct")]
        public List<StructIF> StructList { get; set; }
    }

    /// <summary> 構造情報 </summary>
    public class StructIF : BaseIF
    {
        /// <summary> 変数リスト</summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }
    }

    /// <summary> インタフェース情報 </summary>
    public class InterfaceIF : BaseIF
    {
        /// <summary> ローカル変数リスト </summary>
        [XmlElement("localVars")]
        public List<LocalVarsIF> LocalVarsList { get; set; }

        /// <summary> 出力変数リスト </summary>
        [XmlElement("outputVars")]
        public List<OutputVarsIF> OutputVarsList { get; set; }

        /// <summary> 入力変数リスト </summary>
        [XmlElement("inputVars")]
        public List<InputVarsIF> InputVarsList { get; set; }

        /// <summary> 入出力変数リスト </summary>
        [XmlElement("inOutVars")]
        public List<InOutVarsIF> InOutVarsList { get; set; }

        /// <summary> 追加データ </summary>
        [XmlArray("addData")]
        [XmlArrayItem("data")]
        public List<InterfaceAddDataIF> InterfaceAddDataList { get; set; }
    }

    /// <summary> ローカル変数リスト </summary>
    public class LocalVarsIF : BaseIF
    {
        /// <summary> constant化</summary>
        [XmlAttribute("constant")]
        public bool Constant { get; set; }

        /// <summary> retain</summary>
        [XmlAttribute("retain")]
        public bool Retain { get; set; }

        /// <summary> 変数リスト</summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }

        /// <summary> ローカル変数リスト制御：初期化</summary>
        public LocalVarsIF()
        {
            this.Constant = false;
            this.Retain = false;
        }
    }

    /// <summary> 出力変数リスト情報 </summary>
    public class OutputVarsIF : BaseIF
    {
        /// <summary> retain</summary>
        [XmlAttribute("retain")]
        public bool Retain { get; set; }

        /// <summary> 出力パラメータ</summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }

        /// <summary> 出力変数リスト制御：初期化</summary>
        public OutputVarsIF()
        {
            this.Retain = false;
        }
    }

    /// <summary> パブリック変数リスト </summary>
    public class PublicVarsIF : BaseIF
    {
        /// <summary> retain</summary>
        [XmlAttribute("retain")]
        public bool Retain { get; set; }

        /// <summary>変数リスト </summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }

        /// <summary> パブリック変数リスト制御：初期化</summary>
        public PublicVarsIF()
        {
            this.Retain = false;
        }
    }

    /// <summary> 入出力変数リスト情報 </summary>
    public class InOutVarsIF : BaseIF
    {
        /// <summary>入出力パラメータ </summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }
    }

    /// <summary> 入力変数リスト情報 </summary>
    public class InputVarsIF : BaseIF
    {
        /// <summary>入力パラメータ </summary>
        [XmlElement("variable")]
        public List<VariableIF> VariableList { get; set; }
    }

    /// <summary> コメント情報 </summary>
    public class VarCmntsIF : BaseIF
    {
        /// <summary> コメント情報の登録単位 </summary>
        [XmlElement("comment")]
        public List<CommentIF> CommentList { get; set; }

        /// <summary> 配列要素コメントリスト </summary>
        [XmlArray("array")]
        [XmlArrayItem("element")]
        public List<ArrayCommentIF> ArrayCommentList { get; set; }

        /// <summary> ビットコメントリスト </summary>
        [XmlElement("bit")]
        public List<BitCommentIF> BitCommentList { get; set; }
    }

    /// <summary> コメント情報 </summary>
    public class CommentIF : BaseIF
    {
        /// <summary> コメント番号 </summary>
        [XmlAttribute("number")]
        public int Number { get; set; }

        /// <summary> HTML形式のコメント要素 </summary>
        /// <returns></returns>
        [XmlAnyElement]
        public XmlElement Html
        {
            // Returning null keeps the serializer from writing the element back; this model is
            // read only from files, never written.
            get
            {
                // シリアライズ時は何もしない
                return null;
            }
            set
            {
                // デシリアライズ時にハンドリング
                string wkComment = string.Empty;

                // コメント読出し
                this.ReadFormattedTextElement(value, out wkComment);

                // 読み出した結果を格納する
                this.Comment = wkComment;
            }
        }

        /// <summary> コメント文字列 </summary>
        [XmlIgnore]
        public string Comment { get; private set; }
    }

    /// <summary> Array型コメント情報 </summary>
    public class ArrayCommentIF : BaseIF
    {
        /// <summary> 配列インデックス </summary>
        [XmlAttribute("index")]
        public long Index { get; set; }

        /// <summary> 配列要素コメントリスト </summary>
        [XmlElement("element")]
        public List<ArrayCommentIF> ArrayCommentList { get; set; }

        /// <summary> コメントリスト </summary>
        [XmlElement("comment")]
        public List<CommentIF> CommentList { get; set; }

        /// <summary> ビットコメントリスト </summary>
        [XmlElement("bit")]
        public List<BitCommentIF> BitCommentList { get; set; }
    }

    /// <summary> ビットアサインコメント情報 </summary>
    public class BitCommentIF : BaseIF
    {
        /// <summary> ビット位置 </summary>
        [XmlAttribute("index")]
        public int BitPosition { get; set; }

        /// <summary> コメントリスト </summary>
        [XmlElement("comment")]
        public List<CommentIF> CommentList { get; set; }
    }

    /// <summary> 配列要素情報 </summary>
    public class ArrayElementIF : BaseIF
    {
        /// <summary> 配列インデックス</summary>
        [XmlAttribute("index")]
        public int Index { get; set; }

        /// <summary> 構造体メンバリスト </summary>
        [XmlElement("member")]
        public List<StructMemberIF> StructMemberList { get; set; }

        /// <summary> 配列要素リスト </summary>
        [XmlElement("element")]
        public List<ArrayElementIF> ArrayElementList { get; set; }
    }

    /// <summary> 間接構造体 </summary>
    public class StructArrayIF : BaseIF
    {
        /// <summary> Word配列紐付アドレス：間接配列使用アドレス部分 </summary>
        [XmlAttribute("wordAddress")]
        public string WordAddress { get; set; }

        /// <summary> Word配列オフセットアドレス：間接配列使用オフセットアドレス部分 </summary>
        [XmlAttribute("wordOffset")]
        public string WordOffset { get; set; }

        /// <summary> Bit配列紐付アドレス：間接配列使用アドレス部分 </summary>
        [XmlAttribute("bitAddress")]
        public string BitAddress { get; set; }

        /// <summary> Bit配列オフセットアドレス：間接配列使用オフセットアドレス部分 </summary>
        [XmlAttribute("bitOffset")]
        public string BitOffset { get; set; }

        private bool m_IsBitDesignation;

        /// <summary>　Bit指定紐付行要素： ※表示制御用 </summary>
        [XmlAttribute("isBitDesignation")]
        public bool IsBitDesignation
        {
            get { return this.m_IsBitDesignation; }
            set
            {
                // The display string is set along with the flag so the grid can show valid or
                // invalid without converting the bool again; the constructor sets the invalid text
                // in case the attribute is absent and this setter never runs.
                this.m_IsBitDesignation = value;
                if (value)
                {
                    this.IsWordUseBit = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_VALID;
                }
                else
                {
                    this.IsWordUseBit = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
                }
            }
        }

        /// <summary> Bit指定紐付行要素のグリッド表示文字：有効/無効 </summary>
        [XmlIgnore]
        public string IsWordUseBit { get; set; }

        /// <summary> 配列要素リスト </summary>
        [XmlElement("element")]
        public List<ArrayElementIF> ArrayElementList { get; set; }

        /// <summary> 間接変数リスト制御：初期化</summary>
        public StructArrayIF()
        {
            this.IsWordUseBit = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
        }
    }

    /// <summary> FB型割付変数情報</summary>
    public class FbAssignVarIF : BaseIF
    {
        /// <summary> 変数名 </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary> アドレス </summary>
        [XmlAttribute("address")]
        public string Address { get; set; }

        /// <summary> FB間割付宣言：FB間割付 記述用</summary>
        [XmlElement("fb")]
        public VarFbDevAssignIF VarFbDevAssign { get; set; }

        /// <summary> struct間割付宣言：Struct間割付 記述用</summary>
        [XmlElement("struct")]
        public VarStructDevAssignIF VarStructDevAssign { get; set; }
    }

    /// <summary> FB間割付宣言変数リスト</summary>
    public class VarFbDevAssignIF : BaseIF
    {
        /// <summary> FB間割付宣言変数列挙 </summary>
        [XmlElement("variable")]
        public List<FbAssignVarIF> FbAssignVarList { get; set; }
    }

    /// <summary> Struct間割付宣言情報</summary>
    public class VarStructDevAssignIF : BaseIF
    {
        /// <summary> 構造体メンバリスト </summary>
        [XmlElement("member")]
        public List<StructMemberIF> StructMemberList { get; set; }

        /// <summary> 間接配列変数 </summary>
        [XmlElement("array")]
        public StructArrayIF StructArray { get; set; }
    }

    /// <summary> FB型初期値変数リスト</summary>
    public class VarFbIniValIF : BaseIF
    {
        /// <summary> FB間初期値宣言変数列挙 </summary>
        [XmlElement("variable")]
        public List<FbIniVarIF> FbIniVarList { get; set; }
    }

    /// <summary> アクセス許可属性 </summary>
    public class VarExtDevAccessIF : BaseIF
    {
        private bool m_IsAccess;

        /// <summary> アクセス許可 </summary>
        [XmlAttribute("isAccess")]
        public bool IsAccess
        {
            get { return this.m_IsAccess; }
            set
            {
                // Same pattern as IsBitDesignation: ExAccess follows IsAccess and starts as the
                // invalid text when the attribute is absent.
                this.m_IsAccess = value;
                if (value)
                {
                    this.ExAccess = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_VALID;
                }
                else
                {
                    this.ExAccess = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
                }
            }
        }

        /// <summary> グリッド表示文字：有効/無効</summary>
        [XmlIgnore]
        public string ExAccess { get; set; }

        /// <summary> アクセス許可属性：初期化</summary>
        public VarExtDevAccessIF()
        {
            this.ExAccess = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
        }
    }

    /// <summary> Dtv属性 </summary>
    public class VarDtvIF : BaseIF
    {
        private bool m_DtvValid;

        /// <summary> Dtv有効 </summary>
        [XmlAttribute("isDtv")]
        public bool DtvValid
        {
            get { return this.m_DtvValid; }
            set
            {
                // IsDtv follows DtvValid and keeps the constructor's invalid text when the
                // attribute is absent.
                this.m_DtvValid = value;
                if (value)
                {
                    this.IsDtv = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_VALID;
                }
                else
                {
                    this.IsDtv = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
                }
            }
        }

        /// <summary> hne属性</summary>
        [XmlAttribute("hne")]
        public string HNE { get; set; }

        /// <summary> グリッド表示文字：有効/無効</summary>
        [XmlIgnore]
        public string IsDtv { get; set; }

        /// <summary> Dtv属性：初期化</summary>
        public VarDtvIF()
        {
            this.IsDtv = Mileria.Taldero.Properties.Resources.IDS_LABEL_ITEM_INVALID;
        }
    }
}
