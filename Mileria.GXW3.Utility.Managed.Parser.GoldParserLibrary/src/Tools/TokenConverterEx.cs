/*
 * Runs every token of a sequence through an ITokenConverter and queues each non-null result, in
 * order, on an ExtendStringTokenizer. The converted tokens are then served by its next
 * RetrieveToken calls. The tokenizer field must be set, by the constructor or directly, before
 * ConvertToken is called.
 */
using System.Collections.Generic;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tools
{
    /// <summary>
    /// トークン変換機（汎用型）
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class TokenConverterEx<T> where T : ITokenConverter, new()
    {
        /// <summary>
        /// 汎用型が実装した、ITokenConvertを生成して保持する
        /// </summary>
        private T converter = new T();

        /// <summary>
        /// トークン変換の結果、生成したトークンの挿入先を保持する。
        /// </summary>
        public ExtendStringTokenizer tokenizer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TokenConverterEx()
        {
        }

        /// <summary>
        /// トークン変換の結果、生成したトークンの挿入先を指定する
        /// </summary>
        /// <param name="tokenizer"></param>
        public TokenConverterEx(ExtendStringTokenizer tokenizer)
        {
            this.tokenizer = tokenizer;
        }

        /// <summary>
        /// 指定した終端トークンの配列を、基底インターフェィスの操作で変換して、トークン挿入先に挿入する。
        /// </summary>
        /// <param name="baseLoc">変換対象トークンに対する、基本の位置情報。変換対象のトークンに対しては、これに加算して変換する。</param>
        /// <param name="token">変換対象の終端トークン</param>
        public void ConvertToken(Location baseLoc, IEnumerable<TerminalToken> token)
        {
            // Any sequence works here, including the Queue returned by
            // SecondaryParser.ConvertToken.
            foreach (TerminalToken item in token)
            {
                TerminalToken converted = converter.ConvertToken(baseLoc, item);
                if (converted != null)
                {
                    // Tokens the converter maps to null are skipped without notice.
                    tokenizer.InsertToken(converted);
                }
            }
        }
    }
}
