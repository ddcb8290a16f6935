/*
 * Holds one auto refresh connection's number and data size as two ushort values, exposed through
 * read-write properties that XmlSerializer maps to ConnectionNo and DataSize elements.
 * Deserialization uses the parameterless constructor and then fills the values through the
 * setters, while the two-argument constructor sets both at once.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Auto Refresh単コネクション情報クラス
    /// </summary>
    public class MILALIAAutoRefreshConnectionData
    {

        #region Property
        /// <summary>
        /// コネクション番号
        /// </summary>
        [System.Xml.Serialization.XmlElement("ConnectionNo")]
        public ushort usConnectionNo
        {
            get { return m_usConnectionNo; }
            set { m_usConnectionNo = value; }
        }
        /// <summary>
        /// データサイズ
        /// </summary>
        [System.Xml.Serialization.XmlElement("DataSize")]
        public ushort usDataSize
        {
            get { return m_usDataSize; }
            set { m_usDataSize = value; }
        }

        #endregion Property

        #region メンバ変数
        /// <summary>
        /// Being ushort, each value ranges from 0 to 65535 and is 0 until assigned.
        /// </summary>
        private ushort m_usConnectionNo;
        private ushort m_usDataSize;

        #endregion メンバ変数

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MILALIAAutoRefreshConnectionData() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="usConnectionNo">コネクション番号</param>
        /// <param name="usDataSize">データサイズ</param>
        public MILALIAAutoRefreshConnectionData(ushort usConnectionNo, ushort usDataSize)
        {
            // Writes the backing fields directly rather than through the property setters.
            this.m_usConnectionNo = usConnectionNo;
            this.m_usDataSize = usDataSize;
        }
        #endregion コンストラクタ
    }
}
