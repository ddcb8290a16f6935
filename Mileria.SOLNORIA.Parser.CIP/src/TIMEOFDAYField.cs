/*
 * Converts a field string into a time of day on DateTime.MinValue's date. It accepts either
 * HH:mm:ss.fff text or a count of milliseconds since midnight, in decimal or in hex after the
 * shared prefix.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an TIME_OF_DAY_Field.
    /// </summary>
    public class TIMEOFDAYField : TypeField<DateTime>
    {
        #region Const Field

        private static readonly string TimeFormatHHmmssfff = "HH:mm:ss.fff";

        #endregion

        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="TIMEOFDAYField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TIMEOFDAYField(int number, string stringValue) : base(number, stringValue)
        {
        }

        /// <summary>
        /// Get value.
        /// </summary>
        /// <returns>Parsing result.</returns>
        internal override ParseState Parse()
        {
            try
            {
                // Null or empty text is a SystemError and leaves Value unchanged.
                if(string.IsNullOrEmpty(StringValue))
                {
                    return ParseState.SystemError;
                }

                string value = StringValue;
                NumberStyles styles = NumberStyles.Integer;
                
                if (value.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    value = value.Substring(HexPrefix.Length);
                    styles = NumberStyles.HexNumber;
                }

                DateTime dateTime = DateTime.MinValue;
                int result = 0;

                // The formatted form is tried on the original string, before the prefix is
                // removed. For example, '12:30:05.250' gives 12:30:05.250, and the date part is
                // moved to DateTime.MinValue's date.
                if (DateTime.TryParseExact(StringValue, TimeFormatHHmmssfff, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
                {
                    this.Value = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
                }
                else if (Int32.TryParse(value, styles, CultureInfo.InvariantCulture, out result ))
                {
                    // The count must fit within one day: 0 to 86,399,999, which is 24 × 3600 ×
                    // 1000 minus one. So 86400000 is a FileParseError.
                    if(result < 0 || 86399999 < result )
                    {
                        return ParseState.FileParseError;
                    }

                    // The failed TryParseExact left dateTime at DateTime.MinValue, so '1000'
                    // becomes 00:00:01.000 on that date.
                    this.Value = dateTime.AddMilliseconds(result);
                }
                else
                {
                    // Text that fits neither form, such as '12:30' without seconds and
                    // milliseconds, is a FileParseError.
                    return ParseState.FileParseError;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        #endregion
    }
}
