/*
 * Holds a native log reader pointer, a module handle and a device list, and tears them down with
 * the dispose pattern. Both branches of Dispose(bool) end in DisposeUnmanaged. The true branch
 * reaches it through FreeLibrary, so an explicit Dispose and a call with false do the same native
 * cleanup.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.OffMon2.Standard;
using Mileria.GXW3.OffMon2.Native;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class LogReaderImpl : Standard.ILogReader
    {
        protected unsafe HINSTANCE__* _hModule;
        protected unsafe Native.ILogReader* _native;
        #region 内部保持変数
        protected List<IDevice> _devlist; // 所有しない
        #endregion

        #region コンストラクタ・デストラクタ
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
        #endregion

    }
}
