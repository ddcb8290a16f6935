/*
 * Grid cell renderer that keeps memory-row editing but ignores double-clicks and swallows F2.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    internal class RowEditTextRenderer : RowEditMemoryRenderer
    {
        public RowEditTextRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
        }

        protected override void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Keys.F2 == e.KeyCode)
            {
                // Marking F2 handled and returning keeps it from reaching base.OnKeyDown.
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }
    }
}
