/*
 * Holds a native version object alongside a module handle and releases them through the dispose
 * pattern. Both Dispose branches reach DisposeUnmanaged: the disposing branch goes through
 * FreeLibrary, and the false branch calls it directly.
 */
using System;
using Mileria.GXW3.OffMon2.Native;
using System.Runtime.InteropServices;
using Mileria.GXW3.OffMon2.Standard;

namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class VersionImpl : Standard.IVersion
    {
        private unsafe HINSTANCE__* _hModule;
        private unsafe Native.IVersion* _native;

        private void FreeLibrary()
        {
            DisposeUnmanaged();
        }

        protected virtual void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool disposing )
        {
            if( disposing )
            {
                FreeLibrary();
                // マネージ リソースの開放
            }
            else
            {
                // アンマネージリソースの開放
                DisposeUnmanaged();
            }
        }
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }            
}
