// Stands in for Actipro SyntaxEditor (ActiproSoftware.UI.WinForms.Controls.SyntaxEditor): the editor
// control, drawn on a plain Windows Forms control. It shows an editor document's lines with a line
// number margin, colours each token by its classification through the highlighting style registry,
// and edits the document from the keyboard (characters, Enter, Backspace, Delete, arrows, Home/End,
// Ctrl+Z/Y) and the mouse (caret placement, wheel scrolling); it scrolls down and sideways to keep the caret in view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum IndentMode { None, Block, Smart }
    public enum EditorViewPlacement { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum HitTestResultType { Text, Ellipsis, Whitespace, ViewTextAreaOverCharacter, Splitter, Margin, Unknown }
    public enum PasteDragDropAction { Paste, DragDrop }

    public struct TextBounds
    {
        public TextBounds(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Rectangle Rect => new Rectangle(X, Y, Width, Height);
    }

    public interface IEditorDocument : ICodeDocument
    {
        OutliningManager OutliningManager { get; }
    }

    public interface IEditorViewSelection
    {
        int CaretOffset { get; set; }
        TextPosition CaretPosition { get; set; }
        int AnchorOffset { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        SelectionModes Mode { get; }
        int FirstOffset { get; }
        int LastOffset { get; }
        TextRange TextRange { get; }
        bool IsReadOnly { get; }
        bool IsZeroLength { get; }
        void SelectRange(TextRange range);
        void SelectRange(int offset, int length);
        void Collapse();
    }

    public interface IVisualElement { Rectangle Bounds { get; } }
    public interface IScrollState { int HorizontalAmount { get; } int FirstVisibleLine { get; } }

    public interface ITextView
    {
        SyntaxEditor SyntaxEditor { get; }
        ITextSnapshot CurrentSnapshot { get; }
        IHighlightingStyleRegistry HighlightingStyleRegistry { get; }
        IScrollState ScrollState { get; }
        ITextViewLine CurrentViewLine { get; }
        IEnumerable<ITextViewLine> VisibleViewLines { get; }
    }

    public interface IEditorView : ITextView
    {
        IEditorViewSelection Selection { get; }
        IVisualElement VisualElement { get; }
        string SelectedText { get; set; }
        string DefaultFontFamilyName { get; }
        float DefaultFontSize { get; }
        Color DefaultForegroundColor { get; }
        TextBounds GetCharacterBounds(TextPosition position);
        ITextSnapshotReader GetReader();
        TextPosition OffsetToPosition(int offset);
        int PositionToOffset(TextPosition position);
        void ReplaceSelectedText(ITextChangeType type, string text);
        IEditorViewScroller Scroller { get; }
    }

    public interface IEditorViewScroller
    {
        /// <summary>Scrolls so that the line (0-based, kept inside the text) is the first one shown.</summary>
        void ScrollToLine(int line);
    }

    public interface ITextViewLine
    {
        ITextView View { get; }
        TextRange TextRange { get; }
        TextPosition StartPosition { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        Rectangle Bounds { get; }
    }

    public interface IHitTestResult
    {
        IEditorView View { get; }
        int Offset { get; }
        TextPosition Position { get; }
        ITextSnapshot Snapshot { get; }
        HitTestResultType Type { get; }
    }

    public interface IIndentProvider
    {
        IndentMode Mode { get; }
        int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount);
    }

    public class EditorSnapshotChangedEventArgs : TextSnapshotChangedEventArgs
    {
        public EditorSnapshotChangedEventArgs(TextSnapshotChangedEventArgs e) : base(e.OldSnapshot, e.NewSnapshot, e.TextChange) { }
        public bool Handled { get; set; }
        public TextSnapshotRange ChangedSnapshotRange => new TextSnapshotRange(NewSnapshot, ChangedTextRange);
    }

    public class EditorSnapshotChangingEventArgs : TextSnapshotChangingEventArgs
    {
        public EditorSnapshotChangingEventArgs(TextSnapshotChangingEventArgs e) : base(e.OldSnapshot, e.NewSnapshot, e.TextChange) { }
    }

    /// <summary>Language services told of each text change made by an editor (indenters, auto-correctors).</summary>
    public interface IEditorDocumentTextChangeEventSink
    {
        void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e);
        void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e);
    }

    public class EditorViewSelectionEventArgs : EventArgs
    {
        public EditorViewSelectionEventArgs(IEditorView view) { View = view; }
        public IEditorView View { get; }
    }

    public interface IEditorViewSelectionChangeEventSink
    {
        void NotifySelectionChanged(IEditorView view, EditorViewSelectionEventArgs e);
    }

    public class EditorDocumentChangedEventArgs : EventArgs
    {
        public EditorDocumentChangedEventArgs(IEditorDocument oldValue, IEditorDocument newValue) { OldValue = oldValue; NewValue = newValue; }
        public IEditorDocument OldValue { get; }
        public IEditorDocument NewValue { get; }
    }

    public class EditorDocumentLanguageChangedEventArgs : EventArgs
    {
        public EditorDocumentLanguageChangedEventArgs(ISyntaxLanguage oldValue, ISyntaxLanguage newValue) { OldValue = oldValue; NewValue = newValue; }
        public ISyntaxLanguage OldValue { get; }
        public ISyntaxLanguage NewValue { get; }
    }

    public class EditorViewChangedEventArgs : EventArgs
    {
        public EditorViewChangedEventArgs(IEditorView oldValue, IEditorView newValue) { OldValue = oldValue; NewValue = newValue; }
        public IEditorView OldValue { get; }
        public IEditorView NewValue { get; }
    }

    public class DataStore
    {
        private readonly IDataObject data;
        public DataStore(IDataObject data) { this.data = data; }
        public IDataObject ToDataObject() => data;
    }

    public class PasteDragDropEventArgs : EventArgs
    {
        public PasteDragDropEventArgs(PasteDragDropAction action, DragEventArgs dragEventArgs, string text)
        { Action = action; DragEventArgs = dragEventArgs; Text = text; DataStore = new DataStore(dragEventArgs?.Data); }
        public PasteDragDropAction Action { get; }
        public DragEventArgs DragEventArgs { get; }
        public DataStore DataStore { get; }
        public string Text { get; set; }
    }

    /// <summary>The classification types of the editor's own display items.</summary>
    public class DisplayItemClassificationTypeProvider
    {
        private static readonly IClassificationType plainText = new ClassificationType("PlainText", "Plain Text");
        private static readonly IClassificationType lineNumbers = new ClassificationType("LineNumbers", "Line Numbers");
        public IClassificationType PlainText => plainText;
        public IClassificationType LineNumbers => lineNumbers;
    }

    public class PrintSettings
    {
        /// <summary>A print document that prints the editor's text, line after line, page after page.</summary>
        public System.Drawing.Printing.PrintDocument CreatePrintDocument(SyntaxEditor editor)
        {
            var doc = new System.Drawing.Printing.PrintDocument();
            int line = 0;
            doc.BeginPrint += (s, e) => line = 0;
            doc.PrintPage += (s, e) =>
            {
                var lines = editor.Document?.CurrentSnapshot.Lines;
                float y = e.MarginBounds.Top;
                using (var font = new Font(FontFamily.GenericMonospace, 9f))
                {
                    while (lines != null && line < lines.Count && y + font.Height <= e.MarginBounds.Bottom)
                    { e.Graphics.DrawString(lines[line++].Text, font, Brushes.Black, e.MarginBounds.Left, y); y += font.Height; }
                }
                e.HasMorePages = lines != null && line < lines.Count;
            };
            return doc;
        }
    }

    public class CaretManager
    {
        private readonly SyntaxEditor editor;
        internal CaretManager(SyntaxEditor editor) { this.editor = editor; }
        public Rectangle GetCaretBounds(ITextViewLine viewLine, TextPosition position)
        {
            var b = editor.ActiveView.GetCharacterBounds(position);
            return new Rectangle(b.X, 0, 2, b.Height);
        }
    }

    internal class EditorViewLine : ITextViewLine
    {
        public EditorViewLine(EditorView view, ITextSnapshotLine line, Rectangle bounds) { View = view; Line = line; Bounds = bounds; }
        internal ITextSnapshotLine Line { get; }
        public ITextView View { get; }
        public TextRange TextRange => Line.TextRange;
        public TextPosition StartPosition => Line.StartPosition;
        public int StartOffset => Line.StartOffset;
        public int EndOffset => Line.EndOffset;
        public Rectangle Bounds { get; }
    }

    internal class EditorViewSelection : IEditorViewSelection
    {
        private readonly EditorView view;
        private int anchor, caret;
        public EditorViewSelection(EditorView view) { this.view = view; }
        private int Clamp(int o) => Math.Max(0, Math.Min(o, view.CurrentSnapshot.Length));
        public int CaretOffset { get => Clamp(caret); set { caret = anchor = Clamp(value); view.OnSelectionChanged(); } }
        public TextPosition CaretPosition { get => view.CurrentSnapshot.OffsetToPosition(CaretOffset); set => CaretOffset = view.CurrentSnapshot.PositionToOffset(value); }
        public int AnchorOffset => Clamp(anchor);
        public int StartOffset => AnchorOffset;
        public int EndOffset => CaretOffset;
        /// <summary>
        /// This is always Continuous in the stub, which has no block selection, whereas Actipro's
        /// editor also offers a block selection mode.
        /// </summary>
        public SelectionModes Mode => SelectionModes.Continuous;
        public int FirstOffset => Math.Min(AnchorOffset, CaretOffset);
        public int LastOffset => Math.Max(AnchorOffset, CaretOffset);
        public TextRange TextRange => new TextRange(AnchorOffset, CaretOffset);
        public bool IsReadOnly => view.SyntaxEditor.Document == null || view.SyntaxEditor.Document.IsReadOnly;
        public bool IsZeroLength => anchor == caret;
        public void SelectRange(TextRange range) { anchor = Clamp(range.StartOffset); caret = Clamp(range.EndOffset); view.OnSelectionChanged(); }
        public void SelectRange(int offset, int length) => SelectRange(new TextRange(offset, offset + length));
        public void Collapse() { anchor = caret; view.OnSelectionChanged(); }
        internal void Extend(int offset) { caret = Clamp(offset); view.OnSelectionChanged(); }
    }

    internal class EditorView : IEditorView, IVisualElement, IScrollState, IEditorViewScroller
    {
        private readonly SyntaxEditor editor;
        public EditorView(SyntaxEditor editor) { this.editor = editor; Selection = new EditorViewSelection(this); }
        public SyntaxEditor SyntaxEditor => editor;
        public ITextSnapshot CurrentSnapshot => editor.Document?.CurrentSnapshot ?? new EditorDocument().CurrentSnapshot;
        public IHighlightingStyleRegistry HighlightingStyleRegistry => editor.HighlightingStyleRegistry;
        public IScrollState ScrollState => this;
        public int HorizontalAmount { get; set; }
        public int FirstVisibleLine { get; set; }
        public IEditorViewScroller Scroller => this;
        public void ScrollToLine(int line) { FirstVisibleLine = Math.Max(0, Math.Min(line, CurrentSnapshot.Lines.Count - 1)); editor.Invalidate(); }
        public IEditorViewSelection Selection { get; }
        public IVisualElement VisualElement => this;
        public Rectangle Bounds => editor.ClientRectangle;
        public string DefaultFontFamilyName => editor.Font.FontFamily.Name;
        public float DefaultFontSize => editor.Font.Size;
        public Color DefaultForegroundColor => editor.ForeColor;
        public string SelectedText
        {
            get => CurrentSnapshot.GetSubstring(Selection.TextRange);
            set => ReplaceSelectedText(TextChangeTypes.Typing, value);
        }
        public ITextViewLine CurrentViewLine => GetViewLine(Selection.CaretPosition.Line);
        public IEnumerable<ITextViewLine> VisibleViewLines
        {
            get
            {
                int count = Math.Max(1, editor.ClientSize.Height / editor.LineHeight + 1);
                for (int i = FirstVisibleLine; i < CurrentSnapshot.Lines.Count && i < FirstVisibleLine + count; i++) yield return GetViewLine(i);
            }
        }
        internal ITextViewLine GetViewLine(int index)
        {
            var line = CurrentSnapshot.Lines[Math.Max(0, Math.Min(index, CurrentSnapshot.Lines.Count - 1))];
            return new EditorViewLine(this, line, new Rectangle(editor.TextLeft, (line.Index - FirstVisibleLine) * editor.LineHeight, editor.ClientSize.Width - editor.TextLeft, editor.LineHeight));
        }
        public TextBounds GetCharacterBounds(TextPosition position)
        {
            var line = CurrentSnapshot.Lines[Math.Max(0, Math.Min(position.Line, CurrentSnapshot.Lines.Count - 1))];
            int x = editor.TextLeft - HorizontalAmount + editor.MeasureText(line.Text.Substring(0, Math.Min(position.Character, line.Length)));
            return new TextBounds(x, (line.Index - FirstVisibleLine) * editor.LineHeight, editor.CharWidth, editor.LineHeight);
        }
        public ITextSnapshotReader GetReader() => CurrentSnapshot.GetReader(Selection.CaretOffset);
        public TextPosition OffsetToPosition(int offset) => CurrentSnapshot.OffsetToPosition(offset);
        public int PositionToOffset(TextPosition position) => CurrentSnapshot.PositionToOffset(position);
        public void ReplaceSelectedText(ITextChangeType type, string text)
        {
            var doc = editor.Document;
            if (doc == null || doc.IsReadOnly) return;
            int start = Selection.FirstOffset;
            if (doc.ReplaceText(type, new TextRange(start, Selection.LastOffset), text ?? "", new TextChangeOptions { Source = this }))
                Selection.CaretOffset = start + (text ?? "").Length;
        }
        internal void OnSelectionChanged()
        {
            foreach (var sink in editor.LanguageServices<IEditorViewSelectionChangeEventSink>()) sink.NotifySelectionChanged(this, new EditorViewSelectionEventArgs(this));
            editor.EnsureCaretVisible();
            editor.Invalidate();
            editor.RaiseViewSelectionChanged(this);
        }
    }

    internal class HitTestResult : IHitTestResult
    {
        public IEditorView View { get; set; }
        public int Offset { get; set; }
        public TextPosition Position { get; set; }
        public ITextSnapshot Snapshot { get; set; }
        public HitTestResultType Type { get; set; }
    }

    public class SyntaxEditor : Control
    {
        private IEditorDocument document;
        private readonly EditorView view;
        private readonly HighlightingStyleRegistry registry = new HighlightingStyleRegistry();
        private bool areLineModificationMarksVisible;

        public SyntaxEditor()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            ForeColor = Color.Black;
            Font = new Font(FontFamily.GenericMonospace, 10f);
            Cursor = Cursors.IBeam;
            view = new EditorView(this);
            IntelliPrompt = new IntelliPromptManager(this);
            CaretManager = new CaretManager(this);
            PrintSettings = new PrintSettings();
            IsLineNumberMarginVisible = true;
            Document = new EditorDocument();
        }

        public IEditorDocument Document
        {
            get => document;
            set
            {
                if (document == value) return;
                var old = document;
                if (old != null) { old.TextChanged -= OnDocumentTextChanged; old.TextChanging -= OnDocumentTextChanging; old.LanguageChanged -= OnDocumentLanguageChangedCore; old.ParseDataChanged -= OnDocumentParseDataChanged; }
                document = value;
                if (document != null) { document.TextChanged += OnDocumentTextChanged; document.TextChanging += OnDocumentTextChanging; document.LanguageChanged += OnDocumentLanguageChangedCore; document.ParseDataChanged += OnDocumentParseDataChanged; }
                view.FirstVisibleLine = 0;
                view.Selection.CaretOffset = 0;
                OnDocumentChanged(new EditorDocumentChangedEventArgs(old, value));
                Invalidate();
            }
        }
        public IEditorView ActiveView => view;
        public IEnumerable<IEditorView> Views { get { yield return view; } }
        public IEditorView GetView(EditorViewPlacement placement) => placement == EditorViewPlacement.BottomRight ? view : null;
        /// <summary>
        /// This is always false here, because the stub has a single view and cannot be split; in
        /// Actipro the editor can be split and this reports whether it is.
        /// </summary>
        public bool HasHorizontalSplit => false;
        public IHighlightingStyleRegistry HighlightingStyleRegistry => registry;
        public IntelliPromptManager IntelliPrompt { get; }
        public CaretManager CaretManager { get; }
        public PrintSettings PrintSettings { get; }

        /// <summary>
        /// In this stub AllowDrag, IsDefaultContextMenuEnabled, AreMultipleSelectionRangesEnabled,
        /// CanScrollPastDocumentEnd, AreIndentationGuidesVisible, LineScrollMode,
        /// IsDelimiterHighlightingEnabled, ScrollBarAccelerationMaximum and
        /// HasSearchOverlayPaneKeyBindings are only stored and change nothing, whereas in Actipro
        /// each one alters the editor's behaviour or drawing.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool IsDefaultContextMenuEnabled { get; set; }
        public int LineNumberMarginMinWidth { get; set; }
        public bool IsLineNumberMarginVisible { get; set; }
        public bool IsIndicatorMarginVisible { get; set; }
        public int IndicatorMarginWidth { get; set; }
        public int SelectionMarginWidth { get; set; }
        public bool IsSelectionMarginVisible { get; set; }
        public bool AreMultipleSelectionRangesEnabled { get; set; }
        public bool CanScrollPastDocumentEnd { get; set; }
        public bool AreIndentationGuidesVisible { get; set; }
        public bool UseInvertedCaret { get; set; }
        public bool LineScrollMode { get; set; }
        public bool IsDelimiterHighlightingEnabled { get; set; }
        public int ScrollBarAccelerationMaximum { get; set; }
        public bool HasSearchOverlayPaneKeyBindings { get; set; }
        public bool AreLineModificationMarksVisible
        {
            get => areLineModificationMarksVisible;
            set { if (areLineModificationMarksVisible == value) return; areLineModificationMarksVisible = value; OnPropertyChanged(new PropertyChangedEventArgs("AreLineModificationMarksVisible")); }
        }

        /// <summary>
        /// These hooks are empty here and raise no events, while Actipro's editor raises the
        /// matching events, such as DocumentChanged, from them. The stub calls OnPropertyChanged,
        /// OnDocumentChanged and OnDocumentLanguageChanged, but never OnActiveViewChanged or
        /// OnPasteDragDrop, since it has one view and handles no paste or drop.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) { }
        protected virtual void OnDocumentChanged(EditorDocumentChangedEventArgs e) { }
        protected virtual void OnDocumentLanguageChanged(EditorDocumentLanguageChangedEventArgs e) { }
        protected virtual void OnActiveViewChanged(EditorViewChangedEventArgs e) { }
        protected virtual void OnPasteDragDrop(PasteDragDropEventArgs e) { }
        /// <summary>
        /// This does nothing here, because the stub never draws a drop caret.
        /// </summary>
        public void HideDropCaret(bool force) { }
        /// <summary>Raised when a view's caret or selection moves.</summary>
        public event EventHandler<EditorViewSelectionEventArgs> ViewSelectionChanged;
        internal void RaiseViewSelectionChanged(IEditorView view) => ViewSelectionChanged?.Invoke(this, new EditorViewSelectionEventArgs(view));

        private void OnDocumentLanguageChangedCore(object sender, SyntaxLanguageChangedEventArgs e)
        {
            OnDocumentLanguageChanged(new EditorDocumentLanguageChangedEventArgs(e.OldLanguage, e.NewLanguage));
            Invalidate();
        }
        private void OnDocumentTextChanging(object sender, TextSnapshotChangingEventArgs e)
        {
            if (e.TextChange.Source != view) return;
            foreach (var sink in LanguageServices<IEditorDocumentTextChangeEventSink>()) sink.NotifyDocumentTextChanging(this, new EditorSnapshotChangingEventArgs(e));
        }
        private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e)
        {
            if (e.TextChange.Source == view)
                foreach (var sink in LanguageServices<IEditorDocumentTextChangeEventSink>()) sink.NotifyDocumentTextChanged(this, new EditorSnapshotChangedEventArgs(e));
            if (IsHandleCreated) BeginInvoke((Action)Invalidate); else Invalidate();
        }
        /// <summary>A finished parse may colour tokens anew (it can arrive on a parser thread).</summary>
        private void OnDocumentParseDataChanged(object sender, ActiproSoftware.Text.Parsing.ParseDataPropertyChangedEventArgs e)
        {
            if (IsHandleCreated) BeginInvoke((Action)Invalidate);
        }

        /// <summary>The services of the document's language, then those the document holds in its properties.</summary>
        internal IEnumerable<T> DocumentServices<T>() where T : class
        {
            var own = document == null ? Enumerable.Empty<T>() : document.Properties.Values.OfType<T>().ToList();
            return LanguageServices<T>().Concat(own);
        }

        internal IEnumerable<T> LanguageServices<T>() where T : class
        {
            var lang = document?.Language as SyntaxLanguage;
            return lang == null ? Enumerable.Empty<T>() : lang.GetServices<T>().ToList();
        }

        // ---- layout ----
        internal int LineHeight => Font.Height + 2;
        /// <summary>The text is laid out in columns of the font's widest letter (M; a fixed-width font's own spacing; tabs are four columns).</summary>
        internal int CharWidth => Math.Max(1, TextRenderer.MeasureText("MMMMMMMMMM", Font, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix).Width / 10);
        internal int MeasureText(string text) => string.IsNullOrEmpty(text) ? 0 : text.Replace("\t", "    ").Length * CharWidth;
        internal int LineNumberWidth => IsLineNumberMarginVisible ? Math.Max(LineNumberMarginMinWidth, MeasureText(((document?.CurrentSnapshot.Lines.Count ?? 1)).ToString()) + 8) : 0;
        internal int TextLeft => (IsIndicatorMarginVisible ? IndicatorMarginWidth : 0) + LineNumberWidth + (IsSelectionMarginVisible ? SelectionMarginWidth : 0) + 4;

        public IHitTestResult HitTest(Point location)
        {
            var snapshot = view.CurrentSnapshot;
            int lineIndex = Math.Max(0, Math.Min(view.FirstVisibleLine + location.Y / LineHeight, snapshot.Lines.Count - 1));
            var line = snapshot.Lines[lineIndex];
            int ch = 0;
            while (ch < line.Length && TextLeft - view.HorizontalAmount + MeasureText(line.Text.Substring(0, ch + 1)) - CharWidth / 2 < location.X) ch++;
            var pos = new TextPosition(lineIndex, ch);
            return new HitTestResult
            {
                View = view, Snapshot = snapshot, Position = pos, Offset = snapshot.PositionToOffset(pos),
                Type = location.X < TextLeft ? HitTestResultType.Margin : ch < line.Length ? HitTestResultType.Text : HitTestResultType.Whitespace,
            };
        }

        internal void EnsureCaretVisible()
        {
            int line = view.Selection.CaretPosition.Line;
            int visible = Math.Max(1, ClientSize.Height / LineHeight);
            if (line < view.FirstVisibleLine) view.FirstVisibleLine = line;
            else if (line >= view.FirstVisibleLine + visible) view.FirstVisibleLine = line - visible + 1;
            int x = view.GetCharacterBounds(view.Selection.CaretPosition).X - TextLeft + view.HorizontalAmount;
            view.HorizontalAmount = Math.Min(x, Math.Max(view.HorizontalAmount, x - Math.Max(0, ClientSize.Width - TextLeft - CharWidth)));
        }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            // Unlike Actipro's editor, this stub paints no scroll bars and no outlining nodes or
            // collapsed regions, and it never wraps long lines.
            var g = e.Graphics;
            g.Clear(BackColor);
            if (document == null) return;
            var snapshot = document.CurrentSnapshot;
            var tokens = (snapshot as TextSnapshot)?.Tokens ?? new List<IToken>();
            var classes = Classifications(snapshot);
            var plain = registry[new DisplayItemClassificationTypeProvider().PlainText];
            int numberWidth = LineNumberWidth, left = IsIndicatorMarginVisible ? IndicatorMarginWidth : 0;
            using (var marginBrush = new SolidBrush(Color.FromArgb(240, 240, 240)))
                g.FillRectangle(marginBrush, 0, 0, TextLeft - 4, ClientSize.Height);
            var context = new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.TextViewDrawContext(g, new Rectangle(TextLeft, 0, Math.Max(0, ClientSize.Width - TextLeft), ClientSize.Height));
            EnsureDocumentServices();
            g.SetClip(context.TextAreaBounds);
            foreach (var manager in adornmentManagers) { manager.Refresh(); manager.Draw(context); }
            var visible = new NormalizedTextSnapshotRangeCollection(view.VisibleViewLines.Select(l => new TextSnapshotRange(snapshot, l.TextRange)).ToList());
            int sel1 = view.Selection.FirstOffset, sel2 = view.Selection.LastOffset;
            // line numbers as the language's provider gives them, in the line number style's colour
            var numbers = DocumentServices<ITextViewLineNumberProvider>().FirstOrDefault();
            var numberType = new DisplayItemClassificationTypeProvider().LineNumbers;
            Color numberColor = registry.Contains(numberType) ? registry[numberType].Foreground ?? Color.Teal : Color.Teal;
            foreach (EditorViewLine vl in view.VisibleViewLines)
            {
                var line = vl.Line;
                int y = vl.Bounds.Y;
                g.ResetClip();
                if (IsIndicatorMarginVisible)
                    foreach (var tagger in document.Properties.Values.OfType<ITagger<IIndicatorTag>>().ToList())
                        foreach (var tag in tagger.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(snapshot, line.TextRange)), null))
                            tag.Tag.DrawGlyph(context, vl, tag, new Rectangle(0, y, IndicatorMarginWidth, LineHeight));
                if (numberWidth > 0)
                    TextRenderer.DrawText(g, numbers != null ? numbers.GetLineNumberText(vl) : (line.Index + 1).ToString(), Font, new Rectangle(left, y, numberWidth - 4, LineHeight), numberColor, TextFormatFlags.Right | TextFormatFlags.NoPadding);
                g.SetClip(context.TextAreaBounds);
                if (sel2 > sel1 && sel1 <= line.EndOffset && sel2 >= line.StartOffset)
                {
                    int a = Math.Max(sel1, line.StartOffset) - line.StartOffset, b = Math.Min(sel2, line.EndOffset) - line.StartOffset;
                    int x1 = TextLeft - view.HorizontalAmount + MeasureText(line.Text.Substring(0, a)), x2 = TextLeft - view.HorizontalAmount + MeasureText(line.Text.Substring(0, b)) + (sel2 > line.EndOffset ? CharWidth : 0);
                    g.FillRectangle(SystemBrushes.Highlight, x1, y, Math.Max(1, x2 - x1), LineHeight);
                }
                // the line's text run by run, each token in its classification's colour
                int x = TextLeft - view.HorizontalAmount, offset = line.StartOffset;
                foreach (var token in tokens.Where(t => t.EndOffset > line.StartOffset && t.StartOffset < line.EndOffset))
                {
                    if (token.StartOffset > offset) { x = DrawRun(g, snapshot.GetSubstring(offset, token.StartOffset - offset), x, y, plain); offset = token.StartOffset; }
                    int end = Math.Min(token.EndOffset, line.EndOffset);
                    IClassificationType ct;
                    if (!classes.TryGetValue(token.StartOffset, out ct)) ct = (token as IMergableToken)?.ClassificationType;
                    var style = ct != null && registry.Contains(ct) ? registry[ct] : plain;
                    x = DrawRun(g, snapshot.GetSubstring(offset, end - offset), x, y, style);
                    offset = end;
                }
                if (offset < line.EndOffset) DrawRun(g, snapshot.GetSubstring(offset, line.EndOffset - offset), x, y, plain);
            }
            // squiggles under the ranges the squiggle taggers (parse errors) give
            using (var pen = new Pen(Color.Red) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                foreach (var tagger in document.Properties.Values.OfType<ITagger<ISquiggleTag>>().ToList())
                    foreach (var tag in tagger.GetTags(visible, null))
                    {
                        var range = tag.SnapshotRange.TextRange;
                        var first = view.GetCharacterBounds(snapshot.OffsetToPosition(range.FirstOffset));
                        var last = view.GetCharacterBounds(snapshot.OffsetToPosition(range.LastOffset));
                        int right = last.Y == first.Y ? Math.Max(last.X, first.X + CharWidth) : ClientSize.Width;
                        g.DrawLine(pen, first.X, first.Y + LineHeight - 2, right, first.Y + LineHeight - 2);
                    }
            var caret = view.GetCharacterBounds(view.Selection.CaretPosition);
            // The caret is a plain bar that never blinks, and UseInvertedCaret only widens it to 2
            // pixels here; Actipro's caret blinks.
            g.FillRectangle(Brushes.Black, caret.X, caret.Y, UseInvertedCaret ? 2 : 1, LineHeight);
        }

        private readonly List<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.IAdornmentManager> adornmentManagers = new List<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.IAdornmentManager>();
        private object servicesFor;

        /// <summary>Once per document and language: the language's document taggers are made (they then
        /// stand in the document's properties) and its adornment managers are made for this view.</summary>
        private void EnsureDocumentServices()
        {
            var key = Tuple.Create(document, document?.Language);
            if (Equals(servicesFor, key)) return;
            servicesFor = key;
            foreach (var m in adornmentManagers) m.Close();
            adornmentManagers.Clear();
            if (document == null) return;
            foreach (var factory in LanguageServices<ActiproSoftware.Text.Tagging.Implementation.IDocumentTaggerFactory>()) factory.CreateTagger(document);
            foreach (var factory in DocumentServices<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments.Implementation.IAdornmentManagerFactory>())
                adornmentManagers.Add(factory.CreateManager(view));
        }

        /// <summary>The classification of each token start as the language's token taggers give it (their tags
        /// carry what parsing found, such as labels and devices); empty without such a tagger.</summary>
        private Dictionary<int, IClassificationType> Classifications(ITextSnapshot snapshot)
        {
            var result = new Dictionary<int, IClassificationType>();
            var range = new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(snapshot, snapshot.TextRange));
            foreach (var provider in LanguageServices<ICodeDocumentTaggerProvider>())
            {
                var tagger = provider.GetTagger<ITokenTag>(document);
                if (tagger == null) continue;
                foreach (var tag in tagger.GetTags(range, null))
                    if (tag.Tag is IClassificationTag c && c.ClassificationType != null) result[tag.SnapshotRange.StartOffset] = c.ClassificationType;
            }
            return result;
        }

        private int DrawRun(Graphics g, string text, int x, int y, IHighlightingStyle style)
        {
            if (string.IsNullOrEmpty(text)) return x;
            text = text.Replace("\t", "    ");
            var font = style != null && (style.Bold == true || style.Italic == true) ? new Font(Font, (style.Bold == true ? FontStyle.Bold : 0) | (style.Italic == true ? FontStyle.Italic : 0)) : Font;
            // Only foreground, bold and italic are used. A style's background is ignored here,
            // unlike Actipro, so a background-only style such as bracket highlighting shows
            // nothing in this stub.
            var color = style?.Foreground ?? ForeColor;
            for (int i = 0; i < text.Length; i++)
                if (text[i] != ' ') TextRenderer.DrawText(g, text[i].ToString(), font, new Point(x + i * CharWidth, y), color, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
            int w = MeasureText(text);
            if (font != Font) font.Dispose();
            return x + w;
        }

        // ---- input ----
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode) { case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Tab: case Keys.Enter: return true; }
            return base.IsInputKey(keyData);
        }

        // Every character is text to type, none a mnemonic of the form's menus.
        protected override bool IsInputChar(char charCode) => true;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || document == null) return;
            var sel = (EditorViewSelection)view.Selection;
            var snapshot = document.CurrentSnapshot;
            var pos = sel.CaretPosition;
            Action<int> move = o => { if (e.Shift) sel.Extend(o); else sel.CaretOffset = o; };
            // Only the keys below are handled. Page Up/Down, word moves, Ctrl+Home/End, the
            // clipboard keys Ctrl+C, X and V, and select-all do nothing here, though Actipro's
            // editor binds them all.
            switch (e.KeyCode)
            {
                case Keys.Left: move(sel.CaretOffset - 1); break;
                case Keys.Right: move(sel.CaretOffset + 1); break;
                case Keys.Up: move(snapshot.PositionToOffset(new TextPosition(pos.Line - 1, pos.Character))); break;
                case Keys.Down: move(snapshot.PositionToOffset(new TextPosition(Math.Min(pos.Line + 1, snapshot.Lines.Count - 1), pos.Character))); break;
                case Keys.Home: move(snapshot.Lines[pos.Line].StartOffset); break;
                case Keys.End: move(snapshot.Lines[pos.Line].EndOffset); break;
                case Keys.Back:
                    if (sel.IsZeroLength && sel.CaretOffset > 0) sel.SelectRange(new TextRange(sel.CaretOffset, sel.CaretOffset - 1));
                    view.ReplaceSelectedText(TextChangeTypes.Delete, ""); break;
                case Keys.Delete:
                    if (sel.IsZeroLength && sel.CaretOffset < snapshot.Length) sel.SelectRange(new TextRange(sel.CaretOffset, sel.CaretOffset + 1));
                    view.ReplaceSelectedText(TextChangeTypes.Delete, ""); break;
                // Enter inserts a bare line feed, and this stub never asks the language's
                // IIndentProvider for the new line's indent, as Actipro's editor does in block or
                // smart indent mode.
                case Keys.Enter: view.ReplaceSelectedText(TextChangeTypes.Enter, "\n"); break;
                case Keys.Z: if (e.Control) document.UndoHistory.Undo(); else return; break;
                case Keys.Y: if (e.Control) document.UndoHistory.Redo(); else return; break;
                default: return;
            }
            e.Handled = true;
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Tab reaches this point and is typed as a tab character even over a multi-line
            // selection, where Actipro's editor indents the selected lines instead.
            if (e.Handled || char.IsControl(e.KeyChar) && e.KeyChar != '\t') return;
            view.ReplaceSelectedText(TextChangeTypes.Typing, e.KeyChar.ToString());
            e.Handled = true;
        }

        /// <summary>
        /// A click only places or extends the caret; dragging, double-click word selection and
        /// drag-and-drop are not handled here as they are in Actipro's editor.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var hit = HitTest(e.Location);
            if ((ModifierKeys & Keys.Shift) != 0) ((EditorViewSelection)view.Selection).Extend(hit.Offset); else view.Selection.CaretOffset = hit.Offset;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            view.FirstVisibleLine = Math.Max(0, Math.Min(view.FirstVisibleLine - e.Delta / 40, Math.Max(0, view.CurrentSnapshot.Lines.Count - 1)));
            Invalidate();
        }
    }
}

