// Stand-in for the maker's native device server (the symbol position engine's analyser of device
// names such as "D100", "X1F", "D0.F", "D10Z2", "@D0", "#M5", "K10"): splits a name into its kind,
// symbol, number, bit index and index device. Names it does not recognise give null.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Entity.Native
{
    /// <summary>The parts of one device name.</summary>
    public sealed class DeviceName
    {
        public string Name;
        /// <summary>Base 16 numbered devices (X, Y, B, W, ...) 1, others -1.</summary>
        public int Radix = -1;
        public int Kind;
        public bool IsLocal;
        public bool IsIndirect;
        public int BitIndex = -1;
        public string Symbol = string.Empty;
        public long Number;
        public string IndexSymbol;
        public long IndexNumber;
    }

    public static class DeviceNameAnalyzer
    {
        // Kinds as the managed DeviceKinds numbers them.
        private const int NumericConstant = 1, Bit = 4, Word = 5, TC = 6, Index = 7, Pointer = 9;

        private static readonly Regex s_device = new Regex(
            @"^(?<pre>[@#]?)(?<sym>SM|SB|SD|SW|DX|DY|ZR|LZ|ST|LT|LC|X|Y|M|L|F|V|B|S|D|W|R|T|C|Z|P|I)(?<no>[0-9A-F]+)(\.(?<bit>[0-9A-F]))?(Z(?<z>[0-9]+))?$",
            RegexOptions.CultureInvariant);

        private static readonly Regex s_constant = new Regex(@"^(K-?[0-9]+|H[0-9A-F]+)$", RegexOptions.CultureInvariant);

        public static DeviceName Analyze(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            string name = text.Trim().ToUpperInvariant();
            if (s_constant.IsMatch(name))
            {
                bool hex = name[0] == 'H';
                return new DeviceName { Name = name, Kind = NumericConstant, Radix = hex ? 1 : -1, Symbol = name.Substring(0, 1),
                    Number = long.Parse(name.Substring(1), hex ? NumberStyles.HexNumber : NumberStyles.Integer, CultureInfo.InvariantCulture) };
            }
            Match m = s_device.Match(name);
            if (!m.Success)
            {
                return null;
            }
            string symbol = m.Groups["sym"].Value;
            bool hexNumbered = Array.IndexOf(new[] { "X", "Y", "B", "W", "SB", "SW", "DX", "DY" }, symbol) >= 0;
            long number;
            if (!long.TryParse(m.Groups["no"].Value, hexNumbered ? NumberStyles.HexNumber : NumberStyles.None, CultureInfo.InvariantCulture, out number))
            {
                return null;
            }
            var result = new DeviceName
            {
                Name = name,
                Radix = hexNumbered ? 1 : -1,
                Kind = KindOf(symbol),
                IsIndirect = m.Groups["pre"].Value == "@",
                IsLocal = m.Groups["pre"].Value == "#",
                Symbol = symbol,
                Number = number,
            };
            if (m.Groups["bit"].Success)
            {
                result.BitIndex = int.Parse(m.Groups["bit"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            if (m.Groups["z"].Success)
            {
                result.IndexSymbol = "Z";
                result.IndexNumber = long.Parse(m.Groups["z"].Value, CultureInfo.InvariantCulture);
            }
            return result;
        }

        private static int KindOf(string symbol)
        {
            switch (symbol)
            {
                case "D": case "W": case "R": case "ZR": case "SD": case "SW":
                    return Word;
                case "T": case "C": case "ST": case "LT": case "LC":
                    return TC;
                case "Z": case "LZ":
                    return Index;
                case "P": case "I":
                    return Pointer;
                default:
                    return Bit;
            }
        }
    }
}
