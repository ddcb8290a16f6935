// Stand-in for the suite's native action engine: the actions show windows of the native host
// (find/replace, cross reference, output window, ...) or act on the project open there. Here a
// session is opened on a native action service (the address the service bus loaded); the engine
// records the requests made to its services, in order, so that they can be read back. Nothing is shown, no
// symbol database is being built (a wait ends at once), and the host has no project open, so an
// action on the project's labels is refused.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Action.Native
{
    public static class ActionEngine
    {
        private static readonly Dictionary<uint, IntPtr> s_sessions = new Dictionary<uint, IntPtr>();
        private static readonly List<string> s_requests = new List<string>();
        private static uint s_lastSession;

        /// <summary>A new session on the native service at impl; 0 (none) for no service.</summary>
        public static uint Open(IntPtr impl)
        {
            if (impl == IntPtr.Zero)
            {
                return 0u;
            }
            lock (s_sessions)
            {
                s_sessions.Add(++s_lastSession, impl);
                return s_lastSession;
            }
        }

        public static void Close(uint session)
        {
            lock (s_sessions)
            {
                s_sessions.Remove(session);
            }
        }

        /// <summary>The native service of an open session, or zero.</summary>
        public static IntPtr Service(uint session)
        {
            lock (s_sessions)
            {
                IntPtr impl;
                return s_sessions.TryGetValue(session, out impl) ? impl : IntPtr.Zero;
            }
        }

        /// <summary>Records one request (its name and arguments) made to the native service at impl.</summary>
        public static void Request(IntPtr impl, string name, params object[] args)
        {
            if (impl == IntPtr.Zero)
            {
                throw new InvalidOperationException("No native action service is attached.");
            }
            lock (s_requests)
            {
                s_requests.Add(name + "(" + string.Join(", ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString())) + ")");
            }
        }

        /// <summary>A request on the open project: recorded, and refused, as the host has no project open.</summary>
        public static bool Perform(IntPtr impl, string name, params object[] args)
        {
            Request(impl, name, args);
            return false;
        }

        /// <summary>A wait for the symbol database: recorded; it ends at once, as no build is running.</summary>
        public static bool Wait(IntPtr impl, string name, params object[] args)
        {
            Request(impl, name, args);
            return true;
        }

        /// <summary>The requests made to the native action services so far, oldest first.</summary>
        public static IList<string> Requests()
        {
            lock (s_requests)
            {
                return s_requests.ToArray();
            }
        }
    }
}
