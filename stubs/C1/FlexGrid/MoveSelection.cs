// Stand-in for the C1 FlexGrid's keyboard-style cursor moves (MoveSelection), as the parameter
// grid (266 C1FlexGridEx) drives them.
namespace C1.Win.C1FlexGrid
{
    /// <summary>Where MoveSelection moves the cursor cell.</summary>
    public enum MoveCursorEnum
    {
        CellNext,
        CellPrev,
        CellDown,
        CellRight,
        CellTop,
    }

    public partial class C1FlexGrid
    {
        /// <summary>
        /// Moves the cursor cell within the scrollable cells: Next/Prev step along the row and
        /// wrap to the next/previous row, Right stays on the row, Down moves one row, Top goes to
        /// the first scrollable row. Returns false when the cursor did not move.
        /// </summary>
        public bool MoveSelection(MoveCursorEnum move, bool extend)
        {
            int r = Row < Rows.Fixed ? Rows.Fixed : Row;
            int c = Col < Cols.Fixed ? Cols.Fixed : Col;
            int lastRow = Rows.Count - 1, lastCol = Cols.Count - 1;
            switch (move)
            {
                case MoveCursorEnum.CellNext:
                    if (c < lastCol) c++; else if (r < lastRow) { r++; c = Cols.Fixed; }
                    break;
                case MoveCursorEnum.CellPrev:
                    if (c > Cols.Fixed) c--; else if (r > Rows.Fixed) { r--; c = lastCol; }
                    break;
                case MoveCursorEnum.CellDown:
                    if (r < lastRow) r++;
                    break;
                case MoveCursorEnum.CellRight:
                    if (c < lastCol) c++;
                    break;
                case MoveCursorEnum.CellTop:
                    r = Rows.Fixed;
                    break;
            }
            if (r == Row && c == Col)
            {
                return false;
            }
            Select(r, c);
            return true;
        }
    }
}
