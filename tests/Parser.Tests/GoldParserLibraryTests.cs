/*
 * Tests two parts of the GOLD parser helper library on hand-built tokens, with no grammar loaded.
 * The first is the pre-tokenizer, whose read callback may split a token into pieces; a
 * queue-backed tokenizer feeds it. The second is a tree traverser whose visit hooks are recorded
 * as strings so their order can be checked.
 */
using System.Collections.Generic;
using System.Linq;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator;
using Xunit;

namespace Parser.Tests
{
    public class GoldParserLibraryTests
    {
        /// <summary>Hands out the tokens it is given, then end tokens.</summary>
        private class ListTokenizer : IStringTokenizer
        {
            private readonly Queue<TerminalToken> tokens;
            public ListTokenizer(params TerminalToken[] tokens) { this.tokens = new Queue<TerminalToken>(tokens); }
            public string GetInput() { return ""; }
            public void SetInput(string input) { }
            public Location GetCurrentLocation() { return new Location(0, 0, 0); }
            public void SetCurrentLocation(Location location) { }
            public TerminalToken RetrieveToken() { return tokens.Count > 0 ? tokens.Dequeue() : new TerminalToken(null, "", new Location(99, 9, 9)); }
            public bool SkipToChar(char ch) { return false; }
            public bool SkipAfterChar(char ch) { return false; }
        }

        private static TerminalToken Token(string text, int position, int line, int column)
        {
            // The symbol is null, since only the text and location matter to these tests.
            return new TerminalToken(null, text, new Location(position, line, column));
        }

        [Fact]
        public void TokensSplitWhileReadingComeOutInPlaceOfTheirParentAheadOfThePendingOnes()
        {
            var tokenizer = new PreStringTokenizer(new ListTokenizer(Token("ab12", 10, 1, 3), Token("+", 15, 1, 8)), new SymbolCollection());
            // Letters and digits are cut apart; a two-letter piece is cut again while "12" waits.
            tokenizer.OnTokenRead = (t, token) =>
            {
                // Returning null drops the token being read. A cut at 2 turns "ab12" at position
                // 10, column 3 into "ab" at 10 and "12" at 12, column 5.
                if (token.Text == "ab12") { tokenizer.SeparateTokenSuffix(token, 2, 0, 0); return null; }
                // A cut at 1 gives "a" at 10, column 3 and "b" at 11, column 4, and both come out
                // ahead of "12".
                if (token.Text == "ab") { tokenizer.SeparateToken(token, 1, 0, 0); return null; }
                return token;
            };

            // Five reads: the three pieces, then "+" untouched, then the end token.
            var read = Enumerable.Range(0, 5).Select(i => tokenizer.RetrieveToken())
                .Select(t => t.Text + "@" + t.Location.Position + "," + t.Location.LineNr + "," + t.Location.ColumnNr).ToArray();

            Assert.Equal(new[] { "a@10,1,3", "b@11,1,4", "12@12,1,5", "+@15,1,8", "@99,9,9" }, read);
        }

        private class RecordingTraverser : TokenTreeTraverser
        {
            public readonly List<string> Visits = new List<string>();
            protected override void Visit(TerminalToken token) { Visits.Add(token.Text); }
            protected override void PreVisit(NonterminalToken token) { Visits.Add("pre " + token.UserObject); }
            protected override void PostVisit(NonterminalToken token) { Visits.Add("post " + token.UserObject); }
        }

        [Fact]
        public void TreeWalkVisitsChildrenInOrderBetweenTheirParentsPreAndPostVisit()
        {
            var inner = new NonterminalToken(null, new Token[] { Token("b", 1, 0, 1), Token("c", 2, 0, 2) }) { UserObject = "inner" };
            // A nonterminal with no children still gets its pre and post visit, back to back.
            var empty = new NonterminalToken(null, new Token[0]) { UserObject = "empty" };
            var root = new NonterminalToken(null, new Token[] { Token("a", 0, 0, 0), inner, empty, Token("d", 3, 0, 3) }) { UserObject = "root" };

            var traverser = new RecordingTraverser();
            traverser.Traverse(root);

            Assert.Equal(new[] { "pre root", "a", "pre inner", "b", "c", "post inner", "pre empty", "post empty", "d", "post root" },
                traverser.Visits);
        }
    }
}
