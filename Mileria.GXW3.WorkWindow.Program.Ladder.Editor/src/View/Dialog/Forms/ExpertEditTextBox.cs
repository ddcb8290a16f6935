/*
 * Raises CursorPositionChanged when the text box's SelectionStart moves. Key down, key up, text
 * change and mouse click all call one check that compares SelectionStart with the last reported
 * value, so handlers run only on an actual move.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    public class ExpertEditTextBox : TextBox
    {
        /// <summary>
        /// Defaults to 0, so a caret still at index 0 raises nothing until it first moves.
        /// </summary>
        private int m_lastSelectionStart;
        public event EventHandler CursorPositionChanged;

        private void OnCursorPositionChanged(EventArgs e)
        {
            if (CursorPositionChanged != null)
            {
                CursorPositionChanged(this, e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs eventArgs)
        {
            base.OnKeyDown(eventArgs);

            FireCursorPostionChanged(eventArgs);
        }

        protected override void OnKeyUp(KeyEventArgs eventArgs)
        {
            base.OnKeyUp(eventArgs);

            FireCursorPostionChanged(eventArgs);
        }

        protected override void OnTextChanged(EventArgs eventArgs)
        {
            base.OnTextChanged(eventArgs);

            FireCursorPostionChanged(eventArgs);
        }

        protected override void OnMouseClick(MouseEventArgs eventArgs)
        {
            base.OnMouseClick(eventArgs);

            FireCursorPostionChanged(eventArgs);
        }

        private void FireCursorPostionChanged(EventArgs eventArgs)
        {
            // If the caret goes from 3 to 4, whichever event sees this first fires once and stores
            // 4. Later events for the same keystroke find 4 equal to 4 and stay silent.
            if (this.SelectionStart != m_lastSelectionStart)
            {
                OnCursorPositionChanged(eventArgs);
                // Updated only after a move, so repeated events at one position never re-fire.
                m_lastSelectionStart = this.SelectionStart;
            }
        }
    }
}
