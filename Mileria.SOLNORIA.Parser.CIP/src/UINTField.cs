/*
 * Parses a field string into an unsigned 16-bit value. It reads decimal by default and hex when
 * the text starts with the shared hex prefix.
 */
using System;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an UINT_Field.
    /// </summary>
    public class UINTField : TypeField<UInt16>
    {
        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="UINTField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal UINTField(int number, string stringValue) : base(number, stringValue)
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
                    // 'FFFF' gives 65535. A prefix with nothing after it leaves an empty string,
                    // which fails below.
                    value = value.Substring(HexPrefix.Length);
                    styles = NumberStyles.HexNumber;
                }

                UInt16 result = 0;

                if (UInt16.TryParse(value, styles, CultureInfo.InvariantCulture, out result))
                {
                    Value = result;
                }
                else
                {
                    // Values above 65535, such as '65536', negative numbers and non-digit text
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
