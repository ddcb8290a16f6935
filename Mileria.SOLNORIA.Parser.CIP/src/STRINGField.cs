using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Represents an STRING_Field.
    /// </summary>
    public class STRINGField : TypeField<string>
    {
        #region TypeField メンバー

        /// <summary>
        /// Initializes a new instance of the <see cref="STRINGField"/> class.
        /// </summary>
        /// <param name="number">Row number.</param>
        /// <param name="stringValue">Target string.</param>
        internal STRINGField(int number, string stringValue) : base(number, stringValue)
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
                // The raw text is kept as is; null or empty still counts as Normal, unlike the
                // numeric fields.
                Value = StringValue;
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
