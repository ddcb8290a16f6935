// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Searching): find options, normal / wildcard /
// regular-expression patterns, and the find-all / find-next search over a snapshot's text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Searching
{
    /// <summary>
    /// Searches build one Regex from the find text through the pattern provider: Normal escapes the
    /// text, Wildcard turns * and ? into .* and ., and RegularExpression uses the text as given.
    /// Whole-word search wraps the pattern in \b, and the search ignores case unless MatchCase is
    /// set. Every search scans the whole snapshot text, drops zero-length matches, and gives
    /// nothing for empty find text. FindNext recomputes all matches and then picks the first match
    /// starting at or after the offset, or the last one ending at or before it when searching up.
    /// When nothing is found there and wrapping is allowed, it takes the match at the far end once.
    /// </summary>
    public interface ISearchPatternProvider
    {
        string Key { get; }
        string GetFindPattern(string findText);
    }

    public interface ISearchOptions
    {
        string FindText { get; set; }
        string ReplaceText { get; set; }
        bool SearchUp { get; set; }
        bool MatchCase { get; set; }
        bool MatchWholeWord { get; set; }
        ISearchPatternProvider PatternProvider { get; set; }
    }

    public interface ISearchResult
    {
        TextSnapshotRange FindSnapshotRange { get; }
        TextRange TextRange { get; }
        string FindText { get; }
    }

    public interface ISearchResultSet
    {
        ISearchOptions Options { get; }
        IList<ISearchResult> Results { get; }
        bool Wrapped { get; }
    }
}

namespace ActiproSoftware.Text.Searching.Implementation
{
    public class SearchOptions : ISearchOptions
    {
        public string FindText { get; set; } = "";
        public string ReplaceText { get; set; } = "";
        public bool SearchUp { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public ISearchPatternProvider PatternProvider { get; set; } = SearchPatternProviders.Normal;
    }

    public static class SearchPatternProviders
    {
        private class Provider : ISearchPatternProvider
        {
            private readonly Func<string, string> pattern;
            public Provider(string key, Func<string, string> pattern) { Key = key; this.pattern = pattern; }
            public string Key { get; }
            public string GetFindPattern(string findText) => pattern(findText ?? "");
        }
        public static readonly ISearchPatternProvider Normal = new Provider("Normal", Regex.Escape);
        public static readonly ISearchPatternProvider RegularExpression = new Provider("RegularExpression", t => t);
        public static readonly ISearchPatternProvider Wildcard = new Provider("Wildcard", t => Regex.Escape(t).Replace(@"\*", ".*").Replace(@"\?", "."));
    }

    internal class SearchResult : ISearchResult
    {
        public SearchResult(TextSnapshotRange range) { FindSnapshotRange = range; }
        public TextSnapshotRange FindSnapshotRange { get; }
        public TextRange TextRange => FindSnapshotRange.TextRange;
        public string FindText => FindSnapshotRange.Text;
    }

    internal class SearchResultSet : ISearchResultSet
    {
        public SearchResultSet(ISearchOptions options) { Options = options; }
        public ISearchOptions Options { get; }
        public IList<ISearchResult> Results { get; } = new List<ISearchResult>();
        public bool Wrapped { get; set; }
    }

    internal static class TextSearcher
    {
        private static Regex Build(ISearchOptions o)
        {
            var p = (o.PatternProvider ?? SearchPatternProviders.Normal).GetFindPattern(o.FindText);
            if (o.MatchWholeWord) p = @"\b" + p + @"\b";
            return new Regex(p, RegexOptions.Multiline | (o.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
        }
        private static IEnumerable<Match> Matches(ITextSnapshot s, ISearchOptions o)
            => string.IsNullOrEmpty(o.FindText) ? Enumerable.Empty<Match>() : Build(o).Matches(s.Text).Cast<Match>().Where(m => m.Length > 0);

        public static ISearchResultSet FindAll(ITextSnapshot s, ISearchOptions o)
        {
            var set = new SearchResultSet(o);
            foreach (var m in Matches(s, o)) set.Results.Add(new SearchResult(new TextSnapshotRange(s, m.Index, m.Index + m.Length)));
            return set;
        }

        /// <summary>The first match after startOffset (or before it when searching up); wraps round once when allowed.</summary>
        public static ISearchResultSet FindNext(ITextSnapshot s, ISearchOptions o, int startOffset, bool canWrap)
        {
            var set = new SearchResultSet(o);
            var all = Matches(s, o).ToList();
            Match hit = o.SearchUp ? all.LastOrDefault(m => m.Index + m.Length <= startOffset) : all.FirstOrDefault(m => m.Index >= startOffset);
            if (hit == null && canWrap && all.Count > 0) { hit = o.SearchUp ? all.Last() : all.First(); set.Wrapped = true; }
            if (hit != null) set.Results.Add(new SearchResult(new TextSnapshotRange(s, hit.Index, hit.Index + hit.Length)));
            return set;
        }
    }
}
