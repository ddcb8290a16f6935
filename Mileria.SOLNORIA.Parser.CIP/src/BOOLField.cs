/*
 * Converts a field string of 0 or 1, optionally written after the shared hex prefix, into a
 * Boolean value.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an BOOL_Field.
    /// </summary>
    public class BOOLField : TypeField<Boolean>
    {
        #region Const Field

        /// <summary>
        /// False
        /// </summary>
        private readonly string FalseValue = "0";

        /// <summary>
        /// True
        /// </summary>
        private readonly string TrueValue = "1";
        #endregion

        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="BOOLField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal BOOLField(int number, string stringValue) : base(number, stringValue)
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
                // Null or empty text is a SystemError rather than a file error, and Value keeps
                // whatever it held before.
                if(string.IsNullOrEmpty(StringValue))
                {
                    return ParseState.SystemError;
                }

                string value = StringValue;

                // The prefix is matched case-insensitively and removed, so the prefix followed by
                // '1' reads as true. What remains must then equal the text exactly.
                if (value.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    value = value.Substring(HexPrefix.Length);
                }

                if (FalseValue == value)
                {
                    Value = false;
                }
                else if(TrueValue == value)
                {
                    Value = true;
                }
                else
                {
                    // Anything else, such as '00', '2', 'true' or '1' with surrounding spaces, is
                    // a FileParseError and Value is left unchanged.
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
