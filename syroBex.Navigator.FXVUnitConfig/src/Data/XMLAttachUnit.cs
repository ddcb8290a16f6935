namespace syroBex.Navigator.FXVUnitConfig.Data
{
    /// <summary>
    /// XML装着ユニット情報　XMLAttachUnit
    /// </summary>
    [System.Serializable()]
    public class XMLAttachUnit : FXVXMLObjectInfo
    {

        /// <summary>
        /// メンバ変数 : Ｓｉｄｅ
        /// </summary>
        private int m_iSide;

        /// <summary>
        /// メンバ変数 : オブジェクトタイプ
        /// </summary>
        private int m_iObjectType;

        /// <summary>
        /// メンバ変数 : 接続タイプ
        /// </summary>
        private int m_iConnectType;

        /// <summary>
        /// メンバ変数 : 種類
        /// </summary>
        private int m_iKind;

        /// <summary>
        /// メンバ変数 : CPUユニット用端子台
        /// </summary>
        private bool m_bCPUTreminalBlock;
        /// <summary>
        /// メンバ変数 : CPUコネクター
        /// </summary>
        private bool m_bCPUConneor;
        /// <summary>
        /// メンバ変数 : 変換アダプター（電源・常用スロット）
        /// </summary>
        private bool m_bAdapter;
        /// <summary>
        /// メンバ変数 : I/O端子台
        /// </summary>
        private bool m_bIoTreminalBlock;

        /// <summary>
        /// メンバ変数 : I/Oコネクター
        /// </summary>
        private bool m_bIoConneor;

        /// <summary>
        /// メンバ変数 : 電源端子台
        /// </summary>
        private bool m_bPowerTreminalBlock;

        /// <summary>
        /// メンバ変数 : 乾電池コネクター
        /// </summary>
        private bool m_bPowerConneor;

        /// <summary>
        /// メンバ変数 :  拡張構成バス変換ユニット
        /// </summary>
        private bool m_bChangeBusUnit;

        /// <summary>
        /// メンバ変数 : インテリジェントI/O用外部I/Oクラス
        /// </summary>
        private bool m_bIntel;

        /// <summary>
        /// メンバ変数 : 形態変換Ｉｆ
        /// </summary>
        private bool m_bChangeIF;

        /// <summary>
        /// メンバ変数 : I/O一般
        /// </summary>
        private bool m_bIoGeneral;
        /// <summary>
        /// メンバ変数 : インテリジェントI/O用外部I/O一般
        /// </summary>
        private bool m_bIntelGeneral;

        /// <summary>
        /// メンバ変数 : 安全ユニット（親）
        /// </summary>
        private bool m_bSafetyUnitMain;
        /// <summary>
        /// メンバ変数 : 安全ユニット（子）
        /// </summary>
        private bool m_bSafetyUnitEx;
        /// <summary>
        /// Ｓｉｄｅプロパティ
        /// </summary>
        public int Side
        {
            // Side is loaded from a "Side" tag by reflection in the base constructor, so the name
            // must match the saved XML.
            get { return m_iSide; }
            set { m_iSide = value; }
        }

        /// <summary>
        /// ＯｂｊｅｃｔＴｙｐｅプロパティ
        /// </summary>
        public int ObjectType
        {
            // ObjectType is stored as a plain int; no range of values is checked on load.
            get { return m_iObjectType; }
            set { m_iObjectType = value; }
        }

        /// <summary>
        /// ＣｏｎｎｅｃｔＴｙｐｅプロパティ
        /// </summary>
        public int ConnectType
        {
            // ConnectType is read from a "ConnectType" tag and stays 0 when absent.
            get { return m_iConnectType; }
            set { m_iConnectType = value; }
        }

        /// <summary>
        /// Ｋｉｎｄプロパティ
        /// </summary>
        public int Kind
        {
            // Kind is read from a "Kind" tag and stays 0 when absent.
            get { return m_iKind; }
            set { m_iKind = value; }
        }

        /// <summary>
        /// ＣＰＵＴｒｅｍｉｎａｌＢｌｏｃｋプロパティ
        /// </summary>
        public bool CPUTreminalBlock
        {
            // The spelling CPUTreminalBlock is also the XML tag name; correcting it would stop
            // older saved text from loading this flag.
            get { return m_bCPUTreminalBlock; }
            set { m_bCPUTreminalBlock = value; }
        }

        /// <summary>
        /// ＣＰＵｃｏｎｎｅｏｒプロパティ
        /// </summary>
        public bool CPUConneor
        {
            // CPUConneor is matched to its tag by exact name, so its spelling must stay as saved.
            get { return m_bCPUConneor; }
            set { m_bCPUConneor = value; }
        }

        /// <summary>
        /// Ａｄａｐｔｅｒプロパティ
        /// </summary>
        public bool Adapter
        {
            // Each flag defaults to false when its tag is absent from the XML text.
            get { return m_bAdapter; }
            set { m_bAdapter = value; }
        }

        /// <summary>
        /// ＩｏＴｒｅｍｉｎａｌＢｌｏｃｋプロパティ
        /// </summary>
        public bool IoTreminalBlock
        {
            // IoTreminalBlock shares the saved spelling used as the tag name.
            get { return m_bIoTreminalBlock; }
            set { m_bIoTreminalBlock = value; }
        }

        /// <summary>
        /// ＩｏＣｏｎｎｅｏｒプロパティ
        /// </summary>
        public bool IoConneor
        {
            // IoConneor is looked up by this exact name in the XML text.
            get { return m_bIoConneor; }
            set { m_bIoConneor = value; }
        }

        /// <summary>
        /// ＰｏｗｅｒＴｒｅｍｉｎａｌＢｌｏｃｋプロパティ
        /// </summary>
        public bool PowerTreminalBlock
        {
            // PowerTreminalBlock keeps its spelling because the tag name comes from the property
            // name.
            get { return m_bPowerTreminalBlock; }
            set { m_bPowerTreminalBlock = value; }
        }

        /// <summary>
        /// ＰｏｗｅｒＣｏｎｎｅｏｒプロパティ
        /// </summary>
        public bool PowerConneor
        {
            // PowerConneor is filled by name; its value must be "True" or "False" or the
            // constructor throws.
            get { return m_bPowerConneor; }
            set { m_bPowerConneor = value; }
        }

        /// <summary>
        /// ＣｈａｎｇｅＢｕｓＵｎｉｔプロパティ
        /// </summary>
        public bool ChangeBusUnit
        {
            // ChangeBusUnit is set only when a matching tag exists.
            get { return m_bChangeBusUnit; }
            set { m_bChangeBusUnit = value; }
        }

        /// <summary>
        /// Ｉｎｔｅｌプロパティ
        /// </summary>
        public bool Intel
        {
            // Intel is a flag here, filled from a tag of the same name.
            get { return m_bIntel; }
            set { m_bIntel = value; }
        }

        /// <summary>
        /// ＣｈａｎｇｅＩＦプロパティ
        /// </summary>
        public bool ChangeIF
        {
            // ChangeIF keeps false when the tag is missing.
            get { return m_bChangeIF; }
            set { m_bChangeIF = value; }
        }

        /// <summary>
        /// ＩｏＧｅｎｅｒａｌプロパティ
        /// </summary>
        public bool IoGeneral
        {
            // IoGeneral is filled independently of IoTreminalBlock and IoConneor; no combination
            // is enforced.
            get { return m_bIoGeneral; }
            set { m_bIoGeneral = value; }
        }

        /// <summary>
        /// ＩｎｔｅｌＧｅｎｅｒａｌプロパティ
        /// </summary>
        public bool IntelGeneral
        {
            // IntelGeneral is filled independently of Intel.
            get { return m_bIntelGeneral; }
            set { m_bIntelGeneral = value; }
        }

        /// <summary>
        /// ＳａｆｅｔｙＵｎｉｔＭａｉｎプロパティ
        /// </summary>
        public bool SafetyUnitMain
        {
            // SafetyUnitMain and SafetyUnitEx are loaded separately; both may be true at once
            // since nothing here rules it out.
            get { return m_bSafetyUnitMain; }
            set { m_bSafetyUnitMain = value; }
        }

        /// <summary>
        /// ＳａｆｅｔｙＵｎｉｔＥｘプロパティ
        /// </summary>
        public bool SafetyUnitEx
        {
            // SafetyUnitEx defaults to false when no tag is present.
            get { return m_bSafetyUnitEx; }
            set { m_bSafetyUnitEx = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public XMLAttachUnit()
        {

        }

        /// <summary>
        /// クラスのインスタンスを初期化します
        /// </summary>
        /// <param name="value">XML文字列</param>
        public XMLAttachUnit(string value)
            : base(value)
        {
        }


    }
}
