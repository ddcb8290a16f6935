// Stands in for Actipro SyntaxEditor's language services: tagger providers, structure (bracket)
// matching, automatic case correction, line commenting, word breaks, outlining sources and
// IntelliPrompt sessions (quick info and parameter info pop-ups shown as plain Windows Forms controls).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.RegularExpressions;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.Text
{
    public interface IExampleTextProvider { string ExampleText { get; } }

    public interface IWordBreakFinder { }

    public static class SyntaxLanguageRegistration
    {
        public static void RegisterParser(this ISyntaxLanguage language, Parsing.IParser parser) => language.RegisterService<Parsing.IParser>(parser);
        public static void UnregisterLexer(this ISyntaxLanguage language) => language.UnregisterService<ILexer>();
        public static void RegisterIndentProvider(this ISyntaxLanguage language, IIndentProvider provider) => language.RegisterService<IIndentProvider>(provider);
        public static void RegisterStructureMatcher(this ISyntaxLanguage language, IStructureMatcher matcher) => language.RegisterService<IStructureMatcher>(matcher);
    }

    public static class TextSnapshotLineCollectionExtensions
    {
        /// <summary>The index of the line holding the offset.</summary>
        public static int IndexOf(this ITextSnapshotLineCollection lines, int offset)
            => lines.Count == 0 ? -1 : lines[0].Snapshot.OffsetToPosition(offset).Line;
    }
}

namespace ActiproSoftware.Text.RegularExpressions
{
    public struct CharInterval
    {
        public CharInterval(char c) : this(c, c) { }
        public CharInterval(char first, char last) { First = first; Last = last; }
        public char First { get; }
        public char Last { get; }
        public bool Contains(char c) => c >= First && c <= Last;
    }

    public class CharClass
    {
        private readonly List<CharInterval> intervals = new List<CharInterval>();
        public void Add(char c) => intervals.Add(new CharInterval(c));
        public void Add(CharInterval interval) => intervals.Add(interval);
        public bool Contains(char c) => intervals.Any(i => i.Contains(c));
    }
}

namespace ActiproSoftware.Text.Analysis
{
    public interface IStructureMatchOptions { bool IsNavigationRequest { get; } }

    public interface IStructureMatchResult { TextSnapshotRange SnapshotRange { get; } bool IsSource { get; } }

    public interface IStructureMatchResultSet { IList<IStructureMatchResult> Results { get; } }

    public interface IStructureMatcher { IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options); }

    public interface IAutoCorrector { void AutoCorrect(TextSnapshotRange snapshotRange); }

    public interface ILineCommenter
    {
        string StartDelimiter { get; set; }
        bool CanCommentEmptyLines { get; set; }
    }
}

namespace ActiproSoftware.Text.Analysis.Implementation
{
    internal class StructureMatchResult : IStructureMatchResult
    {
        public StructureMatchResult(TextSnapshotRange range, bool isSource) { SnapshotRange = range; IsSource = isSource; }
        public TextSnapshotRange SnapshotRange { get; }
        public bool IsSource { get; }
    }

    internal class StructureMatchResultSet : IStructureMatchResultSet
    {
        public IList<IStructureMatchResult> Results { get; } = new List<IStructureMatchResult>();
    }

    /// <summary>Matches a bracket with its partner by walking the reader's tokens, counting nested pairs.</summary>
    public class StructureMatcher : IStructureMatcher
    {
        public bool CanMatchAngleBraces { get; set; }
        public bool CanMatchCurlyBraces { get; set; }
        public bool CanMatchParentheses { get; set; } = true;
        public bool CanMatchSquareBraces { get; set; } = true;
        public int OpenParenthesisTokenId { get; set; }
        public int CloseParenthesisTokenId { get; set; }
        public int OpenSquareBraceTokenId { get; set; }
        public int CloseSquareBraceTokenId { get; set; }

        public virtual IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options)
        {
            var reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
            char c = reader.PeekCharacter();
            char target = GetTargetCharacter(reader, c, true);
            if (target != '\0') { reader.ReadCharacter(); return MatchForward(reader, c, target); }
            c = reader.ReadCharacterReverse();
            target = GetTargetCharacter(reader, c, false);
            return target != '\0' ? MatchBackward(reader, c, target) : null;
        }

        /// <summary>The partner of an opening (forward) or closing (backward) bracket the matcher handles, else '\0'.</summary>
        protected char GetTargetCharacter(ITextSnapshotReader reader, char c, bool forward)
        {
            if (CanMatchParentheses && forward && c == '(') return ')';
            if (CanMatchParentheses && !forward && c == ')') return '(';
            if (CanMatchSquareBraces && forward && c == '[') return ']';
            if (CanMatchSquareBraces && !forward && c == ']') return '[';
            if (CanMatchCurlyBraces && forward && c == '{') return '}';
            if (CanMatchCurlyBraces && !forward && c == '}') return '{';
            if (CanMatchAngleBraces && forward && c == '<') return '>';
            if (CanMatchAngleBraces && !forward && c == '>') return '<';
            return '\0';
        }

        /// <summary>The reader stands just after the bracket; finds its partner forwards.</summary>
        protected IStructureMatchResultSet MatchForward(ITextSnapshotReader reader, char bracket, char target)
        {
            int source = reader.Offset - 1, depth = 0;
            var snapshot = reader.Snapshot;
            reader.GoToCurrentTokenStart();
            if (reader.Offset <= source) reader.GoToNextToken();
            while (!reader.IsAtSnapshotEnd)
            {
                var token = reader.Token;
                if (token == null) break;
                string text = snapshot.GetSubstring(token.StartOffset, token.Length);
                if (text == bracket.ToString()) depth++;
                else if (text == target.ToString()) { if (depth == 0) return Result(snapshot, source, token.StartOffset); depth--; }
                if (!reader.GoToNextToken()) break;
            }
            return null;
        }

        /// <summary>The reader stands on the bracket; finds its partner backwards.</summary>
        protected IStructureMatchResultSet MatchBackward(ITextSnapshotReader reader, char bracket, char target)
        {
            int source = reader.Offset, depth = 0;
            var snapshot = reader.Snapshot;
            reader.GoToCurrentTokenStart();
            while (reader.Offset > 0)
            {
                var token = reader.ReadTokenReverse();
                if (token == null) break;
                string text = snapshot.GetSubstring(token.StartOffset, token.Length);
                if (text == bracket.ToString()) depth++;
                else if (text == target.ToString()) { if (depth == 0) return Result(snapshot, source, token.StartOffset); depth--; }
            }
            return null;
        }

        private static IStructureMatchResultSet Result(ITextSnapshot snapshot, int source, int match)
        {
            var set = new StructureMatchResultSet();
            set.Results.Add(new StructureMatchResult(new TextSnapshotRange(snapshot, source, source + 1), true));
            set.Results.Add(new StructureMatchResult(new TextSnapshotRange(snapshot, match, match + 1), false));
            return set;
        }
    }

    /// <summary>After an edit, replaces each token touched whose AutoCaseCorrectText differs with that text.</summary>
    public class AutoCaseCorrector : IAutoCorrector, IEditorDocumentTextChangeEventSink
    {
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) => OnDocumentTextChanged(editor, e);
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) { }
        protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            if (e.TextChange.Type == TextChangeTypes.AutoCorrect || e.TextChange.IsUndo || e.TextChange.IsRedo) return;
            var typed = e.TypedText;
            // a word is corrected once it is finished: after a non-word character is typed
            if (typed != null && typed.Length == 1 && (char.IsLetterOrDigit(typed[0]) || typed[0] == '_')) return;
            var range = e.ChangedSnapshotRange;
            var snapshot = editor.Document.CurrentSnapshot;
            AutoCorrect(new TextSnapshotRange(snapshot, Math.Max(0, range.StartOffset - 1), Math.Min(snapshot.Length, range.EndOffset)));
        }
        public virtual void AutoCorrect(TextSnapshotRange snapshotRange)
        {
            var snapshot = snapshotRange.Snapshot;
            var document = snapshot.Document;
            var reader = snapshot.GetReader(snapshotRange.StartOffset);
            reader.GoToCurrentTokenStart();
            var change = snapshot.CreateTextChange(TextChangeTypes.AutoCorrect, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.None });
            while (!reader.IsAtSnapshotEnd && reader.Offset <= snapshotRange.EndOffset)
            {
                var token = reader.Token as IMergableToken;
                if (token != null)
                {
                    var corrected = token.AutoCaseCorrectText;
                    if (corrected != null && corrected != snapshot.GetSubstring(token.StartOffset, token.Length) && corrected.Length == token.Length)
                        change.ReplaceText(token.TextRange, corrected);
                }
                if (!reader.GoToNextToken()) break;
            }
            if (change.Operations.Count > 0) change.Apply();
        }
    }

}

namespace ActiproSoftware.Text.Implementation
{
    using ActiproSoftware.Text.Analysis;

    /// <summary>
    /// In this stub the commenter only stores these two settings and never changes text, whereas
    /// Actipro's line-based commenter also turns selected lines into comments and back.
    /// </summary>
    public class LineBasedLineCommenter : ILineCommenter
    {
        public string StartDelimiter { get; set; }
        public bool CanCommentEmptyLines { get; set; }
    }

    /// <summary>Word breaks: letters, digits and '_' plus the additional characters form words;
    /// the standalone characters are words of their own.</summary>
    public class DefaultWordBreakFinder : IWordBreakFinder
    {
        public CharClass WordStandaloneCharacters { get; set; } = new CharClass();
        public List<CharInterval> WordContainsAdditionalCharacters { get; } = new List<CharInterval>();
        public bool IsWordCharacter(char c) => char.IsLetterOrDigit(c) || c == '_' || WordContainsAdditionalCharacters.Any(i => i.Contains(c));
    }
}

namespace ActiproSoftware.Text.Tagging.Implementation
{
    /// <summary>Makes the document's tagger of type T (constructed with the document) once and keeps it in the document's properties.</summary>
    /// <summary>Makes a document's tagger (the editor has each language tagger made when it shows a document).</summary>
    public interface IDocumentTaggerFactory
    {
        object CreateTagger(ICodeDocument document);
    }

    public class CodeDocumentTaggerProvider<T> : ICodeDocumentTaggerProvider, IDocumentTaggerFactory where T : class
    {
        private readonly Type type;
        public CodeDocumentTaggerProvider(Type type) { this.type = type; }
        public object CreateTagger(ICodeDocument document) => document.Properties.GetOrCreateSingleton(type, () => Activator.CreateInstance(type, document));
        public ITagger<TTag> GetTagger<TTag>(ICodeDocument document) where TTag : ITag
        {
            if (!typeof(ITagger<TTag>).IsAssignableFrom(type)) return null;
            return (ITagger<TTag>)document.Properties.GetOrCreateSingleton(type, () => Activator.CreateInstance(type, document));
        }
    }

    /// <summary>Tagger providers for the taggers of a view (made with the view's document).</summary>
    public class TextViewTaggerProvider<T> where T : class
    {
        private readonly Type type;
        public TextViewTaggerProvider(Type type) { this.type = type; }
        public Type TaggerType => type;
    }

    /// <summary>Highlights the bracket matching the one at the caret.</summary>
    public class DelimiterHighlightTagger : TaggerBase<IClassificationTag>
    {
        public DelimiterHighlightTagger(ICodeDocument document) : base("DelimiterHighlight", null, document, true) { }
        /// <summary>
        /// GetTags yields no tags in this stub, so no bracket is ever highlighted; Actipro's
        /// delimiter highlight tagger returns classification tags for the delimiters found by the
        /// language's structure matcher.
        /// </summary>
        public override IEnumerable<TagSnapshotRange<IClassificationTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) { yield break; }
    }

    /// <summary>Highlights occurrences of a searched text.</summary>
    public class SearchResultHighlightTagger : CollectionTagger<IClassificationTag>
    {
        public SearchResultHighlightTagger(ICodeDocument document) : base("SearchResultHighlight", null, document, true) { }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public interface ITextViewLineNumberProvider
    {
        string GetLargestLineNumberText(ITextView view);
        string GetLineNumberText(ITextViewLine viewLine);
    }

    public enum SelectionModes { Continuous, Block }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.Implementation
{
    public class OutliningNodeDefinition : IOutliningNodeDefinition
    {
        public OutliningNodeDefinition(string key) { Key = key; }
        public string Key { get; }
        public bool IsImplementation { get; set; }
        public bool IsDefaultCollapsed { get; set; }
        public object DefaultCollapsedContent { get; set; }
    }

    /// <summary>Outlining nodes added as ranges (or open nodes running to the end of the snapshot).</summary>
    public class RangeOutliningSourceBase : IOutliningSource
    {
        private readonly List<Tuple<IOutliningNodeDefinition, TextRange>> nodes = new List<Tuple<IOutliningNodeDefinition, TextRange>>();
        private readonly ITextSnapshot snapshot;
        public RangeOutliningSourceBase(ITextSnapshot snapshot) { this.snapshot = snapshot; }
        protected void AddNode(TextRange textRange, IOutliningNodeDefinition definition) => nodes.Add(Tuple.Create(definition, textRange));
        protected void AddOpenNode(int startOffset, IOutliningNodeDefinition definition) => nodes.Add(Tuple.Create(definition, new TextRange(startOffset, snapshot.Length)));
        public IEnumerable<Tuple<IOutliningNodeDefinition, TextRange>> GetNodes() => nodes.OrderBy(n => n.Item2.StartOffset).ThenByDescending(n => n.Item2.Length);
    }
}

namespace ActiproSoftware.UI.WinForms.Input
{
    public class InputPointerButtonEventArgs : EventArgs
    {
        public InputPointerButtonEventArgs(MouseEventArgs mouse) { Mouse = mouse; }
        public MouseEventArgs Mouse { get; }
        public bool Handled { get; set; }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    public enum IntelliPromptSessionTypes { QuickInfo, ParameterInfo, Completion }

    public interface IContentProvider { object GetContent(); }
    public interface IParameterizedContentProvider : IContentProvider { }

    public interface ISignatureItem { IContentProvider ContentProvider { get; } }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives
{
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;

    /// <summary>The pop-up of a quick info session.</summary>
    public class IntelliPromptQuickInfo : UserControl
    {
        public IntelliPromptQuickInfo(QuickInfoSession session) { Session = session; BorderStyle = BorderStyle.FixedSingle; BackColor = SystemColors.Info; }
        public QuickInfoSession Session { get; }
    }

    /// <summary>The pop-up of a parameter info session.</summary>
    public class IntelliPromptParameterInfo : UserControl
    {
        public IntelliPromptParameterInfo(ParameterInfoSession session) { Session = session; BorderStyle = BorderStyle.FixedSingle; BackColor = SystemColors.Info; }
        public ParameterInfoSession Session { get; }
    }
}

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives;
    using ActiproSoftware.UI.WinForms.Input;

    /// <summary>Content given as (lightly marked-up) text: shown as a label with the markup removed.</summary>
    public class HtmlContentProvider : IContentProvider
    {
        private readonly string html;
        public HtmlContentProvider(string html) { this.html = html ?? ""; }
        /// <summary>
        /// Bold, colour and other formatting are dropped along with the tags, and the result is a
        /// plain label; Actipro's HtmlContentProvider instead renders that markup as formatted
        /// text.
        /// </summary>
        public object GetContent()
        {
            var text = System.Text.RegularExpressions.Regex.Replace(html.Replace("<br/>", "\n").Replace("<br />", "\n"), "<[^>]+>", "");
            text = text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&amp;", "&");
            return new Label { Text = text, AutoSize = true, BackColor = SystemColors.Info };
        }
    }

    public class SignatureItem : ISignatureItem
    {
        public SignatureItem(IContentProvider contentProvider) { ContentProvider = contentProvider; }
        public IContentProvider ContentProvider { get; }
    }

    /// <summary>A session shown as a pop-up control placed under a text range of a view.</summary>
    public abstract class IntelliPromptSessionBase : IIntelliPromptSession
    {
        private Control popup;
        private TextRange range;
        public bool IsOpen { get; private set; }
        public IEditorView View { get; private set; }
        public object Content { get; set; }
        public object Context { get; set; }
        public Rectangle? Bounds { get; set; }
        public abstract IntelliPromptSessionTypes SessionType { get; }
        protected abstract Control CreatePopupControl();
        public void Open(IEditorView view, TextRange range)
        {
            if (IsOpen) Close(true);
            View = view; this.range = range; IsOpen = true;
            view.SyntaxEditor.IntelliPrompt.Add(this);
            popup = CreatePopupControl();
            if (popup != null) { view.SyntaxEditor.Controls.Add(popup); Reposition(); popup.BringToFront(); }
        }
        public virtual void Reposition()
        {
            if (popup == null || View == null) return;
            var b = View.GetCharacterBounds(View.OffsetToPosition(range.StartOffset));
            popup.Size = popup.PreferredSize;
            popup.Location = new Point(b.X, b.Y + b.Height);
        }
        public void Refresh() { if (!IsOpen) return; var view = View; var r = range; Close(false); Open(view, r); }
        public void Close(bool cancelled)
        {
            if (!IsOpen) return;
            IsOpen = false;
            View?.SyntaxEditor.IntelliPrompt.Remove(this);
            if (popup != null) { popup.Parent?.Controls.Remove(popup); popup.Dispose(); popup = null; }
        }
    }

    public class QuickInfoSession : IntelliPromptSessionBase
    {
        public override IntelliPromptSessionTypes SessionType => IntelliPromptSessionTypes.QuickInfo;
        protected virtual IntelliPromptQuickInfo CreatePopupContent()
        {
            var popup = new IntelliPromptQuickInfo(this);
            if (Content is Control c) popup.Controls.Add(c);
            return popup;
        }
        protected override Control CreatePopupControl() => CreatePopupContent();
    }

    public class ParameterInfoSession : IntelliPromptSessionBase
    {
        public override IntelliPromptSessionTypes SessionType => IntelliPromptSessionTypes.ParameterInfo;
        public IList<ISignatureItem> Items { get; } = new List<ISignatureItem>();
        protected virtual void OnViewPointerPressed(IEditorView view, InputPointerButtonEventArgs e) => Close(true);
        protected virtual IntelliPromptParameterInfo CreatePopupContent()
        {
            var popup = new IntelliPromptParameterInfo(this);
            if (Content is Control c) popup.Controls.Add(c);
            return popup;
        }
        protected override Control CreatePopupControl()
        {
            // This stub shows only the first item's content, and only when Content is still unset;
            // Actipro's parameter info session lets the user step through all the signature items.
            if (Content == null && Items.Count > 0) Content = Items[0].ContentProvider.GetContent();
            return CreatePopupContent();
        }
    }

    /// <summary>Provides parameter info sessions for a language.</summary>
    public abstract class ParameterInfoProviderBase
    {
        protected ParameterInfoProviderBase(string key) { Key = key; }
        public string Key { get; }
        public abstract bool RequestSession(IEditorView view);
    }

    /// <summary>Provides quick info sessions for a language.</summary>
    public abstract class QuickInfoProviderBase
    {
        protected QuickInfoProviderBase(string key) { Key = key; }
        public string Key { get; }
        public abstract object GetContext(IEditorView view, int offset);
        protected abstract bool RequestSession(IEditorView view, object context);
        public bool ShowQuickInfo(IEditorView view, int offset) { var context = GetContext(view, offset); return context != null && RequestSession(view, context); }
    }

    public class CollapsedRegionContext
    {
        public CollapsedRegionContext(TagSnapshotRange<ITag> tagRange) { TagRange = tagRange; }
        public TagSnapshotRange<ITag> TagRange { get; }
    }

    /// <summary>Shows the text of a collapsed outlining region as quick info.</summary>
    public class CollapsedRegionQuickInfoProvider : QuickInfoProviderBase
    {
        public CollapsedRegionQuickInfoProvider() : base("CollapsedRegionQuickInfo") { }
        public bool IsSyntaxHighlightingEnabled { get; set; }
        public int MaxLength { get; set; } = 300;
        public int MaxLines { get; set; } = 10;
        /// <summary>
        /// In this stub GetContext always gives null and RequestSession always gives false, so
        /// ShowQuickInfo never opens a session, and GetContent ignores IsSyntaxHighlightingEnabled;
        /// Actipro's provider shows a collapsed region's text in a quick info tip when the pointer
        /// rests on it.
        /// </summary>
        public override object GetContext(IEditorView view, int offset) => null;
        protected override bool RequestSession(IEditorView view, object context) => false;
        protected object GetContent(IEditorView view, TextSnapshotRange range)
        {
            var lines = range.Text.Split('\n').Take(MaxLines);
            var text = string.Join("\n", lines);
            if (text.Length > MaxLength) text = text.Substring(0, MaxLength) + "...";
            return new Label { Text = text, AutoSize = true, Font = view.SyntaxEditor.Font };
        }
    }
}
