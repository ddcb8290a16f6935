using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// Holds a raw native communication-service pointer for the native side. It owns nothing, so
    /// disposal has no native resource to release.
    /// </summary>
    public partial class CommunicationServiceProxy : ICommunicationServiceProxy, IDisposable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommunicationServiceProxy()
        {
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
            
        #region ICommunicationServiceProxy メンバ

        /// <summary>
        /// サービスを設定する
        /// </summary>
        /// 
        /// <param name="lpcCommunicationService">
        /// 通信サービスのポインタ
        /// </param>
        /// 
        /// <returns>
        /// 常に 0 を返します
        /// </returns>
        unsafe public virtual int SetCommunicationService (System.IntPtr lpcCommunicationService)
        {
            // Stores the pointer as given, with no null check, so IntPtr.Zero becomes a null
            // pointer. The caller keeps ownership and must keep the service alive while it is
            // used. Always returns 0.
            m_lpcNativeCommunicationService = (ICommunicationService*)lpcCommunicationService;
            return 0;

        }

        #endregion
        #region private members clarified but never used (warning 414)

        private unsafe Mileria.GXW3.Platform.Native.ICommunicationService* m_lpcNativeCommunicationService;

        #endregion
    }
}
