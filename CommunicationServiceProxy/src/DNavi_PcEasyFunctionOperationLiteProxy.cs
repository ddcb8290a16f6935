/*
 * Holds one native PC easy-function operation pointer, supplied as an IntPtr through
 * SetPCEasyFunction. The constructor starts it at null. Dispose leaves it as it is.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PcEasyFunctionOperationLiteProxy : IDNavi_PcEasyFunctionOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PcEasyFunctionOperationLite* m_lpIDNavi_PcEasyFunction;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public DNavi_PcEasyFunctionOperationLiteProxy()
        {
            // Null marks that no native object has been handed over yet.
            m_lpIDNavi_PcEasyFunction = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // When disposing is false, this branch calls the public Dispose, which re-enters here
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
        #region IDNavi_PcEasyFunctionOperationLiteProxy メンバ

        /// <summary>
        /// Replaces the stored pointer with no validation. IntPtr.Zero gives null, and the method
        /// returns 0 whatever it receives.
        /// </summary>
        unsafe public virtual int SetPCEasyFunction(IntPtr lpIPCEasyFunction)
        {
            m_lpIDNavi_PcEasyFunction = (IDataNavigator_PcEasyFunctionOperationLite*)lpIPCEasyFunction;
            return 0;
        }

        #endregion
    }
}
