/*
 * Keeps a single static stack of EventHandler callbacks and runs them all when the current
 * AppDomain unloads or the process exits. AddHandler pushes each handler under a shared lock.
 * Enumerating a Stack starts from the top, so the last handler added runs first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace CrtImplementationDetails
{
    class ModuleUninitializer : System.Collections.Stack
    {
        static object @lock = new object();
        internal static ModuleUninitializer _ModuleUninitializer = 
                                    new ModuleUninitializer();

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            lock (@lock)
            {
                // PrepareDelegate readies the handler for a constrained execution region ahead of
                // time, so it can run during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate is subscribed to both DomainUnload and ProcessExit.
            EventHandler unloadHandler = this.SingletonDomainUnload;
            System.AppDomain.CurrentDomain.DomainUnload += unloadHandler;
            System.AppDomain.CurrentDomain.ProcessExit += unloadHandler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            lock (@lock)
            {
                // Holding the lock stops AddHandler from changing the stack while this loop walks
                // it.
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
        }
    };
}
