/*
 * Wraps a native placeholder object behind a managed class. It forwards an interrupt test handler
 * to unmanaged code and tears the native object down when disposed. Both disposal paths lead to
 * one release step, which runs the native destructor, frees the memory and clears the pointer, so
 * any later release does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 割り込み可能アクセサのマネージドラッパー
    /// </summary>
    public unsafe partial class InterruptibleAccessorWrapper : IInterruptibleAccessor, IDisposable
    {
        /// <summary>
        /// Native object owned by this wrapper; it becomes null once released.
        /// </summary>
        private InterruptibleAccessorPlaceholder* _placeholder;

        /// <summary>
        /// 割り込みテスト用のハンドラを設定する
        /// </summary>
        /// <param name="mHandler">割り込みテスト用のハンドラ</param>
        public virtual void SetInterruptTestHandler(InterruptTestHandler mHandler)
        {            
            UnManagedMethod.IInterruptibleAccessor_SetInterruptTestHandler(this._placeholder, mHandler);

            // Keeps this wrapper reachable until the unmanaged call has returned, so the runtime
            // cannot collect it while the call is still using its native object.
            System.GC.KeepAlive(this);            
        }

        /// <summary>
        /// アプリケーションや、ランタイムによって呼び出され、次の目的としてオブジェクトのリソースを解放する。
        /// </summary>
        /// <param name="disposing">trueの場合、マネージリソースおよびアンマネージリソースを破棄する。</param>
        /// <remarks>
        /// デストラクタでは、明示的に呼び出した処理 (Disposeメソッドでの処理) と同じ処理をする。
        /// </remarks>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                this.ReleaseNative();
				return;
            }
            else
            {
                //ｱﾝﾏﾈｰｼﾞﾘｿｰｽの開放
                this.ReleaseNative();
            }
        }

        //アンマネージリソースの開放要求
        unsafe private void ReleaseNative()
        {
            if (this._placeholder != null)
            {
                // The destructor runs before the memory is freed, and clearing the pointer
                // afterwards turns a second Dispose into a no-op.
                UnManagedMethod.IInterruptibleAccessor__dtor(this._placeholder);

                UnManagedMethod.delete(this._placeholder, 8u);

                this._placeholder = null;
            }

            System.GC.KeepAlive(this);
        }

        #region IDisposable メンバ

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
