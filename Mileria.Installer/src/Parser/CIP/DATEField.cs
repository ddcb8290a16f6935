/*
 * Parses a date given either as yyyy-MM-dd text or as a count of days counted from 1 January 1972,
 * written in decimal or after the hex prefix. Value is stored only when the date lies between
 * 1972-01-01 and 2151-06-06.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class DATEField : TypeField<DateTime>
    {
        private static readonly string DateFormat = "yyyy-MM-dd";

        internal DATEField(int number, string stringValue)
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

                // target feeds only the day-count parse; the text-date attempt below uses the
                // unmodified StringValue.
                string target = this.StringValue;
                System.Globalization.NumberStyles num = NumberStyles.Integer;
                // Check Hex
                if (target.StartsWith(FieldBase.HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    target = target.Substring(FieldBase.HexPrefix.Length);
                    num = NumberStyles.HexNumber;
                }

                DateTime date = DateTime.MinValue;
                // The lower bound is 1972-01-01 because MinValue's month and day are both 1. The
                // upper bound equals dateMin plus 65535 days, the largest count accepted.
                DateTime dateMin = new DateTime(1972, DateTime.MinValue.Month, DateTime.MinValue.Day);
                DateTime dateMax = new DateTime(2151, 6, 6);
                int days = 0;
                if (!DateTime.TryParseExact(this.StringValue, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    if (int.TryParse(target, num, CultureInfo.InvariantCulture, out days))
                    {
                        // Hex input can come out negative: 0xFFFFFFFF parses to -1 and is rejected
                        // here. By contrast, 0x10 gives 16 days, which is 1972-01-17.
                        if (days < 0 || ushort.MaxValue < days)
                        {
                            return ParseState.FileParseError;
                        }
                        date = dateMin.AddDays(days);
                    }
                    else
                    {
                        return ParseState.FileParseError;
                    }
                }
                // Both paths reach this check, so a text date such as 1970-05-01 is rejected as
                // well.
                if (date < dateMin || dateMax < date)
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
