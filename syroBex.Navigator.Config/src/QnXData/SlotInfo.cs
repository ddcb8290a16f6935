/*
 * Describes one run of consecutive slots on a base unit: where the run starts, how many slots it
 * covers, how wide each slot is drawn, its kind, whether it is selected and its drawn bounds.
 * QnXUnitInfo.SetSlotInfo creates these runs with the six-argument constructor, and Clone goes
 * through the copy constructor.
 */
namespace syroBex.Navigator.Config.QnXData
{
    using System.Drawing;
    using System;

    [Serializable]
    public class SlotInfo : ICloneable
    {
        private int m_iStartIndex;
        private string m_strDisplayName = string.Empty;
        private float m_fWidth;
        private int m_iLength;
        private SlotType m_SlotType = SlotType.None;
        private RectangleF m_Bounds = RectangleF.Empty;
        private bool m_Selected;
        /// <summary>
        /// No constructor sets this, and the copy constructor does not copy it, so a clone always
        /// starts at 0.
        /// </summary>
        private int m_AllocateSlotNumber;

        public int AllocateSlotNumber
        {
            get { return m_AllocateSlotNumber; }
            set { m_AllocateSlotNumber = value; }
        }

        public int StartIndex
        {
            get { return m_iStartIndex; }
            set { m_iStartIndex = value; }
        }

        public string DisplayName
        {
            get { return m_strDisplayName; }
            set { m_strDisplayName = value; }
        }

        public float Width
        {
            get { return m_fWidth; }
            set { m_fWidth = value; }
        }

        public int Length
        {
            get { return m_iLength; }
            set { m_iLength = value; }
        }

        /// <summary>
        /// The type has no setter, so a constructor fixes it; the parameterless constructor leaves
        /// it as None.
        /// </summary>
        public SlotType SlotType
        {
            get { return m_SlotType; }
        }

        public RectangleF Bounds
        {
            get { return m_Bounds; }
            set { m_Bounds = value; }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public SlotInfo()
        {
        }

        public SlotInfo(int iStartIndex, string strDisplayName, float fWidth, int iLength, SlotType type, bool selected)
        {
            m_iStartIndex = iStartIndex;
            m_strDisplayName = strDisplayName;
            m_fWidth = fWidth;
            m_iLength = iLength;
            m_SlotType = type;
            m_Selected = selected;
        }

        /// <summary>
        /// Copies every field except AllocateSlotNumber. Strings are immutable and RectangleF is a
        /// struct, so the copy shares no mutable state with its source.
        /// </summary>
        public SlotInfo(SlotInfo src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }
            this.m_iStartIndex = src.StartIndex;
            this.m_strDisplayName = src.DisplayName;
            this.m_fWidth = src.Width;
            this.m_iLength = src.m_iLength;
            this.m_SlotType = src.SlotType;
            this.m_Bounds = new RectangleF(src.Bounds.Location, src.Bounds.Size);
            this.m_Selected = src.Selected;
        }

        public object Clone()
        {
            return new SlotInfo(this);
        }
    }
}
