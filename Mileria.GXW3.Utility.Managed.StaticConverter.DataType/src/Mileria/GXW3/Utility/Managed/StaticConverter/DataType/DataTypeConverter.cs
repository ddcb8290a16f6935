/*
 * Wraps one native data type converter behind the managed interface and creates it lazily. The
 * constructor leaves the pointer null, GetNativeInstance creates it through NativeModule on first
 * request and caches it, and both Dispose overloads and FinalizeNative send cleanup to
 * DisposeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.StaticConverter.DataType
{
    public partial class DataTypeConverter : Mileria.GXW3.Utility.Managed.StaticConverter.DataType.IDataTypeConverter
    {
        public unsafe DataTypeConverter()
        {
            _nativeIF = null;
        }

        private void FinalizeNative()
        {
            this.DisposeNative();
        }

        private unsafe Mileria.GXW3.Utility.Native.StaticConverter.DataType.IDataTypeConverter* GetNativeInstance()
        {
            // Creation happens only while the field is null, so repeated calls return the same
            // cached pointer.
            if (_nativeIF == null)
            {
                _nativeIF = NativeModule.CreateNativeInstance();
            }

            // Keeps this object reachable until the pointer has been read, so finalization cannot
            // run DisposeNative during this call.
            GC.KeepAlive(this);
            return _nativeIF;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeNative();
                return;
            }
            this.DisposeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Explicit cleanup has already run, so the runtime is told not to finalize this
            // object.
            GC.SuppressFinalize(this);
        }

        private unsafe Mileria.GXW3.Utility.Native.StaticConverter.DataType.IDataTypeConverter* _nativeIF;
    }
}
