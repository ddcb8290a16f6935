/*
 * Exposes a native built-in instruction controller to managed callers by delegating to a
 * NativeServiceHandle2 field. SetNativeService gives the handle its native pointer. IsEmpty and
 * the three version properties then read straight from that handle. LocalTransferException turns
 * numeric result codes into managed exceptions, and disposal releases the handle.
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
    public partial class BuildinLibInstructionControllerProxy : IBuildinLibInstructionController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Owns the native handle; SetNativeService, IsEmpty and the version properties here all go
        /// through it, and Dispose releases it.
        /// </summary>
        private readonly NativeServiceHandle2 _nativeBuildinLibInstructionController;

        public virtual void SetNativeService(nint impl)
        {
            _nativeBuildinLibInstructionController.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return _nativeBuildinLibInstructionController.IsEmpty();
        }

        public virtual Version InstanceVersion => _nativeBuildinLibInstructionController.InstanceVersion;

        public virtual Version MinAppVersion => _nativeBuildinLibInstructionController.MinAppVersion;

        public virtual Version MaxAppVersion => _nativeBuildinLibInstructionController.MaxAppVersion;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CreateBuildinInstructionDataByName(int iInstructionType, string szInstructionName,
            ref ulong lElementId)
        {
            // Forwards to the overload with a trailing bool, fixed to false; lElementId stays by
            // ref so that overload can write the element id back to the caller.
            return CreateBuildinInstructionDataByName(iInstructionType, szInstructionName, ref lElementId, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CreateBuildinInstructionDataById(int iInstructionId, ref ulong lElementId)
        {
            // Same forwarding as the by-name overload, with the trailing bool fixed to false.
            return CreateBuildinInstructionDataById(iInstructionId, ref lElementId, false);
        }

        /// <summary>
        /// Throws for error codes and returns normally for the rest. For example, 2 throws
        /// Gxw3SystemException; 3, 5, 6 or 7 throw Gxw3ApplicationException; 4 throws
        /// Gxw3NotImplementedException; 0, 1 or any other unlisted code returns without throwing.
        /// </summary>
        private void LocalTransferException(int iResultCode)
        {
            switch (iResultCode)
            {
                case 2:
                    throw new Gxw3SystemException();
                case 3:
                case 5:
                case 6:
                case 7:
                    throw new Gxw3ApplicationException();
                case 4:
                    throw new Gxw3NotImplementedException();
                default:
                    return;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The handle is released only on the explicit Dispose path; with disposing false,
            // nothing is touched.
            if (disposing)
            {
                _nativeBuildinLibInstructionController.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
