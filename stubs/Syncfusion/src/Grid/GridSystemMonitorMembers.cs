// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: the image
// modes of a cell, banner (merged) ranges, the grid-wide read-only switch, clearing the grid, column
// and row sizes by index, the CellDrawn and CurrentCellMoved events, and range styles added one by one
// laid over their cells, as the system monitor dialog calls them. Only the members called.
using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>How a cell lays its images over its area.</summary>
    public enum GridBackgroundImageMode { None, Tile, MultipleImages }

    /// <summary>How a cell's image is fitted into the cell.</summary>
    public enum GridImageSizeMode { Normal, ShrinkToFit, ZoomImage }

    public partial class GridStyleInfo
    {
        public GridBackgroundImageMode BackgroundImageMode { get; set; }
        public GridImageSizeMode ImageSizeMode { get; set; }
    }

    public partial class GridRangeInfo
    {
        /// <summary>The range from (top, left) spanning height rows and width columns.</summary>
        public static GridRangeInfo FromTlhw(int top, int left, int height, int width) =>
            new GridRangeInfo { Top = top, Left = left, Bottom = top + height - 1, Right = left + width - 1 };
    }

    public class GridDrawCellEventArgs : EventArgs
    {
        public GridDrawCellEventArgs(int rowIndex, int colIndex, Graphics graphics, Rectangle bounds, GridStyleInfo style)
        {
            RowIndex = rowIndex; ColIndex = colIndex; Graphics = graphics; Bounds = bounds; Style = style;
        }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public GridStyleInfo Style { get; }
    }

    public delegate void GridDrawCellEventHandler(object sender, GridDrawCellEventArgs e);
    public delegate void GridCurrentCellMovedEventHandler(object sender, GridCurrentCellMovedEventArgs e);

    public partial class GridControl
    {
        /// <summary>Ranges drawn as one banner across their columns.</summary>
        public GridRangeInfoList BanneredRanges { get; } = new GridRangeInfoList();

        /// <summary>Whether the cells can be edited (the model's switch).</summary>
        public bool ReadOnly { get => Model.ReadOnly; set => Model.ReadOnly = value; }

        /// <summary>Raised after a cell has been painted.</summary>
        public event GridDrawCellEventHandler CellDrawn;

        /// <summary>Raised after the current cell moved.</summary>
        public event GridCurrentCellMovedEventHandler CurrentCellMoved;

        /// <summary>Empties every cell; with clearStyle, also the range styles and banners.</summary>
        public void Clear(bool clearStyle)
        {
            Data.Clear();
            if (clearStyle)
            {
                RangeStyles.Clear();
                BanneredRanges.Clear();
            }
            Invalidate();
        }

        /// <summary>Lays a range style over the cells of its range, growing the grid to hold them.</summary>
        internal void ApplyRangeStyle(GridRangeStyle rangeStyle)
        {
            GridRangeInfo range = rangeStyle == null ? null : rangeStyle.Range;
            if (range == null || rangeStyle.StyleInfo == null || range.IsTable || range.IsRows || range.IsCols)
            {
                return;
            }
            if (RowCount < range.Bottom) RowCount = range.Bottom;
            if (ColCount < range.Right) ColCount = range.Right;
            for (int row = range.Top; row <= range.Bottom; row++)
            {
                for (int col = range.Left; col <= range.Right; col++)
                {
                    Data.Set(row, col, rangeStyle.StyleInfo);
                }
            }
            Invalidate();
        }

        public int GetColWidth(int colIndex) => ColWidthEntries.WidthOf(colIndex);

        public int GetRowHeight(int rowIndex) => RowHeights[rowIndex];

        public override void OnDrawClientRowCol(int left, int top, int right, int bottom, Graphics g, Rectangle bounds)
        {
            base.OnDrawClientRowCol(left, top, right, bottom, g, bounds);
            CellDrawn?.Invoke(this, new GridDrawCellEventArgs(top, left, g, bounds, this[top, left]));
        }

        protected override void OnCurrentCellMoved(GridCurrentCellMovedEventArgs e)
        {
            base.OnCurrentCellMoved(e);
            CurrentCellMoved?.Invoke(this, e);
        }
    }
}
