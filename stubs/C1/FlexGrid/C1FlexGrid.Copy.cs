// Stand-in for the C1 FlexGrid grid control (continued): clearing a block of cells, copying the
// selected cells to the clipboard as tab-separated text, and a row's place among the scrollable
// rows of an unbound grid (Row.DataIndex, -1 for a fixed row).
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Empties what the flags name in the cells from (r1, c1) to (r2, c2).</summary>
        public void Clear(ClearFlags flags, int r1, int c1, int r2, int c2)
        {
            for (int r = r1; r <= r2 && r < Rows.Count; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    if ((flags & ClearFlags.Content) != 0) { Rows[r].Data.Remove(c); Rows[r].CellImages.Remove(c); }
                    if ((flags & ClearFlags.Style) != 0) Rows[r].CellStyles.Remove(c);
                    if ((flags & ClearFlags.UserData) != 0) Rows[r].CellUserData.Remove(c);
                }
            }
            Invalidate();
        }

        /// <summary>Puts the shown text of the selected cells on the clipboard, a line per row, tabs between cells.</summary>
        public void Copy()
        {
            CellRange sel = Selection;
            int r1 = System.Math.Min(sel.r1, sel.r2), r2 = System.Math.Max(sel.r1, sel.r2);
            int c1 = System.Math.Min(sel.c1, sel.c2), c2 = System.Math.Max(sel.c1, sel.c2);
            if (r1 < 0 || c1 < 0) return;
            Clipboard.SetText(CellsText(r1, c1, r2, c2, "\r\n") + "\r\n");
        }

        /// <summary>The shown text of the cells from (r1, c1) to (r2, c2): tabs between cells, rowSeparator between rows.</summary>
        private string CellsText(int r1, int c1, int r2, int c2, string rowSeparator)
        {
            var text = new StringBuilder();
            for (int r = r1; r >= 0 && r <= r2; r++)
            {
                if (r > r1) text.Append(rowSeparator);
                for (int c = c1; c >= 0 && c <= c2; c++)
                {
                    if (c > c1) text.Append('\t');
                    text.Append(GetDataDisplay(r, c));
                }
            }
            return text.ToString();
        }
    }

    public partial class Row
    {
        /// <summary>The row's number among the scrollable rows; -1 for a fixed row.</summary>
        public int DataIndex => Index < Grid.Rows.Fixed ? -1 : Index - Grid.Rows.Fixed;
    }
}
