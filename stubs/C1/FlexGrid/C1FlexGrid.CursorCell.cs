// Stand-in for C1 FlexGrid (third-party grid, not served by NuGet): the cursor cell.
namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>The cell the cursor is on (Row, Col), as a one-cell range.</summary>
        public CellRange CursorCell => GetCellRange(Row, Col);
    }
}
