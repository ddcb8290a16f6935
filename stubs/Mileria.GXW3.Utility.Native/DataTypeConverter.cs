// Stand-in for the native utility engine's static data type converter
// (Mileria.GXW3.Utility.Native.StaticConverter.DataType): converts between data type names, ids
// and array bounds. Names are the elementary type keywords, optionally followed by array bounds
// "(s..e)" or "(s1..e1,s2..e2)"; the IEC form is "ARRAY [s..e] OF TYPE".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.StaticConverter.DataType
{
    /// <summary>The native converter object (stateless: every call works from its arguments).</summary>
    public struct IDataTypeConverter
    {
        public int unused;
    }

    public static unsafe class DataTypeConverterNative
    {
        // Ids as the domain's DataType enum numbers them (VarType_Bool = 1 ...).
        private static readonly string[] s_names =
        {
            null, "BOOL", "WORD", "DWORD", "INT", "DINT", "REAL", "LREAL", "TIME", "STRING", "WSTRING",
            "POINTER", "TIMER", "COUNTER", "LCOUNTER", "RETENTIVE_TIMER", "LRETENTIVE_TIMER", "LTIMER",
        };

        private static readonly Regex s_array = new Regex(@"^\s*([A-Za-z_]+)\s*\(([^)]*)\)\s*$");
        private static readonly Regex s_iecArray = new Regex(@"^\s*ARRAY\s*\[([^\]]*)\]\s*OF\s+([A-Za-z_]+)\s*$", RegexOptions.IgnoreCase);

        public static IDataTypeConverter* Create()
        {
            return (IDataTypeConverter*)CppHeap.New((uint)sizeof(IDataTypeConverter));
        }

        public static void Delete(IDataTypeConverter* converter)
        {
            CppHeap.Free(converter);
        }

        /// <summary>Id of the element type of a name, 0 when the name is no known type.</summary>
        public static ulong NameToId(IDataTypeConverter* converter, string name)
        {
            string baseName = BaseName(name);
            int index = baseName == null ? -1 : Array.IndexOf(s_names, baseName);
            return index > 0 ? (ulong)index : 0UL;
        }

        /// <summary>Name of an id, empty when the id is unknown.</summary>
        public static string IdToName(IDataTypeConverter* converter, ulong id)
        {
            return id > 0 && id < (ulong)s_names.Length ? s_names[id] : string.Empty;
        }

        /// <summary>The name in its normal form (upper-case keyword, bounds without blanks), empty when unknown.</summary>
        public static string NameToName(IDataTypeConverter* converter, string name)
        {
            if (NameToId(converter, name) == 0)
            {
                return string.Empty;
            }
            string baseName = BaseName(name);
            Match m = s_array.Match(name ?? string.Empty);
            return m.Success ? baseName + "(" + Regex.Replace(m.Groups[2].Value, @"\s", string.Empty) + ")" : baseName;
        }

        /// <summary>"ARRAY [s..e] OF T" (or a plain keyword) to the name form, empty when unknown.</summary>
        public static string IecNameToName(IDataTypeConverter* converter, string name)
        {
            Match m = s_iecArray.Match(name ?? string.Empty);
            return NameToName(converter, m.Success ? m.Groups[2].Value + "(" + m.Groups[1].Value + ")" : name);
        }

        /// <summary>Start (or end) number of each array dimension; -1 for a dimension that does not parse.</summary>
        public static List<long> Bounds(IDataTypeConverter* converter, string name, bool start, bool withoutInvalid)
        {
            var result = new List<long>();
            Match m = s_array.Match(name ?? string.Empty);
            if (!m.Success)
            {
                return result;
            }
            foreach (string dimension in m.Groups[2].Value.Split(','))
            {
                string[] range = dimension.Split(new[] { ".." }, StringSplitOptions.None);
                long value;
                if (range.Length == 2 && long.TryParse(range[start ? 0 : 1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    result.Add(value);
                }
                else if (!withoutInvalid)
                {
                    result.Add(-1);
                }
            }
            return result;
        }

        private static string BaseName(string name)
        {
            if (name == null)
            {
                return null;
            }
            Match m = s_array.Match(name);
            return (m.Success ? m.Groups[1].Value : name.Trim()).ToUpperInvariant();
        }
    }
}
