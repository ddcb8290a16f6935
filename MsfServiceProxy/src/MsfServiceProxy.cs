/*
 * Implements IMsfServiceProxy around a native IMsfService pointer that starts out null and is set
 * only by SetMsfService. GetMSFSystemlabeService returns null. Dispose follows the standard
 * disposable pattern and suppresses finalization after the disposing call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Parameter;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// Moduleof MsfServiceProxy
    /// </summary>
    public partial class MsfServiceProxy: IMsfServiceProxy, IDisposable
    {
        /// <summary>
        /// Holds the address given to SetMsfService; null until then.
        /// </summary>
        unsafe private Mileria.GXW3.Platform.Native.IMsfService* m_lpcNativeMsfServiceAdapter;
        unsafe private System.IntPtr m_hDll;
        /// <summary>
        /// Public field, set to a default st_ObjectID by the constructor.
        /// </summary>
        public st_ObjectID m_stWorkspaceID;

        /// <summary>
        /// Constructor of MsfServiceProxy
        /// </summary>
        unsafe public MsfServiceProxy()
        {            
            m_lpcNativeMsfServiceAdapter = null;
            m_hDll = IntPtr.Zero;
            m_stWorkspaceID = new st_ObjectID();
        }

        /// <summary>
        /// GetMsfServiceManager()
        /// </summary>
        private void GetMsfServiceManager()
        {
        }

        private void ReleaseMsfServiceManager()
        {
        }       

        virtual public uint SetMsfService(System.IntPtr lpcSetMsfService)
        {
            unsafe
            {
                // Converts the address without any check, so IntPtr.Zero stores a null pointer and
                // a second call overwrites the first.
                m_lpcNativeMsfServiceAdapter = (Mileria.GXW3.Platform.Native.IMsfService*)lpcSetMsfService.ToPointer();
            }
            // Reports 0 whatever address was passed.
            return (uint)(0);
        }

        /// <summary>
        /// IMsfServiceProxy GetMSFSystemlabeService()
        /// </summary>
        virtual public IMsfServiceProxy GetMSFSystemlabeService()
        {
            return null;
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
            }
            else
            {
                try
                {
                }
                finally
                {
                }
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
