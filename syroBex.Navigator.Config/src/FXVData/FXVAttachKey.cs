using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.FXVData
{
    /// <summary>
    /// FXV用の構成参照条件キークラス
    /// </summary>
    public class FXVAttachKey
    {
        /// <summary>
        /// 参考接続情報
        /// </summary>
        /// <remarks>ユニットが左右どちらのタイプで利用されているか</remarks>
        public enum UnitSide
        {
            /// <summary>
            /// 不明
            /// </summary>
            UnKnown = 0,
            /// <summary>
            /// 左側に付ける場合
            /// </summary>
            Left,
            /// <summary>
            /// 右側に付ける場合
            /// </summary>
            Right
        };

        #region メンバ変数


        /// <summary>
        /// 参照ユニットのタイプ(左側／右側だけのバージョン)
        /// </summary>
        private UnitSide m_eside;
        
        /// <summary>
        /// 参照ユニットの種別
        /// </summary>
        private int m_iKind;
        /// <summary>
        /// 参考接続情報
        /// </summary>
        /// <remarks>参照ユニットの情報</remarks>
        private int m_iConnectType;
        /// <summary>
        /// 参照ユニットのオブジェクト種別
        /// </summary>
        private ObjectType m_objType;

        /// <summary>
        /// 参照ユニットのタイプ(左側／右側だけのバージョン)
        /// </summary>
        public UnitSide Eside
        {
            // Defaults to UnKnown (0) until a side is assigned.
            get { return m_eside; }
            set { m_eside = value; }
        }
        
        /// <summary>
        /// 参照ユニットの種別
        /// </summary>
        public int Kind
        {
            get { return m_iKind; }
            set { m_iKind = value; }
        }
        /// <summary>
        /// 参考接続情報
        /// </summary>
        public int ConnectType
        {
            get { return m_iConnectType; }
            set { m_iConnectType = value; }
        }
        /// <summary>
        /// 参照ユニットのオブジェクト種別
        /// </summary>
        public ObjectType ObjType
        {
            get { return m_objType; }
            set { m_objType = value; }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVAttachKey()
        { }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="attachKey">複製元オブジェクト</param>
        public FXVAttachKey(FXVAttachKey attachKey)
        {
            // Null is not checked, so passing null throws a NullReferenceException here.
            m_eside = attachKey.m_eside;
            m_iKind = attachKey.m_iKind;
            m_iConnectType = attachKey.m_iConnectType;
            // Every field is a value type or enum, so this copy shares nothing with the source.
            m_objType = attachKey.m_objType;
        }

        #endregion
    }
}
