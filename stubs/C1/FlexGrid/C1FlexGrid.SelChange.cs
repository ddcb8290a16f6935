// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), continued: the selection-change
// events, AddItem and Select with a show flag, as the
// IP address setting dialogs (043, 060, 085, 087) use them.
using System;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Raised before the selection (the cursor cell) changes.</summary>
        public event RangeEventHandler BeforeSelChange
        {
            add { BeforeRowColChange += value; }
            remove { BeforeRowColChange -= value; }
        }

        /// <summary>Raised after the selection (the cursor cell) has changed.</summary>
        public event RangeEventHandler AfterSelChange
        {
            add { AfterRowColChange += value; }
            remove { AfterRowColChange -= value; }
        }

        /// <summary>Appends a row whose cells take the tab-separated parts of the text.</summary>
        public Row AddItem(string item)
        {
            int r = Rows.Count;
            Rows.Count = r + 1;
            string[] parts = (item ?? string.Empty).Split('\t');
            for (int c = 0; c < parts.Length && c < Cols.Count; c++)
            {
                if (parts[c].Length > 0)
                {
                    this[r, c] = parts[c];
                }
            }
            return Rows[r];
        }

        /// <summary>Selects a cell; the stand-in always brings the selected cell into view.</summary>
        public void Select(int r, int c, bool show)
        {
            Select(r, c);
        }

        public void Select(CellRange range, bool show)
        {
            Select(range);
        }

        public void Select(int r1, int c1, int r2, int c2, bool show)
        {
            Select(r1, c1, r2, c2);
        }

        /// <summary>Scrolls the row into view (the top row when it lies above the view).</summary>
        public void ShowCell(int r, int c)
        {
            if (r >= Rows.Fixed && r < TopRow) { TopRow = r; }
        }
    }
}
