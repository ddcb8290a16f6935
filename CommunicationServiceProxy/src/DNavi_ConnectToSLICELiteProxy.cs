/*
 * Wraps a single native connect-to-SLICE pointer. It is null from construction until
 * SetConnectToSLICE supplies it. Dispose frees nothing and leaves the pointer in place.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_ConnectToSLICELiteProxy : IDNavi_ConnectToSLICELiteProxy, IDisposable
    {
        private unsafe IDataNavigator_ConnectToSLICELite* m_lpIDNavi_ConnectToSLICE;

        unsafe public DNavi_ConnectToSLICELiteProxy ()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_ConnectToSLICE = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // With disposing false, this branch calls the public Dispose, which re-enters with
            // true (doing nothing) and then calls GC.SuppressFinalize.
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
        #region IDNavi_ConnectToSLICELiteProxy メンバ

        /// <summary>
        /// Replaces any earlier pointer without checking it. IntPtr.Zero becomes null, and 0 is
        /// returned every time.
        /// </summary>
        unsafe public virtual int SetConnectToSLICE(System.IntPtr NativePtr)
        {
            m_lpIDNavi_ConnectToSLICE = (IDataNavigator_ConnectToSLICELite*)NativePtr;
            return 0;
        }

        #endregion
    }
}
