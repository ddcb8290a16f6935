/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The static constructor creates the lock first and then the single
 * instance, whose constructor subscribes one handler to both events. AddHandler pushes callbacks
 * under that lock. SingletonDomainUnload walks the stack under the same lock, so handlers run
 * newest first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
    internal class ModuleUninitializer : Stack
    {
        // ============================= internal methods
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // lockTaken is set by Monitor.Enter only once the lock is held, so the finally block
            // releases the lock only if it was actually acquired.
            bool lockTaken = false;
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);

                // Delegates can have attached code that gets executed during prepare,
                // make sure this is done.
                RuntimeHelpers.PrepareDelegate(handler);

                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            } 
        }

        // ============================= internal properties
        internal static ModuleUninitializer _ModuleUninitializer;

        // ============================= constructors
        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock must exist before AddHandler or an unload event can call Monitor.Enter on
            // it, so it is created before the instance.
            @lock = new Object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so whichever event fires runs the same pass over
            // the stack.
            EventHandler h = new EventHandler(SingletonDomainUnload);

            AppDomain.CurrentDomain.DomainUnload += h;
            AppDomain.CurrentDomain.ProcessExit  += h;
        }

        // ============================= methods
        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            bool lockTaken = false;
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);

                // Enumerating a Stack yields items from the top down without removing them.
                foreach (EventHandler eh in this)
                    eh(source, arguments);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }                        
        }

        // ============================= fields
        private static Object @lock;
    }
}
