// Stand-in for the maker's native device/label memory area engine behind part 168's
// DeviceLabelMemoryAreaControllerProxy: the native structs the proxy fills (laid out at the byte
// offsets the proxy writes) and the engine's calculations on them. The project data it reads (label
// sizes of the program files, the highest device point the programs use) is kept in memory as it
// is recorded; every answer is computed from the structs and that data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Parameter.Native.SimpleSetting.DeviceLabel
{
    /// <summary>Label area size and latch label area size.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = 16)]
    public struct ST_LABEL_DATA_COLLECTION
    {
        public long LabelAreaSize;
        public long LatchLabelAreaSize;
    }

    /// <summary>A device area: its size, point totals and device list (36 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = 36)]
    public struct ST_DEVICE_DATA_COLLECTION
    {
        public long DeviceAreaSize;
        public long TotalDevicePointSize;
        public long TotalLatchDevicePointSize;
        public std.DeviceDataVector DeviceList;
    }

    /// <summary>Area types, label collection at byte 8, high area at 24, low area at 60.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = 96)]
    public struct ST_DEVICE_LABEL_MEMORY_AREA_DATA
    {
        public int LatchLabelAreaType;
        public int LabelUseDeviceAreaType;
        public ST_LABEL_DATA_COLLECTION Label;
        public ST_DEVICE_DATA_COLLECTION High;
        public ST_DEVICE_DATA_COLLECTION Low;
    }

    [StructLayout(LayoutKind.Sequential, Size = 2)]
    public struct ST_AUTO_ADJUST_RESULT_DATA
    {
        public byte bIncreaseType;
        public byte bExceedThreshould;
    }

    /// <summary>One latch range of a device.</summary>
    public sealed class NativeLatchDevice
    {
        public uint BeginPoint;
        public uint Points;
        public bool Latch;
    }

    /// <summary>One device of a device list.</summary>
    public sealed class NativeDevice
    {
        public uint DeviceCode;
        public uint Points;
        public List<NativeLatchDevice> Latches = new List<NativeLatchDevice>();
    }

    public static class DeviceLabelMemoryAreaEngine
    {
        public const uint ADJUST_OK = 0u;
        public const uint ADJUST_NG = 1u;

        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, List<NativeDevice>> s_lists = new Dictionary<int, List<NativeDevice>>();
        private static readonly Dictionary<Tuple<int, ulong>, Tuple<ulong, ulong>> s_fileLabelSizes = new Dictionary<Tuple<int, ulong>, Tuple<ulong, ulong>>();
        private static readonly Dictionary<uint, uint> s_usedMaxPoint = new Dictionary<uint, uint>();
        private static readonly HashSet<IntPtr> s_services = new HashSet<IntPtr>();
        private static int s_nextList;

        public static bool Open(IntPtr impl)
        {
            lock (s_lock) { if (impl != IntPtr.Zero) s_services.Add(impl); return impl != IntPtr.Zero; }
        }

        /// <summary>Stores a device list and returns its handle for a std.DeviceDataVector.</summary>
        public static int StoreList(List<NativeDevice> devices)
        {
            lock (s_lock) { s_lists[++s_nextList] = devices; return s_nextList; }
        }

        public static List<NativeDevice> List(std.DeviceDataVector list)
        {
            lock (s_lock) { List<NativeDevice> l; return s_lists.TryGetValue(list.Handle, out l) ? l : new List<NativeDevice>(); }
        }

        public static void ReleaseList(std.DeviceDataVector list)
        {
            lock (s_lock) { s_lists.Remove(list.Handle); }
        }

        /// <summary>Records the label sizes the project's file (kind, element) uses.</summary>
        public static void SetFileDataLabelSize(int kind, ulong elementId, ulong labelSize, ulong latchLabelSize)
        {
            lock (s_lock) { s_fileLabelSizes[Tuple.Create(kind, elementId)] = Tuple.Create(labelSize, latchLabelSize); }
        }

        public static bool GetFileDataLabelSize(int kind, ulong elementId, out ulong labelSize, out ulong latchLabelSize)
        {
            lock (s_lock)
            {
                Tuple<ulong, ulong> s;
                bool found = s_fileLabelSizes.TryGetValue(Tuple.Create(kind, elementId), out s);
                labelSize = found ? s.Item1 : 0ul;
                latchLabelSize = found ? s.Item2 : 0ul;
                return found;
            }
        }

        /// <summary>Records the highest device point (exclusive) the programs use of a device.</summary>
        public static void SetUsedMaxDevicePoint(uint deviceCode, uint point)
        {
            lock (s_lock) { s_usedMaxPoint[deviceCode] = point; }
        }

        public static uint UsedMaxDevicePoint(uint deviceCode)
        {
            lock (s_lock) { uint p; return s_usedMaxPoint.TryGetValue(deviceCode, out p) ? p : 0u; }
        }

        /// <summary>Sums the device points and the latched points of the area's device list.</summary>
        public static unsafe void CalcTotalDevicePointSize(ST_DEVICE_DATA_COLLECTION* area)
        {
            List<NativeDevice> devices = List(area->DeviceList);
            area->TotalDevicePointSize = devices.Sum(d => (long)d.Points);
            area->TotalLatchDevicePointSize = devices.SelectMany(d => d.Latches).Where(l => l.Latch).Sum(l => (long)l.Points);
        }

        /// <summary>The label and latch label area left after the used sizes (negative when short).</summary>
        public static unsafe bool GetFreeLabelArea(ulong usedLabel, ulong usedLatchLabel, ST_LABEL_DATA_COLLECTION* label, out double freeLabel, out double freeLatchLabel)
        {
            freeLabel = (double)(ulong)label->LabelAreaSize - usedLabel;
            freeLatchLabel = (double)(ulong)label->LatchLabelAreaSize - usedLatchLabel;
            return true;
        }

        /// <summary>
        /// Sets the area to the used size plus the threshold share of the current size, rounded up
        /// to 1K. ADJUST_NG (area unchanged, bExceedThreshould set) when that passes the limit.
        /// </summary>
        public static unsafe uint AdjustArea(ref long areaSize, ulong used, uint threshold, ulong upperLimit, ST_AUTO_ADJUST_RESULT_DATA* result)
        {
            ulong old = (ulong)areaSize;
            ulong wanted = used + (ulong)Math.Ceiling(old * (threshold / 100.0));
            wanted = (wanted + 1023ul) / 1024ul * 1024ul;
            result->bIncreaseType = (byte)(wanted > old ? 1 : 0);
            result->bExceedThreshould = (byte)(wanted > upperLimit ? 1 : 0);
            if (wanted > upperLimit)
            {
                return ADJUST_NG;
            }
            areaSize = (long)wanted;
            return ADJUST_OK;
        }
    }
}
