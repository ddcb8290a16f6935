/*
 * Holds one color as four separate integer channels A, R, G and B; it is serializable and derives
 * from XMLObjectInfo, and its string constructor passes the argument to that base class.
 */
namespace syroBex.Navigator.QnXUnitConfig.Data {
    /// <summary>
    /// 色情報XML定義
    /// </summary>
    [System.Serializable]
    public class XMLColorInfo : XMLObjectInfo {
        
        /// <summary>
        /// Channels are stored as given, with no clamp to a byte range, and default to 0.
        /// </summary>
        private int m_A;
        private int m_R;
        private int m_G;
        private int m_B;

        public int A {
            get {
                return m_A;
            }
            set {
                m_A = value;
            }
        }
        public int R {
            get {
                return m_R;
            }
            set {
                m_R = value;
            }
        }
        public int G {
            get {
                return m_G;
            }
            set {
                m_G = value;
            }
        }
        public int B {
            get {
                return m_B;
            }
            set {
                m_B = value;
            }
        }


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public XMLColorInfo() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value"></param>
        public XMLColorInfo(string value) : base(value) { }
    }
}
