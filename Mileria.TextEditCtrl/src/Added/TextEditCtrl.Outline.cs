using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using Mileria.TextEditCtrl.SpanHighlight;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// The ST window's calls on the control: outlining (the language's outlining nodes and their
    /// collapsed state), span indicator layers, split rows, incremental search, the language's token
    /// queries and templates, jumps, and the events the control hands on from its editors.
    /// </summary>
    public partial class TextEditCtrl
    {
        private readonly Dictionary<ViewColumn, bool> showOutline = new Dictionary<ViewColumn, bool>();
        private readonly Dictionary<ViewColumn, bool> outlineTooltip = new Dictionary<ViewColumn, bool>();
        private readonly Dictionary<ViewColumn, bool> outlineExpandOnDoubleClick = new Dictionary<ViewColumn, bool>();
        private readonly Dictionary<ViewColumn, bool> incrementalSearchEnabled = new Dictionary<ViewColumn, bool>();
        private readonly Dictionary<ViewColumn, List<Range>> exclusiveCollapses = new Dictionary<ViewColumn, List<Range>>();
        private bool splitRow;
        private bool highlight = true;
        private bool canWheelScrollUnfocused = true;
        private bool syncDocumentLines;
        private string incrementalText;
        private bool incrementalReverse;
        private bool incrementalHooked;

        /// <summary>Who called the last jump (the line indicator's name), read once by the caret handler.</summary>
        public string CalledFrom { get; set; } = string.Empty;

        /// <summary>A typed text went past the document's character limit.</summary>
        public event ExceedLimitCharactersEventHandler ExceedLimitCharacters
        {
            add { this.editor.ExceedLimitCharacters += value; }
            remove { this.editor.ExceedLimitCharacters -= value; }
        }

        /// <summary>The font size changed (Ctrl + wheel).</summary>
        public event FontSizeChangeEventHandler FontSizeChange
        {
            add { this.editor.FontSizeChange += value; }
            remove { this.editor.FontSizeChange -= value; }
        }

        /// <summary>Something was dropped on the text: the host may insert it itself (Handled).</summary>
        public event QueryCustomDragDropEventHandler QueryCustomDragDrop
        {
            add { this.editor.QueryDragDrop += value; }
            remove { this.editor.QueryDragDrop -= value; }
        }

        /// <summary>Asked before a cut, copy or drag: the host may put its own data object.</summary>
        public event QueryCutCopyDragEventHandler QueryCutCopyDrag;

        /// <summary>Asked before a paste or drop: the host may replace the text pasted.</summary>
        public event QueryPasteDragDropEventHandler QueryPasteDragDrop;

        /// <summary>The rows shown changed (scroll, split, collapse).</summary>
        public event EventHandler VerticalAreaChanged;

        /// <summary>The caret crossed a variable delimiter ('.', '[', ']').</summary>
        public event CrossedVariableDelimiterEventHandler CrossedVariableDelimiter
        {
            add { this.editor.CrossedVariableDelimiter += value; }
            remove { this.editor.CrossedVariableDelimiter -= value; }
        }

        internal void OnQueryCutCopyDrag(QueryCutCopyDragEventArgs e) { this.QueryCutCopyDrag?.Invoke(this, e); }

        internal void OnQueryPasteDragDrop(QueryPasteDragDropEventArgs e) { this.QueryPasteDragDrop?.Invoke(this, e); }

        private void OnVerticalAreaChanged() { this.VerticalAreaChanged?.Invoke(this, EventArgs.Empty); }

        #region Outlining
        private OutliningManager Outlining(ViewColumn column)
        {
            return this.Holder(column).DocumentEx.OutliningManager;
        }

        private IEnumerable<IOutliningNode> OutlineNodes(ViewColumn column)
        {
            var stack = new Stack<IOutliningNode>(this.Outlining(column).RootNode.Children.Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                foreach (var child in node.Children.Reverse()) stack.Push(child);
            }
        }

        public void SetShowOutline(bool show, ViewColumn column)
        {
            this.showOutline[column] = show;
            if (!show)
            {
                // hidden outlining shows every block
                this.ExpandAllOutline(true, column);
            }
            this.Editor(column).Invalidate();
        }

        public void SetShowOutline(bool show)
        {
            this.SetShowOutline(show, ViewColumn.Left);
        }

        public bool GetShowOutline()
        {
            bool show;
            return !this.showOutline.TryGetValue(ViewColumn.Left, out show) || show;
        }

        public void SetOutlineCollapseTooltipVisible(bool visible, ViewColumn column) { this.outlineTooltip[column] = visible; }

        public void SetOutlineExpandWhenDoubleClick(bool expand, ViewColumn column) { this.outlineExpandOnDoubleClick[column] = expand; }

        public bool IsAllOutlineExpanded()
        {
            this.Outlining(ViewColumn.Left).InitializeOutlining();
            return this.OutlineNodes(ViewColumn.Left).All(n => !n.IsCollapsed);
        }

        /// <summary>Expands (true) or collapses (false) every block of the column.</summary>
        public void ExpandAllOutline(bool expand, ViewColumn column)
        {
            var manager = this.Outlining(column);
            foreach (var node in this.OutlineNodes(column).ToList())
            {
                if (node.IsCollapsed == expand) manager.SetCollapsed(node, !expand);
            }
            this.OnVerticalAreaChanged();
        }

        /// <summary>Collapses or expands the innermost block that starts on the caret's row.</summary>
        public void ToggleExpandCurentRow()
        {
            var view = this.editor.ActiveView;
            var line = view.CurrentSnapshot.Lines[view.Selection.CaretPosition.Line];
            var node = this.OutlineNodes(ViewColumn.Left)
                .Where(n => line.StartOffset <= n.SnapshotRange.StartOffset && n.SnapshotRange.StartOffset <= line.EndOffset)
                .LastOrDefault();
            if (node != null) this.ToggleNode(node);
        }

        /// <summary>Collapses or expands the innermost block that starts at offset.</summary>
        public void CollapseExpandBlock(int offset)
        {
            var node = this.OutlineNodes(ViewColumn.Left).Where(n => n.SnapshotRange.StartOffset == offset).LastOrDefault();
            if (node != null) this.ToggleNode(node);
        }

        private void ToggleNode(IOutliningNode node)
        {
            this.Outlining(ViewColumn.Left).SetCollapsed(node, !node.IsCollapsed);
            this.OnVerticalAreaChanged();
        }

        /// <summary>The start offsets of the collapsed blocks of the left column (saved with the window).</summary>
        public List<int> GetCollapsedOffsetArray()
        {
            return this.OutlineNodes(ViewColumn.Left).Where(n => n.IsCollapsed).Select(n => n.SnapshotRange.StartOffset).ToList();
        }

        /// <summary>The collapsed ranges of the column (within range, or all of them when range is null).</summary>
        public List<Range> GetCollapseRange(Range range, ViewColumn column)
        {
            var document = this.Holder(column).DocumentEx;
            var result = this.OutlineNodes(column).Where(n => n.IsCollapsed)
                .Select(n => new Range(n.SnapshotRange.StartOffset, n.SnapshotRange.EndOffset, document)).ToList();
            List<Range> exclusive;
            if (this.exclusiveCollapses.TryGetValue(column, out exclusive)) result.AddRange(exclusive);
            if (range != null) result = result.Where(r => r.IsOverlap(range)).ToList();
            result.Sort();
            return result;
        }

        /// <summary>Makes ranges the only collapsed ranges of a column that has no blocks of its own (the monitor column).</summary>
        public void ExclusiveCollapseRanges(List<Range> ranges, ViewColumn column)
        {
            this.exclusiveCollapses[column] = new List<Range>(ranges ?? new List<Range>());
            this.Editor(column).Invalidate();
        }
        #endregion

        #region Span indicator layers, line indicators, display options
        /// <summary>Creates a layer of span indicators (a span highlight tagger named key) on the column's document.</summary>
        public void CreateLayer(string key, int priority, ViewColumn column)
        {
            var document = this.Holder(column).DocumentEx;
            if (!document.Properties.ContainsKey(key))
            {
                document.Properties[key] = new SpanHighlightTagger(key, null, document, false) { Enabled = true };
            }
        }

        public void RemoveLayer(string key, ViewColumn column)
        {
            this.Holder(column).DocumentEx.Properties.Remove(key);
            this.Editor(column).Invalidate();
        }

        /// <summary>Highlights range in style on the layer key.</summary>
        public void AddSpanIndicator(string key, string style, Range range, ViewColumn column)
        {
            var document = this.Holder(column).DocumentEx;
            var tagger = document.GetSpanHighlightTagger(key);
            if (tagger == null || range == null) return;
            var snapshotRange = new TextSnapshotRange(document.CurrentSnapshot, range.ToTextRange(document));
            tagger.Add(new SpanHighlightTag(style, snapshotRange));
            this.Editor(column).Invalidate();
        }

        public void RemoveAllSpanIndicator(string key, ViewColumn column)
        {
            var tagger = this.Holder(column).DocumentEx.GetSpanHighlightTagger(key);
            if (tagger == null) return;
            tagger.Clear();
            this.Editor(column).Invalidate();
        }

        public void RemoveLineIndicators(HashSet<string> names)
        {
            this.Holder(ViewColumn.Left).RemoveLineIndicators(names);
            this.editor.Invalidate();
        }

        /// <summary>Turns the language's semantic highlighting on or off.</summary>
        public void SetHighlight(bool enabled)
        {
            this.highlight = enabled;
            var language = this.Holder(ViewColumn.Left).DocumentEx.Language as ILanguage;
            if (language != null && !enabled) language.ClearSemanticHighlight(this.Holder(ViewColumn.Left).DocumentEx);
            this.editor.Invalidate();
        }

        public void SetErrorVisible(bool visible, ViewColumn column)
        {
            var language = this.Holder(column).DocumentEx.Language as ILanguage;
            if (language != null) language.ErrorDisplayEnabled = visible;
            this.Editor(column).Invalidate();
        }

        public void SetAutoFormat(bool enabled)
        {
            var language = this.Holder(ViewColumn.Left).DocumentEx.Language as ILanguage;
            if (language != null) language.AutoFormatEnabled = enabled;
        }

        /// <summary>The right column follows the left one's rows (row numbers and scroll).</summary>
        public void SetSyncDocumentLines(bool sync, ViewColumn column)
        {
            this.syncDocumentLines = sync;
            this.SetHScrollSynchroMode(sync);
        }

        /// <summary>Whether the mouse wheel scrolls a column that has not the focus.</summary>
        public void SetCanPointerWheelScrollUnfocusedViews(bool can) { this.canWheelScrollUnfocused = can; }
        #endregion

        #region Split rows
        /// <summary>Splits the left column into an upper and a lower pane (true) or one pane (false).</summary>
        public void SetSplitRow(bool split)
        {
            if (this.splitRow == split) return;
            this.splitRow = split;
            this.OnVerticalAreaChanged();
        }

        public int GetSplitRowCount() { return this.splitRow ? 2 : 1; }

        /// <summary>The rows the (upper or lower) pane of the column shows, first to last.</summary>
        public Range GetDisplayRange(bool upper, ViewColumn column)
        {
            var target = this.Editor(column);
            var view = target.GetEditorView(upper) ?? target.ActiveView;
            var snapshot = view.CurrentSnapshot;
            int first = Math.Min(view.ScrollState.FirstVisibleLine, snapshot.Lines.Count - 1);
            int shown = Math.Max(1, view.VisibleViewLines.Count());
            int last = Math.Min(snapshot.Lines.Count - 1, first + shown - 1);
            var document = this.Holder(column).DocumentEx;
            return new Range(snapshot.Lines[first].StartOffset, snapshot.Lines[last].EndOffset, document);
        }
        #endregion

        #region Incremental search
        public void SetIncrementalSearchEnable(bool enabled, ViewColumn column) { this.incrementalSearchEnabled[column] = enabled; }

        public bool CanIncrementalSearch()
        {
            bool enabled;
            return !this.incrementalSearchEnabled.TryGetValue(this.FocusedViewColumn, out enabled) || enabled;
        }

        public bool IsIncrementalSearchActive() { return this.incrementalText != null; }

        /// <summary>Starts the incremental search forward, or finds the next match when it runs.</summary>
        public void IncrementalSearch() { this.RunIncrementalSearch(false); }

        /// <summary>Starts the incremental search backward, or finds the previous match when it runs.</summary>
        public void ReverseIncrementalSearch() { this.RunIncrementalSearch(true); }

        private void RunIncrementalSearch(bool reverse)
        {
            if (!this.CanIncrementalSearch()) return;
            this.incrementalReverse = reverse;
            if (this.incrementalText == null)
            {
                this.incrementalText = this.FocusedView.SelectedText ?? string.Empty;
                if (!this.incrementalHooked)
                {
                    this.incrementalHooked = true;
                    this.editor.KeyPress += this.IncrementalKeyPress;
                    this.editor.KeyDown += this.IncrementalKeyDown;
                }
                if (this.incrementalText.Length == 0) return;
            }
            this.FindIncremental(true);
        }

        private void IncrementalKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.incrementalText == null || char.IsControl(e.KeyChar)) return;
            this.incrementalText += e.KeyChar;
            this.FindIncremental(false);
            e.Handled = true;
        }

        private void IncrementalKeyDown(object sender, KeyEventArgs e)
        {
            if (this.incrementalText == null) return;
            if (e.KeyCode == Keys.Back && this.incrementalText.Length > 0)
            {
                this.incrementalText = this.incrementalText.Substring(0, this.incrementalText.Length - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                     || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.incrementalText = null;
            }
        }

        /// <summary>Selects the next (previous) match of the search text, ignoring case; next skips the current match.</summary>
        private bool FindIncremental(bool next)
        {
            var view = this.FocusedView;
            string text = view.CurrentSnapshot.Text;
            int first = view.Selection.FirstOffset;
            int found;
            if (this.incrementalReverse)
            {
                int from = Math.Min(text.Length - 1, (next ? first : first + this.incrementalText.Length) - 1);
                found = from < 0 ? -1 : text.LastIndexOf(this.incrementalText, from, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                int from = Math.Min(text.Length, next ? first + 1 : first);
                found = text.IndexOf(this.incrementalText, from, StringComparison.OrdinalIgnoreCase);
            }
            if (found < 0) return false;
            view.Selection.SelectRange(found, this.incrementalText.Length);
            return true;
        }
        #endregion

        #region Tokens, templates, jumps
        private ILanguage FocusedLanguage
        {
            get { return this.Focused.Document.Language as ILanguage; }
        }

        private readonly SelectedTokenManager selectedTokens = new SelectedTokenManager();

        /// <summary>The identifier selected or at the caret (the language's rule), and its offset.</summary>
        public bool GetSelectedIdentifierToken(bool merge, ref string token, ref int offset, bool forAutoComplete = false, bool ignoreSubscriptList = true)
        {
            return this.selectedTokens.GetSelectedIdentifierToken(this.Focused, merge, ref token, ref offset, forAutoComplete, ignoreSubscriptList);
        }

        public void GetTokenTextForLabelCommentWindow(out string token)
        {
            if (!this.selectedTokens.GetTokenTextForLabelCommentWindow(this.Focused, out token)) token = string.Empty;
        }

        /// <summary>The token that holds offset, and where it starts.</summary>
        public bool GetToken(int offset, out string token, out int startOffset)
        {
            token = string.Empty;
            startOffset = offset;
            var language = this.FocusedLanguage;
            return language != null && language.GetToken(this.Focused, offset, out token, out startOffset);
        }

        /// <summary>The language's lexer state at the caret ("DefaultState" outside comments and strings).</summary>
        public string GetCurrentState()
        {
            var language = this.FocusedLanguage;
            return language == null ? "DefaultState" : language.GetCurrentState(this.Focused);
        }

        /// <summary>The identifier at the caret and its context (the path before it), and its offset.</summary>
        public bool GetCurrentIdentifierTokenAndContext(out string token, out string context, out int offset, bool merge, bool ignoreSubscriptList)
        {
            token = string.Empty;
            context = string.Empty;
            offset = this.FocusedView.Selection.CaretOffset;
            var language = this.FocusedLanguage;
            TextRange range;
            if (language == null || !language.GetIdentifierTokenAndContext(offset, out token, out context, out range, ignoreSubscriptList)) return false;
            offset = range.StartOffset;
            return !string.IsNullOrEmpty(token);
        }

        /// <summary>The function call the caret stands in: its offset, name, argument index and the label's offset.</summary>
        public void GetSelectLabelFuncInfo(ref int offset, ref string name, ref int index, ref ulong labelOffset)
        {
            var language = this.FocusedLanguage;
            if (language != null) language.GetSelectLabelFuncInfo(this.Focused, ref offset, ref name, ref index, ref labelOffset);
        }

        /// <summary>The texts (and ranges) of the tokens in the column's selection whose lexer kind is one of keys.</summary>
        public SortedDictionary<Range, string> GetSelectedKeyTokens(List<string> keys, ViewColumn column)
        {
            var result = new SortedDictionary<Range, string>();
            var target = this.Editor(column);
            var view = target.ActiveView;
            var document = this.Holder(column).DocumentEx;
            int first = view.Selection.FirstOffset, last = view.Selection.LastOffset;
            var reader = view.GetReader();
            reader.Offset = first;
            while (!reader.IsAtSnapshotEnd && reader.Offset < last)
            {
                var token = reader.ReadToken();
                if (token == null) break;
                if (keys.Contains(token.Key) && first <= token.StartOffset && token.EndOffset <= last)
                {
                    result[new Range(token.StartOffset, token.EndOffset, document)] = view.CurrentSnapshot.GetSubstring(token.TextRange);
                }
            }
            return result;
        }

        public void LocalizeTemplate(Dictionary<string, string> templates)
        {
            var language = this.Holder(ViewColumn.Left).DocumentEx.Language as ILanguage;
            if (language != null) language.LocalizeTemplate(templates);
        }

        /// <summary>Expands the statement template of the keyword at the caret; error names a failure.</summary>
        public bool CreateTemplate(ref string error, ref string token)
        {
            var language = this.FocusedLanguage;
            return language != null && !this.IsReadOnly() && language.CreateTemplate(ref error, ref token, this.Focused);
        }

        /// <summary>Puts text in place of the focused column's selection.</summary>
        public void ReplaceText(string text)
        {
            this.Insert(text);
        }

        /// <summary>Replaces length characters from offset of the left column by text.</summary>
        public void ReplaceText(int offset, int length, string text)
        {
            if (this.IsReadOnly()) return;
            this.Holder(ViewColumn.Left).ReplaceText(offset, length, text);
        }

        /// <summary>Moves the caret to line (0-based) and selects startPos..endPos when selected; calledFrom tells the caret handler who jumped.</summary>
        public void Jump(int line, int startPos, int endPos, bool selected, string calledFrom, bool focus)
        {
            var view = this.editor.ActiveView;
            var snapshot = view.CurrentSnapshot;
            line = Math.Max(0, Math.Min(line, snapshot.Lines.Count - 1));
            var row = snapshot.Lines[line];
            int begin = Math.Min(row.StartOffset + Math.Max(0, startPos), row.EndOffset);
            int end = Math.Min(row.StartOffset + Math.Max(0, endPos), row.EndOffset);
            this.CalledFrom = calledFrom ?? string.Empty;
            if (selected && end > begin) view.Selection.SelectRange(begin, end - begin);
            else view.Selection.SelectRange(begin, 0);
            view.Scroller.ScrollToLine(line);
            if (focus) this.editor.Focus();
        }

        /// <summary>Asks a row number (1 to the last row) and moves the caret there.</summary>
        public void ShowJumpDialog()
        {
            int rows = this.editor.ActiveView.CurrentSnapshot.Lines.Count;
            using (var form = new Form { Text = "Jump", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(220, 70) })
            using (var number = new NumericUpDown { Minimum = 1, Maximum = Math.Max(1, rows), Value = Math.Min(rows, this.GetCurrentRow(ViewColumn.Left)), Left = 10, Top = 10, Width = 120 })
            using (var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 140, Top = 9, Width = 70 })
            {
                form.Controls.Add(number);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK) this.GotoLine((int)number.Value - 1, false);
            }
        }
        #endregion
    }
}
