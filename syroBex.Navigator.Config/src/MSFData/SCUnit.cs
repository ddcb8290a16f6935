using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Data Class of UNIT.
    /// </summary>
    [Serializable()]
    public class SCUnit : SCObject
    {
        /// <summary>
        /// Object ID of base unit.
        /// <para>255 or less is effective. If not, it means that there is no base unit.</para>
        /// </summary>
        private uint m_ObjectIDOfBaseUnit;

        /// <summary>
        /// Slot number of module. (When it is a base unit, it means the stage count.)
        /// <para>0xFFFF: No use.  0x000-0x1FFF:Slot number</para>
        /// </summary>
        private ushort m_wSlotNumber;

        /// <summary>
        /// CPU number of the module. (For CPU module, CPU number that decides the role)
        /// <para>For information about the UNIT OPTION INFORMATION</para>
        /// </summary>
        private uint m_uiCPUNumber;

        /// <summary>
        /// Information that shows the unit registration of the I/O station.
        /// <para>0: No way.(only IO station)  1: Fixed  2: Free position  3: Remote I/O station</para>
        /// </summary>
        private uint m_uiIONumber;

        /// <summary>
        /// IO Occupancy. The number of I/O points used by the module.
        /// <para>0x000-0xFFF:I/O points  0xFFFF:IO number</para>
        /// </summary>
        private uint m_uiIOOccupation;

        /// <summary>
        /// Identifies the RC module and QJ71BR15.
        /// <para>0x00010000 is redundant, and 0x00020000 is standby system.</para>
        /// </summary>
        private uint m_uiUnitOptionInfo;

        /// <summary>
        /// Slot occupancy.
        /// <para>Show number of stages that the relevant module occupied. </para>
        /// </summary>
        private uint m_uiSlotOccupation;

        /// <summary>
        /// CPU stop behavior.
        /// <para>It shows when the level of Safety function that existing. </para>
        /// </summary>
        private uint m_uiCpuErrorMode;

        /// <summary>
        /// The unique property.
        /// <para>It decides whether UNIT concern using.</para>
        /// </summary>
        private bool m_bOwn;

        /// <summary>
        /// Whether the standby system of a redundant system or not.
        /// </summary>
        private bool m_bStandbyUnit;

        /// <summary>
        /// RedundantObjectID.
        /// <para>It collates same unit in the main and the standby.</para>
        /// </summary>
        private ulong m_ulRedundantObjectID;

        /// <summary>
        /// Object ID of base unit.
        /// <para>255 or less is effective. If not, it means that there is no base unit.</para>
        /// </summary>
        public uint ObjectIDOfBaseUnit
        {
            // Not range-checked; a value above 255 is stored as is and, per the field comment,
            // means no base unit.
            get { return m_ObjectIDOfBaseUnit; }
            set { m_ObjectIDOfBaseUnit = value; }
        }

        /// <summary>
        /// Slot number of module. (When it is a base unit, it means the stage count.)
        /// <para>0xFFFF: No use.  0x000-0x1FFF:Slot number</para>
        /// </summary>
        public ushort SlotNumber
        {
            // ushort holds 0xFFFF for "no use". A setter value outside 0x000-0x1FFF other than
            // 0xFFFF is not rejected.
            get { return m_wSlotNumber; }
            set { m_wSlotNumber = value; }
        }

        /// <summary>
        /// CPU number of the module. (For CPU module, CPU number that decides the role)
        /// <para>For information about the UNIT OPTION INFORMATION</para>
        /// </summary>
        public uint CPUNumber
        {
            get { return m_uiCPUNumber; }
            set { m_uiCPUNumber = value; }
        }

        /// <summary>
        /// 0 only for IO stations, 1 fixed, 2 free position, 3 remote I/O station, as listed on the
        /// field. Not validated here.
        /// </summary>
        public uint IONumber
        {
            get { return m_uiIONumber; }
            set { m_uiIONumber = value; }
        }

        /// <summary>
        /// Up to 0xFFF means a point count; 0xFFFF is a separate meaning per the field comment.
        /// Nothing enforces either.
        /// </summary>
        public uint IOOccupation
        {
            get { return m_uiIOOccupation; }
            set { m_uiIOOccupation = value; }
        }

        /// <summary>
        /// Identifies the RC module and QJ71BR15.
        /// <para>0x00010000 is redundant, and 0x00020000 is standby system.</para>
        /// </summary>
        public uint UnitOptionInfo
        {
            // Flags are compared as bit values, for example 0x00010000 for redundant and
            // 0x00020000 for standby; this class does not interpret them.
            get { return m_uiUnitOptionInfo; }
            set { m_uiUnitOptionInfo = value; }
        }

        /// <summary>
        /// Slot occupancy.
        /// <para>Show number of stages that the relevant module occupied. </para>
        /// </summary>
        public uint SlotOccupation
        {
            get { return m_uiSlotOccupation; }
            set { m_uiSlotOccupation = value; }
        }

        /// <summary>
        /// CPU stop behavior.
        /// <para>It shows when the level of Safety function that existing. </para>
        /// </summary>
        public uint CpuErrorMode
        {
            get { return m_uiCpuErrorMode; }
            set { m_uiCpuErrorMode = value; }
        }

        /// <summary>
        /// The unique property.
        /// <para>It decides whether UNIT concern using.</para>
        /// </summary>
        public bool Own
        {
            get { return m_bOwn; }
            set { m_bOwn = value; }
        }

        /// <summary>
        /// Whether the standby system of a redundant system or not.
        /// </summary>
        public bool StandbyUnit
        {
            get { return m_bStandbyUnit; }
            set { m_bStandbyUnit = value; }
        }

        /// <summary>
        /// RedundantObjectID.
        /// <para>It collates same unit in the main and the standby.</para>
        /// </summary>
        public ulong RedundantObjectID
        {
            get { return m_ulRedundantObjectID; }
            set { m_ulRedundantObjectID = value; }
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SCUnit() : base(ObjectType.EUNIT) 
        {}

        /// <summary>
        /// Lets derived unit types pass their own ObjectType instead of EUNIT.
        /// </summary>
        public SCUnit(ObjectType objectType) : base(objectType) { }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src"></param>
        public SCUnit(SCUnit src)
            : base(src)
        {
            // Only reached after base(src) has been invoked with src.
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            // Copies the unit fields one by one. Each new field needs its own line here to survive
            // Clone.
            m_ObjectIDOfBaseUnit = src.m_ObjectIDOfBaseUnit;
            m_wSlotNumber = src.m_wSlotNumber;
            m_uiCPUNumber = src.m_uiCPUNumber;
            m_uiIONumber = src.m_uiIONumber;
            m_uiIOOccupation = src.m_uiIOOccupation;
            m_uiUnitOptionInfo = src.m_uiUnitOptionInfo;
            m_uiSlotOccupation = src.m_uiSlotOccupation;
            m_uiCpuErrorMode = src.m_uiCpuErrorMode;
            m_bOwn = src.m_bOwn;
            m_bStandbyUnit = src.m_bStandbyUnit;
            m_ulRedundantObjectID = src.m_ulRedundantObjectID;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Derived unit types override this; calling it on a derived instance through a base
            // reference still dispatches to the override.
            return (new SCUnit(this));
        }
    }
}
