/*
 * Holds the settings of a find or replace run by wrapping an EditorSearchOptions for text, case,
 * whole-word matching, direction and pattern type, and adds a comment-only filter plus offsets
 * that track progress over repeated searches. Setting StartOffset seeds NextStartOffset. Each Done
 * call then moves NextStartOffset from the first result, records wrap-around in PathEnd and
 * reports when the run is over. A finished run resets both through ClearFindState, so a new run
 * can start from the same StartOffset.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Searching.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace Mileria.TextEditCtrl
{
    public class FindReplaceCondition
    {
        private EditorSearchOptions m_option = new EditorSearchOptions();
        /// <summary>
        /// True by default; when it is false, Filter accepts only results that start inside a
        /// comment token.
        /// </summary>
        private bool searchComment = true;
        /// <summary>
        /// Stays -1 until StartOffset is set; a wrapped run ends once it passes this point.
        /// </summary>
        private int startOffset = -1;
        private int nextStartOffset = -1;
        private bool fromBeginning = false;
        private bool toEnd = false;
        private bool pathEnd = false;
        private bool splitDisplayResult = false;

        internal EditorSearchOptions BaseOptions
        {
            get
            {
                return m_option;
            }
        }

        internal int NextStartOffset
        {
            get
            {
                return this.nextStartOffset;
            }
            set
            {
                this.nextStartOffset = value;
            }
        }

        internal bool PathEnd
        {
            get
            {
                return this.pathEnd;
            }
            private set
            {
                this.pathEnd = value;
            }
        }

        /// <summary>
        /// True whenever SearchComment is false, so results must pass Filter.
        /// </summary>
        internal bool HasCustomFilter
        {
            get
            {
                return (this.SearchComment == false);
            }
        }

        public string FindText
        {
            get
            {
                return this.m_option.FindText;
            }
            set
            {
                this.m_option.FindText = value;
            }
        }

        public string ReplaceText
        {
            get
            {
                return this.m_option.ReplaceText;
            }
            set
            {
                this.m_option.ReplaceText = value;
            }
        }

        public bool FromBeginning
        {
            get
            {
                return this.fromBeginning;
            }
            set
            {
                this.fromBeginning = value;
            }
        }

        public bool ToEnd
        {
            get
            {
                return this.toEnd;
            }
            set
            {
                this.toEnd = value;
            }
        }

        public int StartOffset
        {
            get
            {
                return this.startOffset;
            }
            set
            {
                this.startOffset = value;
                // Keeps the progress offset in step, so the next Done measures movement from the
                // new start.
                this.NextStartOffset = value;
            }
        }

        public bool SearchUp
        {
            get
            {
                return this.m_option.SearchUp;
            }
            set
            {
                this.m_option.SearchUp = value;
            }
        }

        public bool MatchCase
        {
            get
            {
                return this.m_option.MatchCase;
            }
            set
            {
                this.m_option.MatchCase = value;
            }
        }

        public bool MatchWholeWord
        {
            get
            {
                return this.m_option.MatchWholeWord;
            }
            set
            {
                this.m_option.MatchWholeWord = value;
            }
        }

        public SearchType SearchType
        {
            get
            {
                // Compares provider keys, so any provider other than regular expression or
                // wildcard reads back as Normal.
                if (SearchPatternProviders.RegularExpression.Key == this.m_option.PatternProvider.Key)
                {
                    return SearchType.RegularExpression;
                }
                else if (SearchPatternProviders.Wildcard.Key == this.m_option.PatternProvider.Key)
                {
                    return SearchType.Wildcard;
                }
                else
                {
                    return SearchType.Normal;
                }
            }
            set
            {
                switch(value)
                {
                    case SearchType.RegularExpression:
                        this.m_option.PatternProvider = SearchPatternProviders.RegularExpression;
                        break;
                    case SearchType.Wildcard:
                        this.m_option.PatternProvider = SearchPatternProviders.Wildcard;
                        break;
                    default:
                        this.m_option.PatternProvider = SearchPatternProviders.Normal;
                        break;
                }
            }
        }

        public bool SearchComment
        {
            get
            {
                return this.searchComment;
            }
            set
            {
                this.searchComment = value;
            }
        }

        public bool SplitDisplayResult
        {
            get
            {
                return this.splitDisplayResult;
            }
            set
            {
                this.splitDisplayResult = value;
            }
        }
        
        /// <summary>
        /// Returns true only when SearchComment is false, a language is attached and the token at
        /// the result's start offset is a comment; with SearchComment true it returns false without
        /// reading the document.
        /// </summary>
        internal Boolean Filter(EditorDocument document, ISearchResult findResult, ITextSnapshotReader reader = null)
        {
            Boolean canReplace = false;

            if (this.SearchComment == false)
            {
                // A supplied reader is only moved to the result start; otherwise a new reader is
                // taken from the current snapshot at that offset.
                if (null == reader)
                {
                    reader = document.CurrentSnapshot.GetReader(findResult.FindSnapshotRange.StartOffset);
                }
                else
                {
                    reader.Offset = findResult.FindSnapshotRange.StartOffset;
                }

                var lang = document.Language as ILanguage;
                if (null == lang)
                {
                    return false;
                }

                canReplace = lang.IsComment(reader.Token);
            }

            return canReplace;
        }

        /// <summary>
        /// Ends the run at once when there are no results, or when the set has wrapped and ToEnd is
        /// set. Otherwise only the first result is used, and the run ends when NextStartOffset
        /// stops moving, on a second wrap, or once a wrapped search passes StartOffset.
        /// </summary>
        internal Boolean Done(EditorDocument document, ref ISearchResultSet findResultSet, ITextSnapshotReader reader = null)
        {
            Boolean done = false;

            if ((findResultSet.Results.Count <= 0) ||
                (findResultSet.Wrapped && this.ToEnd))
            {
                this.ClearFindState();
                findResultSet = null;

                done = true;
            }
            else
            {
                Int32 currentStartOffset = this.NextStartOffset;

                Func<Int32, Int32, Boolean> startCompareFunction;
                if (this.SearchUp == false)
                {
                    startCompareFunction = ((left, right) => { return (left < right); });
                    // Searching down, the next start is one before the match end, so a match
                    // ending at 120 gives 119.
                    this.NextStartOffset = findResultSet.Results[0].FindSnapshotRange.EndOffset
                                           - 1 // +1 させてもパーサ反映遅延で開始位置から動かず、-1してから+1させても動かない
                                           ; // end位置が行頭となる場合、パーサや再表示などによりend位置からend位置の次の文字列先頭へと飛ばされる。
                                             // ↑で語尾に表示された - は、それを防止するためのもの。
                }
                else
                {
                    startCompareFunction = ((left, right) => { return (left > right); });
                    // Searching up, the next start is one after the match start, so 40 becomes 41.
                    this.NextStartOffset = findResultSet.Results[0].FindSnapshotRange.StartOffset
                                           + 1 // -1 させてもパーサ反映遅延で開始位置から動かず、+1してから-1させても動かない
                                           ;
                }

                // 検索結果をチェック
                if (!this.Filter(document, findResultSet.Results[0], reader))
                {
                    // A result rejected by Filter makes Done return true at once, without clearing
                    // state or nulling the set.
                    return true;
                }

                // No movement since the previous call means the search keeps landing on the same
                // match.
                if (this.NextStartOffset == currentStartOffset)
                {
                    ClearFindState();
                    done = true;
                }

                if (this.PathEnd && findResultSet.Wrapped)
                {
                    ClearFindState();
                    done = true;
                }

                this.PathEnd |= findResultSet.Wrapped;
                // After a wrap, the compare function tells whether StartOffset has been passed:
                // searching down with StartOffset 100, a NextStartOffset of 119 gives 100 < 119
                // and ends the run, and searching up the test is reversed.
                if (this.PathEnd &&
                    startCompareFunction(this.startOffset, this.NextStartOffset))
                {
                    ClearFindState();
                    done = true;
                }

                // The set is dropped after each call, so the caller must search again for the next
                // result.
                findResultSet = null;
            }

            return done;
        }

        /// <summary>
        /// Returns to the state that setting StartOffset produced, letting a new run begin without
        /// setting it again.
        /// </summary>
        private void ClearFindState()
        {
            this.PathEnd = false;
            this.NextStartOffset = this.StartOffset;
        }
    }
}
