using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// A snapshot reader over the tokens a simple (programmatic) lexer finds in the snapshot's text,
    /// starting where the given buffer reader stands.
    /// </summary>
    public class STSimpleReaderbase : TextSnapshotReader
    {
        public STSimpleReaderbase(ITextSnapshot snapshot, ITextBufferReader bufferReader, MergableLexerBase lexer)
            : base(snapshot, lexer.Tokenize(snapshot.Text), bufferReader.Offset)
        {
        }
    }

    /// <summary>
    /// Reads brackets and commas (ids 47 to 50 and 61) with strings and comments read as single
    /// tokens, so that brackets inside them are not counted.
    /// </summary>
    public class STBracketsReader : STAutoFomatReader
    {
        public STBracketsReader(ITextSnapshot snapshot, ITextBufferReader bufferReader)
            : base(snapshot, bufferReader)
        {
        }
    }

    /// <summary>
    /// The parser's tokens: STLexer's tokens of the request text without whitespace, line ends and
    /// comments.
    /// </summary>
    internal class STPaserTokenReader : TokenReaderBase
    {
        private static readonly HashSet<int> LexicalStatesSkipped = new HashSet<int> { (int)STLexerState.Comment, (int)STLexerState.MultiLineComment, (int)STLexerState.IECMultiLineComment };
        private readonly IEnumerator<IToken> tokens;

        internal STPaserTokenReader(ITextBufferReader reader, STLexer lexer)
            : base(reader)
        {
            var text = reader.GetSubstring(0, reader.Length);
            this.tokens = lexer.Tokenize(text)
                .Where(t => t.Id != (int)STLexerToken.Whitespace && t.Id != (int)STLexerToken.LineTerminator && !LexicalStatesSkipped.Contains(t.LexicalStateId))
                .ToList().GetEnumerator();
        }

        protected override IToken GetNextToken()
        {
            return this.tokens.MoveNext() ? this.tokens.Current : null;
        }
    }
}
