// Stand-in for the C1 FlexGrid grid control: a row's vertical extent, the frozen cells' style.
namespace C1.Win.C1FlexGrid
{
    public partial class Row
    {
        /// <summary>Top of the row in grid content coordinates (the heights of the rows above it).</summary>
        public int Top
        {
            get
            {
                int top = 0;
                for (int r = 0; r < Index; r++) if (Grid.Rows[r].Visible) top += Grid.Rows[r].HeightDisplay;
                return top;
            }
        }

        /// <summary>Bottom of the row in grid content coordinates.</summary>
        public int Bottom => Top + HeightDisplay;
    }

    public partial class CellStyleCollection
    {
        private CellStyle frozen;

        /// <summary>Style of the frozen scrollable cells (added on first use, based on Normal).</summary>
        public CellStyle Frozen => frozen ?? (frozen = this["Frozen"] ?? Add("Frozen", Normal));
    }
}
