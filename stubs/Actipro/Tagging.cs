// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Tagging): tags laid on ranges of a document
// (classifications, indicators, squiggles, tokens) and the taggers that hold or compute them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.Text.Tagging
{
    /// <summary>
    /// Tags are laid on snapshot ranges and served by taggers that raise TagsChanged whenever their
    /// tags change. CollectionTagger keeps the ranges it is given and, on GetTags, translates each
    /// one to the snapshot it is asked about, yielding a tag at most once even when several
    /// requested ranges touch it. The indicator and classification views of a tagger filter the
    /// same tags by interface. ParseErrorTagger clears and rebuilds its squiggles from the errors
    /// of each new parse data, taking at most MaximumParseErrorCount errors. TokenTagger makes one
    /// classification tag per token that touches a range.
    /// </summary>
    public interface ITag { }

    public interface IClassificationTag : ITag
    {
        IClassificationType ClassificationType { get; }
    }

    public interface ITokenTag : ITag
    {
        IToken Token { get; }
    }

    public interface ISquiggleTag : IClassificationTag
    {
        ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.IContentProvider ContentProvider { get; }
    }

    public interface IIndicatorTag : ITag
    {
        void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds);
    }

    public class TagSnapshotRange<T> where T : ITag
    {
        public TagSnapshotRange(TextSnapshotRange snapshotRange, T tag) { SnapshotRange = snapshotRange; Tag = tag; }
        public TextSnapshotRange SnapshotRange { get; }
        public T Tag { get; }
    }

    public class TagsChangedEventArgs : EventArgs
    {
        public TagsChangedEventArgs(TextSnapshotRange snapshotRange) { SnapshotRange = snapshotRange; }
        public TextSnapshotRange SnapshotRange { get; }
    }

    public interface ITagger<T> where T : ITag
    {
        string Key { get; }
        IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);
        event EventHandler<TagsChangedEventArgs> TagsChanged;
    }

    public interface ICodeDocumentTaggerProvider
    {
        ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag;
    }
}

namespace ActiproSoftware.Text.Tagging.Implementation
{
    public class ClassificationTag : IClassificationTag
    {
        public ClassificationTag(IClassificationType classificationType) { ClassificationType = classificationType; }
        public IClassificationType ClassificationType { get; }
    }

    public class TokenClassificationTag : ITokenTag, IClassificationTag
    {
        public TokenClassificationTag(IToken token, IClassificationType classificationType) { Token = token; ClassificationType = classificationType; }
        public IToken Token { get; }
        public IClassificationType ClassificationType { get; }
    }

    public class SquiggleTag : ISquiggleTag
    {
        public SquiggleTag(IClassificationType classificationType, ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.IContentProvider contentProvider) { ClassificationType = classificationType; ContentProvider = contentProvider; }
        public IClassificationType ClassificationType { get; }
        public ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.IContentProvider ContentProvider { get; }
    }

    /// <summary>A classification tag that also draws a glyph in the indicator margin.</summary>
    public abstract class IndicatorClassificationTagBase : IClassificationTag, IIndicatorTag
    {
        public abstract IClassificationType ClassificationType { get; }
        public abstract void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds);
    }

    public abstract class TaggerBase<T> : ITagger<T> where T : ITag
    {
        protected TaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
        { Key = key; Orderings = orderings ?? Enumerable.Empty<Ordering>(); Document = document; IsForLanguage = isForLanguage; }
        public string Key { get; }
        public IEnumerable<Ordering> Orderings { get; }
        public ICodeDocument Document { get; }
        public bool IsForLanguage { get; }
        public bool IsClosed { get; private set; }
        public event EventHandler<TagsChangedEventArgs> TagsChanged;
        public abstract IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);
        protected virtual void OnTagsChanged(TagsChangedEventArgs e) => TagsChanged?.Invoke(this, e);
        public void Close() { if (!IsClosed) { IsClosed = true; OnClosed(); } }
        protected virtual void OnClosed() { }
    }

    /// <summary>Tags added on ranges and kept (moved with the text) until removed.</summary>
    public class CollectionTagger<T> : TaggerBase<T> where T : ITag
    {
        private readonly List<TagSnapshotRange<T>> tags = new List<TagSnapshotRange<T>>();
        public CollectionTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage) : base(key, orderings, document, isForLanguage) { }
        public int Count { get { lock (tags) return tags.Count; } }
        public TagSnapshotRange<T> Add(TextSnapshotRange snapshotRange, T tag)
        {
            var r = new TagSnapshotRange<T>(snapshotRange, tag);
            lock (tags) tags.Add(r);
            OnTagsChanged(new TagsChangedEventArgs(snapshotRange));
            return r;
        }
        public bool Remove(T tag)
        {
            TagSnapshotRange<T> r;
            lock (tags) { r = tags.FirstOrDefault(t => Equals(t.Tag, tag)); if (r == null) return false; tags.Remove(r); }
            OnTagsChanged(new TagsChangedEventArgs(r.SnapshotRange));
            return true;
        }
        public void Clear()
        {
            bool any;
            lock (tags) { any = tags.Count > 0; tags.Clear(); }
            if (any && Document != null) OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(Document.CurrentSnapshot, Document.CurrentSnapshot.TextRange)));
        }
        public override IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            List<TagSnapshotRange<T>> copy;
            lock (tags) copy = tags.ToList();
            foreach (var t in copy)
            {
                foreach (var range in snapshotRanges)
                {
                    var moved = t.SnapshotRange.TranslateTo(range.Snapshot, TextRangeTrackingModes.Default);
                    if (moved.TextRange.IntersectsWith(range.TextRange)) { yield return new TagSnapshotRange<T>(moved, t.Tag); break; }
                }
            }
        }
    }

    public class IndicatorClassificationTaggerBase<T> : CollectionTagger<T>, ITagger<IIndicatorTag> where T : ITag
    {
        public IndicatorClassificationTaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage) : base(key, orderings, document, isForLanguage) { }
        /// <summary>The tags as indicator tags (drawn in the indicator margin).</summary>
        IEnumerable<TagSnapshotRange<IIndicatorTag>> ITagger<IIndicatorTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            foreach (var t in GetTags(snapshotRanges, parameter))
                if (t.Tag is IIndicatorTag i) yield return new TagSnapshotRange<IIndicatorTag>(t.SnapshotRange, i);
        }
    }

    /// <summary>One token tag per token of the document language's lexer.</summary>
    public class TokenTagger : TaggerBase<ITokenTag>, ITagger<IClassificationTag>
    {
        /// <summary>The token tags as classification tags (a token tagger classifies the text too).</summary>
        IEnumerable<TagSnapshotRange<IClassificationTag>> ITagger<IClassificationTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            foreach (var t in GetTags(snapshotRanges, parameter))
                if (t.Tag is IClassificationTag c) yield return new TagSnapshotRange<IClassificationTag>(t.SnapshotRange, c);
        }

        public TokenTagger(ICodeDocument document) : base("Token", null, document, true) { }
        /// <summary>Tokens of the range (all of the snapshot's tokens it touches); lexicalStateId takes the last token's state.</summary>
        protected IEnumerable<IToken> GetTokens(ILexer lexer, TextSnapshotRange snapshotRange, object parameter, bool all, ref int lexicalStateId)
        {
            // The lexer and all arguments are not used here, since tokens come ready-made from the
            // snapshot, and other snapshot types give no tokens; Actipro's token tagger produces
            // its tokens by lexing the text with the language's lexer.
            var tokens = (snapshotRange.Snapshot as ActiproSoftware.Text.Implementation.TextSnapshot)?.Tokens ?? new List<IToken>();
            var list = tokens.Where(t => t.TextRange.IntersectsWith(snapshotRange.TextRange)).ToList();
            if (list.Count > 0) lexicalStateId = list[list.Count - 1].LexicalStateId;
            return list;
        }
        public override IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            foreach (var range in snapshotRanges)
            {
                int state = 0;
                foreach (var token in GetTokens(null, range, parameter, false, ref state))
                    yield return new TagSnapshotRange<ITokenTag>(new TextSnapshotRange(range.Snapshot, token.TextRange), new TokenClassificationTag(token, (token as IMergableToken)?.ClassificationType));
            }
        }
        public new void OnTagsChanged(TagsChangedEventArgs e) => base.OnTagsChanged(e);
    }

    public abstract class TaggerProviderBase<T> { }

    /// <summary>Squiggles for the parse errors of the document's parse data.</summary>
    public class ParseErrorTagger : CollectionTagger<ISquiggleTag>
    {
        public static readonly IClassificationType SyntaxError = new ActiproSoftware.Text.Implementation.ClassificationType("SyntaxError");
        public ParseErrorTagger(ICodeDocument document) : base("ParseError", null, document, true)
        {
            document.ParseDataChanged += (s, e) => Refresh(e.NewValue);
            Refresh(document.ParseData);
        }
        public int MaximumParseErrorCount { get; set; } = 1000;
        private void Refresh(IParseData data)
        {
            Clear();
            var provider = data as IParseErrorProvider;
            if (provider == null) return;
            var snapshot = Document.CurrentSnapshot;
            foreach (var error in provider.Errors.Take(MaximumParseErrorCount))
                Add(new TextSnapshotRange(snapshot, snapshot.PositionRangeToTextRange(error.PositionRange)), new SquiggleTag(SyntaxError, new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider(error.Description)));
        }
    }
}
