/*
 * Wraps one native log record together with the device list passed in by the caller. Disposal is
 * split. An explicit Dispose runs DisposeManaged and suppresses the finalizer. The finalizer
 * passes false and runs DisposeUnmanaged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.OffMon2.Standard;

namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class LogRecordImpl : ILogRecord
    {
        protected unsafe Native.ILogRecord* _native;
        protected List<IDevice> _devlist; // 所有しない
        #region コンストラクタ・デストラクタ

        public unsafe LogRecordImpl(
            List<IDevice> devlist,
            Native.ILogRecord* native
        )
        {
            _native = native;
            _devlist = devlist;
        }
        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization. It
        /// always takes the unmanaged branch.
        /// </summary>
        ~LogRecordImpl()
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
