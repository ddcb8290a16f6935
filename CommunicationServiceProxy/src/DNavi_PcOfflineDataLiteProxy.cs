/*
 * Wraps one native PC offline-data pointer, null until SetPcOfflineData supplies it as an IntPtr.
 * Dispose neither frees nor clears that pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PcOfflineDataLiteProxy : IDNavi_PcOfflineDataLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PcOfflineDataLite* m_lpIDNavi_PcOfflineData;

        unsafe public DNavi_PcOfflineDataLiteProxy ()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_PcOfflineData = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // If disposing is false, this branch calls the public Dispose, which re-enters with
            // true (doing nothing) and then suppresses finalization.
            if (disposing) {
                // 参照を保持しているマネージド オブジェクト (ディポジット対象) に対して Dispose() を呼び出す
                //
                // nothing to do currently
            } else {
                // リソースを解放する
                Dispose ();
            }
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        #region IDNavi_PcOfflineDataLiteProxy メンバ

        /// <summary>
        /// Casts and stores the handle without a check; a zero handle yields null. A later call
        /// replaces the pointer, and 0 is always returned.
        /// </summary>
        unsafe public virtual int SetPcOfflineData(System.IntPtr NativePtr)
        {
            m_lpIDNavi_PcOfflineData = (IDataNavigator_PcOfflineDataLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
