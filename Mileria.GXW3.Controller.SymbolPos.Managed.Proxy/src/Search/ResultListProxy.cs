/*
 * Wraps a native result list behind a managed type by casting a pointer that the caller supplies;
 * the disposal methods release nothing.
 */
using System;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Controller.SymbolPos.Native.Search;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// シンボルとアドレスの対応リストを管理します。
    /// </summary>
    public unsafe partial class ResultListProxy : IResultList, IDisposable
    {
        /// <summary>
        /// Set only in the constructor; neither Dispose method frees it.
        /// </summary>
        private Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultList* _native;

        /// <summary>
        /// IResutListポートと同じｱﾄﾞﾚｽに設定し、ｲﾝｽﾀﾝｽを初期化する。
        /// </summary>
        /// <param name="ptr">ネイティブオブジェクトを指すポインタ</param>
        public ResultListProxy(IntPtr ptr)
        {
            this._native = null;

            // The pointer is reinterpreted without any check, so a zero IntPtr leaves the proxy
            // holding null. The caller must keep the native list alive for as long as the proxy is
            // used.
            this._native = (Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultList*)ptr.ToPointer();
        }

    	#region IDisposable メンバ

        /// <summary>
        /// アプリケーションや、ランタイムによって呼び出され、次の目的としてオブジェクトのリソースを解放する。
        /// </summary>
        /// <param name="disposing">trueの場合、マネージリソースおよびアンマネージリソースを破棄する。</param>
        /// <remarks>
        /// デストラクタでは、明示的に呼び出した処理 (Disposeメソッドでの処理) と同じ処理をする。
        /// </remarks>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /// <summary>
        /// アンマネージリソースを解放する要求
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
