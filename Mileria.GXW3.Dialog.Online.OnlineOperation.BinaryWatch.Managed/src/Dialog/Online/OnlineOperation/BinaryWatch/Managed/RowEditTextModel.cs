/*
 * Grid cell model that draws its cells with RowEditTextRenderer and reports the base model's
 * preferred size, one pixel shorter when height is queried.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using System.Runtime.Serialization;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    [Serializable]
    internal class RowEditTextModel : RowEditMemoryModel
	{
        public RowEditTextModel(GridModel grid)
            : base(grid)
        {
        }
        /// <summary>
        /// Deserialization constructor that leaves restoring state to the base model.
        /// </summary>
        protected RowEditTextModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new RowEditTextRenderer(control, this);
        }

        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size s = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);

            // Only height queries are trimmed: a base height of 20 is reported as 19.
            if (queryBounds == GridQueryBounds.Height)
                s.Height -= 1;

            return s;
        }
    }
}
