/*
 * Holds the state of one CPU row move between the check and the move itself. This covers the
 * source ("From") and neighbour ("Next") rows with their types, slot counts, offsets and own-CPU
 * flags, plus the backed-up captions and XY texts, the rows whose positions change, and the
 * per-row profiles. Derived properties map a row inside a multi-CPU block to the block's main row
 * and work out where each main row lands after the swap. A row number of 0 or less counts as
 * unset.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    internal class IOSlotCpuMoveModel
    {
        /// <summary>
        /// True means the move goes up.
        /// </summary>
        private bool m_upDown = false;

        private int m_rowFrom = -1;
        private RowType m_typeFrom = RowType.Unknown;
        private bool m_isOwnCpuFrom = false;
        /// <summary>
        /// Defaults to 1 slot until the profile supplies the real count.
        /// </summary>
        private int m_slotCountFrom = 1;
        private int m_slotPosFrom = 0;
        private List<string> m_cellsCaptionListFrom = new List<string>();

        private int m_rowNext = -1;
        private RowType m_typeNext = RowType.Unknown;
        private bool m_isOwnCpuNext = false;
        private int m_slotCountNext = 1;
        private int m_slotPosNext = 0;
        private List<string> m_cellsCaptionListNext = new List<string>();

        private List<string> m_cpuXYNoTextList = new List<string>();
        /// <summary>
        /// Sorted, so Min and Max give the first and last row whose content moves.
        /// </summary>
        private SortedSet<int> m_positionChangedRows = new SortedSet<int>();
        /// <summary>
        /// 1-based CPU number computed for the top changed row.
        /// </summary>
        private int m_cpuNoMin = 1;

        /// <summary>
        /// Keyed by grid row. Filled by the behaviour's profile scan and read by its row-type,
        /// slot-count and slot-offset helpers.
        /// </summary>
        private SortedDictionary<int, IOSlotRowItemProfile> m_cpuProfile = new SortedDictionary<int, IOSlotRowItemProfile>();
        /// <summary>
        /// Set by SetErrorMessage and shown only when the check fails with no text of its own.
        /// </summary>
        private string m_errorMessage = string.Empty;

        #region Properties

        internal bool UpDown
        {
            get { return m_upDown; }
            set { m_upDown = value; }
        }

        internal int RowFrom
        {
            get { return m_rowFrom; }
            set { m_rowFrom = value; }
        }

        internal RowType TypeFrom
        {
            get { return m_typeFrom; }
            set { m_typeFrom = value; }
        }

        internal bool IsOwnCpuFrom
        {
            get { return m_isOwnCpuFrom; }
            set { m_isOwnCpuFrom = value; }
        }

        internal int RowNext
        {
            get { return m_rowNext; }
            set { m_rowNext = value; }
        }

        internal RowType TypeNext
        {
            get { return m_typeNext; }
            set { m_typeNext = value; }
        }

        internal bool IsOwnCpuNext
        {
            get { return m_isOwnCpuNext; }
            set { m_isOwnCpuNext = value; }
        }

        internal List<string> CpuXYNoTextList
        {
            get { return m_cpuXYNoTextList; }
        }

        internal SortedSet<int> PositionChangedRows
        {
            get { return m_positionChangedRows; }
        }

        internal int CpuNoMin
        {
            get { return m_cpuNoMin; }
            set { m_cpuNoMin = value; }
        }

        internal List<string> CellsCaptionListFrom
        {
            get { return m_cellsCaptionListFrom; }
        }

        internal List<string> CellsCaptionListNext
        {
            get { return m_cellsCaptionListNext; }
        }

        internal int RowFromMainAfter
        {
            get
            {
                var positionChangedRows = PositionChangedRows;
                if (0 >= positionChangedRows.Count)
                {
                    return -1;
                }
                int iCount = SlotCountFrom;
                if (0 >= iCount)
                {
                    return -1;
                }
                // Moving down, the source ends at the bottom of the changed set; moving up, at its
                // top. Example: a 2-slot source at 4–5 moving down past a single unit at 6 gives
                // {4,5,6} and 6 - 1 = 5.
                return (!UpDown) ? positionChangedRows.Max - (iCount - 1) : positionChangedRows.Min;
            }
        }

        internal int RowNextMainAfter
        {
            get
            {
                var positionChangedRows = PositionChangedRows;
                if (0 >= positionChangedRows.Count)
                {
                    return -1;
                }
                int iCount = SlotCountNext;
                if (0 >= iCount)
                {
                    return -1;
                }
                // Mirror of RowFromMainAfter. After a down move the neighbour starts at the top of
                // the set (4 in that example); after an up move it ends at the bottom.
                return (!UpDown) ? positionChangedRows.Min : positionChangedRows.Max - (iCount - 1);
            }
        }

        internal int RowNextMain
        {
            get
            {
                if (0 >= RowNext)
                {
                    return -1;
                }
                else
                {
                    // An empty slot is a valid neighbour, so PureEmpty is accepted here but not
                    // for the source.
                    switch (TypeNext)
                    {
                        case RowType.SingleCpu:
                        case RowType.MultiCpuMain:
                        case RowType.PureEmpty:
                            return RowNext;

                        case RowType.MultiCpuEmpty:
                            // A MultiCpuEmpty row steps back by its offset to the main row, e.g.
                            // row 6 with offset 2 gives 4.
                            return RowNext - SlotPosNext;

                        default:
                            return -1;
                    }
                }
            }
        }

        internal int RowFromMain
        {
            get
            {
                if (0 >= RowFrom)
                {
                    return -1;
                }
                else
                {
                    switch (TypeFrom)
                    {
                        case RowType.SingleCpu:
                        case RowType.MultiCpuMain:
                            return RowFrom;

                        case RowType.MultiCpuEmpty:
                            return RowFrom - SlotPosFrom;

                        default:
                            return -1;
                    }
                }
            }
        }

        internal RowType SlotTypeFromMain
        {
            get
            {
                if (0 >= RowFrom)
                {
                    return RowType.None;
                }
                else
                {
                    switch (TypeFrom)
                    {
                        case RowType.SingleCpu:
                        case RowType.MultiCpuMain:
                            return TypeFrom;

                        case RowType.MultiCpuEmpty:
                            // A MultiCpuEmpty row reports the type of its main row.
                            return RowType.MultiCpuMain;

                        default:
                            return RowType.None;
                    }
                }
            }
        }

        internal int SlotCountFrom
        {
            get { return m_slotCountFrom; }
            set { m_slotCountFrom = value; }
        }

        internal int SlotCountNext
        {
            get { return m_slotCountNext; }
            set { m_slotCountNext = value; }
        }

        internal int SlotPosFrom
        {
            get { return m_slotPosFrom; }
            set { m_slotPosFrom = value; }
        }

        internal int SlotPosNext
        {
            get { return m_slotPosNext; }
            set { m_slotPosNext = value; }
        }

        internal SortedDictionary<int, IOSlotRowItemProfile> CPUProfile
        {
            get { return m_cpuProfile; }
        }

        internal string ErrorMessage
        {
            get { return m_errorMessage; }
            set { m_errorMessage = value; }
        }

        #endregion Properties

        internal string GetCpuXYNoText(int iCpuIdx)
        {
            // Out-of-range indexes give an empty string, which the caller treats as no saved text.
            if (0 > iCpuIdx || iCpuIdx >= CpuXYNoTextList.Count)
            {
                return string.Empty;
            }
            return CpuXYNoTextList[iCpuIdx];
        }

    }
}
