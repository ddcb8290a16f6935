namespace Mileria.GXW3.Domain.Managed.Parameter
{
    /// <summary>
    /// this is a class to keep CCLinkIEF Safety info
    /// </summary>
    public class St_Msf_Servicemgr_Cclinkief_Safetyinfo
    {
        #region fields
        string m_strFormName;
        uint m_dwUnitTypeCode;
        ushort m_wVendorCode;
        ushort m_wSafeDataSize;
        byte m_bySafetyProtocolVersion;
        #endregion fields

        #region property
        /// <summary>
        /// Form name
        /// </summary>
        public string StrFormName
        {
            get
            {
                return m_strFormName;
            }
            set
            {
                m_strFormName = value;
            }
        }

        /// <summary>
        /// Module Type Code
        /// </summary>
        public uint UnitTypeCode
        {
            get
            {
                return m_dwUnitTypeCode;
            }
            set
            {
                m_dwUnitTypeCode = value;
            }
        }

        /// <summary>
        /// Maker Id
        /// </summary>
        public ushort VendorCode
        {
            get
            {
                return m_wVendorCode;
            }
            set
            {
                m_wVendorCode = value;
            }
        }

        /// <summary>
        /// Safety Data length
        /// </summary>
        public ushort SafeDataSize
        {
            get
            {
                return m_wSafeDataSize;
            }
            set
            {
                m_wSafeDataSize = value;
            }
        }

        /// <summary>
        /// Safety Protocol Version
        /// </summary>
        public byte SafetyProtocolVersion
        {
            get
            {
                return m_bySafetyProtocolVersion;
            }
            set
            {
                m_bySafetyProtocolVersion = value;
            }
        }

        #endregion property

        /// <summary>
        /// compare our object is same unit
        /// </summary>
        /// <param name="_dwUnitTypeCode"></param>
        /// <param name="_wVendorCode"></param>
        /// <param name="_strFormName"></param>
        /// <returns></returns>
        public bool isSameUnit(uint _dwUnitTypeCode,ushort _wVendorCode,string _strFormName)
        {
            // compare module typecode
            if (m_dwUnitTypeCode == _dwUnitTypeCode && m_wVendorCode == _wVendorCode)
            {
                // A unit matches when type code and vendor code are both equal. The form name is
                // then not checked.
                return true;
            }

            // compare Form Name
            if (m_strFormName == _strFormName)
            {
                // If the codes differ, an equal form name alone is enough for a match. Two null
                // names also count as the same unit.
                return true;
            }

            // Reached only when the code pair differs and the form names differ as well.
            return false;
        }
    }
}
