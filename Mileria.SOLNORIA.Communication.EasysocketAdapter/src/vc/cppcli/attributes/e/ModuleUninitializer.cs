/*
 * Declares this namespace's repeatable attribute and a stack of event handlers that all run when
 * the application domain unloads or the process exits. The static constructor creates the shared
 * lock and the single instance, and the instance constructor hooks both events to
 * SingletonDomainUnload. AddHandler pushes under the lock, and the unload handler walks the stack
 * under the same lock, so the handler added last runs first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Security.Permissions;
using System.Reflection;
using System.Threading;

namespace vc.cppcli.attributes.e
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
      public CppInlineNamespaceAttribute(string s) { }
    }

} // namespace vc.cppcli.attributes.e

namespace CrtImplementationDetails
{
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// One lock shared by AddHandler and SingletonDomainUnload, so a push never overlaps a run
        /// of the handlers.
        /// </summary>
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // Monitor.Enter sets lockTaken only after the lock is held, so the finally block
                // exits only a lock that was actually entered.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time so that running it later inside the unload
                // path does not stop for preparation work.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            // Both events call the same method, and that method runs every handler on the stack.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // The stack enumerates from the top: after AddHandler(a) and then AddHandler(b), b
                // runs before a. Handlers stay on the stack after they run.
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }

} // namespace CrtImplementationDetails
