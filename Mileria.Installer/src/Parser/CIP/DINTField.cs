/*
 * Parses a signed 32-bit integer from decimal text, or from hex digits after the shared hex
 * prefix. Bad text returns FileParseError and empty input returns SystemError.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class DINTField : TypeField<int>
    {
        internal DINTField(int number, string stringValue)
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

                string target = this.StringValue;
                System.Globalization.NumberStyles num = NumberStyles.Integer;
                // Check Hex
                if (target.StartsWith(FieldBase.HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    target = target.Substring(FieldBase.HexPrefix.Length);
                    num = NumberStyles.HexNumber;
                }

                int result = 0;
                if (int.TryParse(target, num, CultureInfo.InvariantCulture, out result))
                {
                    this.Value = result;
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
