// Stand-in for the Win32 critical section (kernel32's InitializeCriticalSectionAndSpinCount,
// EnterCriticalSection, LeaveCriticalSection, DeleteCriticalSection) that the C++/CLI parts' native
// locks are built on: a recursive monitor per section address, held in the process.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>A Win32 critical section: 24 bytes, used only through its address.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct _RTL_CRITICAL_SECTION
{
}

namespace CppRuntime
{
    public static unsafe class CriticalSections
    {
        private static readonly Dictionary<IntPtr, object> s_sections = new Dictionary<IntPtr, object>();

        /// <summary>Returns non-zero, as InitializeCriticalSectionAndSpinCount does on success.</summary>
        public static int Initialize(_RTL_CRITICAL_SECTION* cs, uint spinCount)
        {
            lock (s_sections)
            {
                s_sections[(IntPtr)cs] = new object();
            }
            return 1;
        }

        public static void Delete(_RTL_CRITICAL_SECTION* cs)
        {
            lock (s_sections)
            {
                s_sections.Remove((IntPtr)cs);
            }
        }

        /// <summary>Re-entrant for the owning thread, like a critical section.</summary>
        public static void Enter(_RTL_CRITICAL_SECTION* cs)
        {
            Monitor.Enter(Get(cs));
        }

        public static void Leave(_RTL_CRITICAL_SECTION* cs)
        {
            Monitor.Exit(Get(cs));
        }

        private static object Get(_RTL_CRITICAL_SECTION* cs)
        {
            lock (s_sections)
            {
                object section;
                if (!s_sections.TryGetValue((IntPtr)cs, out section))
                {
                    section = new object();
                    s_sections.Add((IntPtr)cs, section);
                }
                return section;
            }
        }
    }
}
