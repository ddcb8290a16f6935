using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The memory grid's row header cell that shows a device name (this assembly's copy of the
    /// header model the device memory windows keep; not in the first commit): one pixel lower than
    /// its text, with room for its button.
    /// </summary>
    [Serializable]
    internal class RowHeaderDeviceNameModel : GridHeaderCellModel
    {
        public const int ButtonSize = 13;

        public RowHeaderDeviceNameModel(GridModel grid)
            : base(grid)
        {
            this.ButtonBarSize = new Size(ButtonSize, ButtonSize);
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

    /// <summary>The memory grid's column header cell: a sortable header one pixel lower than its text.</summary>
    internal class ColHeaderEditMemoryModel : GridSortColumnHeaderCellModel
    {
        public ColHeaderEditMemoryModel(GridModel grid)
            : base(grid)
        {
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
}
