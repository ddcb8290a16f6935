// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: rows laid out
// at their own heights (the owner's QueryRowHeight answer over the height set for the row), so the
// grid draws, hit-tests and places cells where their rows are. Only what the drawing and hit tests use.
namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridControl
    {
        /// <summary>The height the row is drawn at; 0 for a hidden row.</summary>
        internal int RowHeightOf(int rowIndex) => System.Math.Max(0, QueryRowHeightValue(rowIndex));

        /// <summary>The client y of the row's top: the header row first, then the rows from the top row down.</summary>
        internal int RowTop(int rowIndex)
        {
            if (rowIndex <= 0) return 0;
            int y = RowHeightOf(0);
            for (int r = m_topRow; r < rowIndex; r++) y += RowHeightOf(r);
            for (int r = rowIndex; r < m_topRow; r++) y -= RowHeightOf(r);
            return y;
        }

        /// <summary>The row at the client y; past the last row, a row above RowCount.</summary>
        private int RowAt(int y)
        {
            y -= RowHeightOf(0);
            if (y < 0) return 0;
            int count = RowCount, r = m_topRow;
            for (; r <= count; r++)
            {
                int height = RowHeightOf(r);
                if (y < height) break;
                y -= height;
            }
            return r;
        }
    }
}
