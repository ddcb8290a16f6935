using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// Find of the text edit control: the next match of a find condition after (or, searching up,
    /// before) the caret in the column's text is selected.
    /// </summary>
    public partial class TextEditCtrl
    {
        /// <summary>
        /// Selects the condition's next match from the caret (from the start/end with FromBeginning)
        /// and moves the caret to it; matches in (* *) and // comments are skipped unless
        /// SearchComment. False when there is none.
        /// </summary>
        public bool Find(FindReplaceCondition condition, ViewColumn column)
        {
            if (condition == null || string.IsNullOrEmpty(condition.FindText)) return false;
            var view = this.Editor(column).ActiveView;
            string text = view.CurrentSnapshot.Text;
            string pattern;
            switch (condition.SearchType)
            {
                case SearchType.RegularExpression: pattern = condition.FindText; break;
                case SearchType.Wildcard: pattern = Regex.Escape(condition.FindText).Replace(@"\*", ".*?").Replace(@"\?", "."); break;
                default: pattern = Regex.Escape(condition.FindText); break;
            }
            if (condition.MatchWholeWord) pattern = @"(?<![\w])(?:" + pattern + @")(?![\w])";
            var regex = new Regex(pattern, condition.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            var comments = condition.SearchComment ? new List<KeyValuePair<int, int>>() : CommentRanges(text);
            var matches = regex.Matches(text).Cast<Match>()
                .Where(m => m.Length > 0 && !comments.Any(c => c.Key <= m.Index && m.Index < c.Value))
                .ToList();
            Match found;
            if (condition.SearchUp)
            {
                int before = condition.FromBeginning ? text.Length + 1 : view.Selection.FirstOffset;
                found = matches.LastOrDefault(m => m.Index < before);
            }
            else
            {
                int after = condition.FromBeginning ? 0 : view.Selection.LastOffset;
                found = matches.FirstOrDefault(m => m.Index >= after);
            }
            if (found == null) return false;
            view.Selection.SelectRange(found.Index, found.Length);
            return true;
        }

        /// <summary>The [start, end) offsets of the ST comments ((* *) and // to the line end) in text.</summary>
        private static List<KeyValuePair<int, int>> CommentRanges(string text)
        {
            var ranges = new List<KeyValuePair<int, int>>();
            int i = 0;
            while (i < text.Length)
            {
                if (text[i] == '\'' || text[i] == '"')
                {
                    int close = text.IndexOf(text[i], i + 1);
                    i = close < 0 ? text.Length : close + 1;
                }
                else if (i + 1 < text.Length && text[i] == '(' && text[i + 1] == '*')
                {
                    int close = text.IndexOf("*)", i + 2);
                    int end = close < 0 ? text.Length : close + 2;
                    ranges.Add(new KeyValuePair<int, int>(i, end));
                    i = end;
                }
                else if (i + 1 < text.Length && text[i] == '/' && text[i + 1] == '/')
                {
                    int close = text.IndexOf('\n', i);
                    int end = close < 0 ? text.Length : close;
                    ranges.Add(new KeyValuePair<int, int>(i, end));
                    i = end;
                }
                else
                {
                    i++;
                }
            }
            return ranges;
        }
    }
}
