/*
 * Provides a NumberFormatInfo that keeps the current culture's other number settings but forces
 * the separators and negative sign. It is built once at class initialization and does not consult
 * the invariant-culture flag.
 */
using System.Globalization;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    /// <summary>
    /// 数値フォーマットクラス
    /// </summary>
    public class NumberFormat
    {
        /// <summary>
        /// 数値フォーマット情報
        /// </summary>
        public readonly static NumberFormatInfo DefaultInfo = InitNumberFormatInfo();

        /// <summary>
        /// 数値フォーマット情報の初期化
        /// </summary>
        /// <returns>設定済の数値フォーマット情報</returns>
        private static NumberFormatInfo InitNumberFormatInfo()
        {
            // Cloning gives a writable copy, so the setters below work and the shared
            // current-culture object is left unchanged.
            NumberFormatInfo dfi = (NumberFormatInfo.CurrentInfo.Clone()) as NumberFormatInfo;
            // For example, 1234.5 then formats with "N1" as "1,234.5" even under a culture that
            // uses a comma as its decimal separator.
            dfi.NumberDecimalSeparator = ".";
            dfi.NumberGroupSeparator = ",";
            dfi.NegativeSign = "-";
            return dfi;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private NumberFormat()
        {
        }
    }
}
