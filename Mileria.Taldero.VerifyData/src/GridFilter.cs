/*
 * Matches grid text against a user filter written in wildcard form. '?' stands for one character,
 * '*' for any run, and '[...]' for a class with ranges and an optional leading '!' for negation.
 * Prepare turns the filter into an anchored, uppercased regular expression held in RegexPattern,
 * and DoFilter tests each input against it, so Prepare must run before DoFilter can return true.
 * CheckFilterRange is a separate static check of bracket ranges that leaves the stored pattern
 * alone. The two WildcardToRegex overloads split the filter at bracket pairs and escape or
 * translate the symbols in each piece.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// Gridのフィルタ用
    /// </summary>
    public class GridFilter : IDisposable
    {
        /// <summary>
        /// Pattern内で、'['、']'が無いときに参照される位置
        /// </summary>
        private const int NoRangePos = 1;

        /// <summary>
        /// Pattern内で、'['、']'が一つあるときに参照される位置
        /// </summary>
        private const int SingleRangePos = 2;

        /// <summary>
        /// フィルター用正規表現
        /// </summary>
        private string RegexPattern;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GridFilter()
        {
            RegexPattern = string.Empty;
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~GridFilter()
        {
            // The finalizer only resets the pattern string; the class holds no unmanaged
            // resources.
            Dispose();
        }
        #region IDisposable メンバ
        /// <summary>
        /// Disposeの処理をここに記述
        /// </summary>
        public void Dispose()
        {
            #region Dispose

            // After Dispose the pattern is empty, so DoFilter returns false until Prepare is
            // called again.
            RegexPattern = string.Empty;
            #endregion
        }
        #endregion

        /// <summary>
        /// フィルタ文字列の内容を解析する
        /// Box単位指定、指定できない文字は無い
        /// </summary>
        /// <param name="pattern">フィルター文字列</param>
        /// <returns>解析結果</returns>
        public bool Prepare(string pattern)
        {
            // The previous pattern is cleared first, so a null or empty filter leaves DoFilter
            // rejecting every input.
            RegexPattern = string.Empty;
            if (!string.IsNullOrEmpty(pattern))
            {
                string tmpPattern = WildcardToRegex(pattern);
                if (string.IsNullOrEmpty(tmpPattern))
                {
                    //wildcardだから、不正チェックはなし
                    return false;
                }
                else
                {
                    // Uppercasing uses the current culture. The escapes WildcardToRegex produces
                    // are a backslash plus a symbol, so uppercasing leaves their meaning
                    // unchanged.
                    RegexPattern = tmpPattern.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rangeの整合性チェック
        /// </summary>
        /// <param name="filter">フィルタ文字列</param>
        /// <returns>チェック結果</returns>
        public static bool CheckFilterRange(string filter)
        {
            //最終的に全部の範囲指定が見つからなかったら、見つかった＝True、見つからない＝Falseにする
            bool IsFoundLeftRange = false;
            bool IsFoundRightRange = false;
            bool IsFoundMiddleRange = false;
            int LeftPosition = 0;
            int RightPosition = 0;
            int MiddlePosition = 0;
            int RangeStartPosition = 0;
            int RangeEndPosition = 0;

            // Each pass pairs the next '[' with the next ']' and the first '-' after that '['. The
            // '[' is searched from RangeStartPosition and the ']' from its own cursor,
            // RangeEndPosition. The loop ends when neither bracket remains, and only a complete
            // '[', '-', ']' triple is tested. filter must not be null.
            while (RangeStartPosition != filter.Length)
            {
                IsFoundLeftRange = false;
                IsFoundRightRange = false;
                IsFoundMiddleRange = false;
                if (-1 != filter.IndexOf("[", RangeStartPosition)) //WildCardの中では、[以外の文字で、[と同じ文字は許されない
                {
                    IsFoundLeftRange = true;
                    LeftPosition = filter.IndexOf("[", RangeStartPosition);
                    RangeStartPosition = LeftPosition; //[のPositionを取得
                    // Moving past the '[' makes both the '-' search and the next pass start after
                    // it.
                    RangeStartPosition++; //次の文字からスタート
                }
                if (-1 != filter.IndexOf("-", RangeStartPosition))
                {
                    IsFoundMiddleRange = true;
                    MiddlePosition = filter.IndexOf("-", RangeStartPosition);
                    // The cursor moves to the '-', so the next pass looks for a '[' from there.
                    RangeStartPosition = MiddlePosition;
                }
                if (-1 != filter.IndexOf("]", RangeEndPosition))
                {
                    IsFoundRightRange = true;
                    RightPosition = filter.IndexOf("]", RangeEndPosition);
                    RangeEndPosition = RightPosition; // ]のPositionを取得
                    RangeEndPosition++; //次の文字からスタート
                }
                if ((false == IsFoundLeftRange) && (false == IsFoundRightRange))
                {
                    RangeStartPosition = filter.Length; //位置が見つからなくなるまで繰り返し
                    break;
                }
                else
                {
                    if (IsFoundLeftRange)
                    {
                        if (IsFoundRightRange)
                        {
                            if (IsFoundMiddleRange)
                            {
                                // filter[LeftPosition + 1] exists here because a '-' was found
                                // after the '['.
                                if (filter[LeftPosition + 1].Equals('!')) //Notだったら
                                {
                                    // These adjacency tests run before checking that the '-' lies
                                    // inside the brackets. With '!', a distance of 2 ("[!-") or 1
                                    // ("-]") means a bound is missing.
                                    if ((MiddlePosition - LeftPosition == 2) || (RightPosition - MiddlePosition == 1))//～具合が悪い
                                    {
                                        return false;
                                    }
                                    if (MiddlePosition < RightPosition)
                                    {
                                        // With '!', each bound must be a single character.
                                        // "[!a-b]" gives distances 3 and 2 and passes, while
                                        // "[!ab-c]" gives 4 and fails.
                                        if ((MiddlePosition - LeftPosition >= 4) || (RightPosition - MiddlePosition >= 3))//[,!,x,-,x,]で6文字以内
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else //Notでなかったら
                                {
                                    if ((MiddlePosition - LeftPosition == 1) || (RightPosition - MiddlePosition == 1))//～具合が悪い
                                    {
                                        return false;
                                    }
                                    if (MiddlePosition < RightPosition)
                                    {
                                        // Without '!', "[a-c]" gives distances 2 and 2 and passes,
                                        // while "[ab-c]" gives 3 and fails.
                                        if ((MiddlePosition - LeftPosition >= 3) || (RightPosition - MiddlePosition >= 3))//[,x,-,x,]で5文字以内
                                        {
                                            return false;
                                        }
                                    }
                                }
                                if ((MiddlePosition > LeftPosition) && (MiddlePosition < RightPosition))//開始、終了位置が正しかったら
                                {
                                    // Bounds are compared as UTF-16 code units. "[a-c]" passes,
                                    // but "[c-a]" and "[a-a]" fail because the lower bound is not
                                    // strictly smaller.
                                    if (filter[MiddlePosition - 1] >= filter[MiddlePosition + 1])//それぞれの文字が重複していたり、前後が逆だったら
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A filter with no brackets, or with brackets but no '-', passes.
            return true;
        }

        /// <summary>
        /// Input文字列に対してフィルタ文字列で指定した条件を適用
        /// </summary>
        /// <param name="input">Input文字列</param>
        /// <returns>結果</returns>
        public bool DoFilter(string input)
        {
            bool result = false;
            // With no prepared pattern, every input is rejected.
            if (!string.IsNullOrEmpty(RegexPattern))
            {
                try
                {
                    // Line breaks become vertical tabs, so '.' and '.*' from '?' and '*' run
                    // across them like any other character. For example, "A\r\nB" becomes A, two
                    // vertical tabs, B, which "^A.*B$" matches. A null input, or a pattern the
                    // Regex class rejects such as an out-of-order range, lands in the catch and
                    // gives false.
                    result = Regex.IsMatch(input.Replace("\r", "\u000B").Replace("\n", "\u000B"), RegexPattern, GXW3RegexOptions.IgnoreCase);
                }
                catch (System.Exception)
                {
                    result = false;
                }
            }
            return result;
        }

        #region Wildcard Function
        /// <summary>
        /// WildcardをRegex文字列に変換する
        /// </summary>
        /// <param name="filter">フィルタ文字列</param>
        /// <returns>変換後文字列</returns>
        public string WildcardToRegex(string filter)
        {
            StringBuilder result = new StringBuilder();
            bool IsFoundLeftRange = false;
            bool IsFoundRightRange = false;
            bool IsReverseFilter = false;
            int LeftPosition = 0;
            int RightPosition = 0;
            int RangeStartPosition = 0;
            int RangeEndPosition = 0;
            //“[”～“]”の中のWildcardを”Escape”で変換する
            while (RangeStartPosition != filter.Length)
            {
                // Each pass copies the text up to and including the next '[' with its wildcards
                // converted, converts the bracket content, then appends ']'. '[' is not in the
                // escape set, so it stays a regex class opener.
                IsFoundLeftRange = false;
                IsFoundRightRange = false;
                IsReverseFilter = false;
                if (-1 != filter.IndexOf("[", RangeStartPosition)) //WildCardの中では、[以外の文字で、[と同じ文字は許されない
                {
                    IsFoundLeftRange = true;
                    LeftPosition = filter.IndexOf("[", RangeStartPosition);
                }
                if (-1 != filter.IndexOf("]", RangeEndPosition))
                {
                    IsFoundRightRange = true;
                    RightPosition = filter.IndexOf("]", RangeEndPosition);
                }
                // If a '[' or ']' is missing, or the next ']' comes before the next '[', the rest
                // of the string is converted as plain text and any brackets are kept as they are.
                if (false == (IsFoundLeftRange && IsFoundRightRange && (LeftPosition <= RightPosition)))
                {
                    result.Append(WildcardToRegex(filter.Substring(RangeStartPosition, filter.Length - RangeStartPosition), false, false));
                    RangeStartPosition = filter.Length; //位置が見つからなくなるまで繰り返し
                    break;
                }

                // The length LeftPosition - RangeStartPosition + 1 includes the '[' itself.
                result.Append(WildcardToRegex(filter.Substring(RangeStartPosition, LeftPosition - RangeStartPosition + 1), false, false));
                if (filter[LeftPosition + 1].Equals('!'))
                {
                    IsReverseFilter = true;
                }
                // Example "A[!0-9]*": the prefix gives "A[", and the content "!0-9" with negation
                // becomes "^0-9". The ']' closes the class, and the next pass turns "*" into ".*",
                // so the method returns "^A[^0-9].*$".
                result.Append(WildcardToRegex(filter.Substring(LeftPosition + 1, RightPosition - LeftPosition - 1), true, IsReverseFilter));
                result.Append("]");

                // Both cursors jump past the ']', so the next pass starts after this range.
                RangeStartPosition = RightPosition; //]のPositionを取得
                RangeStartPosition++; //次の文字からスタート

                RangeEndPosition = RightPosition; //]のPositionを取得
                RangeEndPosition++; //次の文字からスタート
            }
            // The anchors make the pattern match the whole input, as a wildcard does, not just
            // part of it.
            return "^" + result.ToString() + "$";
        }

        /// <summary>
        /// wildcard文字列をRegex文字列に変換する
        /// </summary>
        /// <param name="wildCardStr">フィルタ文字列</param>
        /// <param name="Bracket">"["の中かどうか</param>
        /// <param name="QuestionMark">最初の"!"を否定指定として扱うかどうか</param>
        /// <returns>変換後文字列</returns>
        public string WildcardToRegex(string wildCardStr, bool Bracket, bool QuestionMark)
        {
            // '[', ']', '-' and '}' are not in this set, so ranges such as "0-9" pass through
            // unchanged. Every listed symbol is escaped unless a case below handles it.
            Regex Escaping = new Regex(@"[.$^{(|)*+?!\\]");
            return Escaping.Replace(wildCardStr,
                                    delegate(Match m)
                                    {
                                        switch (m.Value)
                                        {
                                            // Outside brackets, '?' means any one character;
                                            // inside, it is a literal question mark.
                                            case "?":
                                                if (Bracket)
                                                {
                                                    //wildcard文字をでエスケープを付けたみたいに、返却（-Limitationは使用可）
                                                    return @"\" + m.Value;
                                                }
                                                return ".";
                                            // Outside brackets, '*' means any run of characters,
                                            // including none; inside, it is a literal asterisk.
                                            case "*":
                                                if (Bracket)
                                                {
                                                    //wildcard文字をでエスケープを付けたみたいに、返却（-Limitationは使用可）
                                                    return @"\" + m.Value;
                                                }
                                                return @".*";
                                            case "!":
                                                // The captured QuestionMark is cleared, so only the
                                                // first '!' becomes the class negation '^' and later
                                                // ones are escaped. Callers set it only when the
                                                // bracket content starts with '!', so that first
                                                // match is at position 0.
                                                if (QuestionMark)
                                                {
                                                    QuestionMark = false;
                                                    return @"^";
                                                }
                                                return @"\" + m.Value;
                                            default:
                                                return @"\" + m.Value;
                                        }
                                    }
                              );
        }
        #endregion
    }
}
