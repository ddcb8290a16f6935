// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Implementation): the document with its
// snapshots, text changes and undo history, classification types and the service-holding language.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Searching.Implementation;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text.Implementation
{
    public class ClassificationType : IClassificationType
    {
        public ClassificationType(string key) : this(key, key) { }
        public ClassificationType(string key, string description) { Key = key; Description = description; }
        public string Key { get; }
        public string Description { get; }
        public override bool Equals(object obj) => obj is IClassificationType c && c.Key == Key;
        public override int GetHashCode() => Key == null ? 0 : Key.GetHashCode();
        public override string ToString() => Key;
    }

    public class TextChangeOperation : ITextChangeOperation
    {
        public TextChangeOperation(int startOffset, int deletionLength, string insertedText) : this(startOffset, deletionLength, insertedText, null) { }
        internal TextChangeOperation(int startOffset, int deletionLength, string insertedText, string deletedText)
        { StartOffset = startOffset; DeletionLength = deletionLength; InsertedText = insertedText ?? ""; DeletedText = deletedText ?? ""; }
        public int StartOffset { get; internal set; }
        public int DeletionLength { get; }
        public int DeletionEndOffset => StartOffset + DeletionLength;
        public string DeletedText { get; internal set; }
        public int InsertionLength => InsertedText.Length;
        public int InsertionEndOffset => StartOffset + InsertionLength;
        public string InsertedText { get; }
        public TextRange DeletedTextRange => new TextRange(StartOffset, DeletionEndOffset);
        public TextRange InsertedTextRange => new TextRange(StartOffset, InsertionEndOffset);
        public bool IsDeletion => DeletionLength > 0;
        public bool IsInsertion => InsertionLength > 0;
        public bool HasDeletion => DeletionLength > 0;
        public bool HasInsertion => InsertionLength > 0;
        internal ITextSnapshot Snapshot { get; set; }
        /// <summary>The start's position in the text before the change.</summary>
        public TextPosition StartPosition => Snapshot == null ? new TextPosition(0, StartOffset) : Snapshot.OffsetToPosition(StartOffset);
        public int LinesInserted => CountLines(InsertedText);
        public int LinesDeleted => CountLines(DeletedText);
        private static int CountLines(string text) => new TextSnapshot(null, text, 0, null).Lines.Count - 1;
    }

    /// <summary>One version of a document's text, with its line starts and (when the language has a lexer) its tokens.</summary>
    public class TextSnapshot : ITextSnapshot
    {
        private readonly int[] lineStarts;
        private IList<IToken> tokens;
        internal TextSnapshot(CodeDocument document, string text, int version, ITextChange change)
        {
            Document = document; Text = text ?? ""; Version = new TextVersion { Number = version }; Change = change;
            var starts = new List<int> { 0 };
            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] == '\r' && i + 1 < Text.Length && Text[i + 1] == '\n') { i++; starts.Add(i + 1); }
                else if (Text[i] == '\n' || Text[i] == '\r') starts.Add(i + 1);
            }
            lineStarts = starts.ToArray();
            Lines = new LineCollection(this);
        }
        internal ITextChange Change { get; }
        internal TextSnapshot Next { get; set; }
        public ITextDocument Document { get; }
        public ICodeDocument CodeDocument => Document as ICodeDocument;
        public ITextVersion Version { get; }
        private class TextVersion : ITextVersion { public int Number { get; set; } }
        public int Length => Text.Length;
        public TextRange TextRange => new TextRange(0, Text.Length);
        public string Text { get; }
        public ITextSnapshotLineCollection Lines { get; }
        public char this[int offset] => Text[offset];
        public string GetSubstring(int offset, int length)
        {
            offset = Math.Max(0, Math.Min(offset, Text.Length));
            return Text.Substring(offset, Math.Max(0, Math.Min(length, Text.Length - offset)));
        }
        public string GetSubstring(TextRange textRange) => GetSubstring(textRange.FirstOffset, textRange.Length);
        public TextPosition OffsetToPosition(int offset)
        {
            offset = Math.Max(0, Math.Min(offset, Text.Length));
            int line = Array.BinarySearch(lineStarts, offset);
            if (line < 0) line = ~line - 1;
            return new TextPosition(line, offset - lineStarts[line]);
        }
        public int PositionToOffset(TextPosition position)
        {
            if (position.Line < 0) return 0;
            if (position.Line >= lineStarts.Length) return Text.Length;
            var l = Lines[position.Line];
            return l.StartOffset + Math.Max(0, Math.Min(position.Character, l.Length));
        }
        public TextPositionRange TextRangeToPositionRange(TextRange range) => new TextPositionRange(OffsetToPosition(range.StartOffset), OffsetToPosition(range.EndOffset));
        public TextRange PositionRangeToTextRange(TextPositionRange range) => new TextRange(PositionToOffset(range.StartPosition), PositionToOffset(range.EndPosition));
        public ITextSnapshotReader GetReader(int offset) => new TextSnapshotReader(this, offset);
        public ITextSnapshotReader GetReader(TextPosition position) => new TextSnapshotReader(this, PositionToOffset(position));
        public ITextBufferReader GetMergedBufferReader() => new StringBufferReader(Text);
        public ITextChange CreateTextChange(ITextChangeType type, TextChangeOptions options) => new TextChange((CodeDocument)Document, this, type, options ?? new TextChangeOptions());
        public ITextChange CreateTextChange(ITextChangeType type) => CreateTextChange(type, null);
        public ISearchResultSet FindAll(ISearchOptions options) => TextSearcher.FindAll(this, options);
        public ISearchResultSet FindNext(ISearchOptions options, int startOffset, bool canWrap) => TextSearcher.FindNext(this, options, startOffset, canWrap);
        public ISearchResultSet FindNextForStringSearch(ISearchOptions options, int startOffset, bool canWrap) => TextSearcher.FindNext(this, options, startOffset, canWrap);

        internal void ResetTokens() => tokens = null;

        /// <summary>The tokens of the whole text by the document language's lexer (one default token per run without one).</summary>
        internal IList<IToken> Tokens
        {
            get
            {
                if (tokens == null)
                {
                    var lexer = (Document as ICodeDocument)?.Language?.GetService<ILexer>();
                    tokens = lexer != null ? lexer.Tokenize(this) : new List<IToken>();
                    if (tokens.Count == 0 && Text.Length > 0) tokens = new List<IToken> { new Lexing.Implementation.SimpleToken(0, Text.Length, 0, "Default", null) };
                }
                return tokens;
            }
        }

        private class LineCollection : ITextSnapshotLineCollection
        {
            private readonly TextSnapshot s;
            public LineCollection(TextSnapshot s) { this.s = s; }
            public int Count => s.lineStarts.Length;
            public ITextSnapshotLine this[int index] => new Line(s, index);
            public IEnumerator<ITextSnapshotLine> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        private class Line : ITextSnapshotLine
        {
            private readonly TextSnapshot s;
            public Line(TextSnapshot s, int index) { this.s = s; Index = index; }
            public ITextSnapshot Snapshot => s;
            public int Index { get; }
            public int StartOffset => s.lineStarts[Index];
            public int EndOffsetIncludingLineTerminator => Index + 1 < s.lineStarts.Length ? s.lineStarts[Index + 1] : s.Text.Length;
            public int EndOffset
            {
                get
                {
                    int e = EndOffsetIncludingLineTerminator;
                    if (Index + 1 < s.lineStarts.Length)
                    {
                        e--;
                        if (e > StartOffset && s.Text[e] == '\n' && s.Text[e - 1] == '\r') e--;
                    }
                    return e;
                }
            }
            public int Length => EndOffset - StartOffset;
            public string Text => s.Text.Substring(StartOffset, Length);
            public TextRange TextRange => new TextRange(StartOffset, EndOffset);
            public TextSnapshotRange SnapshotRange => new TextSnapshotRange(s, TextRange);
            public ITextSnapshotLine PreviousLine => Index > 0 ? new Line(s, Index - 1) : null;
            public ITextSnapshotLine NextLine => Index + 1 < s.lineStarts.Length ? new Line(s, Index + 1) : null;
            public TextPosition StartPosition => new TextPosition(Index, 0);
            public TextPosition EndPosition => new TextPosition(Index, Length);
            private int TabSize => (s.Document as ITextDocument)?.TabSize ?? 4;
            public int IndentAmount
            {
                get { int n = 0; foreach (var c in Text) { if (c == ' ') n++; else if (c == '\t') n += TabSize; else break; } return n; }
                set
                {
                    int ws = 0;
                    while (ws < Length && (Text[ws] == ' ' || Text[ws] == '\t')) ws++;
                    s.Document?.ReplaceText(TextChangeTypes.Indent, new TextRange(StartOffset, StartOffset + ws), new string(' ', Math.Max(0, value)));
                }
            }
        }
    }

    /// <summary>Reads a string forwards and backwards.</summary>
    public class StringBufferReader : ITextBufferReader
    {
        private readonly string text;
        public StringBufferReader(string text) { this.text = text ?? ""; }
        public int Length => text.Length;
        public int Offset { get; set; }
        public bool IsAtEnd => Offset >= text.Length;
        public bool IsAtStart => Offset <= 0;
        public char Peek() => IsAtEnd ? '\0' : text[Offset];
        public char Peek(int distance) => Offset + distance - 1 < text.Length && Offset + distance - 1 >= 0 ? text[Offset + distance - 1] : '\0';
        public char PeekReverse() => Offset > 0 ? text[Offset - 1] : '\0';
        public char Read() => IsAtEnd ? '\0' : text[Offset++];
        public char ReadReverse() => Offset > 0 ? text[--Offset] : '\0';
        public string GetSubstring(int offset, int length) => text.Substring(offset, Math.Min(length, text.Length - offset));
        internal string Text => text;
    }

    public class TextChange : ITextChange
    {
        private readonly List<ITextChangeOperation> operations = new List<ITextChangeOperation>();
        private readonly CodeDocument document;
        internal TextChange(CodeDocument document, ITextSnapshot snapshot, ITextChangeType type, TextChangeOptions options)
        { this.document = document; Snapshot = snapshot; Type = type; Options = options; }
        public ITextDocument Document => document;
        public ITextSnapshot Snapshot { get; }
        public ITextChangeType Type { get; }
        public TextChangeOptions Options { get; }
        public object Source => Options.Source;
        public IList<ITextChangeOperation> Operations => operations;
        public bool IsUndo { get; internal set; }
        public bool IsRedo { get; internal set; }
        public bool IsAddMerged { get; internal set; }
        public bool IsApplied { get; internal set; }
        public bool Apply() => document.ApplyTextChange(this);
        public bool ReplaceText(TextRange textRange, string text) => ReplaceText(textRange.FirstOffset, textRange.Length, text);
        public bool ReplaceText(int offset, int length, string text)
        {
            if (offset < 0 || offset + length > Snapshot.Length) return false;
            operations.Add(new TextChangeOperation(offset, length, text, Snapshot.GetSubstring(offset, length)) { Snapshot = Snapshot });
            return true;
        }
        public bool InsertText(int offset, string text) => ReplaceText(offset, 0, text);
        public bool DeleteText(TextRange textRange) => ReplaceText(textRange, "");
        public bool DeleteText(int offset, int length) => ReplaceText(offset, length, "");
    }

    public class UndoHistory : IUndoHistory
    {
        private readonly CodeDocument document;
        internal readonly List<TextChange> undo = new List<TextChange>();
        internal readonly List<TextChange> redo = new List<TextChange>();
        internal UndoHistory(CodeDocument document) { this.document = document; }
        public bool CanUndo => undo.Count > 0;
        public bool CanRedo => redo.Count > 0;
        public int UndoStackCount => undo.Count;
        public event EventHandler Cleared;
        /// <summary>
        /// The flag is ignored in this stub, which keeps no line modification marks. In Actipro a
        /// true value also clears those marks.
        /// </summary>
        public void Clear(bool clearLineModificationMarks) { undo.Clear(); redo.Clear(); Cleared?.Invoke(this, EventArgs.Empty); }
        public bool Undo() => Step(undo, redo, true);
        public bool Redo() => Step(redo, undo, false);
        private bool Step(List<TextChange> from, List<TextChange> to, bool isUndo)
        {
            if (from.Count == 0) return false;
            var change = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            // The inverse of each operation, last one first, in the applied text's coordinates.
            var inverse = (TextChange)document.CurrentSnapshot.CreateTextChange(isUndo ? TextChangeTypes.Undo : TextChangeTypes.Redo, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.None });
            inverse.IsUndo = isUndo; inverse.IsRedo = !isUndo;
            foreach (var op in (isUndo ? change.Operations.Reverse() : change.Operations))
            {
                if (isUndo) inverse.ReplaceText(op.StartOffset, op.InsertionLength, op.DeletedText);
                else inverse.ReplaceText(op.StartOffset, op.DeletionLength, op.InsertedText);
            }
            document.ApplyTextChange(inverse, false);
            to.Add(change);
            return true;
        }
        internal void Add(TextChange change, bool merge)
        {
            redo.Clear();
            if (merge && undo.Count > 0)
            {
                var last = undo[undo.Count - 1];
                var merged = new TextChange(document, last.Snapshot, last.Type, last.Options);
                foreach (var op in last.Operations.Concat(change.Operations)) merged.Operations.Add(op);
                undo[undo.Count - 1] = merged;
                change.IsAddMerged = true;
            }
            else undo.Add(change);
        }
    }

    /// <summary>A text document: the current snapshot, changes applied as new snapshots, undo history, language and parse data.</summary>
    public abstract class TextDocumentBase
    {
        public abstract ITextSnapshot CurrentSnapshot { get; }
    }

    public class CodeDocument : TextDocumentBase, ICodeDocument
    {
        private TextSnapshot current;
        private ISyntaxLanguage language;
        private IParseData parseData;
        private int suspendParsing;
        private bool parsePending;
        private readonly Dictionary<object, object> properties = new Dictionary<object, object>();

        public CodeDocument()
        {
            current = new TextSnapshot(this, "", 0, null);
            UndoHistory = new UndoHistory(this);
        }
        public override ITextSnapshot CurrentSnapshot => current;
        public string Text { get => current.Text; set => SetText(value); }
        public bool IsReadOnly { get; set; }
        public bool IsModified { get; set; }
        public IUndoHistory UndoHistory { get; }
        public IDictionary<object, object> Properties => properties;
        public string FileName { get; set; }
        public event EventHandler<TextSnapshotChangingEventArgs> TextChanging;
        public event EventHandler<TextSnapshotChangedEventArgs> TextChanged;
        public event EventHandler<SyntaxLanguageChangedEventArgs> LanguageChanged;
        public event EventHandler<ParseDataPropertyChangedEventArgs> ParseDataChanged;
        private readonly List<EventHandler<TextSnapshotChangedEventArgs>> firstHandlers = new List<EventHandler<TextSnapshotChangedEventArgs>>();
        /// <summary>Handlers called before the TextChanged event's subscribers.</summary>
        public void AddTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler) => firstHandlers.Add(handler);

        public ISyntaxLanguage Language
        {
            get => language;
            set
            {
                if (language == value) return;
                var old = language;
                language = value;
                current.ResetTokens(); // tokens come from the new language's lexer
                OnLanguageChanged(new SyntaxLanguageChangedEventArgs(old, value));
                QueueParseRequest();
            }
        }
        protected virtual void OnLanguageChanged(SyntaxLanguageChangedEventArgs e) => LanguageChanged?.Invoke(this, e);
        public object LanguageData { get; set; }
        public IParseData ParseData
        {
            get => parseData;
            set
            {
                var old = parseData;
                parseData = value;
                ParseDataChanged?.Invoke(this, new ParseDataPropertyChangedEventArgs(old, value));
            }
        }
        private bool semanticParsingEnabled = true;
        /// <summary>Turning semantic parsing on queues a parse of the current text.</summary>
        public bool SemanticParsingEnabled
        {
            get => semanticParsingEnabled;
            set { if (semanticParsingEnabled == value) return; semanticParsingEnabled = value; if (value) QueueParseRequest(); }
        }

        public bool ReplaceText(ITextChangeType type, TextRange textRange, string text, TextChangeOptions options)
        {
            var change = CurrentSnapshot.CreateTextChange(type, options);
            change.ReplaceText(textRange, text);
            return change.Apply();
        }
        public bool ReplaceText(ITextChangeType type, TextRange textRange, string text) => ReplaceText(type, textRange, text, null);
        public bool ReplaceText(ITextChangeType type, int offset, int length, string text, TextChangeOptions options) => ReplaceText(type, new TextRange(offset, offset + length), text, options);
        public int TabSize { get; set; } = 4;
        public bool InsertText(ITextChangeType type, int offset, string text) => ReplaceText(type, new TextRange(offset), text, null);
        public bool DeleteText(ITextChangeType type, TextRange textRange) => ReplaceText(type, textRange, "", null);
        public void SetText(ITextChangeType type, string text) => ReplaceText(type, new TextRange(0, current.Length), text ?? "", null);
        public void SetText(string text) => SetText(TextChangeTypes.Custom, text);

        internal bool ApplyTextChange(TextChange change) => ApplyTextChange(change, true);

        /// <summary>Applies the operations: each is given in the change's snapshot; with OffsetDelta.All
        /// the operations are moved to the new text's coordinates, as later readers expect.</summary>
        internal bool ApplyTextChange(TextChange change, bool record)
        {
            if (change.IsApplied) return false;
            if (IsReadOnly && record) return false;
            var sb = new StringBuilder(current.Text);
            // Apply from the highest offset down so that lower offsets stay valid; with All the
            // offsets of later operations are then reported shifted by the earlier ones.
            var ordered = change.Operations.Cast<TextChangeOperation>().Select((o, i) => new { o, i }).OrderByDescending(x => x.o.StartOffset).ThenByDescending(x => x.i).ToList();
            foreach (var x in ordered)
            {
                int start = Math.Max(0, Math.Min(x.o.StartOffset, sb.Length));
                int del = Math.Min(x.o.DeletionLength, sb.Length - start);
                x.o.DeletedText = sb.ToString(start, del);
                sb.Remove(start, del);
                sb.Insert(start, x.o.InsertedText);
            }
            if (change.Options.OffsetDelta == TextChangeOffsetDelta.All)
            {
                var byStart = change.Operations.Cast<TextChangeOperation>().OrderBy(o => o.StartOffset).ToList();
                int delta = 0;
                foreach (var o in byStart) { var d = o.InsertionLength - o.DeletionLength; o.StartOffset += delta; delta += d; }
            }
            var next = new TextSnapshot(this, sb.ToString(), current.Version.Number + 1, change);
            var changing = new TextSnapshotChangingEventArgs(current, next, change);
            if (record)
            {
                TextChanging?.Invoke(this, changing);
                if (changing.Cancel) return false;
            }
            var old = current;
            old.Next = next;
            current = next;
            change.IsApplied = true;
            if (record) ((UndoHistory)UndoHistory).Add(change, change.Options.CanMergeIntoPreviousChange);
            IsModified = true;
            var changed = new TextSnapshotChangedEventArgs(old, next, change);
            OnTextChanged(changed);
            return true;
        }

        protected virtual void OnTextChanged(TextSnapshotChangedEventArgs e)
        {
            foreach (var h in firstHandlers.ToArray()) h(this, e);
            TextChanged?.Invoke(this, e);
            if (e.TextChange.Type != TextChangeTypes.AutoCorrect) QueueParseRequest();
        }

        /// <summary>An offset of one snapshot carried through the changes up to a later snapshot.</summary>
        internal int TranslateOffset(ITextSnapshot from, ITextSnapshot to, int offset, bool isEnd)
        {
            var s = from as TextSnapshot;
            while (s != null && s != to && s.Next != null)
            {
                s = s.Next;
                foreach (var op in s.Change.Operations.OrderBy(o => o.StartOffset))
                {
                    if (offset > op.StartOffset)
                        offset = offset >= op.DeletionEndOffset ? offset + op.InsertionLength - op.DeletionLength : Math.Min(offset, op.InsertionEndOffset);
                }
            }
            return Math.Max(0, Math.Min(offset, to.Length));
        }

        public void SuspendParsing() => suspendParsing++;
        public void ResumeParsing()
        {
            if (suspendParsing > 0) suspendParsing--;
            if (suspendParsing == 0 && parsePending) QueueParseRequest();
        }
        public bool IsParsingSuspended => suspendParsing > 0;

        /// <summary>Hands a parse request to the ambient dispatcher, or parses at once when there is none.</summary>
        public void QueueParseRequest()
        {
            if (suspendParsing > 0) { parsePending = true; return; }
            parsePending = false;
            if (!SemanticParsingEnabled) return;
            var request = CreateParseRequest();
            if (request == null) return;
            var dispatcher = AmbientParseRequestDispatcherProvider.Dispatcher;
            if (dispatcher != null) dispatcher.QueueRequest(request);
            else ParseRequest.Run(request);
        }

        protected virtual IParseRequest CreateParseRequest()
        {
            var parser = Language?.GetService<IParser>();
            if (parser == null) return null;
            return new ParseRequest(GetHashCode().ToString(), CurrentSnapshot.GetMergedBufferReader(), Language, this) { Snapshot = CurrentSnapshot };
        }

        /// <summary>Called with the result of a request made for this document.</summary>
        internal void OnParseCompleted(IParseRequest request, IParseData data) => ParseData = data;
    }

    public class SyntaxLanguageServiceEventArgs : EventArgs
    {
        public SyntaxLanguageServiceEventArgs(object key, object oldService, object newService) { ServiceKey = key; OldService = oldService; NewService = newService; }
        public object ServiceKey { get; }
        public object OldService { get; }
        public object NewService { get; }
    }

    /// <summary>A language: its key and the services registered under a type (or any key).</summary>
    public class SyntaxLanguage : ISyntaxLanguage
    {
        private readonly Dictionary<object, object> services = new Dictionary<object, object>();
        /// <summary>A language starts with the default word break finder.</summary>
        public SyntaxLanguage(string key) { Key = key; RegisterService<IWordBreakFinder>(new DefaultWordBreakFinder()); }
        public string Key { get; }
        public event EventHandler<SyntaxLanguageServiceEventArgs> ServiceChanged;
        public void RegisterService<T>(T service) where T : class => RegisterService(typeof(T), service);
        public void RegisterService(object key, object service)
        {
            services.TryGetValue(key, out var old);
            services[key] = service;
            ServiceChanged?.Invoke(this, new SyntaxLanguageServiceEventArgs(key, old, service));
        }
        public void UnregisterService<T>() where T : class => services.Remove(typeof(T));
        public T GetService<T>() where T : class => GetService(typeof(T)) as T;
        public object GetService(object key)
        {
            if (services.TryGetValue(key, out var s)) return s;
            var t = key as Type;
            if (t != null) return services.Values.FirstOrDefault(v => v != null && t.IsInstanceOfType(v));
            return null;
        }
        public object GetService(Type serviceType) => GetService((object)serviceType);
        public IEnumerable<object> GetAllServices() => services.Values;
        public IEnumerable<T> GetServices<T>() where T : class => services.Values.OfType<T>();
    }
}
