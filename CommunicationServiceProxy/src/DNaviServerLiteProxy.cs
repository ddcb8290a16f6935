/*
 * Keeps one native data-navigator manager pointer that callers can store either from an IntPtr or
 * from a typed pointer, and can read back through GetDNaviServer. Both setters write the same
 * field, so whichever ran last wins. The pointer starts null, and Dispose leaves it untouched.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNaviServerLiteProxy : IDNaviServerLiteProxy, IDisposable
    {
        private unsafe IDataNavigatorManagerLite* m_lpIDNaviServer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNaviServerLiteProxy ()
        {
            // Native ポインタ群を初期化する
            m_lpIDNaviServer = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            if (disposing) {
                // 参照を保持しているマネージド オブジェクト (ディポジット対象) に対して Dispose() を呼び出す
                //
                // nothing to do currently
            } else {
                // リソースを解放する
                //
                // nothing to do currently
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
        #region IDNaviServerLiteProxy メンバ

        /// <summary>
        /// Casts the handle to the typed pointer with no check; IntPtr.Zero yields null, and 0 is
        /// returned in every case.
        /// </summary>
        unsafe public virtual int SetDNaviServerLite(System.IntPtr DNaviPtr)
        {
            this.m_lpIDNaviServer = (IDataNavigatorManagerLite*)DNaviPtr;
            return 0;

        }

        /// <summary>
        /// Typed counterpart of SetDNaviServerLite for callers that already hold the pointer; it
        /// also always returns 0.
        /// </summary>
        unsafe public int SetDNaviServer([In] IDataNavigatorManagerLite* lpIDNaviServer)
        {
            this.m_lpIDNaviServer = lpIDNaviServer;
            return 0;
        }

        /// <summary>
        /// Returns null until one of the two setters has stored a pointer.
        /// </summary>
        unsafe public IDataNavigatorManagerLite* GetDNaviServer()
        {
            return this.m_lpIDNaviServer;
        }

        #endregion
    }
}
