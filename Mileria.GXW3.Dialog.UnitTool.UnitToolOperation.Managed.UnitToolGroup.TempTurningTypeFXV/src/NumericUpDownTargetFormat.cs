using System;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
	/// <summary>
	/// Summary description for NumericUpDownTargetFormat.
	/// </summary>
    public class NumericUpDownTargetFormat : NumericUpDown
    {
        //------------------------------------------------------------------------------
        /// <summary>
        ///     The Target number provider.
        /// </summary>
        /// <remarks>
        ///     <para>The Target number provider.  This value drives the conversion of the control's Value
        ///     property to its display text and the conversion the user-defined edit text to the Value property.</para>
        /// </remarks>
        //------------------------------------------------------------------------------
        public IFormatProvider TargetProvider
        {
            get { return this.targetProvider; }
            set { this.targetProvider = value; }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///     Overrides the ValidateEditText
        ///     method.
        /// </summary>
        /// <remarks>
        ///     <para>Parses the edit text using the Target provider and then
        ///     redisplays the resulting value.</para>
        /// </remarks>
        /// <seealso cref="TargetProvider"/>
        //------------------------------------------------------------------------------
        protected override void ValidateEditText() 
        {
            // ValidateEditText parses before it redisplays, so the shown text always comes from
            // the clamped Value.
            ParseEditTextTargetProvider();
            UpdateEditText();
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///     Overrides the UpdateEditText
        ///     method.
        /// </summary>
        /// <remarks>
        ///     <para>Parses pending user edits and then displays the Value
        ///     using the Target provider, honoring the ThousandsSeparator,
        ///     DecimalPlaces and Hexadecimal settings.</para>
        /// </remarks>
        /// <seealso cref="TargetProvider"/>
        //------------------------------------------------------------------------------
        protected override void UpdateEditText() 
        {
            // Pending typed text is parsed first so the redisplay shows the parsed value instead
            // of overwriting the user's entry with the old Value.
            if (this.UserEdit)
            {
                ParseEditTextTargetProvider();
            }
            
            // ChangingText is set before Text is assigned, so the base class treats the change as
            // programmatic rather than as a new user edit.
            this.ChangingText = true;
            
            if (!this.Hexadecimal)
            {
                string formatString = null;

                if (this.ThousandsSeparator)
                    formatString = "N";
                else
                    formatString = "F";
            
                // With DecimalPlaces 2 and ThousandsSeparator on, the format is "N2", so 12345.6
                // shows as "12,345.60" under a provider that uses a comma group separator.
                formatString += DecimalPlaces.ToString();

                this.Text = Value.ToString(formatString, TargetProvider);
            }
            else
            {
                // The cast truncates any fractional part toward zero, so 12.7 shows as "C" in
                // hexadecimal mode.
                long longValue = (long)Value;
                this.Text = longValue.ToString("X", TargetProvider);
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        ///     Parses the current displayed text for Value, using the Target provider,
        ///     and update the Value.
        /// </summary>
        /// <remarks>
        ///     <para>Parses the current displayed text for Value, using the Target provider,
        ///     and update the Value.  Hexadecimal text is parsed as base 16.
        ///     Text that cannot be parsed leaves the Value unchanged.</para>
        /// </remarks>
        //------------------------------------------------------------------------------
        protected void ParseEditTextTargetProvider() 
        {
            try 
            {
                if (!this.Hexadecimal)
                {
                    decimal newValue = decimal.Parse(this.Text, TargetProvider);
                    // Value is clamped here instead of being assigned raw, because setting
                    // NumericUpDown.Value outside Minimum..Maximum throws, and the empty catch
                    // would then leave Value unchanged.
                    Value = Check(newValue);
                }
                else
                {
                    // Hex text is read as a 32-bit signed integer, so input over 8 hex digits or
                    // beyond the Int32 range throws and leaves Value unchanged; "FFFFFFFF" parses
                    // as -1 before clamping.
                    decimal hexValue = Convert.ToDecimal(Convert.ToInt32(this.Text, 16));
                    Value = Check(hexValue);
                }
            }
            catch
            {
            }
            finally
            {
                // UserEdit is cleared even when parsing fails, so the same bad text is not parsed
                // again and the next UpdateEditText redisplays the unchanged Value.
                this.UserEdit = false;
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Checks a specified value with bounds set by Maximum and Minimum.
        /// </summary>
        /// <param name="val">A specified valued which should be checked with bound.</param>
        /// <returns>A result value which is checked with bound set by Maximum and Minimum.</returns>
        //------------------------------------------------------------------------------
        private decimal Check(decimal val)
        {
            decimal ret = val;

            // Minimum is checked first, so if Minimum exceeds Maximum the result is Maximum.
            if (ret < Minimum)
            {
                ret = Minimum;
            }
            if (ret > Maximum)
            {
                ret = Maximum;
            }

            return ret;
        }

        /// <summary>
        /// Without a provider being set, text is formatted with NumberFormat.DefaultInfo rather
        /// than the user's regional settings.
        /// </summary>
        private IFormatProvider targetProvider = NumberFormat.DefaultInfo;
    }
}
