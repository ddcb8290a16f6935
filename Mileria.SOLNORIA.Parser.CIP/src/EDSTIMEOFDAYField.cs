/*
 * Parses a 24-hour hours:minutes:seconds string and stores only the time of day, in a DateTime
 * whose date part is fixed to that of DateTime.MinValue.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// EDSTIMEOFDAYField:EDSを定義する。
    /// </summary>
    public class EDSTIMEOFDAYField : TypeField<DateTime>
    {
        /// <summary>
        /// HH is the 24-hour specifier, so hours run 0 to 23 and "24:00:00" does not match.
        /// </summary>
        private static readonly string TimeFormatHHmmss = "HH:mm:ss";

        /// <summary>
        /// Initializes an instance of the <see cref="EDSTIMEOFDAYField"/> class.
        /// </summary>
        /// <param name="number">Field番号。</param>
        /// <param name="stringValue">Field文字列。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EDSTIMEOFDAYField(int number, string stringValue)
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
                if (string.IsNullOrEmpty(this.StringValue) == true)
                {
                    // Null or empty text is reported as SystemError.
                    return ParseState.SystemError;
                }

                DateTime converted = DateTime.MinValue;

                // 時間の表現が00:00:00でもパースしてくれそうなので、成功として良い。
                if (DateTime.TryParseExact(this.StringValue, TimeFormatHHmmss, CultureInfo.InvariantCulture, DateTimeStyles.None, out converted))
                {
                    // A time-only parse fills the date with the current date, so the value is
                    // rebuilt on DateTime.MinValue's date; equal times then compare equal whatever
                    // day they were parsed on. Example: "13:05:09" becomes hour 13, minute 5,
                    // second 9.
                    converted = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, converted.Hour, converted.Minute, converted.Second);

                    // 内部データを保持する。(日付情報はDateTime.MinValueの日付でセット)
                    Value = converted;
                }
                else
                {
                    // Text that does not fit the exact format, including a missing seconds part as
                    // in "13:05", is a file error.
                    return ParseState.FileParseError;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
    }
}
