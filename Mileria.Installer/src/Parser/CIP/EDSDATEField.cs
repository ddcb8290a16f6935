/*
 * Parses an MM-dd-yyyy or MM-dd-yy date with the invariant culture. Four-digit years are accepted
 * from 1994 on, and two-digit years only when they resolve to 1994 through 1999.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class EDSDATEField : TypeField<DateTime>
    {
        private static readonly string DateFormatYYYY = "MM-dd-yyyy";
        private static readonly string DateFormatYY = "MM-dd-yy";

        internal EDSDATEField(int number, string stringValue)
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
                // The four-digit form is tried first and has no upper year limit, so 03-15-2030 is
                // accepted.
                if (DateTime.TryParseExact(this.StringValue, DateFormatYYYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    if (date.Year < 1994)
                    {
                        return ParseState.FileParseError;
                    }
                }
                else if (DateTime.TryParseExact(this.StringValue, DateFormatYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    // The calendar first maps the two-digit year to a full year. 03-15-96 becomes
                    // 1996 and passes, while 03-15-10 lands in the 2000s and is rejected.
                    if (date.Year < 1994 || 1999 < date.Year)
                    {
                        return ParseState.FileParseError;
                    }
                }
                else
                {
                    return ParseState.FileParseError;
                }
                this.Value = date;
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
