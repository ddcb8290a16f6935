// Stand-in for the LALR parser engine library (com.calitha.goldparser): what the parser's events
// hand to their handlers.
using System;

namespace com.calitha.goldparser
{
    /// <summary>How the parser goes on after a parse error.</summary>
    public enum ContinueMode
    {
        /// <summary>The parse ends without a result.</summary>
        Stop,
        /// <summary>NextToken is read before the unexpected token.</summary>
        Insert,
        /// <summary>The unexpected token is dropped; NextToken, when set, is read in its place.</summary>
        Skip
    }

    public class TokenReadEventArgs : EventArgs
    {
        public TokenReadEventArgs(TerminalToken token)
        {
            Token = token;
        }

        public TerminalToken Token { get; private set; }
    }

    public class ReduceEventArgs : EventArgs
    {
        public ReduceEventArgs(Rule rule, NonterminalToken token)
        {
            Rule = rule;
            Token = token;
            Continue = true;
        }

        public Rule Rule { get; private set; }

        public NonterminalToken Token { get; private set; }

        /// <summary>False ends the parse without a result.</summary>
        public bool Continue { get; set; }
    }

    public class AcceptEventArgs : EventArgs
    {
        public AcceptEventArgs(NonterminalToken token)
        {
            Token = token;
        }

        public NonterminalToken Token { get; private set; }
    }

    public class TokenErrorEventArgs : EventArgs
    {
        public TokenErrorEventArgs(TerminalToken token)
        {
            Token = token;
        }

        /// <summary>The text no terminal matched.</summary>
        public TerminalToken Token { get; private set; }

        /// <summary>True drops the token and goes on; false ends the parse.</summary>
        public bool Continue { get; set; }
    }

    public class ParseErrorEventArgs : EventArgs
    {
        public ParseErrorEventArgs(TerminalToken unexpectedToken, SymbolCollection expectedTokens)
        {
            UnexpectedToken = unexpectedToken;
            ExpectedTokens = expectedTokens;
            Continue = ContinueMode.Stop;
        }

        public TerminalToken UnexpectedToken { get; private set; }

        /// <summary>The terminals the parser could have taken at this point.</summary>
        public SymbolCollection ExpectedTokens { get; private set; }

        public ContinueMode Continue { get; set; }

        public TerminalToken NextToken { get; set; }
    }

    public class CommentReadEventArgs : EventArgs
    {
        public CommentReadEventArgs(string comment, string content, bool lineComment)
        {
            Comment = comment;
            Content = content;
            LineComment = lineComment;
        }

        /// <summary>The comment with its delimiters.</summary>
        public string Comment { get; private set; }

        /// <summary>The comment without its delimiters.</summary>
        public string Content { get; private set; }

        public bool LineComment { get; private set; }
    }
}
