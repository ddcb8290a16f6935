using System;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    public static class IntegerExtension
    {
        /// <summary>
        /// Parses hexadecimal text without a "0x" prefix, so "1F" gives 31, while invalid or null
        /// text gives 0.
        /// </summary>
        public static ulong ToULong(this string s)
        {
            ulong retVal = 0;
            ulong.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out retVal);
            return retVal;
        }

        public static uint ToUInt(this string s)
        {
            uint retVal = 0;
            uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out retVal);
            return retVal;
        }

        /// <summary>
        /// Parses decimal text; when parsing fails, TryParse sets the output to 0 and that value is
        /// returned.
        /// </summary>
        public static int ToInt(this string s)
        {
            int retVal = -1;
            int.TryParse(s, out retVal);
            return retVal;
        }

        public static long ToLong(this string s)
        {
            long retVal = -1;
            long.TryParse(s, out retVal);
            return retVal;
        }

        /// <summary>
        /// Pads to 16 upper-case hex digits, so 255 becomes "00000000000000FF", a form ToULong
        /// reads back.
        /// </summary>
        public static string ToHexString(this ulong n)
        {
            return n.ToString("X16");
        }

        public static string ToHexString(this uint n)
        {
            return n.ToString("X8");
        }
    }
}
