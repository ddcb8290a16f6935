/*
 * Holds a NativeBlock2 together with three Version values and exposes those values through
 * read-only properties. The properties hand back the private fields directly. Dispose(true)
 * releases the wrapped native block from a finally block, and the public Dispose then suppresses
 * finalization.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Standard;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class BlockServiceHandle : IDisposable
    {
        /// <summary>
        /// This handle owns the native block and disposes it along with itself.
        /// </summary>
        private readonly NativeBlock2 m_native;
        /// <summary>
        /// The properties below return these fields as stored; the shown code only reads them.
        /// </summary>
        private Version _instVersion;

        private Version _minAppVersion;

        private Version _maxAppVersion;

        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
	    
        /// <summary>
        /// The body is empty, so the call does nothing here.
        /// </summary>
        public void ReleaseHook()
	    {
	    }
	    
        /// <summary>
		///Disposes the wrapped native object
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native block is disposed only on the explicit path. The finally block keeps that
            // release in place even if cleanup added to the try throws.
            if (disposing)
            {
                // Cleanup managed objects by calling their
                // Dispose() methods.
                try
                {
                }
                finally
                {
                    m_native.Dispose();
                }
            }
        }
		
		/// <summary>
		///IDisposable interface method
		/// </summary>
		public void Dispose()
		{
			// Do not change this code.  Put cleanup code in
			// Dispose(bool disposing) above.
			Dispose(true);
			// The native block has already been released, so finalization is skipped.
			GC.SuppressFinalize(this);
		}
    }
}
