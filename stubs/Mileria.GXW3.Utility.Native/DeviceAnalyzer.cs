// Stand-in for the native utility engine's device analyzer (Mileria.GXW3.Utility.Native.DeviceAnalyzer):
// the one analyzer object of the process, handed out by GetInstance.
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.DeviceAnalyzer
{
    /// <summary>The native device analyzer object.</summary>
    public struct IDeviceAnalyzer
    {
        public int unused;
    }

    public static unsafe class CDeviceAnalyzerNative
    {
        private static IDeviceAnalyzer* s_instance;
        private static readonly object s_lock = new object();

        /// <summary>The process-wide analyzer, created on first call.</summary>
        public static IDeviceAnalyzer* GetInstance()
        {
            lock (s_lock)
            {
                if (s_instance == null)
                {
                    s_instance = (IDeviceAnalyzer*)CppHeap.New((uint)sizeof(IDeviceAnalyzer));
                }
                return s_instance;
            }
        }

        private static readonly System.Text.RegularExpressions.Regex s_hexDevice = new System.Text.RegularExpressions.Regex(
            "^(X|Y|B|W|SB|SW|DX|DY)[0-9A-F]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        private static readonly System.Text.RegularExpressions.Regex s_decDevice = new System.Text.RegularExpressions.Regex(
            "^(SM|SD|M|L|F|V|D|R|ZR|Z|LZ|T|ST|C|LT|LST|LC|TN|TS|TC|STN|STS|STC|CN|CS|CC|LTN|LTS|LTC|LSTN|LSTS|LSTC|LCN|LCS|LCC|FX|FY|FD)[0-9]+$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// True when str names a device: a device letter followed by its number, hexadecimal for
        /// the X, Y, B, W, SB, SW, DX and DY devices and decimal for the others.
        /// </summary>
        public static bool IsDeviceString(IDeviceAnalyzer* analyzer, string str)
        {
            return !string.IsNullOrEmpty(str) && (s_hexDevice.IsMatch(str) || s_decDevice.IsMatch(str));
        }
    }
}
