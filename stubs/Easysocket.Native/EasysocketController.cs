// Stand-in for the controller that the native socket library (ESCommunicationW / ESSpecialUnitW /
// ESSystemW) reaches over the network. No socket is opened: each controller is a block of memory
// kept in this process, keyed by host address. Only the address named by the setting
// "Easysocket.ControllerAddress" (app.config appSettings or the environment variable
// EASYSOCKET_CONTROLLER_ADDRESS; 127.0.0.1 when unset) answers; any other address fails to open.
using System;
using System.Collections.Generic;
using System.Configuration;

public static class EasysocketController
{
    public const int SUCCESS = 0;
    public const int FAIL = 1;
    public const int OBJECT_ACCESS = 268435468;
    public const int SIM3_NUM_NOT_MATCH = 268435543;

    private static readonly object s_lock = new object();
    private static readonly Dictionary<string, Dictionary<int, byte[]>> s_memory = new Dictionary<string, Dictionary<int, byte[]>>();

    public static string ControllerAddress
    {
        get
        {
            string address = Environment.GetEnvironmentVariable("EASYSOCKET_CONTROLLER_ADDRESS");
            if (string.IsNullOrEmpty(address))
            {
                address = ConfigurationManager.AppSettings["Easysocket.ControllerAddress"];
            }
            return string.IsNullOrEmpty(address) ? "127.0.0.1" : address;
        }
    }

    public static bool Reachable(string host)
    {
        return string.Equals(host, ControllerAddress, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Copies size bytes of the unit's buffer memory from word address on.</summary>
    public static byte[] Read(string host, int unit, int address, int size)
    {
        lock (s_lock)
        {
            byte[] buffer = Buffer(host, unit, address * 2 + size);
            byte[] data = new byte[size];
            Array.Copy(buffer, address * 2, data, 0, size);
            return data;
        }
    }

    public static void Write(string host, int unit, int address, byte[] data, int size)
    {
        lock (s_lock)
        {
            byte[] buffer = Buffer(host, unit, address * 2 + size);
            Array.Copy(data, 0, buffer, address * 2, size);
        }
    }

    private static byte[] Buffer(string host, int unit, int length)
    {
        Dictionary<int, byte[]> units;
        if (!s_memory.TryGetValue(host, out units))
        {
            units = new Dictionary<int, byte[]>();
            s_memory[host] = units;
        }
        byte[] buffer;
        if (!units.TryGetValue(unit, out buffer) || buffer.Length < length)
        {
            byte[] grown = new byte[Math.Max(length, 0x10000)];
            if (buffer != null)
            {
                Array.Copy(buffer, grown, buffer.Length);
            }
            buffer = grown;
            units[unit] = buffer;
        }
        return buffer;
    }
}
