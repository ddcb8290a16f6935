/*
 * Groups auto refresh connection entries into an O2T list and a T2O list under an
 * AutoRefreshConnectionData XML root, serialized as O2TList and T2OList array elements. Both lists
 * start as null, so callers must assign them before adding entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Auto Refresh全コネクション情報クラス
    /// </summary>
    [XmlRoot("AutoRefreshConnectionData")]
    public class MILALIAAutoRefreshConnectionDataList
    {
        #region Property
        /// <summary>
        /// The setter, kept against CA2227, lets callers and deserialization replace the whole
        /// list.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [XmlArray("O2TList")]
        public List<MILALIAAutoRefreshConnectionData> cO2TList
        {
            get { return m_cO2TList; }
            set { m_cO2TList = value; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [XmlArray("T2OList")]
        public List<MILALIAAutoRefreshConnectionData> cT2OList
        {
            get { return m_cT2OList; }
            set { m_cT2OList = value; }
        }
        #endregion Property

        #region メンバ変数
        /// <summary>
        /// Left uninitialized, so a new instance has null lists, which XmlSerializer omits when
        /// writing.
        /// </summary>
        private List<MILALIAAutoRefreshConnectionData> m_cO2TList;
        private List<MILALIAAutoRefreshConnectionData> m_cT2OList;

        #endregion メンバ変数
    }
}
