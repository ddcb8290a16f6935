/*
 * Renderer for comment cells that works with the input method through NativeMethods. It starts
 * editing when a composition begins on a cell that is not being edited, and it passes a double
 * click on to the text box. When the text box loses focus, it commits any pending composition text
 * and ends the edit.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    internal class RowEditCommentRenderer : GridTextBoxCellRenderer
    {
        /// <summary>
        /// Style flag given to ImmSetCompositionWindow so that the window is placed at
        /// ptCurrentPos.
        /// </summary>
        private const int CFS_POINT = 0x0002;
        /// <summary>
        /// Passed with NI_COMPOSITIONSTR to cancel the composition once its text has been inserted.
        /// </summary>
        private const int CPS_CANCEL = 0x0004;

        public RowEditCommentRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            bool allowEnter = style.AllowEnter;
            // AllowEnter is forced on only for this draw and then restored, so the shared style is
            // unchanged afterwards.
            style.AllowEnter = true;
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
            style.AllowEnter = allowEnter;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Runs for an input-method key on a cell that is not being edited. If a composition
            // string exists, the composition window is moved to point (0,0) and the context is
            // released. Editing then begins with empty text marked as modified, and the caret is
            // placed at the end. The base handler runs in every case.
            if (e.KeyCode == Keys.ProcessKey && !CurrentCell.IsEditing)
            {
                IntPtr imc = NativeMethods.ImmGetContext(Control.Handle);
                int length = NativeMethods.ImmGetCompositionString(imc, NativeMethods.GCSFLAG.GCS_COMPSTR, null, 0);
                if (0 < length)
                {
                    NativeMethods.COMPOSITIONFORM form = new NativeMethods.COMPOSITIONFORM();
                    form.dwStyle = CFS_POINT;
                    form.ptCurrentPos = new NativeMethods.POINT(0, 0);
                    NativeMethods.ImmSetCompositionWindow(imc, ref form);
                }
                NativeMethods.ImmReleaseContext(Control.Handle, imc);

                if (0 < length)
                {
                    Control.Focus();
                    if (CurrentCell.BeginEdit())
                    {
                        CurrentCell.HasControlFocus = true;
                        if (NotifyCurrentCellChanging())
                        {
                            ControlText = string.Empty;
                            CurrentCell.IsModified = true;

                            // Make the cursor appear at the end by default.
                            if (!DisableTextBox)
                            {
                                TextBox.SelectionStart = TextBox.Text.Length;
                                TextBox.SelectionLength = 0;
                            }
                        }
                    }
                }
            }

            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            base.OnDoubleClick(rowIndex, colIndex, e);

            // After the base double click has started editing, the click point is made relative to
            // the text rectangle and replayed as a left click on the text box, so the caret lands
            // where the user clicked. Update repaints first, so the box is in place.
            if (CurrentCell.IsEditing)
            {
                var layout = GetCellLayout(rowIndex, colIndex, this.Grid.Model[rowIndex, colIndex]);
                this.Grid.Update();

                Point pos = layout.TextRectangle.Location;
                Point pt = new Point(e.X - pos.X, e.Y - pos.Y);

                NativeMethods.FakeLeftMouseClick(TextBox, pt);
            }
        }

        /// <summary>
        /// The first call returns the composition size in bytes; the second call fills the buffer.
        /// Halving the byte count gives UTF-16 characters, and the text is cut to that, so 6 bytes
        /// keep 3 characters. The text replaces the current selection, and the IME composition is
        /// then cancelled.
        /// </summary>
        public void ConfirmCompositionString()
        {
            IntPtr imc = NativeMethods.ImmGetContext(Control.Handle);
            int length = NativeMethods.ImmGetCompositionString(imc, NativeMethods.GCSFLAG.GCS_COMPSTR, null, 0);
            if (0 < length)
            {
                StringBuilder str = new StringBuilder(length / 2);
                length = NativeMethods.ImmGetCompositionString(imc, NativeMethods.GCSFLAG.GCS_COMPSTR, str, length);

                string value = str.ToString();
                length = length / 2;
                if (value.Length > length)
                {
                    value = value.Substring(0, length);
                }

                (Control as System.Windows.Forms.TextBox).SelectedText = value;

                NativeMethods.ImmNotifyIME(imc, NativeMethods.ImmNotify.NI_COMPOSITIONSTR, CPS_CANCEL, 0);
            }
            NativeMethods.ImmReleaseContext(Control.Handle, imc);
        }
        protected override void TextBoxLostFocus(object sender, EventArgs e)
        {
            base.TextBoxLostFocus(sender, e);
            // Skipped while the cell is accepting changes. Otherwise the pending composition is
            // committed first, the edit ends only if modified, and WM_KILLFOCUS is sent to the
            // grid window.
            if (!this.CurrentCell.IsInAcceptedChanges)
            {
                ConfirmCompositionString();
                if (CurrentCell.IsModified)
                {
                    CurrentCell.EndEdit();
                }
                NativeMethods.SendMessage(this.Grid.Handle, NativeMethods.WM_KILLFOCUS, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
