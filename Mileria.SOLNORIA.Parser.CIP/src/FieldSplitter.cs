/*
 * Splits one entry string into field strings at top-level commas, keeping commas that sit inside
 * braces or double quotes. Each character goes to the handler on top of a stack of handlers. The
 * default handler splits on commas; a brace or quote handler is pushed when a block opens and
 * popped when it closes; a one-shot escape handler follows a backslash inside quotes. The current
 * field text, the finished list and the stack are static fields that live only for one Split call:
 * they are set up at its start and cleared in its finally block.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// FieldSplitter:Entry文字列をField単位に分割する。
    /// </summary>
    public static class FieldSplitter
    {
        private const char BracesStart = '{';
        private const char BracesEnd = '}';
        private const char Quote = '"';
        private const char Camma = ',';
        private const char Backslash = '\\';

        /// <summary>
        /// 解析中のField文字列。
        /// </summary>
        private static string m_entry;

        /// <summary>
        /// 分割済みField文字列リスト。
        /// </summary>
        private static List<string> m_entryList;

        /// <summary>
        /// 文字ごとの処理スタック。
        /// </summary>
        private static Stack<Func<char, bool>> m_splitProcesses;

        /// <summary>
        /// エスケープシーケンスの変換辞書。
        /// </summary>
        private static Dictionary<char, string> escapeSequenceDictionary =
                new Dictionary<char, string>()
                {
                    { '\\', "\\" },
                    { 'n', string.Empty },
                    { 't', string.Empty },
                    { 'v', string.Empty },
                    { 'b', string.Empty },
                    { 'r', string.Empty },
                    { 'f', string.Empty },
                    { 'a', string.Empty },
                    { '?', "?" },
                    { '0', string.Empty },
                    { '"', "\"" },
                    { '\'', "'" },
                };

        /// <summary>
        /// Entry文字列をカンマでField文字列に分割する。
        /// </summary>
        /// <param name="fieldString">Entry文字列。</param>
        /// <param name="entryList">Field文字列リスト。</param>
        /// <returns>分割結果。</returns>
        public static bool Split(string fieldString, out List<string> entryList)
        {
            // entryList stays null on every failure path; it is assigned only after the whole
            // string has been processed and every block closed.
            entryList = null;
            bool result = false;
            try
            {
                if (fieldString == null)
                {
                    return false;
                }

                List<string> splittedList = new List<string>();
                m_entry = string.Empty;
                m_entryList = new List<string>();
                m_splitProcesses = new Stack<Func<char, bool>>();
                // The default handler sits at the bottom of the stack for the whole call, so a
                // count of 1 at the end means every opened block was closed.
                m_splitProcesses.Push(DefaultProcess);

                // Example: a, {b,c}, "x\"y" yields a, {b,c} and "x"y". Braces and quotes stay in
                // the field text, the inner comma is kept, and the escape sequence becomes a bare
                // quote.
                foreach (char c in fieldString)
                {
                    // Only the top handler sees each character, so a comma is a separator only
                    // when no brace or quote block is open. Any handler returning false aborts the
                    // split.
                    result = m_splitProcesses.Peek()(c);
                    if (result == false)
                    {
                        return false;
                    }
                }

                // ブロックが閉じられていない場合、不正。
                if (1 != m_splitProcesses.Count)
                {
                    // Example: "a, {b" leaves the brace handler on the stack, so the split fails.
                    return false;
                }

                // The text after the last comma becomes the final field, trimmed like the others.
                // Because result is set only inside the loop, an empty input returns false.
                m_entryList.Add(m_entry.Trim());
                splittedList.AddRange(m_entryList);
                entryList = splittedList;
            }
            catch
            {
                return false;
            }
            finally
            {
                m_entry = null;
                m_entryList = null;
                m_splitProcesses = null;
            }

            return result;
        }

        /// <summary>
        /// ブロック外の文字を処理する。
        /// </summary>
        /// <param name="c">文字。</param>
        /// <returns>処理結果。</returns>
        private static bool DefaultProcess(char c)
        {
            try
            {
                switch (c)
                {
                    // An opening brace or quote pushes its block handler and is then kept in the
                    // field text, since break falls through to the append below.
                    case BracesStart:
                        m_splitProcesses.Push(BracesBlockProcess);
                        break;
                    // A closing brace with no open block makes the whole string invalid.
                    case BracesEnd:
                        return false;
                    case Quote:
                        m_splitProcesses.Push(QuoteBlockProcess);
                        break;
                    // A top-level comma ends the current field; the comma itself is not added to
                    // any field.
                    case Camma:
                        m_entryList.Add(m_entry.Trim());
                        m_entry = string.Empty;
                        return true;
                }
            }
            catch
            {
                return false;
            }

            m_entry += c.ToString();
            return true;
        }

        /// <summary>
        /// {}ブロック内の文字を処理する。
        /// </summary>
        /// <param name="c">文字。</param>
        /// <returns>処理結果。</returns>
        private static bool BracesBlockProcess(char c)
        {
            try
            {
                // Inside braces, commas fall through to the append, so they stay part of the
                // field. Nested braces push another brace handler, and each closing brace pops one
                // level and is still appended.
                switch (c)
                {
                    case BracesStart:
                        m_splitProcesses.Push(BracesBlockProcess);
                        break;
                    case BracesEnd:
                        m_splitProcesses.Pop();
                        break;
                    case Quote:
                        m_splitProcesses.Push(QuoteBlockProcess);
                        break;
                }
            }
            catch
            {
                return false;
            }

            m_entry += c.ToString();
            return true;
        }

        /// <summary>
        /// ""ブロック内の文字を処理する。
        /// </summary>
        /// <param name="c">文字。</param>
        /// <returns>処理結果。</returns>
        private static bool QuoteBlockProcess(char c)
        {
            try
            {
                switch (c)
                {
                    case BracesStart:
                        m_splitProcesses.Push(BracesBlockProcess);
                        break;
                    case BracesEnd:
                        return false;
                    case Quote:
                        // The closing quote pops back to the enclosing handler and is kept in the
                        // text.
                        m_splitProcesses.Pop();
                        break;
                    case Backslash:
                        // The backslash itself is not appended; the escape handler decides what
                        // the next character becomes.
                        m_splitProcesses.Push(EscapeSequenceBlockProcess);
                        return true;
                }
            }
            catch
            {
                return false;
            }

            m_entry += c.ToString();
            return true;
        }

        /// <summary>
        /// エスケープシーケンスの文字を処理する。
        /// </summary>
        /// <param name="c">文字。</param>
        /// <returns>処理結果。</returns>
        private static bool EscapeSequenceBlockProcess(char c)
        {
            try
            {
                string converted = string.Empty;
                // Known escapes append their mapped text, which is empty for \n, \t, \v, \b, \r,
                // \f, \a and \0, so those are dropped; an unknown one such as \x keeps both the
                // backslash and the character. The handler pops itself after exactly one
                // character.
                if (escapeSequenceDictionary.TryGetValue(c, out converted))
                {
                    m_entry += converted;
                }
                else
                {
                    m_entry += "\\";
                    m_entry += c.ToString();
                }

                m_splitProcesses.Pop();
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
