using System;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    using Mileria.GXW3.Standard;
    using Mileria.GXW3.AppEnvironment.Managed;

    /// <summary>
    /// Proxy for the hardware information service
    /// </summary>
    public class HWInfoProviderProxy : IHWInfoProvider, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Created with the proxy and readonly, so every member forwards to the same
        /// ServiceInstance for the proxy's whole life.
        /// </summary>
        private readonly ServiceInstance _native = new ServiceInstance();

        #region IServiceProxy members
        /// <summary>
        /// Instance version
        /// </summary>
        public virtual Version InstanceVersion
        {
            get { return _native.InstanceVersion; }
        }

        /// <summary>
        /// Application version lower bound
        /// </summary>
        public virtual Version MinAppVersion
        {
            get { return _native.MinAppVersion; }
        }

        /// <summary>
        /// Application version upper bound
        /// </summary>
        public virtual Version MaxAppVersion
        {
            get { return _native.MaxAppVersion; }
        }

    /// <summary>
    /// Adds an service to this proxy class
    /// </summary>
    /// <param name="impl">The native implementation</param>
    public virtual void SetNativeService(IntPtr impl)
    {
            _native.Assign(impl);
        }

        /// <summary>
        /// Checkes if an service has been assigned to this instance
        /// </summary>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEmpty()
    {
            return _native.IsEmpty();
        }

        #endregion

        /// <summary>
        /// Transfers a native exception to a .NET managed exception
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
        private Mileria.GXW3.Exception.Managed.Gxw3Exception TransferException(int iResultCode)
        {
            // System codes are 2, 4 and the 0x0304xxxx codes ending in 1, 2, 3, 5, 6 and 8; this
            // list must match LocalIsSystemError.
            if (iResultCode == 2 ||
                iResultCode == 4 ||
                iResultCode == 0x03040001 ||
                iResultCode == 0x03040002 ||
                iResultCode == 0x03040003 ||
                iResultCode == 0x03040005 ||
                iResultCode == 0x03040006 ||
                iResultCode == 0x03040008)
            {
                return new HWInfoProviderSystemException(iResultCode);
            }

            // Application codes are 3, 5 and the 0x0304xxxx codes ending in 4, 7, 9, A, B, C and
            // D; this list must match LocalIsApplicationError.
            if (iResultCode == 3 ||
                iResultCode == 5 ||
                iResultCode == 0x03040004 ||
                iResultCode == 0x03040007 ||
                iResultCode == 0x03040009 ||
                iResultCode == 0x0304000A ||
                iResultCode == 0x0304000B ||
                iResultCode == 0x0304000C ||
                iResultCode == 0x0304000D)
            {
                return new HWInfoProviderApplicationException(iResultCode);
            }

            // A code in neither list, including 0, still becomes an application exception, so this
            // method never returns null.
            return new HWInfoProviderApplicationException(iResultCode);
        }

        /// <summary>
        /// Checks if a result is a system error
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool LocalIsSystemError(int iResultCode)
        {
            // Must stay identical to the system list in TransferException so the check agrees with
            // the thrown type.
            if (iResultCode == 2 ||
                iResultCode == 4 ||
                iResultCode == 0x03040001 ||
                iResultCode == 0x03040002 ||
                iResultCode == 0x03040003 ||
                iResultCode == 0x03040005 ||
                iResultCode == 0x03040006 ||
                iResultCode == 0x03040008)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if a result is an application error
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool LocalIsApplicationError(int iResultCode)
        {
            // Must stay identical to the application list in TransferException so the check agrees
            // with the thrown type.
            if (iResultCode == 3 ||
                iResultCode == 5 ||
                iResultCode == 0x03040004 ||
                iResultCode == 0x03040007 ||
                iResultCode == 0x03040009 ||
                iResultCode == 0x0304000A ||
                iResultCode == 0x0304000B ||
                iResultCode == 0x0304000C ||
                iResultCode == 0x0304000D)
            {
                return true;
            }
            return false;
        }

        #region IDisposable Members

    /// <summary>
    /// The virtual Dispose method to detect redundant calls from .NET garbage collector.
    /// </summary>
    /// <param name="disposing"></param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the service instance; with disposing false it is
            // left alone because it may already have been finalized.
            if (disposing)
            {
                // Dispose the managed objects
                _native.Dispose();
                return;
            }
        }

    /// <summary>
    /// IDisposable Implementation
    /// </summary>
    public void Dispose()
        {
            // Suppressing finalization after a full dispose keeps the native part from being
            // handled a second time.
            Dispose(true);
            // Remove this instance from the finalization queue.
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
