// Stand-in for the C1 FlexGrid grid control: the members 269's event history filter editor uses
// (a selection's column test, the cell rectangle after scrolling the cell into view, and the
// flag that sizes columns to bound data: this grid holds no bound data, so it only keeps it),
// and the style a range's cell is drawn with (the program setting editor's header).
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public bool AutoResize { get; set; }

        public Rectangle GetCellRect(int r, int c, bool show)
        {
            if (show)
            {
                ShowCell(r, c);
            }
            return GetCellRect(r, c);
        }
    }

    public partial struct CellRange
    {
        public bool ContainsCol(int col) => col >= c1 && col <= c2;

        /// <summary>The style the top-left cell is drawn with: its own, else the fixed or its column's.</summary>
        public CellStyle StyleDisplay => Grid.GetCellStyle(r1, c1)
            ?? (r1 < Grid.Rows.Fixed || c1 < Grid.Cols.Fixed ? Grid.Styles.Fixed : Grid.Cols[c1].StyleDisplay);
    }
}
