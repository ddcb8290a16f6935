/*
 * Wraps a native local result list behind a managed type. It holds the pointer the caller supplies
 * together with a managed list of result records that starts empty.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Controller.SymbolPos.Native.Search;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// シンボルとアドレスの対応リストを管理します。
    /// </summary>
    public unsafe partial class ResultLocalListProxy : IResultLocalList, IDisposable
    {
        /// <summary>
        /// Taken from the constructor argument with no check; neither Dispose method frees it.
        /// </summary>
        private Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList* _native;

        /// <summary>
        /// IResultLocalListサブクラスと同じｱﾄﾞﾚｽに設定し、ｲﾝｽﾀﾝｽを初期化する。
        /// </summary>
        /// <param name="ptr">ネイティブオブジェクトを指すポインタ</param>
        public ResultLocalListProxy(IntPtr ptr)
        {
            this._native = null;

            this._native = (Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultLocalList*)ptr.ToPointer();

            // Created empty here so the record list is never null after construction, even when
            // the pointer is zero.
            this._records = new List<IResultRecord>();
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
        private List<IResultRecord> _records;
        /// <summary>
        /// アンマネージリソースを解放する要求
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases nothing, so calling Dispose leaves both the native pointer
            // and the record list in place.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
