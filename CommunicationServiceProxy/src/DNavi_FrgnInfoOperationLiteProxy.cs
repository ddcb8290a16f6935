/*
 * Holds one native foreign-info operation pointer, set from an IntPtr by SetFrgnInfoOperation. It
 * is null from construction until then. Dispose leaves the pointer unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_FrgnInfoOperationLiteProxy : IDNavi_FrgnInfoOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_FrgnInfoOperationLite* m_lpIDNavi_FrgnInfoOperation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_FrgnInfoOperationLiteProxy()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_FrgnInfoOperation = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // When disposing is false, this branch calls the public Dispose, which returns here
            // with true (doing nothing) and then calls GC.SuppressFinalize.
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

        #region IDNavi_FrgnInfoOperationLiteProxy メンバ

        /// <summary>
        /// Stores the cast pointer with no check, so IntPtr.Zero gives null and a second call
        /// replaces the first; 0 is returned unconditionally.
        /// </summary>
        unsafe public virtual int SetFrgnInfoOperation(System.IntPtr lpIFrgnInfoOperation)
        {
            m_lpIDNavi_FrgnInfoOperation = (IDataNavigator_FrgnInfoOperationLite*)lpIFrgnInfoOperation;
            return 0;
        }

        #endregion
    }
}
