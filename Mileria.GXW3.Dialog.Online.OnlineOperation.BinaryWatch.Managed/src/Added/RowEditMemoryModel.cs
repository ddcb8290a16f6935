using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The memory grid's edit cell (this assembly's copy of the cell model the device memory
    /// windows keep; not in the first commit): a text box cell one pixel lower than its text.
    /// </summary>
    [Serializable]
    internal class RowEditMemoryModel : GridTextBoxCellModel
    {
        public RowEditMemoryModel(GridModel grid)
            : base(grid)
        {
        }

        protected RowEditMemoryModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new RowEditMemoryRenderer(control, this);
        }

        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
            if (queryBounds == GridQueryBounds.Height)
            {
                size.Height -= 1;
            }
            return size;
        }
    }

    /// <summary>The edit cell's renderer: a text box renderer that keeps Home and End for the grid.</summary>
    internal class RowEditMemoryRenderer : GridTextBoxCellRenderer
    {
        public RowEditMemoryRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
        }
    }
}
