/*
 * Describes one grid row in the CPU area. It holds the row number and whether the row is an empty
 * slot, a single CPU, a multi-CPU main row or a MultiCpuEmpty row of one. It also holds the unit
 * name, set only for CPU rows, the slot count (default 1) and the offset from the main row.
 */
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    internal class IOSlotRowItemProfile
    {
        private int m_rowNumber = 0;
        private RowType m_rowTypeSelf = RowType.Unknown;
        private string m_unitNameSelf = string.Empty;
        private uint m_slotCount = 1;
        private int m_slotPos = 0;

        internal int RowNumber
        {
            get { return m_rowNumber; }
            set { m_rowNumber = value; }
        }

        internal RowType RowTypeSelf
        {
            get { return m_rowTypeSelf; }
            set { m_rowTypeSelf = value; }
        }

        internal string UnitNameSelf
        {
            get { return m_unitNameSelf; }
            set { m_unitNameSelf = value; }
        }
        
        internal uint SlotCount
        {
            get { return m_slotCount; }
            set { m_slotCount = value; }
        }

        internal int SlotPos
        {
            get { return m_slotPos; }
            set { m_slotPos = value; }
        }
    }
}
