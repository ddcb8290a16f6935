// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text): the text model the text edit control and
// the ST parser use. Offsets, positions and ranges, immutable snapshots of the document's text with
// their lines, text changes made of replace operations, and the events a document raises.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Searching;

namespace ActiproSoftware.Text
{
    /// <summary>A start/end offset pair; ordered by start, then end.</summary>
    public struct TextRange : IComparable<TextRange>, IComparable, IEquatable<TextRange>
    {
        public static readonly TextRange Deleted = new TextRange(-1, -1);
        public TextRange(int offset) : this(offset, offset) { }
        public TextRange(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int FirstOffset => Math.Min(StartOffset, EndOffset);
        public int LastOffset => Math.Max(StartOffset, EndOffset);
        public int Length => LastOffset - FirstOffset;
        public bool IsZeroLength => StartOffset == EndOffset;
        public bool IsDeleted => StartOffset < 0;
        public bool IsNormalized => StartOffset <= EndOffset;
        public bool Contains(int offset) => offset >= FirstOffset && offset < LastOffset;
        public bool Contains(TextRange range) => range.FirstOffset >= FirstOffset && range.LastOffset <= LastOffset;
        public bool IntersectsWith(int offset) => offset >= FirstOffset && offset <= LastOffset;
        public bool IntersectsWith(TextRange range) => range.FirstOffset <= LastOffset && range.LastOffset >= FirstOffset;
        public bool OverlapsWith(TextRange range) => range.FirstOffset < LastOffset && range.LastOffset > FirstOffset;
        public static TextRange Union(TextRange a, TextRange b) => new TextRange(Math.Min(a.FirstOffset, b.FirstOffset), Math.Max(a.LastOffset, b.LastOffset));
        public int CompareTo(TextRange other) => StartOffset != other.StartOffset ? StartOffset.CompareTo(other.StartOffset) : EndOffset.CompareTo(other.EndOffset);
        public int CompareTo(object obj) => CompareTo((TextRange)obj);
        public bool Equals(TextRange other) => StartOffset == other.StartOffset && EndOffset == other.EndOffset;
        public override bool Equals(object obj) => obj is TextRange r && Equals(r);
        public override int GetHashCode() => StartOffset * 397 ^ EndOffset;
        public static bool operator ==(TextRange a, TextRange b) => a.Equals(b);
        public static bool operator !=(TextRange a, TextRange b) => !a.Equals(b);
        public override string ToString() => "(" + StartOffset + "-" + EndOffset + ")";
    }

    /// <summary>A zero-based line and character.</summary>
    public struct TextPosition : IComparable<TextPosition>, IEquatable<TextPosition>
    {
        public static readonly TextPosition Empty = new TextPosition(-1, -1);
        public TextPosition(int line, int character) { Line = line; Character = character; }
        public TextPosition(int line, int character, bool validate) : this(line, character) { }
        public int Line { get; }
        public int Character { get; }
        public int CompareTo(TextPosition other) => Line != other.Line ? Line.CompareTo(other.Line) : Character.CompareTo(other.Character);
        public bool Equals(TextPosition other) => Line == other.Line && Character == other.Character;
        public override bool Equals(object obj) => obj is TextPosition p && Equals(p);
        public override int GetHashCode() => Line * 397 ^ Character;
        public static bool operator ==(TextPosition a, TextPosition b) => a.Equals(b);
        public static bool operator !=(TextPosition a, TextPosition b) => !a.Equals(b);
        public static bool operator <(TextPosition a, TextPosition b) => a.CompareTo(b) < 0;
        public static bool operator >(TextPosition a, TextPosition b) => a.CompareTo(b) > 0;
        public static bool operator <=(TextPosition a, TextPosition b) => a.CompareTo(b) <= 0;
        public static bool operator >=(TextPosition a, TextPosition b) => a.CompareTo(b) >= 0;
        public override string ToString() => "(" + Line + "," + Character + ")";
    }

    public struct TextPositionRange
    {
        public TextPositionRange(TextPosition start, TextPosition end) { StartPosition = start; EndPosition = end; }
        public TextPosition StartPosition { get; }
        public TextPosition EndPosition { get; }
    }

    public interface ITextSnapshotLine
    {
        ITextSnapshot Snapshot { get; }
        int Index { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        int EndOffsetIncludingLineTerminator { get; }
        int Length { get; }
        string Text { get; }
        TextRange TextRange { get; }
        TextSnapshotRange SnapshotRange { get; }
        ITextSnapshotLine PreviousLine { get; }
        ITextSnapshotLine NextLine { get; }
        TextPosition StartPosition { get; }
        TextPosition EndPosition { get; }
        /// <summary>The width of the leading whitespace (tabs count as the tab size); setting it rewrites that whitespace.</summary>
        int IndentAmount { get; set; }
    }

    public interface ITextSnapshotLineCollection : IEnumerable<ITextSnapshotLine>
    {
        int Count { get; }
        ITextSnapshotLine this[int index] { get; }
    }

    public interface ITextSnapshot
    {
        ITextDocument Document { get; }
        ICodeDocument CodeDocument { get; }
        ITextVersion Version { get; }
        int Length { get; }
        string Text { get; }
        TextRange TextRange { get; }
        ITextSnapshotLineCollection Lines { get; }
        string GetSubstring(int offset, int length);
        string GetSubstring(TextRange textRange);
        char this[int offset] { get; }
        TextPosition OffsetToPosition(int offset);
        int PositionToOffset(TextPosition position);
        TextPositionRange TextRangeToPositionRange(TextRange range);
        TextRange PositionRangeToTextRange(TextPositionRange range);
        ITextSnapshotReader GetReader(int offset);
        ITextSnapshotReader GetReader(TextPosition position);
        ITextBufferReader GetMergedBufferReader();
        ITextChange CreateTextChange(ITextChangeType type, TextChangeOptions options);
        ITextChange CreateTextChange(ITextChangeType type);
        ISearchResultSet FindAll(ISearchOptions options);
        ISearchResultSet FindNext(ISearchOptions options, int startOffset, bool canWrap);
        ISearchResultSet FindNextForStringSearch(ISearchOptions options, int startOffset, bool canWrap);
    }

    /// <summary>Reads characters of a buffer forwards and backwards from an offset.</summary>
    public interface ITextBufferReader
    {
        int Length { get; }
        int Offset { get; set; }
        bool IsAtEnd { get; }
        bool IsAtStart { get; }
        char Peek();
        char Peek(int distance);
        char PeekReverse();
        char Read();
        char ReadReverse();
        string GetSubstring(int offset, int length);
    }

    /// <summary>Reads the tokens and characters of a snapshot from an offset.</summary>
    public interface ITextSnapshotReader
    {
        ITextSnapshot Snapshot { get; }
        ISyntaxLanguage Language { get; }
        ITextBufferReader BufferReader { get; }
        int Offset { get; set; }
        TextPosition Position { get; set; }
        IToken Token { get; }
        string TokenText { get; }
        ITextSnapshotLine SnapshotLine { get; }
        bool IsAtSnapshotStart { get; }
        bool IsAtSnapshotEnd { get; }
        bool IsAtTokenStart { get; }
        bool IsAtEnd { get; }
        char Character { get; }
        char PeekCharacter();
        char PeekCharacterReverse();
        char ReadCharacter();
        char ReadCharacterReverse();
        string PeekText(int length);
        string PeekTextReverse(int length);
        string ReadText(int length);
        string ReadTextReverse(int length);
        IToken PeekToken();
        IToken PeekTokenReverse();
        IToken ReadToken();
        IToken ReadTokenReverse();
        bool GoToCurrentTokenStart();
        bool GoToNextToken();
        bool GoToNextToken(int count);
        bool GoToPreviousToken();
        bool GoToPreviousToken(int count);
        bool GoToNextMatchingTokenById(int endTokenId);
        bool GoToNextMatchingTokenById(int startTokenId, int endTokenId);
        bool GoToPreviousMatchingTokenById(int startTokenId);
        bool GoToPreviousMatchingTokenById(int endTokenId, int startTokenId);
        bool GoToSnapshotStart();
        bool GoToSnapshotEnd();
    }

    public struct TextSnapshotRange : IEquatable<TextSnapshotRange>
    {
        public static readonly TextSnapshotRange Deleted = default(TextSnapshotRange);
        public TextSnapshotRange(ITextSnapshot snapshot, int offset) : this(snapshot, new TextRange(offset)) { }
        public TextSnapshotRange(ITextSnapshot snapshot, int startOffset, int endOffset) : this(snapshot, new TextRange(startOffset, endOffset)) { }
        public TextSnapshotRange(ITextSnapshot snapshot, TextRange textRange) { Snapshot = snapshot; TextRange = textRange; }
        public ITextSnapshot Snapshot { get; }
        public TextRange TextRange { get; }
        public int StartOffset => TextRange.StartOffset;
        public int EndOffset => TextRange.EndOffset;
        public int Length => TextRange.Length;
        public bool IsDeleted => Snapshot == null;
        public bool IsZeroLength => TextRange.IsZeroLength;
        public string Text => Snapshot.GetSubstring(TextRange);
        public ITextSnapshotLine StartLine => Snapshot.Lines[Snapshot.OffsetToPosition(TextRange.FirstOffset).Line];
        public ITextSnapshotLine EndLine => Snapshot.Lines[Snapshot.OffsetToPosition(TextRange.LastOffset).Line];
        public TextSnapshotOffset StartSnapshotOffset => new TextSnapshotOffset(Snapshot, StartOffset);
        public TextSnapshotOffset EndSnapshotOffset => new TextSnapshotOffset(Snapshot, EndOffset);
        public TextPositionRange PositionRange => Snapshot.TextRangeToPositionRange(TextRange);
        public bool IntersectsWith(TextSnapshotRange other) => TextRange.IntersectsWith(other.TextRange);
        /// <summary>The range carried to another snapshot of the same document: earlier edits shift it.</summary>
        public TextSnapshotRange TranslateTo(ITextSnapshot snapshot, TextRangeTrackingModes mode)
        {
            // The tracking mode is ignored in this stub, unlike Actipro, where it decides how each
            // edge moves when text is inserted right at it. Here both edges go through the same
            // translation, and text inserted exactly at an edge leaves that edge where it was. So
            // such text ends up inside the range at the start edge and outside it at the end edge.
            if (snapshot == null || snapshot == Snapshot || Snapshot == null) return new TextSnapshotRange(snapshot ?? Snapshot, TextRange);
            var start = Math.Min(TextRange.StartOffset, snapshot.Length);
            var end = Math.Min(TextRange.EndOffset, snapshot.Length);
            var doc = Snapshot.Document as Implementation.CodeDocument;
            if (doc != null) { start = doc.TranslateOffset(Snapshot, snapshot, TextRange.StartOffset, false); end = doc.TranslateOffset(Snapshot, snapshot, TextRange.EndOffset, true); }
            return new TextSnapshotRange(snapshot, start, Math.Max(start, end));
        }
        public static implicit operator TextRange(TextSnapshotRange range) => range.TextRange;
        public bool Equals(TextSnapshotRange other) => Snapshot == other.Snapshot && TextRange == other.TextRange;
        public override bool Equals(object obj) => obj is TextSnapshotRange r && Equals(r);
        public override int GetHashCode() => TextRange.GetHashCode();
        public static bool operator ==(TextSnapshotRange a, TextSnapshotRange b) => a.Equals(b);
        public static bool operator !=(TextSnapshotRange a, TextSnapshotRange b) => !a.Equals(b);
    }

    public interface ITextVersion
    {
        int Number { get; }
    }

    public static class PropertyDictionaryExtensions
    {
        public static bool TryGetValue<T>(this IDictionary<object, object> properties, object key, out T value)
        {
            object o;
            if (properties.TryGetValue(key, out o) && o is T) { value = (T)o; return true; }
            value = default(T);
            return false;
        }
        public static T GetOrCreateSingleton<T>(this IDictionary<object, object> properties, object key, Func<T> create)
        {
            object o;
            if (properties.TryGetValue(key, out o) && o is T) return (T)o;
            var value = create();
            properties[key] = value;
            return value;
        }
    }

    public struct TextSnapshotOffset
    {
        public TextSnapshotOffset(ITextSnapshot snapshot, int offset) { Snapshot = snapshot; Offset = offset; }
        public ITextSnapshot Snapshot { get; }
        public int Offset { get; }
        public bool IsDeleted => Snapshot == null;
        public TextPosition Position => Snapshot.OffsetToPosition(Offset);
        public ITextSnapshotLine Line => Snapshot.Lines[Position.Line];
        public char Character => Offset < Snapshot.Length ? Snapshot[Offset] : '\0';
        /// <summary>
        /// The tracking mode is ignored in this stub, unlike Actipro, where Negative or Positive
        /// decides which side of text inserted at the offset it ends up on. Here the offset always
        /// stays before such an insertion.
        /// </summary>
        public TextSnapshotOffset TranslateTo(ITextSnapshot snapshot, TextOffsetTrackingMode mode)
            => new TextSnapshotOffset(snapshot, new TextSnapshotRange(Snapshot, Offset).TranslateTo(snapshot, TextRangeTrackingModes.Default).StartOffset);
    }

    public enum TextOffsetTrackingMode { Default, Negative, Positive }

    [Flags]
    public enum TextRangeTrackingModes
    {
        Default = 0, ExpandFirstEdge = 1, ExpandLastEdge = 2, ExpandBothEdges = 3, DeleteWhenZeroLength = 4,
        BeginBeforeInsertionKeepEndAfterInsertion = 8,
    }

    /// <summary>Ranges of one snapshot, sorted by start, overlapping ones merged.</summary>
    public class NormalizedTextSnapshotRangeCollection : IEnumerable<TextSnapshotRange>
    {
        private readonly List<TextSnapshotRange> ranges = new List<TextSnapshotRange>();
        public NormalizedTextSnapshotRangeCollection(TextSnapshotRange range) : this(new[] { range }) { }
        public NormalizedTextSnapshotRangeCollection(IEnumerable<TextSnapshotRange> ranges)
        {
            foreach (var r in ranges.OrderBy(r => r.TextRange.FirstOffset))
            {
                var n = new TextSnapshotRange(r.Snapshot, r.TextRange.FirstOffset, r.TextRange.LastOffset);
                if (this.ranges.Count > 0 && this.ranges[this.ranges.Count - 1].EndOffset >= n.StartOffset && !n.IsZeroLength)
                {
                    var last = this.ranges[this.ranges.Count - 1];
                    this.ranges[this.ranges.Count - 1] = new TextSnapshotRange(last.Snapshot, last.StartOffset, Math.Max(last.EndOffset, n.EndOffset));
                }
                else this.ranges.Add(n);
            }
        }
        public int Count => ranges.Count;
        public TextSnapshotRange this[int index] => ranges[index];
        public IEnumerator<TextSnapshotRange> GetEnumerator() => ranges.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IClassificationType
    {
        string Key { get; }
        string Description { get; }
    }

    public interface IKeyedObject { string Key { get; } }

    /// <summary>The kind of a text change (typing, replace all, auto-correct, ...).</summary>
    public interface ITextChangeType
    {
        string Key { get; }
        string Description { get; }
    }

    public static class TextChangeTypes
    {
        private class ChangeType : ITextChangeType
        {
            public ChangeType(string key) { Key = key; }
            public string Key { get; }
            public string Description => Key;
            public override string ToString() => Key;
        }
        public static readonly ITextChangeType AutoCorrect = new ChangeType("AutoCorrect");
        public static readonly ITextChangeType AutoFormat = new ChangeType("AutoFormat");
        public static readonly ITextChangeType Custom = new ChangeType("Custom");
        public static readonly ITextChangeType Delete = new ChangeType("Delete");
        public static readonly ITextChangeType DragAndDrop = new ChangeType("DragAndDrop");
        public static readonly ITextChangeType Indent = new ChangeType("Indent");
        public static readonly ITextChangeType Outdent = new ChangeType("Outdent");
        public static readonly ITextChangeType Paste = new ChangeType("Paste");
        public static readonly ITextChangeType Replace = new ChangeType("Replace");
        public static readonly ITextChangeType ReplaceAll = new ChangeType("ReplaceAll");
        public static readonly ITextChangeType SpellingChange = new ChangeType("SpellingChange");
        public static readonly ITextChangeType TextReplacement = new ChangeType("TextReplacement");
        public static readonly ITextChangeType Typing = new ChangeType("Typing");
        public static readonly ITextChangeType Undo = new ChangeType("Undo");
        public static readonly ITextChangeType Redo = new ChangeType("Redo");
        public static readonly ITextChangeType Enter = new ChangeType("Enter");
        public static readonly ITextChangeType InsertCodeSnippetTemplate = new ChangeType("InsertCodeSnippetTemplate");
        public static readonly ITextChangeType CommentLines = new ChangeType("CommentLines");
        public static readonly ITextChangeType UncommentLines = new ChangeType("UncommentLines");
    }

    public enum TextChangeOffsetDelta { All, SequentialOnly, None }

    public class TextChangeOptions
    {
        public object Source { get; set; }
        public TextChangeOffsetDelta OffsetDelta { get; set; }
        public bool CanMergeIntoPreviousChange { get; set; }
        public bool RetainSelection { get; set; }
        public object CustomData { get; set; }
    }

    public interface ITextChangeOperation
    {
        int StartOffset { get; }
        int DeletionLength { get; }
        int DeletionEndOffset { get; }
        string DeletedText { get; }
        int InsertionLength { get; }
        int InsertionEndOffset { get; }
        string InsertedText { get; }
        TextRange DeletedTextRange { get; }
        TextRange InsertedTextRange { get; }
        bool IsDeletion { get; }
        bool IsInsertion { get; }
        bool HasDeletion { get; }
        bool HasInsertion { get; }
        TextPosition StartPosition { get; }
        int LinesInserted { get; }
        int LinesDeleted { get; }
    }

    /// <summary>Replace operations against one snapshot, applied to its document together as one undo step.</summary>
    public interface ITextChange
    {
        ITextDocument Document { get; }
        ITextSnapshot Snapshot { get; }
        ITextChangeType Type { get; }
        TextChangeOptions Options { get; }
        object Source { get; }
        IList<ITextChangeOperation> Operations { get; }
        bool IsUndo { get; }
        bool IsRedo { get; }
        bool IsAddMerged { get; }
        bool IsApplied { get; }
        bool Apply();
        bool ReplaceText(TextRange textRange, string text);
        bool ReplaceText(int offset, int length, string text);
        bool InsertText(int offset, string text);
        bool DeleteText(TextRange textRange);
        bool DeleteText(int offset, int length);
    }

    public class TextSnapshotChangedEventArgs : EventArgs
    {
        public TextSnapshotChangedEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange change)
        { OldSnapshot = oldSnapshot; NewSnapshot = newSnapshot; TextChange = change; }
        public ITextSnapshot OldSnapshot { get; }
        public ITextSnapshot NewSnapshot { get; }
        public ITextChange TextChange { get; }
        public TextRange ChangedTextRange
        {
            get
            {
                if (TextChange.Operations.Count == 0) return new TextRange(0);
                var s = TextChange.Operations.Min(o => o.StartOffset);
                var e = TextChange.Operations.Max(o => o.InsertionEndOffset);
                return new TextRange(s, Math.Max(s, e));
            }
        }
        /// <summary>
        /// Always false in this stub, whereas Actipro works out from the change whether the typed
        /// text begins a word.
        /// </summary>
        public bool IsTypedWordStart => false;
        public string TypedText => TextChange.Operations.Count == 1 && TextChange.Operations[0].DeletionLength == 0 ? TextChange.Operations[0].InsertedText : null;
    }

    public class TextSnapshotChangingEventArgs : TextSnapshotChangedEventArgs
    {
        public TextSnapshotChangingEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange change) : base(oldSnapshot, newSnapshot, change) { }
        public bool Cancel { get; set; }
    }

    public interface IUndoHistory
    {
        bool CanUndo { get; }
        bool CanRedo { get; }
        int UndoStackCount { get; }
        bool Undo();
        bool Redo();
        void Clear(bool clearLineModificationMarks);
        event EventHandler Cleared;
    }

    public interface ITextDocument
    {
        ITextSnapshot CurrentSnapshot { get; }
        string Text { get; set; }
        bool IsReadOnly { get; set; }
        bool IsModified { get; set; }
        IUndoHistory UndoHistory { get; }
        IDictionary<object, object> Properties { get; }
        string FileName { get; set; }
        event EventHandler<TextSnapshotChangingEventArgs> TextChanging;
        event EventHandler<TextSnapshotChangedEventArgs> TextChanged;
        bool ReplaceText(ITextChangeType type, TextRange textRange, string text, TextChangeOptions options);
        bool ReplaceText(ITextChangeType type, TextRange textRange, string text);
        bool ReplaceText(ITextChangeType type, int offset, int length, string text, TextChangeOptions options);
        int TabSize { get; set; }
        bool InsertText(ITextChangeType type, int offset, string text);
        bool DeleteText(ITextChangeType type, TextRange textRange);
        void SetText(ITextChangeType type, string text);
        void SetText(string text);
        void AddTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler);
    }

    public class SyntaxLanguageChangedEventArgs : EventArgs
    {
        public SyntaxLanguageChangedEventArgs(ISyntaxLanguage oldLanguage, ISyntaxLanguage newLanguage) { OldLanguage = oldLanguage; NewLanguage = newLanguage; }
        public ISyntaxLanguage OldLanguage { get; }
        public ISyntaxLanguage NewLanguage { get; }
    }

    public interface ICodeDocument : ITextDocument
    {
        ISyntaxLanguage Language { get; set; }
        Parsing.IParseData ParseData { get; set; }
        bool SemanticParsingEnabled { get; set; }
        event EventHandler<SyntaxLanguageChangedEventArgs> LanguageChanged;
        event EventHandler<Parsing.ParseDataPropertyChangedEventArgs> ParseDataChanged;
        void QueueParseRequest();
    }

    /// <summary>A language: a key and a bag of services (lexer, parser, taggers, providers) looked up by type.</summary>
    public interface ISyntaxLanguage : Utility.IServiceLocator
    {
        string Key { get; }
        void RegisterService<T>(T service) where T : class;
        void RegisterService(object key, object service);
        void UnregisterService<T>() where T : class;
        object GetService(object key);
        IEnumerable<object> GetAllServices();
        event EventHandler<ActiproSoftware.Text.Implementation.SyntaxLanguageServiceEventArgs> ServiceChanged;
    }

    public static class SyntaxLanguageExtensions
    {
        public static object GetIndentProvider(ISyntaxLanguage language) => language?.GetService(typeof(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IIndentProvider));
        public static ILexer GetLexer(this ISyntaxLanguage language) => language?.GetService<ILexer>();
        public static Parsing.IParser GetParser(this ISyntaxLanguage language) => language?.GetService<Parsing.IParser>();
    }
}
