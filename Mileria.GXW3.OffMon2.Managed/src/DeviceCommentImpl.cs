/*
 * Wraps a raw native device-comment pointer for managed callers and releases it through the
 * dispose pattern. The public Dispose passes true, which runs DisposeManaged, then suppresses
 * finalization. A false argument runs DisposeUnmanaged instead.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.OffMon2.Native;

namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class DeviceCommentImpl : IDeviceComment, IDisposable
    {
        /// <summary>
        /// Raw pointer taken from the constructor as is, without a null check or a copy.
        /// </summary>
        private unsafe Native.IDeviceComment* _native;

        #region コンストラクタ・デストラクタ
		
        public unsafe DeviceCommentImpl(
            Native.IDeviceComment* native
        )
        {
            _native = native;
        }
        #endregion

        protected virtual void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool disposing )
        {
            if( disposing )
            {
                // マネージ リソースの開放
                DisposeManaged();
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
