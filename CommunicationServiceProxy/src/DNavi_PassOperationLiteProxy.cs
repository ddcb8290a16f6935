/*
 * Carries one native pass-operation pointer that SetPassOperation fills in from an IntPtr. It is
 * null from construction until then. Dispose neither frees nor clears it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PassOperationLiteProxy : IDNavi_PassOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PassOperationLite* m_lpIDNavi_PassOperation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_PassOperationLiteProxy()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_PassOperation = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // With disposing false, this branch calls the public Dispose, which re-enters with
            // true (a no-op) and then suppresses finalization for this object.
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

        #region IDNavi_PassOperationLiteProxy メンバ

        /// <summary>
        /// Overwrites the pointer without validation; passing IntPtr.Zero resets it to null. The
        /// method returns 0 in every case.
        /// </summary>
        unsafe public virtual int SetPassOperation(System.IntPtr NativePtr)
        {
            m_lpIDNavi_PassOperation = (IDataNavigator_PassOperationLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
