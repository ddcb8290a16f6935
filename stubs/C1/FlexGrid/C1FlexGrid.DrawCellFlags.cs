// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): the selection's end column, a
// row's cell editor and the owner-draw flags the profile data editors (237) use.
namespace C1.Win.C1FlexGrid
{
    /// <summary>Which parts of a cell OwnerDrawCellEventArgs.DrawCell draws.</summary>
    [System.Flags]
    public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }

    public partial class C1FlexGrid
    {
        private int colSel = -1;
        /// <summary>The column at the far end of the selection (the cursor column until set).</summary>
        public int ColSel { get { return colSel < 0 ? Col : colSel; } set { colSel = value; Invalidate(); } }
    }

    public partial class Row
    {
        /// <summary>The editor for the row's cells (kept in the row's style).</summary>
        public System.Windows.Forms.Control Editor { get { return StyleNew.Editor; } set { StyleNew.Editor = value; } }
    }

    public partial class OwnerDrawCellEventArgs
    {
        /// <summary>Draws the cell as the grid would (the stand-in draws every part together).</summary>
        public void DrawCell(DrawCellFlags flags) { DrawCell(); }
    }
}
