namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
    /// <summary>
    /// チェック結果の参照用インターフェース
    /// </summary>
    public interface IResultSet
    {
        /// <summary>
        /// Fatalエラーが発生しているか？
        /// </summary>
        bool HasFatal { get; }

        /// <summary>
        /// Errorが発生しているか？
        /// </summary>
        bool HasError { get; }

        /// <summary>
        /// Warningがあるか？
        /// </summary>
        bool HasWarning { get; }

        /// <summary>
        /// 格納している件数
        /// </summary>
        int ErrorCount { get; }

        /// <summary>
        /// リストとフラグの初期化
        /// </summary>
        void Reset();

        /// <summary>
        /// i番目のResultを返す
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        Result GetResult(int i);
    }
}
