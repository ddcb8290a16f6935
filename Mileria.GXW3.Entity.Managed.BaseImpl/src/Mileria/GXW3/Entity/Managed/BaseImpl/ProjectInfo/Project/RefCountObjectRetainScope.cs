/*
 * Wraps a native retain-scope pointer behind the managed IRefCountObjectRetainScope and ties its
 * release to IDisposable. The constructor stores the pointer as given. Both Dispose branches end
 * in Exit, one through FinalizeObject and one directly, so each Dispose call reaches Exit.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 参照カウンタ型オブジェクトの保持スコープオブジェクト実装クラス
    /// </summary>
    public unsafe partial class RefCountObjectRetainScope : IRefCountObjectRetainScope
    {
        /// <summary>
        /// インスタンスへのポインタ
        /// </summary>
        private Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRefCountObjectRetainScope* m_lpNative;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lpNative">Native側クラス型へのポインタ</param>
        public RefCountObjectRetainScope(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRefCountObjectRetainScope* lpNative)
        {
            // Kept as given; this object does not allocate the pointer.
            m_lpNative = lpNative;
        }

        /// <summary>
        /// Dispose時の処理
        /// </summary>
        private void FinalizeObject()
        {
            Exit();
        }

        #region IDisposable メンバ

        /// <summary>
        /// デストラクタ
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches end in Exit: the disposing branch through FinalizeObject, the other
            // directly.
            if (disposing)
            {
                FinalizeObject();
            }
            else
            {
                Exit();
            }
        }
        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true), so the runtime skips finalization for an object that has
            // already been released.
            GC.SuppressFinalize(this);
        }



        #endregion

    }
}
