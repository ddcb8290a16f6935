/*
 * Parses the field's text into an unsigned 16-bit value. The base is 16 after the hex prefix, 2
 * after the binary prefix, and 10 otherwise.
 */
using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class WORDField : TypeField<ushort>
    {
        internal WORDField(int number, string stringValue) : base(number, stringValue)
        {
        }

        internal override ParseState Parse()
        {
            try
            {
                if (string.IsNullOrEmpty(this.StringValue))
                {
                    return ParseState.SystemError;
                }

                string workString = this.StringValue;
                int nFromBase = 10;
                // The hex prefix is checked before the binary one, and both prefix matches ignore
                // case.
                if (workString.StartsWith(HexPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    // 16進数文字列
                    workString = workString.Substring(HexPrefix.Length);
                    nFromBase = 16;
                }
                else if (workString.StartsWith(BinPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    // 2進数文字列
                    workString = workString.Substring(BinPrefix.Length);
                    nFromBase = 2;
                }
                
                // Convert.ToUInt16 throws on text that is invalid in the chosen base or too large
                // for 16 bits. For example, binary digits 1010 give 10, but seventeen binary 1s
                // overflow. All such failures become FileParseError; empty text has already
                // returned SystemError.
                try
                {
                    this.Value = Convert.ToUInt16(workString, nFromBase);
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
