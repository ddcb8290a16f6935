/*
 * Supplies a RegexOptions value to use wherever IgnoreCase would be passed. It is computed once
 * when the class is initialized.
 */
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    /// <summary>
    /// GXW3RegexOptionsクラス
    /// 正規表現の[Options]を切り替え可能にするクラス
    /// .NET4.0対応
    /// </summary>
    public class GXW3RegexOptions
    {
        /// <summary>
        /// GXW3用のIgnoreCaseCultureを取得する
        /// </summary>
        /// <returns>System.Text.RegularExpressions.RegexOptions 設定</returns>
        private static RegexOptions GetIgnoreCase()
        {
            if (CheckForceInvariantCulture.Value)
            {
                // Adding CultureInvariant makes case-insensitive matching ignore the current
                // culture's casing rules.
                return (RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            else
            {
                return RegexOptions.IgnoreCase;
            }
        }

        /// <summary>
        /// GXW3用のIgnoreCaseですので、差し替えてRegexOptions.IgnoreCaseで使用ください。
        /// </summary>
        public static readonly RegexOptions IgnoreCase = GetIgnoreCase();

    }
}
