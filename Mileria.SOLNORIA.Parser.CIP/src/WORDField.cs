/*
 * Parses a field string into an unsigned 16-bit value, with the base chosen by prefix. It reads
 * hex after the shared hex prefix, binary after the binary prefix, and decimal otherwise.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an WORD_Field.
    /// </summary>
    public class WORDField : TypeField<UInt16>
    {
        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="WORDField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal WORDField(int number, string stringValue) : base(number, stringValue)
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
                    // Null or empty text is a SystemError and leaves Value unchanged.
                    return ParseState.SystemError;
                }

                string value = StringValue;

                int formatBase = 10;
                
                // The hex prefix is checked before the binary one, and both match
                // case-insensitively. For example, the binary prefix plus '1010' gives 10.
                if (value.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    value = value.Substring(HexPrefix.Length);
                    formatBase = 16;
                }
                else if (value.StartsWith(BinPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    value = value.Substring(BinPrefix.Length);
                    formatBase = 2;
                }

                // Convert.ToUInt16 throws on bad digits, empty text and values above 65535, such
                // as decimal '70000'. This inner catch turns those into FileParseError, so only
                // other failures reach SystemError.
                try
                {
                    Value = Convert.ToUInt16(value, formatBase);
                }
                catch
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

        #endregion
    }
}
