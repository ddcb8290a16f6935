using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// The editing commands of the text edit control its hosts (the ST work window) call: undo and
    /// redo, the clipboard, insertion, comment out, moving rows, and the row/word/selection
    /// queries. Each works on the focused column's editor unless a column is named.
    /// </summary>
    public partial class TextEditCtrl
    {
        /// <summary>Comment delimiters CommentOut puts around a row and Uncomment takes away.</summary>
        private const string CommentBegin = "(*";
        private const string CommentEnd = "*)";

        private readonly SortedSet<int> bookmarks = new SortedSet<int>();

        private SyntaxEditor Focused
        {
            get { return this.Editor(this.FocusedViewColumn); }
        }

        private IEditorView FocusedView
        {
            get { return this.Focused.ActiveView; }
        }

        public bool CanUndo()
        {
            var document = this.Focused.Document;
            return document != null && !document.IsReadOnly && document.UndoHistory.CanUndo;
        }

        public bool CanRedo()
        {
            var document = this.Focused.Document;
            return document != null && !document.IsReadOnly && document.UndoHistory.CanRedo;
        }

        public void Undo()
        {
            if (this.CanUndo()) this.Focused.Document.UndoHistory.Undo();
        }

        public void Redo()
        {
            if (this.CanRedo()) this.Focused.Document.UndoHistory.Redo();
        }

        /// <summary>True when the clipboard holds text and the focused column takes edits.</summary>
        public bool CanPaste()
        {
            return !this.IsReadOnly() && Clipboard.ContainsText();
        }

        public void Copy()
        {
            string text = this.FocusedView.SelectedText;
            if (!string.IsNullOrEmpty(text)) Clipboard.SetText(text);
        }

        public void Cut()
        {
            if (this.IsReadOnly()) return;
            this.Copy();
            this.FocusedView.ReplaceSelectedText(TextChangeTypes.Custom, string.Empty);
        }

        public void Paste()
        {
            if (this.CanPaste()) this.FocusedView.ReplaceSelectedText(TextChangeTypes.Paste, Clipboard.GetText());
        }

        /// <summary>Deletes the selection, or the character after the caret when nothing is selected.</summary>
        public void Delete()
        {
            if (this.IsReadOnly()) return;
            var view = this.FocusedView;
            if (view.Selection.FirstOffset == view.Selection.LastOffset)
            {
                int caret = view.Selection.CaretOffset;
                if (caret >= view.CurrentSnapshot.Length) return;
                view.Selection.SelectRange(caret, 1);
            }
            view.ReplaceSelectedText(TextChangeTypes.Custom, string.Empty);
        }

        /// <summary>Puts text in place of the selection (at the caret) of the focused column.</summary>
        public void Insert(string text)
        {
            if (this.IsReadOnly()) return;
            this.FocusedView.ReplaceSelectedText(TextChangeTypes.Custom, text ?? string.Empty);
        }

        public string GetSelectedText(ViewColumn column)
        {
            return this.Editor(column).ActiveView.SelectedText;
        }

        /// <summary>Selects length characters from offset in the focused column.</summary>
        public void SelectRange(int offset, int length)
        {
            this.FocusedView.Selection.SelectRange(offset, length);
        }

        /// <summary>The range of length characters from row, col (0-based) in the column's document.</summary>
        public Range GetRange(int row, int col, int length, ViewColumn column = ViewColumn.Left)
        {
            return this.Holder(column).GetRange(row, col, length);
        }

        /// <summary>The range from begin to end in the column's document.</summary>
        public Range GetRange(Position begin, Position end, ViewColumn column)
        {
            return this.Holder(column).GetRange(begin, end);
        }

        public DocumentHolder GetDocumentHolder(ViewColumn column)
        {
            return this.Holder(column);
        }

        public void SetDocumentHolder(DocumentHolder holder, ViewColumn column)
        {
            this.Editor(column).DocumentHolder = holder;
            this.PrepareDocumentLines(column);
        }

        /// <summary>The text of the caret's row in the column, without its line break.</summary>
        public string GetCurrentRowText(ViewColumn column)
        {
            var view = this.Editor(column).ActiveView;
            return view.CurrentSnapshot.Lines[view.Selection.CaretPosition.Line].Text;
        }

        /// <summary>The document offset where the caret's row starts.</summary>
        public int GetCurrentRowStartOffset(ViewColumn column)
        {
            var view = this.Editor(column).ActiveView;
            return view.CurrentSnapshot.Lines[view.Selection.CaretPosition.Line].StartOffset;
        }

        /// <summary>The word (letters, digits, '_', '.') the caret stands in or right after.</summary>
        public string GetCurrentWord(ViewColumn column)
        {
            var view = this.Editor(column).ActiveView;
            string text = view.CurrentSnapshot.Text;
            int caret = Math.Min(view.Selection.CaretOffset, text.Length);
            Func<char, bool> part = c => char.IsLetterOrDigit(c) || c == '_' || c == '.';
            int begin = caret, end = caret;
            while (begin > 0 && part(text[begin - 1])) begin--;
            while (end < text.Length && part(text[end])) end++;
            return text.Substring(begin, end - begin);
        }

        /// <summary>Replaces row's text (0-based, without its line break) in the column.</summary>
        public void SetTextLine(int row, string text, ViewColumn column)
        {
            var holder = this.Holder(column);
            var lines = holder.DocumentEx.CurrentSnapshot.Lines;
            if (row < 0 || lines.Count <= row) return;
            bool readOnly = holder.ReadOnly;
            holder.ReadOnly = false;
            holder.DocumentEx.ReplaceText(TextChangeTypes.Custom, new TextRange(lines[row].StartOffset, lines[row].EndOffset), text ?? string.Empty);
            holder.ReadOnly = readOnly;
        }

        public void SetTabSize(int size)
        {
            if (size <= 0) return;
            this.Holder(ViewColumn.Left).DocumentEx.TabSize = size;
            if (this.subEditor != null) this.Holder(ViewColumn.Right).DocumentEx.TabSize = size;
        }

        /// <summary>Encloses each selected row (the caret's row without a selection) in (* *).</summary>
        public void CommentOut()
        {
            this.EditSelectedRows(line => CommentBegin + line + CommentEnd);
        }

        /// <summary>Takes (* *) away from each selected row that is enclosed in them (leading blanks kept).</summary>
        public void Uncomment()
        {
            this.EditSelectedRows(line =>
            {
                string body = line.TrimStart();
                if (!body.StartsWith(CommentBegin) || !body.TrimEnd().EndsWith(CommentEnd) || body.Trim().Length < CommentBegin.Length + CommentEnd.Length) return line;
                string indent = line.Substring(0, line.Length - body.Length);
                body = body.TrimEnd();
                return indent + body.Substring(CommentBegin.Length, body.Length - CommentBegin.Length - CommentEnd.Length);
            });
        }

        /// <summary>Moves the selected rows one row up, the row above going below them.</summary>
        public void MoveSelectedLinesUp()
        {
            this.MoveSelectedRows(-1);
        }

        /// <summary>Moves the selected rows one row down, the row below going above them.</summary>
        public void MoveSelectedLinesDown()
        {
            this.MoveSelectedRows(1);
        }

        /// <summary>Marks row (0-based) with a bookmark.</summary>
        public void AddBookmark(int row)
        {
            if (row >= 0) this.bookmarks.Add(row);
        }

        /// <summary>The bookmarked rows, in order.</summary>
        public List<int> GetBookmarkRowArray()
        {
            return this.bookmarks.ToList();
        }

        private void SelectedRows(out int first, out int last)
        {
            var view = this.FocusedView;
            var snapshot = view.CurrentSnapshot;
            first = snapshot.OffsetToPosition(view.Selection.FirstOffset).Line;
            var end = snapshot.OffsetToPosition(view.Selection.LastOffset);
            // a selection ending at the start of a row does not take that row
            last = end.Line > first && end.Character == 0 ? end.Line - 1 : end.Line;
        }

        private void EditSelectedRows(Func<string, string> edit)
        {
            if (this.IsReadOnly()) return;
            int first, last;
            this.SelectedRows(out first, out last);
            var view = this.FocusedView;
            var lines = view.CurrentSnapshot.Lines;
            var edited = Enumerable.Range(first, last - first + 1).Select(row => edit(lines[row].Text));
            var range = new TextRange(lines[first].StartOffset, lines[last].EndOffset);
            string text = string.Join(Environment.NewLine, edited);
            this.Focused.Document.ReplaceText(TextChangeTypes.Custom, range, text);
            view.Selection.SelectRange(range.StartOffset, text.Length);
        }

        private void MoveSelectedRows(int step)
        {
            if (this.IsReadOnly()) return;
            int first, last;
            this.SelectedRows(out first, out last);
            var view = this.FocusedView;
            var lines = view.CurrentSnapshot.Lines;
            if (first + step < 0 || lines.Count <= last + step) return;
            var rows = Enumerable.Range(first, last - first + 1).Select(row => lines[row].Text).ToList();
            int other = step < 0 ? first - 1 : last + 1;
            int top = Math.Min(first, other), bottom = Math.Max(last, other);
            var moved = step < 0 ? rows.Concat(new[] { lines[other].Text }) : new[] { lines[other].Text }.Concat(rows);
            var range = new TextRange(lines[top].StartOffset, lines[bottom].EndOffset);
            this.Focused.Document.ReplaceText(TextChangeTypes.Custom, range, string.Join(Environment.NewLine, moved));
            var snapshot = view.CurrentSnapshot;
            int newFirst = first + step, newLast = last + step;
            view.Selection.SelectRange(new TextRange(snapshot.Lines[newFirst].StartOffset, snapshot.Lines[newLast].EndOffset));
        }
    }
}
