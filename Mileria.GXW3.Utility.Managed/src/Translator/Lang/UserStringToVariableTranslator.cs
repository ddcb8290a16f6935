/*
 * Provides a forward-only cursor over an array of string tokens with typed readers, plus a fixed
 * mapping from older type id strings to VariableType. Each reader consumes one token and parses
 * it. Peek, Skip and SkipIf let a parser look ahead or step over an expected marker.
 */
using System;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    public class PositionedToken
    {
        private int Index;
        private string[] Strings;
        
        public PositionedToken(string[] ss)
        {
            Strings = ss;
            Index = 0;
        }

        /// <summary>
        /// Returns the current token and advances; callers must check IsEnd first, because reading
        /// past the array throws IndexOutOfRangeException.
        /// </summary>
        internal string Get()
        {
            return Strings[Index++];
        }

        internal string Peek()
        {
            return Strings[Index];
        }

        internal void Skip()
        {
            Index++;
        }

        /// <summary>
        /// Advances only on an exact, case-sensitive match; otherwise the position stays where it
        /// was.
        /// </summary>
        internal bool SkipIf(string s)
        {
            if (s.Equals(Strings[Index]))
            {
                Index++;
                return true;
            }
            return false;
        }

        internal bool GetAsBool()
        {
            return Boolean.Parse(Get());
        }

        internal int GetAsInt()
        {
            // The integer readers call Parse without a format provider, so the current culture
            // applies, and an out-of-range value throws OverflowException.
            return Int32.Parse(Get());
        }

        internal uint GetAsUInt()
        {
            return UInt32.Parse(Get());
        }

        internal short GetAsShort()
        {
            return Int16.Parse(Get());
        }

        internal ushort GetAsUShort()
        {
            return UInt16.Parse(Get());
        }

        internal long GetAsLong()
        {
            return Int64.Parse(Get());
        }

        internal ulong GetAsULong()
        {
            return UInt64.Parse(Get());
        }

        /// <summary>
        /// The token is hex holding the raw 32-bit IEEE pattern, and its bits are reinterpreted
        /// rather than converted: 3F800000 yields 1.0f.
        /// </summary>
        internal float GetAsFloat()
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(Int32.Parse(Get(), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo)), 0);
        }

        /// <summary>
        /// The 64-bit version of the same rule: 3FF0000000000000 yields 1.0.
        /// </summary>
        internal double GetAsDouble()
        {
            return BitConverter.Int64BitsToDouble(Int64.Parse(Get(), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo));
        }

        internal bool IsEnd()
        {
            return (Index >= Strings.Count());
        }

        public override string ToString()
        {
            return "[" + Index.ToString() + "/" + Strings.Count().ToString() + ":" + Peek() + "]";
        }
    }

    /// <summary>
    /// Matching is exact and case-sensitive; any other string, null included, throws
    /// TranslatorException.
    /// </summary>
    class IdStringToVariableTypeOldTranslator
    {
        public VariableType Translate(string s)
        {
            switch (s)
            {
                case "BOOL":
                    return VariableType.BOOL;

                case "INT":
                    return VariableType.INT;

                case "DINT":
                    return VariableType.DINT;

                case "REAL":
                    return VariableType.REAL;

                case "String":
                    return VariableType.STRING;

                case "UnicodeString":
                    return VariableType.WSTRING;

                case "Pointer":
                    return VariableType.POINTER;

                case "DT":
                    return VariableType.DATE;

                case "TM":
                    return VariableType.TIME;

                case "FB":
                    return VariableType.FB;

                default:
                    throw new TranslatorException();
            }
        }
    }
}
