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
    }
}
