using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Data class of Network Unit.
    /// </summary>
    [Serializable]
    public class SCNetworkUnit : SCUnit
    {
        /// <summary>
        /// Station type.
        /// </summary>
        private uint m_uiStationType;

        /// <summary>
        /// Station number.
        /// </summary>
        private uint m_uiStationNumber;

        /// <summary>
        /// The number of links.
        /// </summary>
        private short m_sTotalLinkCount;

        /// <summary>
        /// The number of groups.
        /// </summary>
        private short m_sGroupNumber;

        /// <summary>
        /// The type of control station.
        /// </summary>
        private short m_sMode;

        /// <summary>
        /// Line classification.
        /// </summary>
        private short m_sIF;

        /// <summary>
        /// Station type.
        /// </summary>
        public uint StationType
        {
            get { return m_uiStationType; }
            set { m_uiStationType = value; }
        }

        /// <summary>
        /// Station number.
        /// </summary>
        public uint StationNumber
        {
            get { return m_uiStationNumber; }
            set { m_uiStationNumber = value; }
        }

        /// <summary>
        /// The number of links.
        /// </summary>
        public short TotalLinkCount
        {
            // short fields can hold negative values; no range is enforced by these setters.
            get { return m_sTotalLinkCount; }
            set { m_sTotalLinkCount = value; }
        }

        /// <summary>
        /// The number of groups.
        /// </summary>
        public short GroupNumber
        {
            get { return m_sGroupNumber; }
            set { m_sGroupNumber = value; }
        }

        /// <summary>
        /// The type of control station.
        /// </summary>
        public short Mode
        {
            get { return m_sMode; }
            set { m_sMode = value; }
        }

        /// <summary>
        /// Line classification.
        /// </summary>
        public short IF
        {
            // The property name IF is used as is; it maps to the line classification field.
            get { return m_sIF; }
            set { m_sIF = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SCNetworkUnit()
            : base(ObjectType.ENETWORKUNIT)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src"></param>
        public SCNetworkUnit(SCNetworkUnit src)
            : base(src)
        {
            // Checked after base(src) has already been invoked.
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            // All six network fields are value types, so the copy is fully independent of src for
            // these.
            m_uiStationType = src.m_uiStationType;
            m_uiStationNumber = src.m_uiStationNumber;
            m_sTotalLinkCount = src.m_sTotalLinkCount;
            m_sGroupNumber = src.m_sGroupNumber;
            m_sMode = src.m_sMode;
            m_sIF = src.m_sIF;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Overrides SCUnit.Clone so that the network fields and the SCNetworkUnit type are
            // kept.
            return (new SCNetworkUnit(this));
        }
    }
}
