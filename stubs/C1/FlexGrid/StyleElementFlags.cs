// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): which elements a cell style sets
// itself (269's MQTT editor printout clears the combo lists its cells define), and a column fitted
// to its content with extra space.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum StyleElementFlags
    {
        None = 0,
        ComboList = 1,
    }

    public partial class CellStyle
    {
        /// <summary>The elements this style sets (a combo list is never taken from a parent here).</summary>
        public StyleElementFlags DefinedElements => string.IsNullOrEmpty(ComboList) ? StyleElementFlags.None : StyleElementFlags.ComboList;
    }

    public partial class C1FlexGrid
    {
        public void AutoSizeCol(int c, int extraSpace) => AutoSizeCols(0, c, Rows.Count - 1, c, extraSpace, AutoSizeFlags.None);
    }
}
