/*
 * Keeps a single native PC communication operation pointer, set from an IntPtr by
 * SetPCCommOperation. It is null from construction until then. Dispose does not touch it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PcCommOperationLiteProxy : IDNavi_PcCommOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PcCommOperationLite* m_lpIDNavi_PcCommOperation;

        unsafe public DNavi_PcCommOperationLiteProxy()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_PcCommOperation = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // If disposing is false, this branch goes through the public Dispose, which comes back
            // with true (doing nothing) and calls GC.SuppressFinalize.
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

        #region IDNavi_PcCommOperationLiteProxy メンバ

        /// <summary>
        /// Casts and stores the handle with no check; a zero handle means a null pointer. The last
        /// call wins, and 0 is always returned.
        /// </summary>
        unsafe public virtual int SetPCCommOperation(System.IntPtr NativePtr)
        {
            m_lpIDNavi_PcCommOperation = (IDataNavigator_PcCommOperationLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
