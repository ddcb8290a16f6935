// Stand-in for the Syncfusion grid's per-column widths and per-row heights as the grids index them
// (grid.ColWidths[col], grid.RowHeights[row]) and the smallest width a user may drag a column to:
// the widths are the grid's own ColWidthEntries, the heights kept per row over DefaultRowHeight.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The columns' widths by column index.</summary>
    public partial class GridColWidthsIndexer
    {
        private readonly GridControl m_grid;
        internal GridColWidthsIndexer(GridControl grid) { m_grid = grid; }

        public int this[int colIndex]
        {
            get { return m_grid.ColWidthEntries.WidthOf(colIndex); }
            set { m_grid.ColWidthEntries[colIndex].Width = value; m_grid.Invalidate(); }
        }
    }

    /// <summary>The rows' heights by row index; a row never set has its RowHeightEntries height, else DefaultRowHeight.</summary>
    public partial class GridRowHeightsIndexer
    {
        private readonly GridControl m_grid;
        private readonly Dictionary<int, int> m_heights = new Dictionary<int, int>();
        internal GridRowHeightsIndexer(GridControl grid) { m_grid = grid; }

        public int this[int rowIndex]
        {
            get { int h; return m_heights.TryGetValue(rowIndex, out h) ? h : m_grid.RowHeightEntries.Find(e => e.RowIndex == rowIndex)?.Height ?? m_grid.DefaultRowHeight; }
            set { m_heights[rowIndex] = value; m_grid.Invalidate(); }
        }
    }

    public partial class GridControl
    {
        private GridColWidthsIndexer m_colWidths;
        private GridRowHeightsIndexer m_rowHeights;

        public GridModelRowColSizeIndexer ColWidths
        {
            get => m_colWidths ?? (m_colWidths = new GridColWidthsIndexer(this));
            set { if (value != null && value != ColWidths) for (int c = 0; c <= ColCount; c++) ColWidths[c] = value[c]; }
        }
        public GridRowHeightsIndexer RowHeights => m_rowHeights ?? (m_rowHeights = new GridRowHeightsIndexer(this));

        /// <summary>The smallest width, in pixels, a column can be resized to.</summary>
        public int MinResizeColSize { get; set; } = 5;
    }

    public partial class GridCurrentCell
    {
        /// <summary>True when a cell (not a header) is current.</summary>
        public bool HasCurrentCell => RowIndex > 0 && ColIndex > 0;
    }

    public partial class GridRangeInfo
    {
        /// <summary>The number of columns the range spans.</summary>
        public int Width => Right - Left + 1;
    }

    public partial class GridStyleInfo
    {
        /// <summary>How text that does not fit the cell is cut.</summary>
        public System.Drawing.StringTrimming Trimming { get; set; }
    }
}
