using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    internal class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// Fires when a key is pressed that is not recognized by the control.
        /// </summary>
        /// <param name="keyData">One of the Keys values that represents the key that was pressed.</param>
        /// <returns>
        /// True to indicate the key was processed by the control; false to continue to fire the
        /// normal key processing of the base control.
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with Keys.KeyCode drops Shift/Ctrl/Alt, so Shift+Enter also lands here and
            // ProcessTabKey sees the full keyData with its modifiers.
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                return ProcessTabKey(keyData);
            }
            
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Fires when a key is pressed.
        /// </summary>
        /// <param name="e">Information about the key that is pressed.</param>
        /// <returns>
        /// True to indicate the key was processed by the control; false to continue firing the
        /// normal key processing of the base control.
        /// </returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Only the bare key code is passed, so any modifier held with Enter is lost on
                // this path.
                return ProcessTabKey(e.KeyCode);
            }
            
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellPainting(
            DataGridViewCellPaintingEventArgs e)
        {
            // CurrentCellAddress is (-1,-1) when there is no current cell, so no cell matches
            // then.
            if (CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex))
            {
                // The cell is painted without its own focus cue, then ControlPaint draws a focus
                // rectangle over the whole cell bounds; Handled stops the default painting from
                // drawing over it.
                e.Paint(e.CellBounds,
                    e.PaintParts & ~DataGridViewPaintParts.Focus);
                    ControlPaint.DrawFocusRectangle(e.Graphics, e.CellBounds);
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }


    }
}
