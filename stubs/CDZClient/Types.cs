// Stand-in for the native DZ client library (its platform manager, its client objects and the
// project identifier) that GalleRex.Elvivia's CDZClientlib drives through native pointers. The
// library talks to the controller and its intelligent units; here the units' buffer memory and the
// CPU's devices are kept in this process, so what is written reads back. No unit runs commands.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>The client library's platform manager (one per attached process).</summary>
public struct CDZClientManager { public int CodePage; }

/// <summary>A client connection opened on a project.</summary>
public struct CDZClient { public int PlcType; }

/// <summary>Project identifier: an 8-byte main id followed by ten 4-byte sub ids (48 bytes).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct STOBJECTID
{
    public long MainID;
    public fixed int SubID[10];
}

namespace GalleRex.Elvivia
{
    /// <summary>The exported functions of the native client, working on in-process memory.</summary>
    public static unsafe class NativeMethods
    {
        /// <summary>Buffer memory of each intelligent unit by its I/O number, 64 K words each.</summary>
        private static readonly Dictionary<int, ushort[]> UnitMemory = new Dictionary<int, ushort[]>();
        /// <summary>CPU device values by device name ("X20", ...).</summary>
        private static readonly Dictionary<string, uint> Devices = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase);
        /// <summary>PLC types the client supports, with their extended series type.</summary>
        private static readonly Dictionary<int, int> SupportedPlcTypes = new Dictionary<int, int> { { 0x0041, 1 }, { 0x0042, 1 }, { 0x0043, 1 }, { 0x0044, 1 }, { 0x0048, 2 }, { 0x0049, 2 } };

        private static T* Allocate<T>(T value) where T : unmanaged { var p = (T*)Marshal.AllocHGlobal(sizeof(T)); *p = value; return p; }

        public static void Free(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }

        public static CDZClientManager* CDZClientManager_InitializePlatform(int codePage) => Allocate(new CDZClientManager { CodePage = codePage });

        public static uint CDZClientManager_TerminatePlatform(CDZClientManager* manager) { Free(manager); return 0; }

        /// <summary>Non-zero when the PLC type is supported; its extended series type is written out.</summary>
        public static int CDZClientManager_IsSupportPLCType(CDZClientManager* manager, int plcType, int* plcSeriesExType)
        {
            if (!SupportedPlcTypes.TryGetValue(plcType, out int series)) return 0;
            *plcSeriesExType = series;
            return 1;
        }

        public static STOBJECTID* STOBJECTID_Create() { var id = Allocate(new STOBJECTID { MainID = DateTime.Now.Ticks }); return id; }

        public static CDZClient* CDZClient_Create(CDZClientManager* manager, STOBJECTID* projectId, int plcType) =>
            manager == null || projectId == null ? null : Allocate(new CDZClient { PlcType = plcType });

        private static ushort[] Unit(int ioNumber)
        {
            lock (UnitMemory)
            {
                if (!UnitMemory.TryGetValue(ioNumber, out var memory)) UnitMemory[ioNumber] = memory = new ushort[0x10000];
                return memory;
            }
        }

        /// <summary>Reads count words of a unit's buffer memory from address; false if out of range.</summary>
        public static bool CDZClient_ReadBufferMemory(CDZClient* client, int ioNumber, int address, int count, ushort* data)
        {
            if (client == null || address < 0 || count < 0 || address + count > 0x10000) return false;
            var memory = Unit(ioNumber);
            lock (memory) for (int i = 0; i < count; i++) data[i] = memory[address + i];
            return true;
        }

        public static bool CDZClient_WriteBufferMemory(CDZClient* client, int ioNumber, int address, int count, ushort* data)
        {
            if (client == null || address < 0 || count < 0 || address + count > 0x10000) return false;
            var memory = Unit(ioNumber);
            lock (memory) for (int i = 0; i < count; i++) memory[address + i] = data[i];
            return true;
        }

        /// <summary>Reads count consecutive bit devices starting at the named one (X20, X21, ...).</summary>
        public static bool CDZClient_ReadDevice(CDZClient* client, string device, int count, uint* data)
        {
            if (client == null || device.Length < 2) return false;
            int start;
            try { start = Convert.ToInt32(device.Substring(1), 16); } catch (FormatException) { return false; }
            lock (Devices) for (int i = 0; i < count; i++) data[i] = Devices.TryGetValue(device[0] + (start + i).ToString("X"), out uint v) ? v : 0;
            return true;
        }
    }
}
