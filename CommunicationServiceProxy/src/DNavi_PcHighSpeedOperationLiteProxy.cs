/*
 * Holds two native high-speed operation pointers, one for each interface type. Both are set
 * together by SetPCHighSpeedOperation, and both start null. Dispose releases neither of them and
 * leaves both in place.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class DNavi_PcHighSpeedOperationLiteProxy : IDNavi_PcHighSpeedOperationLiteProxy, IDisposable
    {
        private unsafe IDataNavigator_PcHighSpeedOperationLite* m_lpIDNavi_PcHighSpeed;
        /// <summary>
        /// Second interface pointer, kept alongside the first and set only in the same call.
        /// </summary>
        private unsafe IDataNavigator_PcHighSpeedOperation_2Lite* m_lpIDNavi_PcHighSpeed_2;

        unsafe public DNavi_PcHighSpeedOperationLiteProxy ()
        {
            // ネイティブポインタの初期化
            m_lpIDNavi_PcHighSpeed = null;
            m_lpIDNavi_PcHighSpeed_2 = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // With disposing false, this branch routes through the public Dispose, which calls
            // back with true (doing nothing) and suppresses finalization.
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

        #region IDNavi_PcHighSpeedOperationLiteProxy メンバ

        /// <summary>
        /// Casts each argument to its own interface type and stores it without a check; IntPtr.Zero
        /// for either argument leaves that field null. The two fields cannot be updated separately.
        /// </summary>
        unsafe public virtual int SetPCHighSpeedOperation(System.IntPtr NativeHighSpeedPtr, System.IntPtr NativeHighSpeedPtr2)
        {
            m_lpIDNavi_PcHighSpeed =
                (IDataNavigator_PcHighSpeedOperationLite*)NativeHighSpeedPtr;
            m_lpIDNavi_PcHighSpeed_2 =
                (IDataNavigator_PcHighSpeedOperation_2Lite*)NativeHighSpeedPtr2;
            // Returns 0 regardless of the inputs.
            return 0;
        }

        #endregion
    }
}
