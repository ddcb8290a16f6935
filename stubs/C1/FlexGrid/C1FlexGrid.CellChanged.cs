// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: the CellChanged event (raised after a cell's value is stored), StartEditing on the current
// cell, and clearing by what is to be cleared.
namespace C1.Win.C1FlexGrid
{
    /// <summary>What Clear(ClearFlags) empties.</summary>
    [System.Flags]
    public enum ClearFlags
    {
        Content = 1,
        Style = 2,
        UserData = 4,
        All = Content | Style | UserData
    }

    public partial class C1FlexGrid
    {
        /// <summary>Raised after SetData has stored a cell's value.</summary>
        public event RowColEventHandler CellChanged;

        /// <summary>Opens the editor on the current cell.</summary>
        public bool StartEditing() => StartEditing(row, col);

        private void OnCellChanged(int r, int c) => CellChanged?.Invoke(this, new RowColEventArgs(r, c));

        public void Clear(ClearFlags flags)
        {
            for (int r = 0; r < Rows.Count; r++)
            {
                if ((flags & ClearFlags.Content) != 0) { Rows[r].Data.Clear(); Rows[r].CellImages.Clear(); }
                if ((flags & ClearFlags.Style) != 0) Rows[r].CellStyles.Clear();
                if ((flags & ClearFlags.UserData) != 0) Rows[r].CellUserData.Clear();
            }
            Invalidate();
        }
    }
}
