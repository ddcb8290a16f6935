/*
 * Parses a field string into an unsigned 32-bit value. It reads decimal by default and hex when
 * the text starts with the shared hex prefix.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an UDINT_Field.
    /// </summary>
    public class UDINTField : TypeField<UInt32>
    {
        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="UDINTField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal UDINTField(int number, string stringValue) : base(number, stringValue)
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
                if(string.IsNullOrEmpty(StringValue))
                {
                    // Null or empty text is a SystemError rather than a file error, and Value is
                    // left unchanged.
                    return ParseState.SystemError;
                }

                string value = StringValue;
                NumberStyles styles = NumberStyles.Integer;
                
                if (value.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    // The prefix is matched case-insensitively and removed, so the prefix plus
                    // 'FFFFFFFF' gives 4294967295. A prefix with nothing after it leaves an empty
                    // string, which fails below.
                    value = value.Substring(HexPrefix.Length);
                    styles = NumberStyles.HexNumber;
                }

                UInt32 result = 0;

                if (UInt32.TryParse(value, styles, CultureInfo.InvariantCulture, out result))
                {
                    Value = result;
                }
                else
                {
                    // Values above 4294967295, negative numbers such as '-1' and non-digit text
                    // fail TryParse and become FileParseError, with Value unchanged.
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
