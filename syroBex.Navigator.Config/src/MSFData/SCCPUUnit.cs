using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Data Class of CPU Module.
    /// </summary>
    [Serializable]
    public class SCCPUUnit : SCUnit
    {
        /// <summary>
        /// CPU type by package form. (For general use)
        /// </summary>
        private ushort m_wPackageType;

        /// <summary>
        /// This property is only for EMBEDDED CPU PCMCIA card.
        /// </summary>
        private string m_strProjectName;

        /// <summary>
        /// CPU type by package form. (For general use)
        /// <para>0 : LCPU Select Type,  0xFF : All</para>
        /// </summary>
        public ushort PackageType
        {
            // Per the property comment, 0 selects the LCPU type and 0xFF means all; other values
            // are not checked.
            get { return m_wPackageType; }
            set { m_wPackageType = value; }
        }

        /// <summary>
        /// This property is only for EMBEDDED CPU PCMCIA card.
        /// </summary>
        public string ProjectName
        {
            get { return m_strProjectName; }
            set { m_strProjectName = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SCCPUUnit()
            : base(ObjectType.ECPUUNIT)
        {
            // Starts as empty rather than null, so reads of ProjectName on a new object need no
            // null check.
            m_strProjectName = string.Empty;
        }

        /// <summary>
        /// Constructor with the object type.
        /// </summary>
        public SCCPUUnit(ObjectType objectType)
            : base(objectType)
        {
            m_strProjectName = string.Empty;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src"></param>
        public SCCPUUnit(SCCPUUnit src)
            : base(src)
        {
            // Evaluated after the SCUnit copy constructor has run with src.
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            m_wPackageType = src.m_wPackageType;
            // A shared string reference, which is enough because strings are immutable. If src
            // holds null, the copy holds null too.
            m_strProjectName = src.m_strProjectName;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Produces an SCCPUUnit, keeping PackageType and ProjectName in the copy.
            return (new SCCPUUnit(this));
        }
    }
}
