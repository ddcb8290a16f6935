using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{

    /// <summary>
    /// This calss considers system key to allow "Enter" focus transitions. 
    /// Override the ProcessDialogKey method and DataGridView's ProcessDataGridViewKey methodness.
    /// system key is to move to the next cell when you press the key.
    /// </summary>
    internal class DataGridViewEx : DataGridView
    {

        /// <summary>
        /// Instantiates a new instance of the DataGridViewEx class.
        /// </summary>
        public DataGridViewEx() : base()
        {
            
        }

        /// <summary>
        /// For "Enter" key. Represents the method that will handle a keydown event having the system key.
        /// </summary>
        /// <param name="keyData">A Keys object that represents the keyboard code.</param>
        /// <returns>true if the key was processed and the focus was moved; otherwise, false.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with KeyCode lets Enter move focus even when Shift, Ctrl or Alt is held.
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                // The full keyData, modifiers included, is passed on, so Shift+Enter is handled as
                // Shift+Tab.
                return this.ProcessTabKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <remarks>
        /// For "Enter" key. Processes a dialog key.
        /// </remarks>
        /// <param name="e">e.KeyCode returns a Keys object that represents the key of the key event that occurred.
        /// e.Alt returns a value indicating whether the ALT key was pressed.
        /// e.Control returns a value indicating whether the CTRL key was pressed.
        /// e.Shift returns a value indicating whether the SHIFT key was pressed.
        /// e.Handled gets or sets a Boolean value that indicates whether the key was handled by the grid.</param>
        /// <returns>true if the key was processed and the focus was moved; otherwise, false.</returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Any modifier state is ignored here; KeyCode alone decides.
            if (Keys.Return == e.KeyCode)
            {
                // Only the key code is passed, without modifiers, so while the grid handles the
                // key, Shift+Enter moves forward like a plain Tab.
                return this.ProcessTabKey(e.KeyCode);
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Represents the method that will handle the CellPainting event.
        /// </summary>
        /// <param name="e">e.CellBounds returns a Rectangle that contains the bounds of the
        /// cell, in grid coordinates.
        /// e.ColumnIndex returns the column ordinal of the cell.
        /// e.Graphics returns the Graphics used to paint the cell.
        /// e.PaintParts gets a value indicating which parts of the cell need to be painted.
        /// e.RowIndex returns the row ordinal of the cell.
        /// e.State returns a bitwise combination of DataGridViewElementStates values that
        /// specifies the state of the cell.
        /// e.Style returns the DataGridViewCellStyle providing formatting and style
        /// information about the cell.
        /// e.Value returns the value of the formatted cell.
        /// e.Handled gets or sets a value indicating whether the DataGridView code should
        /// not paint this cell.</param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Only the current cell gets custom painting; every other cell falls through to the
            // default painting.
            if (this.CurrentCellAddress == new System.Drawing.Point(e.ColumnIndex, e.RowIndex))
            {
                // It is not necessary to specify System.Windows.Forms.DataGridViewPaintParts.Focus.
                e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.Focus);
                // The focus rectangle is drawn on the cell bounds whether or not the grid has
                // focus, so the current cell stays marked.
                ControlPaint.DrawFocusRectangle(e.Graphics, e.CellBounds);

                // Setting Handled stops the grid from painting this cell again over the custom
                // drawing.
                e.Handled = true;
            }

            // The base call still raises CellPainting, so subscribers see the event after the
            // custom paint, with Handled already true for the current cell.
            base.OnCellPainting(e);
        }
    }
}
