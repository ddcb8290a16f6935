// Stand-in for the C1 FlexGrid grid control: the CellChanged event (raised after a cell's value is
// stored) and StartEditing on the current cell.
namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public event RowColEventHandler CellChanged;

        /// <summary>Opens the editor on the current cell.</summary>
        public bool StartEditing() => StartEditing(row, col);

        private void OnCellChanged(int r, int c) => CellChanged?.Invoke(this, new RowColEventArgs(r, c));
    }
}
