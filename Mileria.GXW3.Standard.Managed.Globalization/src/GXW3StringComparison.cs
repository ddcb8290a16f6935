/*
 * Supplies a StringComparison value for case-insensitive comparisons, picked once from the
 * invariant-culture flag.
 */
using System;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    /// <summary>
    /// GXW3StringComparisonクラス
    /// 文字列比較を[文化情報を使用しない序数比較を使用するかどうかのフラグ]で切り替え可能にするクラス
    /// .NET4.0対応
    /// </summary>
    public class GXW3StringComparison
    {
        /// <summary>
        /// GXW3用のCurrentCultureIgnoreCaseを取得する
        /// </summary>
        /// <returns>System.StringComparison 設定</returns>
        private static StringComparison GetCurrentCultureIgnoreCase()
        {
            if (CheckForceInvariantCulture.Value)
            {
                return StringComparison.InvariantCultureIgnoreCase;
            }
            else
            {
                // Unlike a comparer object, this enum value is resolved at each comparison, so
                // with the flag off comparisons follow the thread's culture at that moment.
                return StringComparison.CurrentCultureIgnoreCase;
            }
        }

        /// <summary>
        /// GXW3用のCurrentCultureIgnoreCaseですので、差し替えてStringComparison.CurrentCultureIgnoreCaseで使用ください。
        /// </summary>
        public static readonly StringComparison CurrentCultureIgnoreCase = GetCurrentCultureIgnoreCase();
    }
}
