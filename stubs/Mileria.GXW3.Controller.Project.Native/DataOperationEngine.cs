// Stand-in for the maker's native data operation engine behind the data operation service proxy
// (177's DataOperationProxy, BuildinLibInstructionControllerProxy and SecurityControllerProxy):
// the answers it gives the managed side, kept in memory. A native service object handed to a
// proxy is registered under a handle. An answer is whatever was put under its query name and
// arguments; a query nobody filled fails. Its progress dialog is a state (open or closed, the
// last progress shown), not a window.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.Project.Native.DataOperation
{
    public static class DataOperationEngine
    {
        private static readonly object s_lock = new object();
        private static readonly HashSet<uint> s_sessions = new HashSet<uint>();
        private static readonly Dictionary<string, object> s_tables = new Dictionary<string, object>();
        private static uint s_lastHandle;

        /// <summary>Whether the progress dialog is open.</summary>
        public static bool ProgressOpen { get; private set; }

        /// <summary>The title, message and counts the progress dialog shows (null when it never opened).</summary>
        public static object[] Progress { get; private set; }

        private static readonly List<string> s_sampleCommentUnits = new List<string>();

        /// <summary>The units whose sample comments were read since the cache was last emptied.</summary>
        public static string[] SampleCommentUnits
        {
            get { lock (s_lock) { return s_sampleCommentUnits.ToArray(); } }
        }

        public static void AddSampleCommentUnit(string unitName)
        {
            lock (s_lock)
            {
                s_sampleCommentUnits.Add(unitName);
            }
        }

        public static void InitSampleCommentCache()
        {
            lock (s_lock)
            {
                s_sampleCommentUnits.Clear();
            }
        }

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
                s_sessions.Add(handle);
                return handle;
            }
        }

        public static bool IsAttached(uint handle)
        {
            lock (s_lock)
            {
                return s_sessions.Contains(handle);
            }
        }

        public static void Release(uint handle)
        {
            lock (s_lock)
            {
                s_sessions.Remove(handle);
            }
        }

        /// <summary>Puts what the query with these arguments answers.</summary>
        public static void Put(string query, object value, params object[] args)
        {
            lock (s_lock)
            {
                s_tables[Key(query, args)] = value;
            }
        }

        /// <summary>Removes every answer put under the query, whatever its arguments.</summary>
        public static void Clear(string query)
        {
            lock (s_lock)
            {
                foreach (string key in s_tables.Keys.Where(k => k.StartsWith(query + "/", StringComparison.Ordinal)).ToList())
                {
                    s_tables.Remove(key);
                }
            }
        }

        /// <summary>
        /// Reads what the query with these arguments answers; false when the service object is
        /// not registered or nothing was put there.
        /// </summary>
        public static bool TryGet(uint handle, string query, out object value, params object[] args)
        {
            value = null;
            lock (s_lock)
            {
                return s_sessions.Contains(handle) && s_tables.TryGetValue(Key(query, args), out value);
            }
        }

        /// <summary>Opens the progress dialog (false when it is open already) or shows new progress on it (false when closed).</summary>
        public static bool ShowProgress(uint handle, bool create, params object[] progress)
        {
            lock (s_lock)
            {
                if (!s_sessions.Contains(handle) || ProgressOpen == create)
                {
                    return false;
                }
                ProgressOpen = true;
                Progress = progress;
                return true;
            }
        }

        /// <summary>Closes the progress dialog; false when it was not open.</summary>
        public static bool CloseProgress(uint handle)
        {
            lock (s_lock)
            {
                if (!s_sessions.Contains(handle) || !ProgressOpen)
                {
                    return false;
                }
                ProgressOpen = false;
                return true;
            }
        }

        private static string Key(string query, object[] args)
        {
            return query + "/" + string.Join("/", args.Select(a => a == null ? "" : a.ToString()));
        }
    }
}
