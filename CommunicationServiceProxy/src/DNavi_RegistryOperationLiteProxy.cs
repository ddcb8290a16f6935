/*
 * Holds a single native registry-operation pointer, set from an IntPtr by SetRegistryOperation. It
 * starts null at construction. Dispose leaves the pointer exactly as it was.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_RegistryOperationLiteProxy : IDNavi_RegistryOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_RegistryOperationLite* m_lpIDNavi_RegistryOperation;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_RegistryOperationLiteProxy()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_RegistryOperation = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // With disposing false, this branch goes through the public Dispose, which comes back
            // with true (a no-op) and calls GC.SuppressFinalize.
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

        #region IDNavi_RegistryOperationLiteProxy メンバ

        /// <summary>
        /// Replaces the stored pointer with no validation, so IntPtr.Zero gives null. The method
        /// returns 0 whatever the argument.
        /// </summary>
        unsafe public virtual int SetRegistryOperation(System.IntPtr NativePtr)
        {
            m_lpIDNavi_RegistryOperation = (IDataNavigator_RegistryOperationLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
