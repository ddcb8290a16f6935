// Stand-in for the simulator's native I/O system compiler and executor, the interfaces that the
// sim3.iosys adapters hold by pointer. A source line is "condition -> output = value" (devices
// such as X0, M10, D100); the compiler turns each line into a rule and reports the lines it can
// not read, the executor applies the rules to the devices of one simulated CPU: while the
// condition device is non-zero the output device is set to the value.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Sim3Host;

/// <summary>A native object: a handle into the table of live objects.</summary>
public struct ISim3IOSysCompiler
{
    private int _id;

    internal static readonly Dictionary<int, object> Live = new Dictionary<int, object>();
    private static int _next;

    internal static unsafe T* Alloc<T>(object impl, out int id) where T : unmanaged
    {
        T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
        lock (Live) { id = ++_next; Live[id] = impl; }
        return p;
    }

    internal static void Free(IntPtr p, int id)
    {
        lock (Live) { Live.Remove(id); }
        Marshal.FreeHGlobal(p);
    }

    private class Impl
    {
        public uint CpuType;
        public readonly List<string> Program = new List<string>();
    }

    private static readonly Regex Line = new Regex(@"^\s*([A-Z]+\d+)\s*->\s*([A-Z]+\d+)\s*=\s*(-?\d+)\s*$", RegexOptions.IgnoreCase);

    public static unsafe ISim3IOSysCompiler* Create(uint cpuType)
    {
        int id;
        ISim3IOSysCompiler* p = Alloc<ISim3IOSysCompiler>(new Impl { CpuType = cpuType }, out id);
        p->_id = id;
        return p;
    }

    public static unsafe void Release(ISim3IOSysCompiler* p) { Free((IntPtr)p, p->_id); }

    /// <summary>Compiles the source; each error is {row, column, code} (rows and columns from 1).</summary>
    public List<int[]> Compile(string source)
    {
        Impl impl = (Impl)Live[_id];
        impl.Program.Clear();
        List<int[]> errors = new List<int[]>();
        string[] lines = (source ?? "").Replace("\r", "").Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i].Trim().Length == 0)
            {
                continue;
            }
            Match m = Line.Match(lines[i]);
            int value;
            if (!m.Success || !int.TryParse(m.Groups[3].Value, out value))
            {
                errors.Add(new[] { i + 1, lines[i].Length - lines[i].TrimStart().Length + 1, 1 });
                continue;
            }
            impl.Program.Add(m.Groups[1].Value.ToUpperInvariant() + "\t" + m.Groups[2].Value.ToUpperInvariant() + "\t" + m.Groups[3].Value);
        }
        return errors;
    }

    /// <summary>The rules of the last compile, one "condition\toutput\tvalue" each.</summary>
    public string[] GetProgram() { return ((Impl)Live[_id]).Program.ToArray(); }
}

public struct ISim3IOSysExecutor
{
    private int _id;

    private class Impl
    {
        public int Sys, Cpu;
        public string[] Program = new string[0];
    }

    public static unsafe ISim3IOSysExecutor* Create(uint sys, uint cpu)
    {
        int id;
        ISim3IOSysExecutor* p = ISim3IOSysCompiler.Alloc<ISim3IOSysExecutor>(new Impl { Sys = (int)sys, Cpu = (int)cpu }, out id);
        p->_id = id;
        return p;
    }

    public static unsafe void Release(ISim3IOSysExecutor* p) { ISim3IOSysCompiler.Free((IntPtr)p, p->_id); }

    /// <summary>Loads the rules; false when the simulator has no such CPU.</summary>
    public bool Initialize(string[] program)
    {
        Impl impl = (Impl)ISim3IOSysCompiler.Live[_id];
        impl.Program = program;
        return SimulatorHost.GetCpu(impl.Sys, impl.Cpu) != null;
    }

    /// <summary>Applies every rule once to the CPU's devices; false when the CPU is gone.</summary>
    public bool Execute()
    {
        Impl impl = (Impl)ISim3IOSysCompiler.Live[_id];
        SimCpu cpu = SimulatorHost.GetCpu(impl.Sys, impl.Cpu);
        if (cpu == null)
        {
            return false;
        }
        bool changed = false;
        foreach (string rule in impl.Program)
        {
            string[] f = rule.Split('\t');
            int cond, old;
            if (cpu.Devices.TryGetValue(f[0], out cond) && cond != 0 && !(cpu.Devices.TryGetValue(f[1], out old) && old == int.Parse(f[2])))
            {
                cpu.Devices[f[1]] = int.Parse(f[2]);
                changed = true;
            }
        }
        if (changed)
        {
            SimulatorHost.Save();
        }
        return true;
    }

    public void Terminate() { ((Impl)ISim3IOSysCompiler.Live[_id]).Program = new string[0]; }
}
