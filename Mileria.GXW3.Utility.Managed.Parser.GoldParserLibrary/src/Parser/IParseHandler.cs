using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser
{
    /// <summary>
    /// 構文解析中に処理を行うことを宣言するインターフェイス
    /// </summary>
    public interface IParseHandler
    {
        /// <summary>
        /// 終端トークンを読み込んだ場合に行う処理
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        void TokenReadHandler(LALRParser parser, TokenReadEventArgs args);

        /// <summary>
        /// 非終端トークンを認識した場合に行う処理
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        void ReduceHandler(LALRParser parser, ReduceEventArgs args);
    }
}
