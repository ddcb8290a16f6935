/*
 * Holds one monitored variable of a structured-text program: its name, address, data type and last
 * value, plus the code that turns raw bytes into a typed value and that value into display text.
 * SetValueBinary decodes bytes through a static table keyed by DataType, and GetValueString
 * formats the result per type. String values are cut to a length limit and their special
 * characters are escaped through a second static table. The Option passed to the constructor is
 * shared by most methods: it supplies the decimal or hex display mode, the string length limit,
 * and whether buffer/link memory may be monitored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using System.Text.RegularExpressions;
using Mileria.GXW3.WorkWindow.Program.ST.Model;

namespace Mileria.GXW3.WorkWindow.Program.ST.Monitor
{
    public class VariableMonitor
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public DataType DataType { get; set; }

        /// <summary>
        /// Raw flag kept by the CanMonitor setter; the getter adds further conditions on top of it.
        /// </summary>
        private bool m_canMonitor;
        public bool CanMonitor
        {
            get
            {
                // Setting CanMonitor to true is not enough: the address must be non-empty, the
                // type must be known, and buffer/link memory also needs the
                // MonitorBufferAndLinkMemory option to be on.
                return m_canMonitor
                    && !string.IsNullOrEmpty(this.Address)
                    && DataType.VarType_Unknown != this.DataType
                    && (!this.IsBufferLinkMemory || m_option.IsOptionEffective(Option.Type.MonitorBufferAndLinkMemory));
            }
            set
            {
                this.m_canMonitor = value;
            }
        }
        public string Address { get; set; }
        /// <summary>
        /// Filled by CalcAddressLength from DataType and StringLength.
        /// </summary>
        public uint AddressLength { get; set; }
        public bool IsLocal { get; set; }
        public bool IsBufferLinkMemory { get; set; }
        /// <summary>
        /// Declared string length; 0 means none, so only the option limit or the string itself
        /// bounds the output.
        /// </summary>
        public uint StringLength { get; set; }
        public STDYNAMIC_LABEL_INFOEX DynamicLabelInfo { get; set; }

        private Option m_option;

        public override string ToString()
        {
            return this.Name + " = " + GetValueString();
        }

        //The data size is defined in the byte size.
        public int GetValueSize()
        {
            // String and WString report 2 here, not their text length. DataType.BYTE is not
            // listed, so like Unknown it gives 0.
            int dataSize = 0;

            switch (this.DataType)
            {
                case DataType.VarType_Bool:
                case DataType.VarType_Uint:
                case DataType.VarType_Int:
                case DataType.VarType_String:
                case DataType.VarType_WString:
                case DataType.VarType_Word:
                case DataType.DeviceDataType:
                case DataType.DeviceAddress:
                    dataSize = 2;
                    break;
                case DataType.VarType_Dint:
                case DataType.VarType_Real:
                case DataType.VarType_Udint:
                case DataType.VarType_Dword:
                case DataType.VarType_Time:
                case DataType.DeviceType:
                case DataType.VarType_Timer:
                    dataSize = 4;
                    break;
                case DataType.VarType_Lreal:
                    dataSize = 8;
                    break;
                case DataType.VarType_Unknown:
                default:
                    dataSize = 0;
                    break;
            }

            return dataSize;
        }

        public void SetValueBinary(byte[] value)
        {
            // The indexer throws KeyNotFoundException for a type missing from the table.
            // Fixed-size decoders read from offset 0 in the platform's byte order, and
            // BitConverter throws ArgumentException when the array is too short.
            this.Value = m_bitConverter.Value[DataType](value);
        }


        public string GetValueString()
        {
            string result = string.Empty;

            if (this.Value == null)
            {
                // A null Value, for example before any bytes were decoded, is shown as "???".
                result = "???";
            }
            else
            {
                // Types with no case here, such as BYTE or Unknown, leave the empty string.
                switch (this.DataType)
                {
                    case DataType.VarType_Bool:
                        result = this.Value.ToString();
                        break;
                    case DataType.VarType_Int:
                    case DataType.VarType_Uint:
                    case DataType.VarType_Word:
                    case DataType.DeviceDataType:
                    case DataType.DeviceAddress:
                        result = IntegerToString(this.Value, 2);
                        break;
                    case DataType.VarType_Dint:
                    case DataType.VarType_Udint:
                    case DataType.VarType_Dword:
                    case DataType.DeviceType:
                    case DataType.VarType_Timer:
                        result = IntegerToString(this.Value, 4);
                        break;
                    case DataType.VarType_Real:
                    case DataType.VarType_Lreal:
                        result = RealToString(this.Value);
                        break;
                    case DataType.VarType_String:
                        // STRING is quoted with ' and WSTRING with ", and the chosen quote is
                        // escaped inside the text.
                        result = StringToDisplayString((string)this.Value, '\'');
                        break;
                    case DataType.VarType_WString:
                        result = StringToDisplayString((string)this.Value, '"');
                        break;
                    case DataType.VarType_Time:
                        // The unboxing cast needs a boxed int, which is what the Time decoder
                        // produces.
                        result = TimeToString((int)this.Value);
                        break;
                }
            }

            return result;
        }


        public string IntegerToString(object integer, int byteSize)
        {
            string result = string.Empty;

            // Any display mode other than Hexadecimal falls back to the value's own decimal
            // ToString.
            if (m_option.GetMonitorValueDisplayMode() != Option.MonitorValueBase.Hexadecimal)
            {
                result = integer.ToString();
            }
            else // DisplayMode == Option.MonitorValueBase.Hexadecimal
            {
                // The width is two hex digits per byte. A 2-byte value gives "{0:X4}", so ushort
                // 10 prints as "16#000A" and short -1 as "16#FFFF".
                string format = "{0:X" + (byteSize * 2).ToString() + "}";
                result = "16#" + string.Format(format, integer);
            }

            return result;
        }

        public string RealToString(object real)
        {
            string result = string.Empty;

            // The boxed value must be a double or a float, and a float is widened to double here.
            double value = (real is double) ? (double)real : (float)real;
            
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                // NaN and infinities are written with the invariant culture instead of the F3/E3
                // formats.
                result = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // F3 is used for zero or for a magnitude strictly between 0.0001 and 100000, and
                // E3 otherwise. For example 12.5 gives "12.500", while 250000 falls outside and
                // uses exponent notation.
                bool isFormatF = (0.0 == value) || (
                                  (0.0001f < value && value < 100000.0) || 
                                  (-0.0001f > value && value > -100000.0) 
                                  );
                string format = isFormatF ? "F3" : "E3";
                result = value.ToString(format, NumberFormat.DefaultInfo);
            }

            return result;
        }

        public string StringToDisplayString(string sourceStr, char terminator)
        {
            // The output length is the smallest candidate: the source length, the option limit,
            // the declared StringLength (when positive), and the index of the first NUL. For
            // example "AB\0C" with a limit of 32 becomes "AB".
            List<int> outputLengthCandidates = new List<int>() { sourceStr.Length, (int)m_option.GetStringLengthAtMonitor() };
            if (0 < StringLength && StringLength < int.MaxValue)
            {
                outputLengthCandidates.Add((int)StringLength);
            }
            
            int nullIndex = sourceStr.IndexOf('\0');
            if (0 <= nullIndex)
            {
                outputLengthCandidates.Add(nullIndex);
            }

            string result = sourceStr.Substring(0, outputLengthCandidates.Min());
            // The character class matches the chosen quote, '$', and every Unicode control
            // character. Each match is replaced with its escape, so the output can be wrapped in
            // quotes without ambiguity.
            result = Regex.Replace(result, "[" + terminator + "$\\p{Cc}]", m => EscapeControlCode(m.Value[0]));
            result = terminator + result + terminator;
            return result;
        }

        private string EscapeControlCode(char controlCode)
        {
            // Characters without a named escape become '$' plus two hex digits, for example '\x01'
            // becomes "$01".
            var map = m_escapeStringMap.Value;

            string value = string.Empty;
            bool find = map.TryGetValue(controlCode, out value);
            if (!find)
            {
                value = string.Format("${0:X2}", (ushort)controlCode);
            }

            return value;
        }

        public string TimeToString(int milliSec)
        {
            bool isNegative = milliSec < 0;
            
            // The TimeSpan keeps the sign; after the "-" is written it is negated so all parts
            // below are non-negative.
            TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0, milliSec);
            string result = "T#";

            if (isNegative)
            {
                result += "-";
                timeSpan = timeSpan.Negate();
            }

            // Units run from largest to smallest. Leading zero units are skipped, but once one
            // unit is non-zero, every later unit prints even when it is zero.
            var estimations = new List<Tuple<int, string>>();
            
            estimations.Add(new Tuple<int, string>(timeSpan.Days, "d"));
            estimations.Add(new Tuple<int, string>(timeSpan.Hours, "h"));
            estimations.Add(new Tuple<int, string>(timeSpan.Minutes, "m"));
            estimations.Add(new Tuple<int, string>(timeSpan.Seconds, "s"));

            

            bool foundValue = false;
            foreach (var estimation in estimations)
            {
                // foundValueがtrueなら、常にfalse演算が行われ結果も前回
                // と同じであるため、代入の必要はない。
                foundValue |= 0 < estimation.Item1;             
                if (foundValue)
                {                                                 
                    result += estimation.Item1 + estimation.Item2;
                }
            }

            // Milliseconds are always appended. So 3723004 ms gives "T#1h2m3s4ms", 3600000 gives
            // "T#1h0m0s0ms", and 5 gives "T#5ms".
            result += timeSpan.Milliseconds + "ms";

            return result;
        }


        public uint GetAddressLength(DataType dataType, uint stringLength = 0)
        {
            // Every type other than String and WString takes one unit.
            uint length = 1;
            if ((DataType.VarType_String == dataType) || (DataType.VarType_WString == dataType))
            {
                uint preferenceLength = m_option.GetStringLengthAtMonitor();
                // A declared length is used only if it is positive and below the option limit;
                // otherwise the limit applies.
                length = (0 < stringLength && stringLength < preferenceLength) ? (uint)stringLength : preferenceLength;

                if (DataType.VarType_String == dataType)
                {
                    // For STRING, two characters share a unit, rounded up, so 5 characters need 3
                    // units. WSTRING keeps one unit per character.
                    length = (length / 2) + ((length % 2 == 0) ? 0u : 1u);
                }
            }

            return length;
        }

        public uint CalcAddressLength()
        {
            // Stores the result in AddressLength as well as returning it.
            this.AddressLength = GetAddressLength(this.DataType, this.StringLength);
            return this.AddressLength;
        }


        public VariableMonitor(Option option)
        {
            // Most methods read m_option, so a null option makes them throw
            // NullReferenceException.
            m_option = option;
            // Starting as Unknown keeps CanMonitor false and GetValueSize at 0 until a real type
            // is set.
            DataType = DataType.VarType_Unknown;
        }


        /// <summary>
        /// Built once on first use, with thread-safe initialization (true). BYTE yields the first
        /// byte, and Unknown returns the array unchanged.
        /// </summary>
        static Lazy<Dictionary<DataType, Func<byte[], object>>> m_bitConverter = 
            new Lazy<Dictionary<DataType, Func<byte[], object>>>( () =>
                new Dictionary<DataType, Func<byte[], object>>()
                {
                    {DataType.VarType_Bool  , (o) => BitConverter.ToBoolean(      o, 0)},
                    {DataType.VarType_Int   , (o) => BitConverter.ToInt16(        o, 0)},
                    {DataType.VarType_Uint  , (o) => BitConverter.ToUInt16(       o, 0)},
                    {DataType.VarType_Dint  , (o) => BitConverter.ToInt32(        o, 0)},
                    {DataType.VarType_Udint , (o) => BitConverter.ToUInt32(       o, 0)},
                    {DataType.VarType_Real  , (o) => BitConverter.ToSingle(       o, 0)},
                    {DataType.VarType_Lreal , (o) => BitConverter.ToDouble(       o, 0)},
                    {DataType.VarType_Time  , (o) => BitConverter.ToInt32(        o, 0)},
                    {DataType.VarType_String, (o) => Encoding.Default.GetString(  o)   },
                    {DataType.VarType_WString,(o) => Encoding.Unicode.GetString(  o)   },
                    {DataType.DeviceDataType, (o) => BitConverter.ToUInt16(o, 0)},
                    {DataType.DeviceAddress, (o) => BitConverter.ToUInt16(o, 0)},
                    {DataType.DeviceType, (o) => BitConverter.ToUInt32(o, 0)},
                    {DataType.VarType_Word, (o) => BitConverter.ToUInt16(o, 0)},
                    {DataType.VarType_Timer, (o) => BitConverter.ToUInt32(o, 0)},
                    {DataType.VarType_Dword, (o) => BitConverter.ToUInt32(o, 0)},
                    {DataType.BYTE, (o) => o[0]},
                    {DataType.VarType_Unknown, (o) => o }
                }
        , true);

        /// <summary>
        /// Maps characters to their '$' escapes; it also covers '$' and both quote marks, which the
        /// regex above matches.
        /// </summary>
        private static Lazy<Dictionary<char, string>> m_escapeStringMap = 
            new Lazy<Dictionary<char, string>>(() =>
                new Dictionary<char, string>()
                {
                    {'\t', "$T"},
                    {'\r', "$R"},
                    {'\n', "$L"},
                    {'\f', "$P"},
                    {'$',  "$$"},
                    {'\'', "$'"},
                    {'"',  "$\""}
                }
            );
    }
}
