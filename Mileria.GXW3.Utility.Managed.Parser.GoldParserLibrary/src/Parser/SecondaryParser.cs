/*
 * Collects the terminal tokens that a parse reads into a queue. Init hooks the token-read,
 * token-error and parse-error events after the base Init has created the parser. ConvertToken
 * empties the queue, parses, and returns the queue. Either error event empties the queue again, so
 * tokens read before an error are discarded.
 */
using System.Collections.Generic;
using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser
{
    /// <summary>
    /// 第2段階のパーサ
    /// </summary>
    public class SecondaryParser : BasicParser
    {
        /// <summary>
        /// 出力対象のトークンを保持する
        /// </summary>
        protected Queue<TerminalToken> outputTokens = new Queue<TerminalToken>();

        protected virtual void Clear()
        {
            outputTokens.Clear();
        }

        protected virtual void Enqueue(TerminalToken token)
        {
            outputTokens.Enqueue(token);
        }

        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            base.Init(reader, tokenizer);
            // The base call must come first because it creates the parser these handlers attach
            // to.
            parser.OnTokenRead += this.TokenReadEvent;
            parser.OnTokenError += this.TokenErrorEvent;
            parser.OnParseError += this.ParseErrorEvent;
        }

        /// <summary>
        /// 文字列を解析して、終端トークンを取得する
        /// </summary>
        /// <param name="source">解析対象の文字列</param>
        /// <returns></returns>
        public Queue<TerminalToken> ConvertToken(string source)
        {
            Clear();

            Parse(source);
            
            // The same queue object is returned on every call, so the next ConvertToken clears
            // what an earlier caller may still hold.
            return outputTokens;
        }

        /// <summary>
        /// 読み込んだトークンを出力対象に追加する
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        private void TokenReadEvent(LALRParser parser, TokenReadEventArgs args)
        {
            Enqueue(args.Token);
        }

        /// <summary>
        /// 解析エラーにより、トークン化を中止する
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        private void TokenErrorEvent(LALRParser parser, TokenErrorEventArgs args)
        {
            Clear();
        }

        /// <summary>
        /// 構文エラーにより、トークン化を中止する
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        private void ParseErrorEvent(LALRParser parser, ParseErrorEventArgs args)
        {
            Clear();
        }

    }
}
