using System;
using System.Globalization;

namespace Common.Utility
{
    /// <summary>An IPv4 address typed as "a.b.c.d" in the parameter screens.</summary>
    public class IPAddress
    {
        public IPAddress(int octet1, int octet2, int octet3, int octet4)
        {
            Octet1 = octet1; Octet2 = octet2; Octet3 = octet3; Octet4 = octet4;
        }

        public int Octet1 { get; }
        public int Octet2 { get; }
        public int Octet3 { get; }
        public int Octet4 { get; }

        /// <summary>Reads "a.b.c.d" (decimal octets); throws FormatException when it is not four numbers.</summary>
        public static IPAddress Parse(string text)
        {
            var parts = (text ?? string.Empty).Split('.');
            if (parts.Length != 4) throw new FormatException("An IP address has four octets: " + text);
            var octets = new int[4];
            for (int i = 0; i < 4; i++)
                octets[i] = int.Parse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            return new IPAddress(octets[0], octets[1], octets[2], octets[3]);
        }

        /// <summary>True when the text holds no address at all: empty, or only the dots and blanks
        /// of an empty address box (<paramref name="type"/> 1: "a.b.c.d" form).</summary>
        public static bool EmptyParse(string text, uint type)
            => string.IsNullOrEmpty(text) || text.Replace(".", string.Empty).Trim().Length == 0;

        /// <summary>Each octet lies in 0 to 255.</summary>
        public bool CheckOctetValue()
            => InByte(Octet1) && InByte(Octet2) && InByte(Octet3) && InByte(Octet4);

        private static bool InByte(int value) => 0 <= value && value <= 255;

        /// <summary>-1, 0 or 1 as this address sorts before, equal to or after the other.</summary>
        public int Compare(IPAddress other)
        {
            int[] a = { Octet1, Octet2, Octet3, Octet4 }, b = { other.Octet1, other.Octet2, other.Octet3, other.Octet4 };
            for (int i = 0; i < 4; i++)
                if (a[i] != b[i]) return a[i] < b[i] ? -1 : 1;
            return 0;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", Octet1, Octet2, Octet3, Octet4);
    }
}
