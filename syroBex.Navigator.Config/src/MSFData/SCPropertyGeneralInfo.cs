using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Informs about the useful summary of the unit.
    /// <para>Use this class when the object-ID of SCUnit is "EOID_EIGENMODE_GENERAL_INFORMATION"</para>
    /// </summary>
    [Serializable]
    public class SCPropertyGeneralInfo : SCPropertyInfo
    {
        /// <summary>
        /// The power consumption.
        /// </summary>
        private ulong m_ulCurrentConsumption;

        /// <summary>
        /// The power consumption.
        /// </summary>
        public ulong CurrentConsumption
        {
            // ulong field, unlike the uint CurrentConsumption in SCPropertyProfile; values do not
            // convert freely between the two.
            get { return m_ulCurrentConsumption; }
            set { m_ulCurrentConsumption = value; }
        }

        /// <summary>
        /// Default ctor.
        /// </summary>
        public SCPropertyGeneralInfo()
            : base(PropertyType.EPROPERTYGENERALINFO)
        {
        }

        /// <summary>
        /// Copy ctor.
        /// </summary>
        /// <param name="src"></param>
        public SCPropertyGeneralInfo(SCPropertyGeneralInfo src)
            : base(src)
        {
            // Runs after the base copy constructor has already been given src.
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            // The only field of this class. A value copy, so the clone is independent.
            m_ulCurrentConsumption = src.m_ulCurrentConsumption;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Creates a new SCPropertyGeneralInfo through the copy constructor, keeping the
            // derived type.
            return (new SCPropertyGeneralInfo(this));
        }
    }
}
