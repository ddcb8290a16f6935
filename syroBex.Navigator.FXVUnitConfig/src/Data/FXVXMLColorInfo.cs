namespace syroBex.Navigator.FXVUnitConfig.Data
{
    /// <summary>
    /// XML色情報（ＡＲＧＢ）　FXVXMLColorInfo
    /// </summary>
    [System.Serializable()]
    public class FXVXMLColorInfo : FXVXMLObjectInfo
    {
        /// <summary>
        /// メンバ変数 : Alphaチャネルの値
        /// </summary>
        private int m_A;
        /// <summary>
        /// メンバ変数 : 赤成分の値
        /// </summary>
        private int m_R;
        /// <summary>
        /// メンバ変数 : 緑成分の値
        /// </summary>
        private int m_G;
        /// <summary>
        /// メンバ変数 : 青成分の値
        /// </summary>
        private int m_B;

        /// <summary>
        /// Ａプロパティ（Alphaチャネルの値）
        /// </summary>
        public int A
        {
            // Alpha is filled from an "A" tag by the base XML constructor through reflection, so
            // the property name must stay A; no 0 to 255 range is enforced here.
            get { return m_A; }
            set { m_A = value; }
        }
        /// <summary>
        /// Ｒプロパティ（赤成分の値）
        /// </summary>
        public int R
        {
            // Red is read from an "R" tag by name; renaming this property silently leaves it at 0
            // on load.
            get { return m_R; }
            set { m_R = value; }
        }

        /// <summary>
        /// Ｇプロパティ（緑成分の値）
        /// </summary>
        public int G
        {
            // Green comes from a "G" tag and keeps 0 when the tag is absent.
            get { return m_G; }
            set { m_G = value; }
        }

        /// <summary>
        /// Ｂプロパティ（青成分の値）
        /// </summary>
        public int B
        {
            // Blue comes from a "B" tag and keeps 0 when the tag is absent.
            get { return m_B; }
            set { m_B = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVXMLColorInfo()
        {

        }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="value">XML文字列</param>
        public FXVXMLColorInfo(string value)
            : base(value)
        {

        }

    }
}
