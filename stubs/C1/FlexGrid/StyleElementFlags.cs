// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve: the
// style elements a cell style sets itself (rather than taking from its parent), as
// CellStyle.DefinedElements reports them.
using System;

namespace C1.Win.C1FlexGrid
{
    [Flags]
    public enum StyleElementFlags
    {
        None = 0,
        Font = 1,
        BackColor = 2,
        ForeColor = 4,
        TextAlign = 8,
        // 0x4000 as 269's auto refresh print form tests it by number.
        ComboList = 0x4000,
    }

    public partial class CellStyle
    {
        /// <summary>The elements this style sets itself; a combo list counts once it holds items.
        /// Setting it drops the elements left out (269's high-speed I/O editor drops a combo list).</summary>
        public StyleElementFlags DefinedElements
        {
            get =>
                (font != null ? StyleElementFlags.Font : 0)
                | (backColor.HasValue ? StyleElementFlags.BackColor : 0)
                | (foreColor.HasValue ? StyleElementFlags.ForeColor : 0)
                | (textAlign.HasValue ? StyleElementFlags.TextAlign : 0)
                | (!string.IsNullOrEmpty(ComboList) ? StyleElementFlags.ComboList : 0);
            set
            {
                if ((value & StyleElementFlags.Font) == 0) font = null;
                if ((value & StyleElementFlags.BackColor) == 0) backColor = null;
                if ((value & StyleElementFlags.ForeColor) == 0) foreColor = null;
                if ((value & StyleElementFlags.TextAlign) == 0) textAlign = null;
                if ((value & StyleElementFlags.ComboList) == 0) ComboList = null;
            }
        }
    }

    public partial class C1FlexGrid
    {
        /// <summary>Fits the column to its content with extraSpace pixels more (269's MQTT editor printout).</summary>
        public void AutoSizeCol(int c, int extraSpace) => AutoSizeCols(0, c, Rows.Count - 1, c, extraSpace, AutoSizeFlags.None);
    }
}
