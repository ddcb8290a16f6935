/*
 * Extends IChecker with one operation that both checks an object and makes the corrections it is
 * allowed to, recording outcomes in an editable result set.
 */
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Checker
{
    public interface IActiveChecker : IChecker
    {
        /// <summary>
        /// チェックを行うオブジェクトに対し、チェックと、同時に許される範囲での修正を行います。
        /// </summary>
        /// <param name="results">チェック結果を格納するコレクションです。</param>
        void CheckAndProcess(IEditableResultSet results);
    }
}
