/*
 * Keeps one native SP data-navigator pointer, null until SetDataNavigator_SP stores it from an
 * IntPtr. Dispose does not release or reset it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_SPLiteProxy : IDNavi_SPLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_SPLite* m_lpIDNavi_SPLite;

        unsafe public DNavi_SPLiteProxy ()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_SPLite = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // When disposing is false, this branch calls the public Dispose, which re-enters here
            // with true (doing nothing) and then suppresses finalization.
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
        
        #region IDNavi_SPLiteProxy メンバ

        /// <summary>
        /// Overwrites the pointer with no check, so a zero handle becomes null. The return value is
        /// 0 every time.
        /// </summary>
        unsafe public virtual int SetDataNavigator_SP(System.IntPtr NativePtr)
        {
            m_lpIDNavi_SPLite = (IDataNavigator_SPLite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
