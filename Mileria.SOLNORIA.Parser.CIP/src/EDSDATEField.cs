/*
 * Parses a month-day-year date string into a DateTime and rejects years before 1994. A four-digit
 * year is tried first; only if that format fails is a two-digit year tried, and it is accepted
 * only when it lands in 1994 to 1999.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// EDSDATEField:EDSを定義する。
    /// </summary>
    public class EDSDATEField : TypeField<DateTime>
    {
        /// <summary>
        /// Exact formats with month and day first, separated by hyphens. Parsing uses the invariant
        /// culture, so the machine's locale does not change what is accepted.
        /// </summary>
        private static readonly string DateFormatYYYY = "MM-dd-yyyy";
        private static readonly string DateFormatYY = "MM-dd-yy";

        /// <summary>
        /// Initializes an instance of the <see cref="EDSDATEField"/> class.
        /// </summary>
        /// <param name="number">Field番号。</param>
        /// <param name="stringValue">Field文字列。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EDSDATEField(int number, string stringValue)
            : base(number, stringValue)
        {
        }

        /// <summary>
        /// 文字列からEntry情報を解析し、メンバ変数に保存する
        /// </summary>
        /// <returns>解析結果状態。</returns>
        internal override ParseState Parse()
        {
            try
            {
                // A null or empty string is reported as SystemError, not FileParseError.
                if (string.IsNullOrEmpty(this.StringValue) == true)
                {
                    return ParseState.SystemError;
                }

                DateTime converted = DateTime.MinValue;

                /*
                 * 1994以降の範囲チェック
                 */

                // 年表現が4けたの場合
                if (DateTime.TryParseExact(this.StringValue, DateFormatYYYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out converted))
                {
                    // Four-digit years have only a lower bound: a year of 1993 fails and any later
                    // year passes.
                    if (converted.Year < 1994)
                    {
                        return ParseState.FileParseError;
                    }
                }
                // 年表現が2けたの場合
                else if (DateTime.TryParseExact(this.StringValue, DateFormatYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out converted))
                {
                    // A two-digit year is expanded by the calendar's two-digit-year rule, so "97"
                    // becomes 1997 and passes, while "05" becomes 2005 and fails the 1999 upper
                    // bound.
                    if (converted.Year < 1994 || 1999 < converted.Year)
                    {
                        return ParseState.FileParseError;
                    }
                }
                else
                {
                    // A string matching neither format is a file error.
                    return ParseState.FileParseError;
                }

                // 内部データを保持する。
                Value = converted;
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
    }
}
