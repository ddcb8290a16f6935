// Stand-in for the maker's native progress window behind Mileria.GXW3.Standard.Managed.Progress.
// The native object shows a waiting window while the caller works; here it keeps the state of that
// window (kind, message, running or not) in process memory, and shows nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard.Native
{
    /// <summary>The native progress object.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Progress
    {
        public int Type;
        public int Running;
    }

    public static unsafe class NativeProgress
    {
        private static readonly Dictionary<IntPtr, string> s_messages = new Dictionary<IntPtr, string>();

        public static Progress* Create()
        {
            Progress* p = (Progress*)Marshal.AllocHGlobal(sizeof(Progress));
            p->Type = 0;
            p->Running = 0;
            return p;
        }

        /// <summary>Shows the window of the given kind with the message, until TerminateProcess.</summary>
        public static void BeginProcess(Progress* p, int type, string message)
        {
            p->Type = type;
            p->Running = 1;
            lock (s_messages)
            {
                s_messages[(IntPtr)p] = message;
            }
        }

        /// <summary>Closes the window; exitCode is the result the process ended with.</summary>
        public static void TerminateProcess(Progress* p, int exitCode)
        {
            p->Running = 0;
        }

        public static bool IsRunning(Progress* p)
        {
            return p->Running != 0;
        }

        public static string GetMessage(Progress* p)
        {
            lock (s_messages)
            {
                string message;
                return s_messages.TryGetValue((IntPtr)p, out message) ? message : null;
            }
        }

        /// <summary>Closes the window if it is still shown and frees the object.</summary>
        public static void Delete(Progress* p)
        {
            TerminateProcess(p, 0);
            lock (s_messages)
            {
                s_messages.Remove((IntPtr)p);
            }
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }
}
