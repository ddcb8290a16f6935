/*
 * Wraps another IStringTokenizer with a queue of pending tokens that RetrieveToken serves before
 * pulling from the wrapped tokenizer. A token enters the queue through InsertToken, through
 * SetStartToken on the next SetInput, or through the OnTokenRead callback. That callback sees each
 * token and may replace it, drop it by returning null, or insert more. Input and location calls
 * are forwarded, and every call here that moves the input position empties the queue first.
 */
using System.Collections.Generic;
using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer
{
    /// <summary>
    /// 文字列→トークン化の役割を担う、オリジナルのStringTokenizerです。
    /// </summary>
    public class ExtendStringTokenizer : IStringTokenizer
    {
        /// <summary>
        /// 文字列→トークン化の役割を担う、元の機能のオブジェクトです。
        /// </summary>
        private IStringTokenizer stringTokenizer;

        /// <summary>
        /// 先頭の仮想トークン
        /// </summary>
        private TerminalToken startToken;

        /// <summary>
        /// トークン読み込み時に呼び出す処理
        /// </summary>
        public TokenReadHandler OnTokenRead;

        /// <summary>
        /// 返却予定のトークンのQueueを保持する
        /// </summary>
        private Queue<TerminalToken> tokens = new Queue<TerminalToken>();

        /// <summary>
        /// 投入停止時に生成された、追加分のトークンを保持しておく
        /// </summary>
        private Queue<TerminalToken> save_tokens = new Queue<TerminalToken>();

        /// <summary>
        /// finalで生成される、仮想トークンを置き換える際に利用する。
        /// 通常のGoldParserライブラリでは、finalでトークンを生成する処理をハードコードしているが、
        /// デリゲートをOnTokenReadで設定すると、finalでの処理を、引き渡したデリゲートで処理できるので、
        /// たとえば先頭トークンの空文字トークンで、行継続したり、
        /// 記号の近くの空文字で行継続したりを簡潔に、MissingToken風に扱うことで実現しやすくなっている。
        /// </summary>
        /// <param name="tokenizer"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public delegate TerminalToken TokenReadHandler(ExtendStringTokenizer tokenizer, TerminalToken token);

        /// <summary>
        /// 機能を置換対象として、StringTokenizerのインスタンスを生成します。
        /// </summary>
        /// <param name="tokenizer">置換対象のStringTokenizer</param>
        public ExtendStringTokenizer(IStringTokenizer tokenizer)
        {
            // All input, location and skip calls are forwarded to this wrapped tokenizer.
            stringTokenizer = tokenizer;
        }

        /// <summary>
        /// 文字列→トークン化の対象とする入力文字列を取得します。
        /// </summary>
        /// <returns>入力文字列を返します。</returns>
        public string GetInput()
        {
            return stringTokenizer.GetInput();
        }

        /// <summary>
        /// 文字列→トークン化の対象とする入力文字列を設定します。
        /// 同時に記憶済みの仮想トークンを返却予定のトークンに挿入します。
        /// </summary>
        /// <param name="input">入力文字列</param>
        public void SetInput(string input)
        {
            // clear
            tokens.Clear();

            // join token
            stringTokenizer.SetInput(input);

            // insert symbol
            if (startToken != null)
            {
                // The start token is consumed here, so it leads only the first input set after
                // SetStartToken.
                InsertToken(startToken);
                startToken = null;
            }
        }

        /// <summary>
        /// 現在の文字列→トークン化の入力位置を返します。
        /// </summary>
        /// <returns></returns>
        public Location GetCurrentLocation()
        {
            // Reports the wrapped tokenizer's position, which can be ahead of tokens still waiting
            // in the queue.
            return stringTokenizer.GetCurrentLocation();
        }

        /// <summary>
        /// 文字列→トークン化の入力位置を変更します。
        /// </summary>
        /// <param name="location">文字列→トークン化の入力位置</param>
        public void SetCurrentLocation(Location location)
        {
            // clear
            tokens.Clear();

            // Tokens queued before the jump are discarded so none of them is served at the new
            // position.
            stringTokenizer.SetCurrentLocation(location);
        }

        /// <summary>
        /// 次のトークンを取得します 
        /// </summary>
        /// <returns>取得したトークンを返します。</returns>
        public TerminalToken RetrieveToken()
        {
            TerminalToken token;

            // Loops so that a null from OnTokenRead skips that token and fetches the next one.
            // Without a callback, the first token is returned as is.
            do
            {
                // 候補が無いならば、
                if (tokens.Count == 0)
                {
                    // 次の候補が参照できるまで、デバイスから読み込む
                    token = stringTokenizer.RetrieveToken();
                }
                else
                {
                    // 候補から取得
                    token = tokens.Dequeue();
                }

                // 候補の読み込み時トークンが存在し、読み込み時イベントが存在するならば、
                if (OnTokenRead != null)
                {
                    // Pending tokens are parked in save_tokens so the queue is empty while the
                    // callback runs, and anything it inserts lands ahead of them. For example,
                    // with queue [B, C], if the callback on A inserts X, the queue ends as [X, B,
                    // C].
                    Queue<TerminalToken> swap;

                    // 投入禁止
                    if (tokens.Count > 0)
                    {
                        swap = save_tokens;
                        save_tokens = tokens;
                        tokens = swap;
                    }

                    // 候補の読み込み時トークンを生成
                    token = OnTokenRead(this, token);

                    // 投入再開
                    while (save_tokens.Count > 0)
                    {
                        // Re-appending the parked tokens also leaves save_tokens empty again for
                        // the next swap.
                        InsertToken(save_tokens.Dequeue());
                    }
                }

                // 次の候補が取得できるまで繰り返す
            } while (token == null);

            return token;
        }

        /// <summary>
        /// 指定した文字まで読み込みを行います。(指定文字は終端扱い。返り値trueでトークン化は終了)
        /// </summary>
        /// <param name="ch">見つかったら、返却トークンをトークン化して次を読み込みを打ち切る文字</param>
        /// <returns>対象文字を読み込んだ時はtrueを返し、それ以外はfalseを返します。</returns>
        public bool SkipToChar(char ch)
        {
            // clear
            tokens.Clear();

            // skip
            return stringTokenizer.SkipToChar(ch);
        }

        /// <summary>
        /// 対象文字完了まで文字列→トークン化を行います。
        /// </summary>
        /// <param name="ch">見つかったら、返却トークンをトークン化して次を読み込みを打ち切る文字</param>
        /// <returns>対象文字を読み込んだ時はtrueを返し、それ以外はfalseを返します。</returns>
        public bool SkipAfterChar(char ch)
        {
            // clear
            tokens.Clear();

            // skip
            return stringTokenizer.SkipAfterChar(ch);
        }

        // 以下は、オリジナル処理

        /// <summary>
        /// オリジナルで拡張したデフォルトメソッドで、終端トークンを生成して返却予定のトークンに投入します。
        /// </summary>
        /// <param name="token"></param>
        public void InsertToken(TerminalToken token)
        {
            // Queued tokens come out in insertion order, before any further token from the wrapped
            // tokenizer.
            tokens.Enqueue(token);
        }

        /// <summary>
        /// 解析前に挿入する仮想トークンを、引数として指定する
        /// </summary>
        /// <param name="symbol">挿入したいシンボル</param>
        public void SetStartToken(SymbolTerminal symbol)
        {
            startToken = null;
            if (symbol != null)
            {
                // The token's text is the symbol's name and its location is 0,0,0. Passing null
                // cancels a pending start token.
                startToken = new TerminalToken(symbol, symbol.Name, new Location(0, 0, 0));
            }
        }
    }
}
