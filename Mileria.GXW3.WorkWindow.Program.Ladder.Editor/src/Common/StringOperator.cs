/*
 * Splits and searches instruction text while respecting quoted strings and a '$' escape.
 * SplitString breaks a line into tokens on spaces and tabs, but keeps a quoted run, quotes
 * included, as one token, recursing on the text after each closing quote. The search helpers skip
 * quote characters preceded by an odd run of '$'. They use the parity of the quotes after a
 * position to decide whether that position lies inside a quoted string. The escape and whitespace
 * characters are static fields set once by the static constructor.
 */
using System;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{
    internal class StringOperator
    {
        /// <summary>
        /// Only an odd run of this character escapes the character after it.
        /// </summary>
        private static char m_escapeChar;
        private static char m_spaceChar;
        private static char m_fullSpaceChar;
        private static char m_tabChar;

        static StringOperator()
        {
            m_escapeChar = '$';
            m_spaceChar = " "[0];
            m_fullSpaceChar = "\u3000"[0];
            m_tabChar = '\t';
        }


        /// <summary>
        /// Example: MOV "A B" D0 gives MOV, "A B" with its quotes, and D0. Full-width spaces become
        /// ASCII spaces first, so they also separate tokens. Empty or blank input gives an empty
        /// array. Consecutive delimiters produce empty tokens because Split keeps empty entries.
        /// </summary>
        internal static string[] SplitString( string target )
        {
            char[] delimiters = new char[] { m_spaceChar, m_tabChar };

            target = target.Replace("\u3000", " ").Trim();

            string[] buffer = new string[0];

            string[] result = new string[0];
            // The earliest unescaped quote of either kind starts the quoted token.
            int quotIndex = GetStringQuotIndex( target, 0 );

            if ( -1 != quotIndex )
            {
                // Text before the quote is split normally. If it is blank, buffer stays empty and
                // the quoted token comes first.
                string bufStr = target.Substring( 0, quotIndex ).Trim();

                if ( !string.IsNullOrEmpty( bufStr ) )
                {
                    buffer = bufStr.Split( delimiters );
                }
                // Searches for the closing quote from just after the opening one, accepting only
                // the same quote kind. Adding one makes it an exclusive end, so a missing closing quote
                // gives 0.
                int lastQuotIndex = GetFirstIndex( target, quotIndex + 1, target.Substring( quotIndex, 1 ) ) + 1;

                if ( lastQuotIndex == 0 )
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                }

                // Trace for MOV "A B" D0: the opening quote is at 4 and the closing quote at 8, so
                // lastQuotIndex is 9 and the token is the 5 characters from 4 to 8.
                string quotString = target.Substring( quotIndex, lastQuotIndex - quotIndex );

                // The rest after the closing quote is split recursively, so later quoted tokens
                // are handled the same way.
                string[] segment = SplitString( target.Substring( lastQuotIndex ) );

                int buflength = buffer.Length;

                int seglength = segment.Length;

                // One extra slot holds the quoted token between the leading words and the
                // recursively split rest.
                result = new string[buflength + seglength + 1];

                Array.Copy( buffer, result, buflength );
                result[buflength] = quotString;
                Array.Copy( segment, 0, result, buflength + 1, seglength );

            }
            else if ( !string.IsNullOrEmpty( target ) )
            {
                result = target.Split( delimiters );
            }

            return result;

        }


        /// <summary>
        /// Returns the location information of the specified string that was first detected after the specified location.
        /// </summary>
        /// <param name="searchTargetString"></param>
        /// <param name="selectionStart"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        internal static int GetFirstIndex( string searchTargetString, int selectionStart, string searchString )
        {
            int foundIndex = searchTargetString.IndexOf( searchString, selectionStart );

            // A match at index 0 cannot be escaped and is returned as found. Example: in a$'b',
            // searching for a single quote from 0 finds index 2, which follows one '$' and is
            // skipped, so 4 is returned. With two '$' before it, index 2 would count as unescaped.
            while ( ( -1 != foundIndex ) && ( 0 != foundIndex ) && ( IsEscape( searchTargetString, foundIndex - 1 ) ) )
            {
                foundIndex = searchTargetString.IndexOf( searchString, foundIndex + 1 );
            }

            return foundIndex;
        }

        /// <summary>
        /// Returns the location information of the specified string that was last detected, searching backward from the end.
        /// </summary>
        /// <param name="searchTargetString"></param>
        /// <param name="selectionStart"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        internal static int GetLastIndex( string searchTargetString, int selectionStart, string searchString )
        {

            // Searches backward from the last character, and skips each escaped match by
            // continuing the backward search just before it.
            int foundIndex = searchTargetString.LastIndexOf( searchString, searchTargetString.Length - 1 );

            while ( ( -1 != foundIndex ) && ( 0 != foundIndex ) && ( IsEscape( searchTargetString, foundIndex - 1 ) ) )
            {
                foundIndex = searchTargetString.LastIndexOf( searchString, foundIndex  - 1 );
            }

            return foundIndex;

        }

        /// <summary>
        /// Returns the index corresponding to the specified string ignoring others.
        /// </summary>
        /// <param name="searchTarget"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        internal static int GetIndexIgnoreString(string searchTarget, string searchString)
        {

            int searchIndex = 0;

            int startIndex = 0;

            // Each match is tested for lying inside a quoted string. Matches inside are skipped by
            // searching again one character later, and -1 is returned when no match lies outside.
            // Example: in 'a,b',c the comma at 2 has one quote after it, so it is inside; the
            // comma at 5 has none, so 5 is returned.
            while (-1 != searchIndex)
            {
                searchIndex = searchTarget.IndexOf(searchString, startIndex);

                if (-1 != searchIndex)
                {
                    if (false == IsWithinString(searchTarget, searchIndex))
                    {
                        break;
                    }

                    startIndex = searchIndex + 1;
                }
            }

            return searchIndex;
        }

        internal static int GetLastIndexIgnoreString(string searchTarget, string searchString)
        {

            int searchIndex = 0;

            int startIndex = searchTarget.Length;

            // Mirrors GetIndexIgnoreString, but moves backward from the end of the string.
            while (-1 != searchIndex)
            {
                searchIndex = searchTarget.LastIndexOf(searchString, startIndex);

                if (-1 != searchIndex)
                {
                    if (false == IsWithinString(searchTarget, searchIndex))
                    {
                        break;
                    }

                    startIndex = searchIndex - 1;
                }
            }

            return searchIndex;
        }


        /// <summary>
        /// Determines whether the specified position is within the specified character range.
        /// </summary>
        /// <param name="strWork"></param>
        /// <param name="searchIndex"></param>
        /// <returns></returns>
        internal static bool IsWithinString(string strWork, int searchIndex)
        {

            bool result = false;

            // A negative index, such as a not-found result, is reported as outside any string.
            if (searchIndex >= 0)
            {
                int quotCount = GetQuotCount(strWork, searchIndex);

                // An odd number of unescaped quotes from this position to the end means the
                // position lies between an opening and a closing quote.
                if (0 != (quotCount % 2))
                {
                    result = true;
                }
            }

            return result;

        }

        /// <summary>
        /// Counts unescaped single and double quotes from selectionStart to the end and returns
        /// their sum. The two kinds are not told apart, so a quote of either kind flips the parity.
        /// </summary>
        internal static int GetQuotCount(string searchString, int selectionStart)
        {
            int result = 0;

            int foundIndex = 0;
            int index1 = selectionStart;

            while (-1 != foundIndex)
            {
                foundIndex = GetFirstIndex(searchString, index1, "'");
                if (-1 != foundIndex)
                {
                    ++result;
                    index1 = foundIndex + 1;
                }
            }

            foundIndex = 0;
            int index2 = selectionStart;

            while (-1 != foundIndex)
            {
                foundIndex = GetFirstIndex(searchString, index2, "\"");
                if (-1 != foundIndex)
                {
                    ++result;
                    index2 = foundIndex + 1;
                }
            }

            return result;
        }

        private static int GetStringQuotIndex(string target, int startIndex)
        {
            int quotIndex = -1;

            int backIndex = GetFirstIndex( target, startIndex, "'" );

            int doubleQuotIndex = GetFirstIndex( target, startIndex, "\"" );

            // Picks the earlier of the first single and first double quote. When one kind is
            // absent, the other's index is used, and that index may be -1.
            if ( -1 == doubleQuotIndex )
            {
                quotIndex = backIndex;
            }
            else if ( -1 == backIndex )
            {
                quotIndex = doubleQuotIndex;
            }
            else if ( backIndex < doubleQuotIndex )
            {
                quotIndex = backIndex;
            }
            else
            {
                quotIndex = doubleQuotIndex;
            }

            return quotIndex;
        }

        private static bool IsEscape( string target, int searchIndex )
        {
            bool retry = false;
            int escapeCount = 0;
            int length = target.Length;
            // Counts the run of '$' characters ending at searchIndex by walking backward, stopping
            // at the start of the string or at the first other character.
            while ( ( searchIndex >= 0 ) && ( searchIndex <= length ) && ( m_escapeChar.Equals( target.ElementAt(searchIndex) ) ) )
            {
                escapeCount++;
                searchIndex--;
            }

            // An odd run escapes the following character, while an even run is pairs of literal
            // '$'.
            if ( 1 == ( escapeCount % 2 ) )
            {
                retry = true;
            }

            return retry;
        }

    }

}
