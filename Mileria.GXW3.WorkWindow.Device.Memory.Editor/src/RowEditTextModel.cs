using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The "RowEditText" cell model of the offline grid's text columns: the memory cell model drawn
    /// by the text renderer, one pixel lower than the base height.
    /// </summary>
    [Serializable]
    class RowEditTextModel : RowEditMemoryModel
    {
        public RowEditTextModel(GridModel grid) : base(grid)
        {
        }

        protected RowEditTextModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new RowEditTextRenderer(control, this);
        }

        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
            if (queryBounds == GridQueryBounds.Height)
            {
                --size.Height;
            }
            return size;
        }
    }
}
