/*
 * Wraps a native compiler object held through a raw pointer and releases it through IDisposable.
 * Dispose() goes through the virtual Dispose(bool), which calls FinishNative, which calls
 * _finishNative.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace sim3.iosys {
    using Byte  = System.Byte;
    using SByte = System.SByte;

    using Int16  = System.Int16;
    using UInt16 = System.UInt16;

    using Int32  = System.Int32;
    using UInt32 = System.UInt32;    

    using Int64  = System.Int64;
    using UInt64 = System.UInt64;

    using Single  = System.Single;
    using Double  = System.Double;
    using Decimal = System.Decimal;

    using Char          = System.Char;
    using Boolean       = System.Boolean;
    using IntPtr        = System.IntPtr;
    using UIntPtr       = System.UIntPtr;
    using Object        = System.Object;

    using String        = System.String;

    using unsafe_ptr    = System.IntPtr;
    using unsafe_entity = System.IntPtr;

    using vector        = System.Collections.ArrayList;
    using map           = System.Collections.IDictionary;
    using auto_ptr      = System.Object;
    using shared_ptr    = System.Object;
    using weak_ptr      = System.Type;

    public partial class Sim3IOSysCompilerAdapter : IDisposable
    {
        /// <summary>
        /// Raw unmanaged pointer, so this class needs unsafe code enabled, and the garbage
        /// collector does not track what it points to.
        /// </summary>
        private unsafe ISim3IOSysCompiler* _native;
        private UInt32 _cpu_type;

        private void FinishNative() {
            _finishNative();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
            // Both branches call FinishNative, so teardown runs the same whether disposing is true
            // or false.
            if (disposing) {
                FinishNative();
            } else {
                FinishNative();
            }
        }
        public void Dispose() {
            // Teardown runs before SuppressFinalize, which then stops the runtime from finalizing
            // this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
