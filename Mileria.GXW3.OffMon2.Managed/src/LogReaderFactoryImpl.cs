/*
 * Loads the reader module when an instance is created and unloads it on Dispose. The handle lives
 * in _hModule. FreeLibrary clears it after unloading, so repeated Dispose calls unload the module
 * only once.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.OffMon2.Native;
using Mileria.GXW3.OffMon2.Standard;

namespace Mileria.GXW3.OffMon2.Managed
{
    public class LogReaderFactoryImpl : ILogReaderFactory, IDisposable
    {
        /// <summary>
        /// Set in a field initializer, so the module is loaded before the empty constructor body
        /// runs.
        /// </summary>
        private unsafe HINSTANCE__* _hModule = NativeMethods.LoadReaderModule();
        #region コンストラクタ・デストラクタ

        public unsafe LogReaderFactoryImpl()
        {
        }

        private void FreeLibrary()
        {
            unsafe
            {
                HINSTANCE__* h = _hModule;
                // A null handle skips unloading, whether it came back from the load or was cleared
                // by an earlier call.
                if( IntPtr.Zero != (IntPtr)h )
                {
                    NativeMethods.FreeLibrary( h );
                    _hModule = null;
                }
            }
        }

        protected virtual void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool disposing )
        {
            // Only the disposing path unloads the module; a false argument does nothing in this
            // class.
            if( disposing )
            {
                FreeLibrary();
                // マネージ リソースの開放
            }
        }
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion

    }
}
