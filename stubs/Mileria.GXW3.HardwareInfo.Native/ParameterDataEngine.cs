// Stand-in for the maker's native parameter data engine behind the parameter data service proxy
// (206): the window-layout and unit tables the parameter screens ask for, kept in memory per CPU
// type. A native service object handed to a proxy is registered under a handle; the CPU type its
// queries answer for is set by Initialize. A table is whatever was put under its query name and
// arguments for that CPU type, or for every CPU type (asked for before Initialize too); a query
// nobody filled fails.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.HardwareInfo.Native
{
    public static class ParameterDataEngine
    {
        private static readonly object s_lock = new object();
        /// <summary>The CPU type each registered service object answers for (null before Initialize).</summary>
        private static readonly Dictionary<uint, int?> s_sessions = new Dictionary<uint, int?>();
        private static readonly Dictionary<string, object> s_tables = new Dictionary<string, object>();
        private static uint s_lastHandle;

        /// <summary>Registers a native service object; 0 for a null one.</summary>
        public static uint Attach(IntPtr impl)
        {
            if (impl == IntPtr.Zero)
            {
                return 0;
            }
            lock (s_lock)
            {
                uint handle = ++s_lastHandle;
                s_sessions[handle] = null;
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

        public static void Initialize(uint handle, int cpuType)
        {
            lock (s_lock)
            {
                if (s_sessions.ContainsKey(handle))
                {
                    s_sessions[handle] = cpuType;
                }
            }
        }

        public static void Terminate(uint handle)
        {
            lock (s_lock)
            {
                if (s_sessions.ContainsKey(handle))
                {
                    s_sessions[handle] = null;
                }
            }
        }

        /// <summary>
        /// Puts a table: what the query with these arguments answers for the CPU type (null: for
        /// every CPU type that has no table of its own).
        /// </summary>
        public static void Put(int? cpuType, string query, object value, params object[] args)
        {
            lock (s_lock)
            {
                s_tables[Key(cpuType, query, args)] = value;
            }
        }

        /// <summary>
        /// Reads the table the query with these arguments answers for the service object's CPU
        /// type, else the one for every CPU type; false when the object is not registered or
        /// nothing was put there.
        /// </summary>
        public static bool TryGet(uint handle, string query, out object value, params object[] args)
        {
            value = null;
            lock (s_lock)
            {
                int? cpuType;
                if (!s_sessions.TryGetValue(handle, out cpuType))
                {
                    return false;
                }
                return (cpuType != null && s_tables.TryGetValue(Key(cpuType, query, args), out value))
                    || s_tables.TryGetValue(Key(null, query, args), out value);
            }
        }

        private static string Key(int? cpuType, string query, object[] args)
        {
            return (cpuType == null ? "*" : cpuType.ToString()) + "/" + query + "/" + string.Join("/", args.Select(a => a == null ? "" : a.ToString()));
        }
    }
}
