// Stand-in for the maker's native online operation engine that part 153's proxies drive. It does not
// talk to a controller: each service object the bus hands a proxy is opened as a numbered session
// holding one simulated controller's state in memory (run status, drives with their files and label
// data, buffer memory, device values, registered conditioned device tests, the scan time step list,
// the open dialogs), and every call reads or changes that state.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation
{
    public sealed class OnlineSession
    {
        /// <summary>Return code of a call that succeeded.</summary>
        public const int Ok = 0;
        /// <summary>Return code of a call whose argument (drive, device, file, entry) is not known.</summary>
        public const int NotFound = 1;

        public int GroupId = -1;
        public int ConnectionId = -1;
        public ushort RunStatus;
        public int SupportStatus;
        public readonly Dictionary<string, int> Modes = new Dictionary<string, int>();
        public readonly Dictionary<int, List<string>> DriveFiles = new Dictionary<int, List<string>>();
        public readonly Dictionary<int, string> DriveLabels = new Dictionary<int, string>();
        public readonly Dictionary<ushort, byte[]> BufferMemory = new Dictionary<ushort, byte[]>();
        public readonly Dictionary<string, ulong> Devices = new Dictionary<string, ulong>(StringComparer.OrdinalIgnoreCase);
        public readonly List<KeyValuePair<string, object>> CondDeviceTests = new List<KeyValuePair<string, object>>();
        public readonly List<object> StepDeviceList = new List<object>();
        public readonly HashSet<string> OpenDialogs = new HashSet<string>();
        public readonly Dictionary<uint, string> GraphWindows = new Dictionary<uint, string>();
        public bool LoggingMode;
        public bool OfflineMonitoring;
        public string CpuName = string.Empty;
        /// <summary>The X/Y devices forced ON (true) or OFF (false), in the order registered.</summary>
        /// <summary>Records kept under a name (the safety CPU's file records and histories, the connection route).</summary>
        public readonly Dictionary<string, object> Records = new Dictionary<string, object>();
        public readonly List<KeyValuePair<string, bool>> ForcedDevices = new List<KeyValuePair<string, bool>>();

        /// <summary>Remembers a connection's group and id; 0 on success.</summary>
        public int Connect(int groupId, int cnctId)
        {
            GroupId = groupId;
            ConnectionId = cnctId;
            return Ok;
        }

        /// <summary>A setting kept under its name (operation modes, parameters, file list type).</summary>
        public int SetMode(string name, int value)
        {
            Modes[name] = value;
            return Ok;
        }

        public int GetMode(string name)
        {
            int value;
            return Modes.TryGetValue(name, out value) ? value : 0;
        }

        public List<string> Files(int drive)
        {
            List<string> files;
            if (!DriveFiles.TryGetValue(drive, out files))
            {
                files = new List<string>();
                DriveFiles.Add(drive, files);
            }
            return files;
        }

        /// <summary>Formats a drive: its files and label data are gone.</summary>
        public int FormatDrive(int drive)
        {
            DriveFiles.Remove(drive);
            DriveLabels.Remove(drive);
            return Ok;
        }

        /// <summary>Clears the device memory; the registered conditioned device tests stay.</summary>
        public int ClearDevices()
        {
            Devices.Clear();
            return Ok;
        }

        public int ReadBuffer(ushort ioNumber, int offset, int size, byte[] data)
        {
            byte[] memory;
            if (!BufferMemory.TryGetValue(ioNumber, out memory) || offset < 0 || offset + size > memory.Length)
            {
                return NotFound;
            }
            Array.Copy(memory, offset, data, 0, size);
            return Ok;
        }

        public void WriteDevice(string device, ulong value)
        {
            Devices[device] = value;
        }

        /// <summary>Registers or replaces a conditioned device test under its key.</summary>
        public void RegisterCondTest(string key, object entry)
        {
            int index = CondDeviceTests.FindIndex(e => e.Key == key);
            if (index < 0)
            {
                CondDeviceTests.Add(new KeyValuePair<string, object>(key, entry));
            }
            else
            {
                CondDeviceTests[index] = new KeyValuePair<string, object>(key, entry);
            }
        }

        public bool FreeCondTest(string key)
        {
            return CondDeviceTests.RemoveAll(e => e.Key == key) > 0;
        }
    }

    public static class OnlineOperationEngine
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<uint, OnlineSession> s_sessions = new Dictionary<uint, OnlineSession>();
        private static uint s_next = 1;

        /// <summary>Opens a session on the service object at <paramref name="service"/>; 0 for a null address.</summary>
        public static uint Open(IntPtr service)
        {
            if (service == IntPtr.Zero)
            {
                return 0u;
            }
            lock (s_lock)
            {
                uint handle = s_next++;
                s_sessions.Add(handle, new OnlineSession());
                return handle;
            }
        }

        public static void Release(uint handle)
        {
            lock (s_lock)
            {
                s_sessions.Remove(handle);
            }
        }

        /// <summary>The session behind a handle; null once released.</summary>
        public static OnlineSession Get(uint handle)
        {
            lock (s_lock)
            {
                OnlineSession session;
                return s_sessions.TryGetValue(handle, out session) ? session : null;
            }
        }
    }
}
