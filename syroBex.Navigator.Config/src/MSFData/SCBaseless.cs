using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Data Class of BASELESS.
    /// </summary>
    [Serializable]
    public class SCBaseless : SCUnit
    {
        /// <summary>
        /// Going stage Object ID.
        /// </summary>
        private uint m_ulPrevObjectID;

        /// <summary>
        /// Next stage Object ID. (return pair going stage ID)
        /// </summary>
        private uint m_ulNextObjectID;

        /// <summary>
        /// The accessory list of the extension base unit.
        /// </summary>
        private List<uint> m_AccessoryArray;

        /// <summary>
        /// Power Supply Accessory.
        /// </summary>
        private uint m_dwExternalPowerInfo;

        /// <summary>
        /// Going stage Object ID.
        /// </summary>
        public uint PrevObjectID
        {
            // Field and property are uint despite the "ul" prefix on the field name.
            get { return m_ulPrevObjectID; }
            set { m_ulPrevObjectID = value; }
        }

        /// <summary>
        /// Next stage Object ID. (return pair going stage ID)
        /// </summary>
        public uint NextObjectID
        {
            get { return m_ulNextObjectID; }
            set { m_ulNextObjectID = value; }
        }

        /// <summary>
        /// The accessory list of the extension base unit.
        /// </summary>
        public List<uint> AccessoryArray
        {
            // The setter stores the caller's list itself, so later changes by the caller are
            // visible here. Null may be assigned.
            get { return m_AccessoryArray; }
            set { m_AccessoryArray = value; }
        }

        /// <summary>
        /// Power Supply Accessory.
        /// </summary>
        public uint ExternalPowerInfo
        {
            get { return m_dwExternalPowerInfo; }
            set { m_dwExternalPowerInfo = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SCBaseless()
            : base(ObjectType.EBASELESS)
        {
            // Both non-copy constructors create an empty list, so a freshly built object never
            // exposes a null list.
            m_AccessoryArray = new List<uint>();
        }

        /// <summary>
        /// Constructor with the object type.
        /// </summary>
        public SCBaseless(ObjectType objectType)
            : base(objectType)
        {
            m_AccessoryArray = new List<uint>();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src"></param>
        public SCBaseless(SCBaseless src)
            : base(src)
        {
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            m_ulPrevObjectID = src.m_ulPrevObjectID;
            m_ulNextObjectID = src.m_ulNextObjectID;
            // If src holds a null list, the copy keeps null rather than getting an empty list.
            if (src.m_AccessoryArray != null)
            {
                // A new list is built so that adding to or removing from the clone's accessories
                // does not affect src. The elements are uint values.
                m_AccessoryArray = new List<uint>(src.m_AccessoryArray);
            }
            m_dwExternalPowerInfo = src.m_dwExternalPowerInfo;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return (new SCBaseless(this));
        }
    }
}
