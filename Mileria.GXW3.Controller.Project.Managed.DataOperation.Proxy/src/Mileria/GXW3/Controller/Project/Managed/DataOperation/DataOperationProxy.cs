/*
 * Wraps a native data-operation service for managed code by delegating to a
 * NativeDataOperationHandle. SetNativeService hands the native pointer to that handle. IsEmpty and
 * the three version properties read from it, and disposal releases it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    public partial class DataOperationProxy : IDataOperation, IServiceProxy, IDisposable
    {
        private readonly NativeDataOperationHandle _nativeDataOperationController;

        public virtual void SetNativeService(nint impl)
        {
            _nativeDataOperationController.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return _nativeDataOperationController.IsEmpty();
        }

        public virtual Version InstanceVersion => _nativeDataOperationController.InstanceVersion;

        public virtual Version MinAppVersion => _nativeDataOperationController.MinAppVersion;

        public virtual Version MaxAppVersion => _nativeDataOperationController.MaxAppVersion;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path releases the handle; a call with disposing false
            // leaves it alone.
            if (disposing)
            {
                _nativeDataOperationController.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because Dispose(true) has already released the handle.
            GC.SuppressFinalize(this);
        }
    }
}
