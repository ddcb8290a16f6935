/*
 * Parses an unsigned 32-bit value from decimal, hex-prefixed or binary-prefixed text through
 * Convert.ToUInt32. ConnectionParametersField inherits this parsing.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 32 bits, unsigned
    /// </summary>
    public class DWORDField : TypeField<uint>
    {
        internal DWORDField(int number, string stringValue)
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
                int fromBase = 10;

                // Check Hex
                if (target.StartsWith(FieldBase.HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    // The hex prefix is tested first, so text starting with both prefixes is read
                    // as hex.
                    target = target.Substring(FieldBase.HexPrefix.Length);
                    fromBase = 16;
                }
                // Check binary
                else if (target.StartsWith(FieldBase.BinPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    target = target.Substring(FieldBase.BinPrefix.Length);
                    fromBase = 2;
                }
                try
                {
                    // Convert throws on bad digits or on values above 4294967295. The inner catch
                    // turns that into FileParseError, so only other failures reach the outer
                    // SystemError. For example, a binary-prefixed 101 gives 5.
                    this.Value = Convert.ToUInt32(target, fromBase);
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
    }
}
