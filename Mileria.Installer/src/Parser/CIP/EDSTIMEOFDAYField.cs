/*
 * Parses a 24-hour HH:mm:ss time and stores it as a DateTime on 1 January of year 1, so only the
 * time of day carries meaning.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class EDSTIMEOFDAYField : TypeField<DateTime>
    {
        private static readonly string TimeFormatHHmmss = "HH:mm:ss";

        internal EDSTIMEOFDAYField(int number, string stringValue)
            : base(number, stringValue)
        { }

        internal override ParseState Parse()
        {
            try
            {
                if (string.IsNullOrEmpty(this.StringValue))
                {
                    return ParseState.SystemError;
                }

                DateTime date = DateTime.MinValue;
                if (DateTime.TryParseExact(this.StringValue, TimeFormatHHmmss, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    // Parsing a time-only format fills in the current date, so the value is
                    // rebuilt on DateTime.MinValue's date. For example, 14:05:30 becomes
                    // 0001-01-01 14:05:30.
                    date = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, date.Hour, date.Minute, date.Second);
                    this.Value = date;
                }
                else
                {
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
