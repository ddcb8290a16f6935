using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// Caret, rows and typing modes of the text edit control as the ST work window asks for them:
    /// where the caret is drawn, the window handles, overwrite mode, auto indent, and moving the
    /// focus between the two columns.
    /// </summary>
    public partial class TextEditCtrl
    {
        private bool overwriteMode;
        private bool autoIndent;

        /// <summary>Raised when overwrite mode is switched on or off.</summary>
        public event OverwriteModeChangedEventHandler OverwriteModeChanged;

        /// <summary>The window handle of the column's editor.</summary>
        public IntPtr GetCtrlHandle(ViewColumn column)
        {
            return this.Editor(column).Handle;
        }

        /// <summary>The caret's top-left point in the focused editor's client coordinates.</summary>
        public void GetCaretPos(ref int x, ref int y)
        {
            var view = this.FocusedView;
            var bounds = view.GetCharacterBounds(view.Selection.CaretPosition);
            x = bounds.X;
            y = bounds.Y;
        }

        /// <summary>The height of one row in pixels.</summary>
        public int GetRowHeight()
        {
            var view = this.FocusedView;
            return view.GetCharacterBounds(view.Selection.CaretPosition).Height;
        }

        /// <summary>True when the caret's row is among the rows shown.</summary>
        public bool IsCaretVisible()
        {
            var view = this.FocusedView;
            int row = view.Selection.CaretPosition.Line;
            int first = view.ScrollState.FirstVisibleLine;
            int shown = Math.Max(1, this.Focused.ClientSize.Height / Math.Max(1, this.GetRowHeight()));
            return first <= row && row < first + shown;
        }

        /// <summary>True for the handle of a scroll bar inside either column.</summary>
        public bool IsScrollbarHandle(IntPtr hwnd)
        {
            Func<Control, bool> holds = null;
            holds = c => c.Controls.Cast<Control>().Any(child => (child is ScrollBar && child.IsHandleCreated && child.Handle == hwnd) || holds(child));
            return holds(this);
        }

        /// <summary>The position (row, column) under location in the column's editor.</summary>
        public Position LocationToPosition(Point location, ViewColumn column)
        {
            var editor = this.Editor(column);
            return new Position(editor.HitTest(location).Offset, editor.Document);
        }

        /// <summary>
        /// The offsets of row's (0-based) first and last character (lastChar is position - 1 for an
        /// empty row), as the print range selection takes them; false when there is no such row.
        /// </summary>
        public bool LineToChar(int row, ref int position, ref int lastChar)
        {
            var lines = this.editor.ActiveView.CurrentSnapshot.Lines;
            if (row < 0 || lines.Count <= row) return false;
            position = lines[row].StartOffset;
            lastChar = lines[row].EndOffset - 1;
            return true;
        }

        public void SetSelectionMarginWidth(int width)
        {
            this.editor.SelectionMarginWidth = width;
            if (this.subEditor != null) this.subEditor.SelectionMarginWidth = width;
        }

        public void SetBackColor(Color color, ViewColumn column)
        {
            this.Editor(column).BackColor = color;
        }

        /// <summary>Shows the changed rows' marks in the margin.</summary>
        public void SetLineModificationMarking(bool visible)
        {
            this.editor.AreLineModificationMarksVisible = visible;
        }

        /// <summary>Highlights the bracket matching the one at the caret.</summary>
        public void SetBracketHighLight(bool enabled)
        {
            this.editor.IsDelimiterHighlightingEnabled = enabled;
            if (this.subEditor != null) this.subEditor.IsDelimiterHighlightingEnabled = enabled;
        }

        /// <summary>A new row (Enter) starts with the blanks the caret's row starts with.</summary>
        public void SetAutoIndent(bool enabled)
        {
            this.autoIndent = enabled;
        }

        public bool IsOverwriteMode()
        {
            return this.overwriteMode;
        }

        /// <summary>Switches between inserting and overwriting the typed characters.</summary>
        public void SwitchOverwriteMode()
        {
            this.overwriteMode = !this.overwriteMode;
            if (this.OverwriteModeChanged != null) this.OverwriteModeChanged(this, new OverwriteModeChangedEventArgs(this.overwriteMode));
        }

        /// <summary>Gives the focus to the right column (dual view), else keeps it on the left.</summary>
        public void FocusNext()
        {
            this.Focus(this.subEditor != null ? ViewColumn.Right : ViewColumn.Left);
        }

        public void FocusPrevious()
        {
            this.Focus(ViewColumn.Left);
        }

        private void AttachKeys(SyntaxEditor created)
        {
            created.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Insert && !e.Control && !e.Shift)
                {
                    this.SwitchOverwriteMode();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter && this.autoIndent && created.Document != null && !created.Document.IsReadOnly)
                {
                    var view = created.ActiveView;
                    string row = view.CurrentSnapshot.Lines[view.Selection.CaretPosition.Line].Text;
                    string indent = row.Substring(0, row.Length - row.TrimStart(' ', '\t').Length);
                    view.ReplaceSelectedText(TextChangeTypes.Enter, "\n" + indent);
                    e.Handled = true;
                }
            };
            created.KeyPress += (s, e) =>
            {
                // overwrite: the typed character takes the place of the one after the caret (not a line break)
                var view = created.ActiveView;
                if (!this.overwriteMode || char.IsControl(e.KeyChar) || view.Selection.FirstOffset != view.Selection.LastOffset) return;
                var line = view.CurrentSnapshot.Lines[view.Selection.CaretPosition.Line];
                if (view.Selection.CaretOffset < line.EndOffset) view.Selection.SelectRange(view.Selection.CaretOffset, 1);
            };
        }
    }
}
