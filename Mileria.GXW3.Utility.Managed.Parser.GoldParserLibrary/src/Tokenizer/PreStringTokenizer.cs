using com.calitha.goldparser;

/// <summary>
/// TokenizerのSubstringを実現したもの
/// </summary>
/// <remarks>
/// 取得した文字データの一部に対して、分岐点の開始位置と終了位置を指定し、
/// トークン化をおこなう。
/// </remarks>
namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer
{
    /// <summary>
    /// 前処理で文字列→トークン化の役割を担う、稼働部分部分文字列化拡張のStringTokenizerです。
    /// </summary>
    /// <remarks>
    /// 表現式の様に、3(=[3-2])、112(=[112-2])、112(=[1-12])といった感じで、
    /// 無限にパターンを増やせた方がいい場合に利用する予定。
    /// </remarks>
    public class PreStringTokenizer : ExtendStringTokenizer
    {
        /// <summary>
        /// トークンツールの保持シンボル
        /// </summary>
        private SymbolCollection symbols;

        /// <summary>
        /// 指定したトークンを親として、局所的なサブストリング分割トークンを生成する
        /// </summary>
        public void SubstringToken(TerminalToken token, int offset, int size, SymbolTerminal symbol)
        {
            // Only the position and column move by the offset, and the line stays the same, so the
            // parent token must not span lines.
            Location location = new Location(token.Location.Position + offset, token.Location.LineNr, token.Location.ColumnNr + offset);
            // A size of zero means "to the end of the text". Because of this, an empty piece
            // cannot be asked for with zero.
            string text = (size == 0 ? token.Text.Substring(offset) : token.Text.Substring(offset, size));
            InsertToken(new TerminalToken(symbol, text, location));
        }

        /// <summary>
        /// 子トークンを生成を、トークンIDで指定できるように変換する
        /// </summary>
        public void SubstringToken(TerminalToken token, int offset, int size, int tokenId)
        {
            // An Id that is not a terminal gives a null symbol, and that null is passed on into
            // the new token.
            SymbolTerminal symbolTerminal = symbols.Get(tokenId) as SymbolTerminal;
            SubstringToken(token, offset, size, symbolTerminal);
        }

        /// <summary>
        /// 1と2を切り裂く
        /// </summary>
        public void SeparateToken(TerminalToken token, int size, int tokenId1, int tokenId2)
        {
            SubstringToken(token, 0, size, tokenId1);
            // The parts are queued in order, head first and then the rest. Example: "ab12" with
            // size 2 gives "ab" at offset 0 and "12" at offset 2.
            SubstringToken(token, size, 0, tokenId2);
        }

        /// <summary>
        /// The text is split into three consecutive pieces. The last piece takes whatever remains
        /// after size1 plus size2.
        /// </summary>
        public void SeparateToken3(TerminalToken token, int size1, int size2, int tokenId1, int tokenId2, int tokenId3)
        {
            SubstringToken(token, 0, size1, tokenId1);
            SubstringToken(token, size1, size2, tokenId2);
            SubstringToken(token, size1 + size2, 0, tokenId3);
        }

        public void SeparateTokenSuffix(TerminalToken token, int size, int tokenId1, int tokenId2)
        {
            // The given size counts from the end. Example: "abc12" with size 2 gives "abc" and
            // "12". A size equal to the length leaves the first part empty and the second part
            // takes the whole text.
            int size1 = token.Text.Length - size;
            if (size1 == 0)
            {
                Location location = new Location(token.Location.Position, token.Location.LineNr, token.Location.ColumnNr);
                InsertToken(new TerminalToken(symbols.Get(tokenId1) as SymbolTerminal, "", location));
                SubstringToken(token, 0, 0, tokenId2);
                return;
            }
            SeparateToken(token, size1, tokenId1, tokenId2);
        }

        /// <summary>
        /// 置換対象のStringTokenizerとシンボルを指定して、インスタンスを生成します。
        /// </summary>
        public PreStringTokenizer(IStringTokenizer tokenizer, SymbolCollection Symbols)
            : base(tokenizer)
        {
            symbols = Symbols;
        }
    }
}
