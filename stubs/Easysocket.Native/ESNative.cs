// Stand-in for the native socket library's objects as the C++/CLI adapters (036) hold them:
// unmanaged structs reached through pointers. Each struct carries a handle into a table of
// managed session state kept in this process; the controller itself is EasysocketController.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public struct IUnknown
{
    public int Handle;
}

internal static class ESHandles
{
    private static readonly Dictionary<int, object> s_objects = new Dictionary<int, object>();
    private static int s_next;

    public static unsafe T* Create<T>(object state) where T : unmanaged
    {
        lock (s_objects)
        {
            int handle = ++s_next;
            s_objects[handle] = state;
            T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *(int*)p = handle;
            return p;
        }
    }

    public static unsafe void Release(void* p)
    {
        lock (s_objects)
        {
            s_objects.Remove(*(int*)p);
        }
        Marshal.FreeHGlobal((IntPtr)p);
    }

    public static T Get<T>(int handle) where T : class
    {
        lock (s_objects)
        {
            object o;
            s_objects.TryGetValue(handle, out o);
            return o as T;
        }
    }
}

public class ESCommunicationState
{
    public string Host;
    public bool Opened;
    public bool ForceAuthentication;
    public ushort SessionNo;
    public byte[] SessionID;
}

[StructLayout(LayoutKind.Sequential)]
public struct ESCommunicationW
{
    public int Handle;

    public static unsafe ESCommunicationW* Create()
    {
        return ESHandles.Create<ESCommunicationW>(new ESCommunicationState());
    }

    public static unsafe void Release(ESCommunicationW* p)
    {
        ESHandles.Release(p);
    }

    public ESCommunicationState State
    {
        get { return ESHandles.Get<ESCommunicationState>(Handle); }
    }

    public int Open(string hostAddress)
    {
        ESCommunicationState s = State;
        if (s == null || !EasysocketController.Reachable(hostAddress))
        {
            return EasysocketController.FAIL;
        }
        s.Host = hostAddress;
        s.Opened = true;
        return EasysocketController.SUCCESS;
    }

    public int Close()
    {
        ESCommunicationState s = State;
        if (s == null || !s.Opened)
        {
            return EasysocketController.FAIL;
        }
        s.Opened = false;
        return EasysocketController.SUCCESS;
    }

    public int SetUserAuthenticationForceFlag(bool force)
    {
        ESCommunicationState s = State;
        if (s == null)
        {
            return EasysocketController.FAIL;
        }
        s.ForceAuthentication = force;
        return EasysocketController.SUCCESS;
    }

    public unsafe int SetSessionID(ushort sessionNo, byte* sessionID)
    {
        ESCommunicationState s = State;
        if (s == null || sessionID == null)
        {
            return EasysocketController.FAIL;
        }
        s.SessionNo = sessionNo;
        s.SessionID = new byte[16];
        Marshal.Copy((IntPtr)sessionID, s.SessionID, 0, 16);
        return EasysocketController.SUCCESS;
    }
}

public class ESSpecialUnitState
{
    public ESCommunicationState Communication;
    public byte[] Data;
    public int LastError;
}

[StructLayout(LayoutKind.Sequential)]
public struct ESSpecialUnitW
{
    public int Handle;

    public static unsafe ESSpecialUnitW* Create()
    {
        return ESHandles.Create<ESSpecialUnitW>(new ESSpecialUnitState());
    }

    public static unsafe void Release(ESSpecialUnitW* p)
    {
        ESHandles.Release(p);
    }

    private ESSpecialUnitState State
    {
        get { return ESHandles.Get<ESSpecialUnitState>(Handle); }
    }

    public unsafe int Attach(ESCommunicationW* communication)
    {
        ESSpecialUnitState s = State;
        if (s == null || communication == null || communication->State == null)
        {
            return EasysocketController.FAIL;
        }
        s.Communication = communication->State;
        return EasysocketController.SUCCESS;
    }

    public int Detach()
    {
        ESSpecialUnitState s = State;
        if (s == null)
        {
            return EasysocketController.FAIL;
        }
        s.Communication = null;
        return EasysocketController.SUCCESS;
    }

    /// <summary>Starts a read of size bytes; the data is collected with GetData.</summary>
    public int Read(int unit, int address, int size)
    {
        ESSpecialUnitState s = State;
        if (s == null || s.Communication == null || !s.Communication.Opened || size < 0 || address < 0)
        {
            return EasysocketController.FAIL;
        }
        s.Data = EasysocketController.Read(s.Communication.Host, unit, address, size);
        s.LastError = EasysocketController.SUCCESS;
        return EasysocketController.SUCCESS;
    }

    public int SetData(byte[] data, int size)
    {
        ESSpecialUnitState s = State;
        if (s == null || data == null || size < 0 || size > data.Length)
        {
            return EasysocketController.FAIL;
        }
        s.Data = new byte[size];
        Array.Copy(data, s.Data, size);
        return EasysocketController.SUCCESS;
    }

    public int Write(int unit, int address)
    {
        ESSpecialUnitState s = State;
        if (s == null || s.Communication == null || !s.Communication.Opened || s.Data == null || address < 0)
        {
            return EasysocketController.FAIL;
        }
        EasysocketController.Write(s.Communication.Host, unit, address, s.Data, s.Data.Length);
        s.LastError = EasysocketController.SUCCESS;
        return EasysocketController.SUCCESS;
    }

    /// <summary>Memory requests finish at once here, so there is never one in progress.</summary>
    public int IsAccess()
    {
        return State == null ? EasysocketController.FAIL : EasysocketController.SUCCESS;
    }

    public int GetLastError()
    {
        ESSpecialUnitState s = State;
        return s == null ? EasysocketController.FAIL : s.LastError;
    }

    public int GetData(ref byte[] data, ref int size)
    {
        ESSpecialUnitState s = State;
        if (s == null || s.Data == null)
        {
            return EasysocketController.FAIL;
        }
        data = (byte[])s.Data.Clone();
        size = s.Data.Length;
        return EasysocketController.SUCCESS;
    }
}

[StructLayout(LayoutKind.Sequential)]
public struct ESSystemW
{
    public int Handle;

    /// <summary>Simulators started in this process; none is started by the stand-in itself.</summary>
    public static readonly List<int[]> RunningSimulators = new List<int[]>();

    public static unsafe ESSystemW* Create()
    {
        return ESHandles.Create<ESSystemW>(new object());
    }

    public static unsafe void Release(ESSystemW* p)
    {
        ESHandles.Release(p);
    }

    /// <summary>
    /// Fills table with {system, cpu, cpuType, status} rows; a table too small for the running
    /// simulators gives SIM3_NUM_NOT_MATCH with count set to the number needed.
    /// </summary>
    public int GetStatusTable(ref int count, int[][] table)
    {
        lock (RunningSimulators)
        {
            if (table == null || table.Length < RunningSimulators.Count)
            {
                count = RunningSimulators.Count;
                return EasysocketController.SIM3_NUM_NOT_MATCH;
            }
            for (int i = 0; i < RunningSimulators.Count; i++)
            {
                table[i] = (int[])RunningSimulators[i].Clone();
            }
            count = RunningSimulators.Count;
            return EasysocketController.SUCCESS;
        }
    }
}
