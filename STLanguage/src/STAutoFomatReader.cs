/*
 * Splits Structured Text into a coarse token stream for auto-formatting, using a single lexer
 * state. The reader hands a new STAutoFormatLexer to STSimpleReaderbase. Each GetNextToken call
 * asks GetNextTokenCore to classify the text at the reader. It recognizes brackets, commas, line
 * breaks, whitespace runs, quoted literals, three comment styles, ?-delimited templates and the
 * block keywords IF, CASE, FOR, REPEAT, WHILE with their END_ forms. Any other text is merged into
 * one run with token id 0, which stops where the next recognized token begins. The keyword table
 * is static and shared by every lexer instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.RegularExpressions;
using Mileria.TextEditCtrl.STLanguage.Parser;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Lexer for automatically formatting ST.
    /// </summary>
    public class STAutoFomatReader : STSimpleReaderbase
    {
        /// <summary>
        /// Initializes an instance of the reader.
        /// </summary>
        /// <param name="snapshot">The snapshot to read.</param>
        /// <param name="bufferReader">The reader containing the text to lex.</param>
        public STAutoFomatReader(ITextSnapshot snapshot, ITextBufferReader bufferReader)
            : base(snapshot, bufferReader, new STAutoFormatLexer())
        {
        }

        /// <summary>
        /// Lexer whose tokens come from hand-written character tests in GetNextTokenCore; it always
        /// reports tokens in the lexical state it is given.
        /// </summary>
        private class STAutoFormatLexer : MergableLexerBase
        {
            private LexicalStateCollection lexicalStates;
            /// <summary>
            /// Maps upper-case block keywords to the token ids that ReadKeyword returns. The table
            /// is static, so the first lexer constructed fills it, and later ones see a non-zero
            /// Count and skip the adds.
            /// </summary>
            private static Dictionary<string, int> keywords = new Dictionary<string, int>();

            /// <summary>
            /// Initializes an instance of the lexer.
            /// </summary>
            public STAutoFormatLexer()
                : base()
            {
                base.LexicalStateIdProviderCore = new STLexicalStateId();
                base.TokenIdProviderCore = new STTokenId();

                // The collection is created with this lexer as owner before the Default state is
                // added to it and made the default.
                lexicalStates = new LexicalStateCollection(this);
                
                // Add the default state
                ProgrammaticLexicalState defaultState = new ProgrammaticLexicalState(1, "Default");
                this.lexicalStates.Add(defaultState);

                // Set the default state
                this.DefaultLexicalStateCore = defaultState;

                // Add the Keywords
                if (keywords.Count == 0)
                {
                    // Each opener and its END_ closer get separate ids, for example IF 4 and
                    // END_IF 9, WHILE 5 and END_WHILE 10.
                    keywords.Add("IF", 4);
                    keywords.Add("END_IF", 9);
                    keywords.Add("CASE", 6);
                    keywords.Add("END_CASE", 11);
                    keywords.Add("FOR", 7);
                    keywords.Add("END_FOR", 12);
                    keywords.Add("REPEAT", 8);
                    keywords.Add("END_REPEAT", 13);
                    keywords.Add("WHILE", 5);
                    keywords.Add("END_WHILE", 10);
                }
            }
            
            
            /// <summary>
            /// Returns an enumerator that can iterate all <see cref="ILexicalStateTransition"/> objects in the lexer.
            /// </summary>
            /// <returns></returns>
            public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions()
            {
                // No transitions are added to the Default state in the constructor, so this
                // reports only what the collection itself holds.
                return lexicalStates.GetAllLexicalStateTransitions();
            }

            /// <summary>
            /// Returns the next token starting at the specified offset.
            /// </summary>
            /// <param name="reader">The reader containing the text to lex.</param>
            /// <param name="lexicalState">The start lexical state.</param>
            /// <returns>The result of the match.</returns>
            public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState)
            {
                int tokenkey;
                // -2 means the text at the reader is not a token this lexer reports, although the
                // reader has still moved past at least one character.
                tokenkey = this.GetNextTokenCore(reader);
                if (-2 == tokenkey)
                {
                    int offset = 0;
                    // Probe forward one candidate at a time, absorbing every probe that also
                    // returns -2 into the run; for example "a.b" is one run of id 0, because 'a',
                    // '.' and 'b' each return -2.
                    while (!reader.IsAtEnd)
                    {
                        offset = reader.Offset;
                        if (-2 != this.GetNextTokenCore(reader))
                        {
                            // Found token
                            reader.Offset = offset;
                            // Rewinding to the probe's start lets the next call lex the found
                            // token itself, instead of it being swallowed into the run.
                            tokenkey = 0;
                            break;
                        }
                    }
                    // A run that reaches the end of text is still a plain run.
                    tokenkey = 0;
                }
                if (-2 != tokenkey)
                {
                    // The incoming lexicalState is reused for the token data, so the lexer never
                    // switches state.
                    return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenkey));
                }
                else
                {
                    // No tokens matched so back up and return no match
                    reader.ReadReverse();
                    // A plain run is returned above, even when it reaches the end of text.
                    return MergableLexerResult.NoMatch;
                }

            }


            /// <summary>Read the next token.</summary>
            /// <param name="reader">The reader containing the text to lex.</param>
            private int GetNextTokenCore(ITextBufferReader reader)
            {
                int tokenkey = -2;
                // The character before the current position, passed to ReadKeyword so that a word
                // right after '.' is not taken as a keyword.
                char behindCh = reader.PeekReverse();
                char ch = reader.Read();

                switch (ch)
                {
                    case '(':
                        tokenkey = 47;
                        // When '(' is followed by '*', it opens an IEC comment token 84 that runs
                        // through the closing "*)"; a lone '(' is token 47.
                        if ('*' == reader.Peek())
                        {
                            reader.Read();
                            SkipIECMultiLineComment(reader);
                            tokenkey = 84;
                        }
                        break;

                    case ')':
                        tokenkey = 48;
                        break;

                    case '[':
                        tokenkey = 49;
                        break;

                    case ']':
                        tokenkey = 50;
                        break;

                    case ',':
                        tokenkey = 61;
                        break;
                    
                    case '\r':
                    case '\n':
                    case '\u2028'://LS
                    case '\u2029'://PS
                        // Each line-break character is its own token 2, so a CRLF pair yields two
                        // tokens.
                        tokenkey = 2;
                        break;

                    case '\'':
                        SkipCharacter(reader);
                        tokenkey = 63;
                        break;
                    
                    case '"':
                        SkipString(reader);
                        tokenkey = 67;
                        break;

                    case '/':
                        if ('/' == reader.Peek())
                        {
                            reader.Read();
                            SkipComment(reader);
                            tokenkey = 71;
                        }
                        else if ('*' == reader.Peek())
                        {
                            reader.Read();
                            SkipMultiLineComment(reader);
                            tokenkey = 78;
                        }
                        break;
                    
                    case '?':
                        // A failed template match leaves the reader just after the '?', which then
                        // joins a plain run.
                        if (ReadTemplate(reader))
                        {
                            tokenkey = 45;
                        }
                        break;

                    default:
                        // Line breaks are caught by earlier cases, so this collapses a run of
                        // spaces and tabs into a single token 1.
                        if (IsWhiteSpace(ch))
                        {
                            while (IsWhiteSpace(reader.Peek()))
                            {
                                reader.Read();
                            }
                            tokenkey = 1;
                        }
                        // Word characters go to ReadKeyword, which consumes the whole word, so a
                        // non-keyword identifier is absorbed as one piece of a plain run.
                        if (!IsNonWord(ch))
                        {
                            tokenkey = ReadKeyword(reader, behindCh);
                        }
                        break;
                }

                return tokenkey;
            }

            /// <summary>
            /// Read the word.
            /// </summary>
            /// <param name="reader">The reader containing the text to lex.</param>
            /// <param name="behindCh">The character behind position.</param>
            private int ReadKeyword(ITextBufferReader reader, char behindCh)
            {
                StringBuilder wordBuf = new StringBuilder();

                int offset = reader.Offset;
                // PeekReverse returns the character GetNextTokenCore just read, so the buffer
                // starts with the word's first character.
                wordBuf.Append(reader.PeekReverse());
                // Stops before the first non-word character, leaving it for the next token.
                while (!reader.IsAtEnd)
                {
                    if (IsNonWord(reader.Peek()))
                    {
                        break;
                    }
                    wordBuf.Append(reader.Read());
                }
                // A word right after '.' is never treated as a keyword, so END_IF in x.END_IF
                // returns -2.
                if ('.' != behindCh)
                {
                    int kw;
                    string word = wordBuf.ToString();
                    // Lookup uses the ResourceSwitcher.ToUpper form of the word against the
                    // upper-case table keys.
                    string keyword = ResourceSwitcher.ToUpper(word);
                    if (!keywords.TryGetValue(keyword, out kw))
                    {
                        return -2;
                    }
                    return kw;
                }
                else
                {
                    return -2;
                }
            }

            /// <summary>
            /// Read the template.
            /// </summary>
            /// <param name="reader">The <see cref="ITextBufferReader"/> containing the text to lex.</param>
            /// <returns>The acquired value boolean.</returns>
            private bool ReadTemplate(ITextBufferReader reader)
            {
                // Position just after the opening '?'. It is restored on every failure, so only
                // the '?' stays consumed.
                int offset = reader.Offset;

                // Type '?' and check whether type '?' again.
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    if ('?' == ch)
                    {
                        // An offset difference of 1 means this '?' came straight after the opener
                        // ("??"). A word character after the closing '?', as in "?a?b", also
                        // rejects the match. "?name?" followed by a space succeeds.
                        if (1 == (reader.Offset - offset) || !IsNonWord(reader.Peek()))
                        {
                            // Successive '?' or a word follows the closing '?'
                            break;
                        }
                        // Found the closing '?'.
                        return true;
                    }
                    else
                    {
                        // IsWhiteSpace excludes line breaks, so the template scan carries on
                        // across lines. Reaching the end of text without a closing '?' also fails.
                        if (IsWhiteSpace(ch))
                        {
                            // White space is next to '?'
                            break;
                        }
                    }
                }

                reader.Offset = offset;
                return false;
            }

            /// <summary>
            /// Returns false for ASCII letters and digits, '_', and characters in 0xC0-0x2FFF and
            /// 0x3001-0xFFFD. U+3000 lies outside both ranges and so counts as a non-word
            /// character.
            /// </summary>
            private bool IsNonWord(char ch)
            {
                return ('a' <= ch && 'z' >= ch) ||
                        ('A' <= ch && 'Z' >= ch) ||
                        ('0' <= ch && '9' >= ch) ||
                        (0xC0 <= ch && 0x2FFF >= ch) ||
                        (0x3001 <= ch && 0xFFFD >= ch) ||
                        '_' == ch
                    ? false : true;
            }

            /// <summary>
            /// char.IsWhiteSpace minus the four line terminators that GetNextTokenCore reports as
            /// token 2.
            /// </summary>
            private bool IsWhiteSpace(char ch)
            { 
                return char.IsWhiteSpace(ch) ? 
                    '\r' != ch && '\n' != ch &&
                       '\x2028' != ch && '\x2029' != ch //LS// PS
                    :
                     false;
            }

            /// <summary>
            /// Consumes a single-quoted literal through its closing quote. A '$' followed by a
            /// quote or another '$' consumes both, so that pair does not end the literal; for
            /// example 'a$'b' stays one token 63.
            /// </summary>
            private void SkipCharacter(ITextBufferReader reader)
            {
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    switch (ch)
                    {
                        case '$':
                            // Check escape character
                            if ('\'' == reader.Peek()) //$$
                            {
                                // The quote character is escape
                                reader.Read();
                            }
                            else if ('$' == reader.Peek())
                            {
                                // The pattern character is escape
                                reader.Read();
                            }
                            break;

                        case '\'':
                            // Close quate character
                            return;

                        // Only '\n' ends an unterminated literal, and it is consumed with it; a
                        // '\r' before it is read as ordinary content. At the end of text the
                        // literal simply stops.
                        case '\n':
                            // End of line
                            return;

                        default:
                            // Skip next charactor.
                            break;

                    }
                }
            }

            /// <summary>
            /// Same rules as SkipCharacter with '"' as the delimiter, so "a$"b" stays one token 67.
            /// </summary>
            private void SkipString(ITextBufferReader reader)
            {
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    switch (ch)
                    {
                        case '$':
                            // Check escape character
                            if ('"' == reader.Peek()) //$$
                            {
                                // The quote character is escape
                                reader.Read();
                            }
                            else if ('$' == reader.Peek())
                            {
                                // The pattern character is escape
                                reader.Read();
                            }
                            break;

                        case '"':
                            // Close quate character
                            return;

                        case '\n':
                            // End of line
                            return;

                        default:
                            // Skip next charactor.
                            break;

                    }
                }
            }

            /// <summary>
            /// Consumes the rest of a "//" comment up to and including the first line-break
            /// character. With CRLF, the '\r' ends the comment and the '\n' is lexed next as token
            /// 2.
            /// </summary>
            private void SkipComment(ITextBufferReader reader)
            {
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    switch (ch)
                    {
                        case '\r':
                        case '\n':
                        case '\x2028'://LS
                            // Close Comment character
                            return;

                        case '\x2029'://PS
                            // Close Comment character
                            return;
                    }
                }
            }

            private void SkipMultiLineComment(ITextBufferReader reader)
            {
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    if ('*' == ch)
                    {
                        if ('/' == reader.Peek())
                        {
                            // Found end of multiline comment
                            reader.Read();
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Stops at the first "*)", so comments do not nest: in "(* a (* b *) c *)" the token
            /// ends after "b *)".
            /// </summary>
            private void SkipIECMultiLineComment(ITextBufferReader reader)
            {
                while (!reader.IsAtEnd)
                {
                    char ch = reader.Read();
                    if ('*' == ch)
                    {
                        if (')' == reader.Peek())
                        {
                            // Found end of multiline comment
                            reader.Read();
                            return;
                        }
                    }
                }
            }
        }
    }
}
