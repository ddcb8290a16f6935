/*
 * Parses the field's text into a byte. Text that starts with the hex prefix is read as
 * hexadecimal; any other text is read as a decimal integer.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class USINTField : TypeField<byte>
    {
        internal USINTField(int number, string stringValue) : base(number, stringValue)
        {
        }

        internal override ParseState Parse()
        {
            try
            { 
                if (string.IsNullOrEmpty(StringValue))
                {
                    return ParseState.SystemError;
                }

                string workString = StringValue;
                NumberStyles style = NumberStyles.Integer;
                // The prefix match ignores case. Once the prefix is cut off, the digits are parsed
                // with HexNumber, which accepts no sign.
                if (workString.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    workString = workString.Substring(HexPrefix.Length);
                    style = NumberStyles.HexNumber;
                }

                byte result = 0;
                // Out-of-range text, such as 256 or a negative decimal, fails TryParse and is
                // reported as FileParseError. VariantValueField treats that state as a non-fatal
                // type mismatch, unlike the SystemError returned for empty text.
                if (byte.TryParse(workString, style, CultureInfo.InvariantCulture, out result))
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
