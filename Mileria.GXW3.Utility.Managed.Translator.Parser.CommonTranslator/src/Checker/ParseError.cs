using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// 構文解析エラー
    /// </summary>
    public class ParseError :ErrorCode
    {
        public ParseError(ResultSet ErrorSet)
            :base(ErrorSet)
        {
        }

        /// <summary>
        /// 無効トークン
        /// 解析できないトークンを読み込んだ場合
        /// </summary>
        /// <param name="message"></param>
        /// <param name="token"></param>
        public void ErrorToken(string message, TerminalToken token)
        {
            // The span covers the token text, so its length is the text length.
            RecordError(new Location(token.Location, token.Text), ErrorCode.code.ErrorToken, 1, message);
        }

        /// <summary>
        /// 構文誤り
        /// 文法的に解析できなかった場合
        /// 文法的に解析したPPで、GXW2と互換性がないPP
        /// </summary>
        /// <param name="message"></param>
        /// <param name="token"></param>
        public void ErrorSyntax(string message, TerminalToken token)
        {
            // This also covers notation that parses but is not compatible with GXW2, as the
            // summary states.
            RecordError(new Location(token.Location, token.Text), ErrorCode.code.ErrorSyntax, 1, message);
        }

        /// <summary>
        /// コメント閉じ忘れ
        /// </summary>
        /// <param name="message"></param>
        /// <param name="token"></param>
        public void ErrorOpenCommant(string message, TerminalToken token)
        {
            RecordError(new Location(token.Location, token.Text), ErrorCode.code.ErrorOpenComment, 1, message);
        }

        /// <summary>
        /// 文字列の整合性不正
        /// 整合性に不正な文字列リテラル
        /// 識別子で使用できない文字を使ったもの
        /// </summary>
        /// <param name="message"></param>
        /// <param name="token"></param>
        public void ErrorStringLiteralFormat(string message, TerminalToken token)
        {
            // This is also used for identifiers that contain characters not allowed in
            // identifiers.
            RecordError(new Location(token.Location, token.Text), ErrorCode.code.ErrorStringLiteralFormat, 1, message);
        }
    }
}
