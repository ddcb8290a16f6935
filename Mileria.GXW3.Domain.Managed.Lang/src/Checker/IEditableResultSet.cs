using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
    /// <summary>
    /// チェック結果の記録用インターフェース
    /// </summary>
    public interface IEditableResultSet : IResultSet
    {
        /// <summary>
        /// 渡された結果を保存する
        /// </summary>
        /// <param name="result">保存するResult</param>
        void RecordError(Result result);

        /// <summary>
        /// 引数を元にResultを作り、保存する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="loc">エラー箇所</param>
        /// <param name="isError">IsErrorの値</param>
        /// <param name="isFatal">IsFatalの値</param>
        /// <param name="viewloc">エラー表示箇所</param>
        /// <param name="annoToken">トークン</param>
        void RecordError(uint errorCode, Location loc, bool isError = true, bool isFatal = false,
            Location viewloc = null, List<string> annoToken = null);

        /// <summary>
        /// 引数を元にResultを作り、保存する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="loc">エラー箇所</param>
        /// <param name="message">エラーメッセージを置く穴に入れる文字など</param>
        /// <param name="isError">IsErrorの値</param>
        /// <param name="isFatal">IsFatalの値</param>
        /// <param name="viewloc">エラー表示箇所</param>
        /// <param name="annoToken">トークン</param>
        void RecordError(uint errorCode, Location loc, string message, bool isError = true, bool isFatal = false,
            Location viewloc = null, List<string> annoToken = null);
    }
}
