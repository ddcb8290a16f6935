/*
 * Stores a single native file-operation pointer handed over as an IntPtr. It is null from
 * construction until SetFileOperation runs. Dispose does not release or clear the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_FileOperationLiteProxy : IDNavi_FileOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_FileOperationLite* m_lpIDNavi_FileOperationLiteProxy;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_FileOperationLiteProxy ()
        {
            // Native ポインタ群を初期化する
            m_lpIDNavi_FileOperationLiteProxy = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // If disposing is false, this branch routes through the public Dispose, which calls
            // back with true (a no-op) and then suppresses finalization.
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

        #region IDNavi_FileOperationLiteProxy メンバ

        /// <summary>
        /// Casts the handle and overwrites the field with no validation. A zero handle leaves the
        /// field null, and the return value is always 0.
        /// </summary>
        unsafe public virtual int SetFileOperation(System.IntPtr NativePtr)
        {
            m_lpIDNavi_FileOperationLiteProxy = (IDataNavigator_FileOperationLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
