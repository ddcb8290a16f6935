/*
 * Stores one native PC monitor operation pointer, handed over as an IntPtr. It is null from
 * construction until SetMonOperation runs. Dispose leaves the pointer untouched.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PcMonOperationLiteProxy : IDNavi_PcMonOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PcMonOperationLite* m_lpIDNavi_PcMonOperation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_PcMonOperationLiteProxy()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_PcMonOperation = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // When disposing is false, this branch calls the public Dispose, which returns here
            // with true (a no-op) and then calls GC.SuppressFinalize.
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
        #region IDNavi_PcMonOperationLiteProxy メンバ

        /// <summary>
        /// Overwrites the pointer with no validation, so IntPtr.Zero resets it to null. The method
        /// returns 0 on every call.
        /// </summary>
        unsafe public virtual int SetMonOperation(System.IntPtr NativePtr)
        {
            m_lpIDNavi_PcMonOperation = (IDataNavigator_PcMonOperationLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
