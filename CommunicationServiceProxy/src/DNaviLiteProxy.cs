/*
 * Holds a native data-navigator pointer, a function ID, a sub-function ID and a
 * communication-service handle, all supplied by a single SetDNaviLite call. The constructor starts
 * them at null, zero and IntPtr.Zero, so the proxy has no target until SetDNaviLite runs. Dispose
 * releases nothing and leaves every stored value as it is.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNaviLiteProxy : IDNaviLiteProxy, IDisposable
    {
        private unsafe IDataNavigatorLite* m_lpIDNavi;
        private int m_lFunctionID;
        private int m_lSubFunctionID;
        private System.IntPtr m_lpICommunicationService;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNaviLiteProxy ()
        {
            // Native ポインタ群を初期化する
            m_lpIDNavi = null;

            // ファンクションIDとサブファンクションIDの初期化
            m_lFunctionID = 0;
            m_lSubFunctionID = 0;

            // 通信サービスクラスへ送信するためのポインタの初期化
            m_lpICommunicationService = System.IntPtr.Zero;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // When disposing is false, this branch calls the public Dispose, which comes back here
            // with true (a no-op) and then calls GC.SuppressFinalize on this object.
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
        #region IDNaviLiteProxy メンバ

        /// <summary>
        /// All four fields are overwritten together with no validation; a zero DNaviPtr becomes a
        /// null pointer, and a later call replaces every earlier value.
        /// </summary>
        unsafe public virtual int SetDNaviLite(System.IntPtr DNaviPtr, int lFunctionID, int lSubFunctionID, System.IntPtr CommunicationService)
        {
            this.m_lpIDNavi = (IDataNavigatorLite*)DNaviPtr;
            this.m_lFunctionID = lFunctionID;
            this.m_lSubFunctionID = lSubFunctionID;
            this.m_lpICommunicationService = CommunicationService;

            // The result is always 0, whatever the inputs.
            return 0;

        }

        #endregion
    }
}
