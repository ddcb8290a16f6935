/*
 * Supplies a case-insensitive StringComparer that is chosen once when the class is initialized.
 */
using System;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    /// <summary>
    /// GXW3StringComparerクラス
    /// 文字列比較を切り替え可能にするクラス
    /// .NET4.0対応
    /// </summary>
    public class GXW3StringComparer
    {
        /// <summary>
        /// GXW3用のCurrentCultureIgnoreCaseを取得する
        /// </summary>
        /// <returns>StringComparer設定</returns>
        private static StringComparer GetCurrentCultureIgnoreCase()
        {
            if (CheckForceInvariantCulture.Value)
            {
                return StringComparer.InvariantCultureIgnoreCase;
            }
            else
            {
                // StringComparer.CurrentCultureIgnoreCase binds to the culture current at this
                // call, so later culture changes do not affect the stored comparer.
                return StringComparer.CurrentCultureIgnoreCase;
            }
        }

        /// <summary>
        /// GXW3用のCurrentCultureIgnoreCaseですので、差し替えてStringComparer.CurrentCultureIgnoreCaseで使用ください。
        /// </summary>
        public static readonly StringComparer CurrentCultureIgnoreCase = GetCurrentCultureIgnoreCase();
    }
}
