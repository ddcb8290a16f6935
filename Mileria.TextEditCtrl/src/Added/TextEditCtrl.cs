using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;
using Mileria.TextEditCtrl.DocumentLines;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// The text edit control the programs place on their forms: it hosts the editor (TextEditImpl)
    /// and shows the document of a DocumentHolder. In dual view mode a second editor (the right
    /// column, SubText) stands beside the first (the left column, Text), each with its own document.
    /// Rows are 0-based except GetCurrentRow/GetCurrentCol, which count from 1.
    /// </summary>
    public partial class TextEditCtrl : UserControl
    {
        private readonly TextEditImpl editor;
        private TextEditImpl subEditor;
        private SplitContainer split;
        private ViewColumn focusedColumn = ViewColumn.Left;
        private bool hScrollSynchro;

        /// <summary>Raised when the caret of either column moves to another row or column.</summary>
        public event CaretMovedEventHandler CaretMoved;

        public TextEditCtrl()
        {
            this.editor = this.CreateEditor(ViewColumn.Left);
            this.Controls.Add(this.editor);
        }

        /// <summary>The document shown; setting it hands the holder's document to the editor.</summary>
        public DocumentHolder DocumentHolder
        {
            get { return this.editor.DocumentHolder; }
            set { this.editor.DocumentHolder = value; }
        }

        /// <summary>True when the shown document takes no edits (SetReadOnly).</summary>
        public bool IsReadOnly()
        {
            return this.DocumentHolder != null && this.DocumentHolder.ReadOnly;
        }

        public IAnalyzer GetAnalyzer()
        {
            return this.DocumentHolder == null ? null : this.DocumentHolder.GetAnalyzer();
        }

        /// <summary>Escapes the characters of quick info / tooltip markup (&amp;, &lt;, &gt;, &quot;).</summary>
        public static string EscapeMarkupText(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>The text of the left (main) column.</summary>
        public override string Text
        {
            get { return this.Holder(ViewColumn.Left).Text; }
            set { this.SetText(ViewColumn.Left, value); }
        }

        /// <summary>The text of the right column (dual view mode).</summary>
        public string SubText
        {
            get { return this.Holder(ViewColumn.Right).Text; }
            set { this.SetText(ViewColumn.Right, value); }
        }

        /// <summary>The column whose editor last had the focus.</summary>
        public ViewColumn FocusedViewColumn
        {
            get { return this.subEditor == null ? ViewColumn.Left : this.focusedColumn; }
        }

        /// <summary>Shows a second editor beside the first (true) or the first alone (false).</summary>
        public void SetDualViewMode(bool dual)
        {
            if (dual == (this.subEditor != null)) return;
            this.SuspendLayout();
            if (dual)
            {
                this.subEditor = this.CreateEditor(ViewColumn.Right);
                this.split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
                this.Controls.Remove(this.editor);
                this.split.Panel1.Controls.Add(this.editor);
                this.split.Panel2.Controls.Add(this.subEditor);
                this.Controls.Add(this.split);
                this.split.SplitterDistance = Math.Max(0, this.split.Width / 2);
            }
            else
            {
                this.split.Panel1.Controls.Remove(this.editor);
                this.Controls.Remove(this.split);
                this.Controls.Add(this.editor);
                this.split.Dispose();
                this.subEditor.Dispose();
                this.split = null;
                this.subEditor = null;
                this.focusedColumn = ViewColumn.Left;
            }
            this.ResumeLayout(true);
        }

        /// <summary>Places the two columns one above the other (true) or side by side (false).</summary>
        public void SetVerticalSplitMode(bool vertical)
        {
            if (this.split != null)
            {
                this.split.Orientation = vertical ? Orientation.Horizontal : Orientation.Vertical;
            }
        }

        /// <summary>Keeps the two columns on the same first row while either one scrolls.</summary>
        public void SetHScrollSynchroMode(bool synchro)
        {
            this.hScrollSynchro = synchro;
        }

        /// <summary>Keeps the two columns half and half when the splitter between them is moved or the control resized.</summary>
        public void RegisterSplitContainerSplitterMovedEvent()
        {
            this.Resize += (s, e) =>
            {
                if (this.split != null)
                {
                    this.split.SplitterDistance = Math.Max(0, (this.split.Orientation == Orientation.Vertical ? this.split.Width : this.split.Height) / 2);
                }
            };
        }

        public void SetSemanticParsingEnabled(bool enabled, ViewColumn column)
        {
            if (!enabled)
            {
                this.Holder(column).StopSemanticParse();
            }
        }

        /// <summary>Loads the language of langAssemblyName into the column's document (DocumentHolder.SetConfigFile).</summary>
        public void SetConfigFile(string langAssemblyName, SetToUpperDelegate toUpper, SetCompareDelegate compare, ViewColumn column)
        {
            this.Holder(column).SetConfigFile(langAssemblyName, toUpper, compare);
            this.PrepareDocumentLines(column);
        }

        public void SetLineNumbers(bool visible, ViewColumn column)
        {
            this.Editor(column).IsLineNumberMarginVisible = visible;
        }

        public void SetIconVisible(bool visible, ViewColumn column)
        {
            this.Editor(column).IsIndicatorMarginVisible = visible;
        }

        public void SetReadOnly(bool readOnly)
        {
            this.Holder(ViewColumn.Left).ReadOnly = readOnly;
            if (this.subEditor != null) this.Holder(ViewColumn.Right).ReadOnly = readOnly;
        }

        public void SetFont(Font font)
        {
            this.editor.Font = font;
            if (this.subEditor != null) this.subEditor.Font = font;
        }

        /// <summary>Sets the font size (points) of both columns.</summary>
        public void ResizeFont(int size)
        {
            if (size <= 0) return;
            this.SetFont(new Font(this.editor.Font.FontFamily, size, this.editor.Font.Style));
        }

        public void SetLineNumberTextColor(Color color, ViewColumn column)
        {
            var editor = this.Editor(column);
            editor.HighlightingStyleRegistry[new DisplayItemClassificationTypeProvider().LineNumbers].Foreground = color;
            editor.Invalidate();
        }

        /// <summary>Sets the text colour of the highlighting style named style ("DefaultStyle" is the plain text).</summary>
        public void SetTextSchemaColor(string style, Color color, ViewColumn column)
        {
            var editor = this.Editor(column);
            var type = style == "DefaultStyle" ? new DisplayItemClassificationTypeProvider().PlainText : new ClassificationType(style);
            editor.HighlightingStyleRegistry[type].Foreground = color;
            editor.Invalidate();
        }

        /// <summary>Shows number instead of the row's own number in the column's line number margin.</summary>
        public void SetCustomLineNumber(int row, string number, ViewColumn column)
        {
            this.PrepareDocumentLines(column).SetLineNumberText(row, number ?? string.Empty);
            this.Editor(column).Invalidate();
        }

        public void SetLineBackColor(int row, Color color, ViewColumn column)
        {
            this.PrepareDocumentLines(column).SetLineBackColor(row, color);
            this.Editor(column).Invalidate();
        }

        public void SetLineNumberMarginWidth(int width, ViewColumn column)
        {
            this.Editor(column).LineNumberMarginMinWidth = width;
            this.Editor(column).Invalidate();
        }

        /// <summary>The margin width that holds a line number of digits digits in the column's font.</summary>
        public int MeasureLineNumberMarginWidth(int digits, ViewColumn column)
        {
            return TextRenderer.MeasureText(new string('0', Math.Max(1, digits)), this.Editor(column).Font, Size.Empty, TextFormatFlags.NoPadding).Width + 8;
        }

        public void SuspendPainting(ViewColumn column)
        {
            this.Editor(column).SuspendLayout();
        }

        public void ResumePainting(ViewColumn column)
        {
            this.Editor(column).ResumeLayout();
            this.Editor(column).Invalidate();
        }

        public void Focus(ViewColumn column)
        {
            this.focusedColumn = column;
            this.Editor(column).Focus();
        }

        /// <summary>The caret's row in the column, 0-based.</summary>
        public int GetDocumentPositionLine(ViewColumn column)
        {
            return this.Editor(column).ActiveView.Selection.CaretPosition.Line;
        }

        /// <summary>The caret's row in the column, counted from 1.</summary>
        public int GetCurrentRow(ViewColumn column)
        {
            return this.GetDocumentPositionLine(column) + 1;
        }

        /// <summary>The caret's character in its row, counted from 1.</summary>
        public int GetCurrentCol(ViewColumn column)
        {
            return this.Editor(column).ActiveView.Selection.CaretPosition.Character + 1;
        }

        public Range GetSelectedRange(ViewColumn column)
        {
            var selection = this.Editor(column).ActiveView.Selection;
            return new Range(selection.FirstOffset, selection.LastOffset, this.Editor(column).Document);
        }

        /// <summary>Selects the whole row (with its line break) in the column.</summary>
        public void SelectLine(int row, ViewColumn column)
        {
            var view = this.Editor(column).ActiveView;
            var lines = view.CurrentSnapshot.Lines;
            if (row < 0 || lines.Count <= row) return;
            int end = row + 1 < lines.Count ? lines[row + 1].StartOffset : lines[row].EndOffset;
            view.Selection.SelectRange(new TextRange(lines[row].StartOffset, end));
        }

        /// <summary>Moves the caret of the column to the row and character (0-based, kept inside the text).</summary>
        public void MoveCaret(int row, int character, ViewColumn column)
        {
            var view = this.Editor(column).ActiveView;
            var lines = view.CurrentSnapshot.Lines;
            row = Math.Max(0, Math.Min(row, lines.Count - 1));
            character = Math.Max(0, Math.Min(character, lines[row].Length));
            view.Selection.CaretPosition = new TextPosition(row, character);
        }

        /// <summary>Moves the caret of the focused column to the start of the row; select also selects the row.</summary>
        public void GotoLine(int row, bool select)
        {
            this.MoveCaret(row, 0, this.FocusedViewColumn);
            if (select)
            {
                this.SelectLine(row, this.FocusedViewColumn);
            }
        }

        /// <summary>The first row shown (of the left column).</summary>
        public int GetTopRow()
        {
            return this.editor.ActiveView.ScrollState.FirstVisibleLine;
        }

        /// <summary>Scrolls both columns so that row is the first shown (kept inside the text).</summary>
        public void SetTopRow(int row)
        {
            this.editor.ActiveView.Scroller.ScrollToLine(row);
            if (this.subEditor != null) this.subEditor.ActiveView.Scroller.ScrollToLine(row);
        }

        private TextEditImpl CreateEditor(ViewColumn column)
        {
            var created = new TextEditImpl { Dock = DockStyle.Fill };
            created.DocumentHolder = new DocumentHolder(0, string.Empty, null);
            this.PrepareDocumentLines(created.DocumentHolder);
            int beforeRow = 0, beforeCol = 0;
            created.ViewSelectionChanged += (s, e) =>
            {
                var position = e.View.Selection.CaretPosition;
                if (position.Line == beforeRow && position.Character == beforeCol) return;
                var args = new CaretMovedEventArgs(column, position.Line, position.Character, beforeRow, beforeCol);
                beforeRow = position.Line;
                beforeCol = position.Character;
                if (this.hScrollSynchro && this.subEditor != null)
                {
                    // the other column follows the first row shown
                    var other = column == ViewColumn.Left ? this.subEditor : this.editor;
                    other.ActiveView.Scroller.ScrollToLine(created.ActiveView.ScrollState.FirstVisibleLine);
                }
                if (this.CaretMoved != null) this.CaretMoved(this, args);
            };
            created.Enter += (s, e) => this.focusedColumn = column;
            created.GotFocus += (s, e) => this.OnGotFocus(e);
            created.DoubleClick += (s, e) => this.OnDoubleClick(e);
            created.MouseWheel += (s, e) => this.OnMouseWheel(e);
            this.AttachKeys(created);
            return created;
        }

        private TextEditImpl Editor(ViewColumn column)
        {
            return column == ViewColumn.Right && this.subEditor != null ? this.subEditor : this.editor;
        }

        private DocumentHolder Holder(ViewColumn column)
        {
            return this.Editor(column).DocumentHolder;
        }

        private void SetText(ViewColumn column, string text)
        {
            var holder = this.Holder(column);
            bool readOnly = holder.ReadOnly;
            holder.ReadOnly = false;
            holder.Text = text ?? string.Empty;
            holder.ReadOnly = readOnly;
            // numbers and colours of the former text's rows no longer apply
            holder.DocumentEx.Properties.Remove(typeof(DocumentLinesTagger));
            this.PrepareDocumentLines(column);
            this.Editor(column).Invalidate();
        }

        /// <summary>
        /// The column document's row numbers and back colours (DocumentLinesTagger), drawn through the
        /// line number provider and adornment manager the document holds beside it.
        /// </summary>
        private DocumentLinesTagger PrepareDocumentLines(ViewColumn column)
        {
            return this.PrepareDocumentLines(this.Holder(column));
        }

        private DocumentLinesTagger PrepareDocumentLines(DocumentHolder holder)
        {
            var document = holder.DocumentEx;
            if (!document.Properties.ContainsKey(typeof(TextViewLineNumberProvider)))
            {
                document.Properties[typeof(TextViewLineNumberProvider)] = new TextViewLineNumberProvider();
                document.Properties[typeof(DocumentLinesAdornmentManager)] = new AdornmentManagerProvider<DocumentLinesAdornmentManager>(typeof(DocumentLinesAdornmentManager));
            }
            DocumentLinesTagger tagger;
            if (!document.Properties.TryGetValue(typeof(DocumentLinesTagger), out tagger))
            {
                tagger = new DocumentLinesTagger(document);
                document.Properties[typeof(DocumentLinesTagger)] = tagger;
            }
            return tagger;
        }
    }
}
