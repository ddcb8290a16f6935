// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), continued: AddItem with one value
// per column, RemoveItem and the AfterResizeColumn event, as the generate function block dialog (075) uses them.
namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Raised after the user resizes a column; the stand-in has no column dragging,
        /// so it never raises it.</summary>
        public event RowColEventHandler AfterResizeColumn;

        /// <summary>Appends a row whose cells take the values in column order.</summary>
        public Row AddItem(object[] items)
        {
            int r = Rows.Count;
            Rows.Count = r + 1;
            for (int c = 0; items != null && c < items.Length && c < Cols.Count; c++)
            {
                this[r, c] = items[c];
            }
            return Rows[r];
        }

        /// <summary>Removes the last row (a fixed row stays).</summary>
        public void RemoveItem()
        {
            if (Rows.Count > Rows.Fixed)
            {
                Rows.Count = Rows.Count - 1;
            }
        }
    }
}
