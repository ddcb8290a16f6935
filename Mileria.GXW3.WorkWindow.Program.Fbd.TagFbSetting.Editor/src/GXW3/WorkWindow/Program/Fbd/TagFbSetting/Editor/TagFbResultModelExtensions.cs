/*
 * Merges the check flags of row results and tests whether all of them passed. A flag is only ever
 * copied over when it is false. This means repeated AddResult calls work as a logical AND: once a
 * check has failed, it stays failed.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// タグFB結果クラスの拡張メソッドを表すクラス
    /// </summary>
    internal static class TagFbResultModelExtensions
    {
        #region Outublic static Method
        /// <summary>
        /// 2つのタグFB結果クラスの結果を取り込むメソッド
        /// </summary>
        /// <param name="source">自クラス</param>
        /// <param name="dest">取り込み情報元</param>
        internal static TagFbCheckResultRowModel AddResult(this TagFbCheckResultRowModel source, TagFbCheckResultRowModel dest)
        {
            // Only failures are carried into source. A true flag in dest never resets a false one
            // in source. The method returns source so that calls can be chained.
            if (!dest.ResultCheckTagFb)
            {
                source.ResultCheckTagFb = dest.ResultCheckTagFb;
            }
            if (!dest.ResultCheckTagName)
            {
                source.ResultCheckTagName = dest.ResultCheckTagName;
            }
            if (!dest.ResultCheckComment)
            {
                source.ResultCheckComment = dest.ResultCheckComment;
            }

            return source;
        }

        /// <summary>
        /// チェックが全てOKかを判定するメソッド
        /// </summary>
        /// <param name="source">自クラス</param>
        internal static bool IsSuccess(this TagFbCheckResultRowModel source)
        {
            // The result is true only when the tag name, tag/FB and comment flags are all true.
            if (!source.ResultCheckTagName || !source.ResultCheckTagFb || !source.ResultCheckComment)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
