/*
 * Wraps a native progress-info pointer and releases it through the dispose pattern. The finalizer
 * serves as a fallback when Dispose is not called.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class ProgressInfoImpl : IProgressInfo
    {
        private unsafe Mileria.GXW3.OffMon2.Native.IProgressInfo* _native;

        #region コンストラクタ・デストラクタ

        public unsafe ProgressInfoImpl(
            Native.IProgressInfo* native
        )
        {
            _native = native;
        }
        /// <summary>
        /// Passes false, so finalization takes the DisposeUnmanaged branch. An explicit Dispose
        /// suppresses this call.
        /// </summary>
        ~ProgressInfoImpl()
        {
            Dispose( false );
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
