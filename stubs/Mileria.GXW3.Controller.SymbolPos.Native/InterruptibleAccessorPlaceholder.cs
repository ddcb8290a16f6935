// Stand-in for the native interruptible accessor of the symbol position engine and the native
// functions its managed wrapper calls: it keeps the interrupt test handler and a pending interrupt
// request in this process.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>The native accessor object (8 bytes: handle to its in-process state).</summary>
    public struct InterruptibleAccessorPlaceholder
    {
        private IntPtr _handle;

        public sealed class State
        {
            public InterruptTestHandler Handler;
            public Tuple<uint, ulong, Dictionary<string, string>> PendingRequest; // set by the engine when it is asked to stop or suspend
        }

        public static unsafe State Of(InterruptibleAccessorPlaceholder* self)
        {
            return (State)GCHandle.FromIntPtr(self->_handle).Target;
        }

        public static unsafe InterruptibleAccessorPlaceholder* Create()
        {
            var self = (InterruptibleAccessorPlaceholder*)Marshal.AllocHGlobal(8);
            self->_handle = GCHandle.ToIntPtr(GCHandle.Alloc(new State()));
            return self;
        }
    }

    /// <summary>The native functions the accessor wrapper calls.</summary>
    public static unsafe class UnManagedMethod
    {
        public static void IInterruptibleAccessor_SetInterruptTestHandler(InterruptibleAccessorPlaceholder* self, InterruptTestHandler handler)
        {
            InterruptibleAccessorPlaceholder.Of(self).Handler = handler;
        }

        /// <summary>
        /// Hands a pending request to the handler; when the handler accepts it the running indexer is
        /// interrupted with an InterruptException carrying the request.
        /// </summary>
        public static void IInterruptibleAccessor_InterruptTest(InterruptibleAccessorPlaceholder* self)
        {
            var state = InterruptibleAccessorPlaceholder.Of(self);
            var request = state.PendingRequest;
            if (request == null || state.Handler == null)
                return;
            state.PendingRequest = null;
            if (state.Handler(request))
                throw new InterruptException { Request = request };
        }

        public static void IInterruptibleAccessor_Wait(InterruptibleAccessorPlaceholder* self, uint milliSecond)
        {
            Thread.Sleep((int)milliSecond);
            IInterruptibleAccessor_InterruptTest(self);
        }

        public static void IInterruptibleAccessor__dtor(InterruptibleAccessorPlaceholder* self)
        {
            GCHandle.FromIntPtr(*(IntPtr*)self).Free();
        }

        public static void delete(void* block, uint size)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }
}
