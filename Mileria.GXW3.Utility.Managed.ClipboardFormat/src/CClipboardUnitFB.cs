/*
 * Wraps the native CClipboardUnitFB record held by a raw pointer. It exposes the record's data
 * type and a serialized size, which a Module1 helper computes and which is then read back from the
 * record's size field. ReleaseNative runs the native destructor, frees the memory and nulls the
 * pointer; both disposal modes use it. Every accessor ends with GC.KeepAlive.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    ///   ネイティブBクラス CClipboardUnitFB
    /// </summary>
    public unsafe partial class CClipboardUnitFB : IDisposable
    {
        private NativeFormat.CClipboardUnitFB* m_nativeClipboardUnitFB;

        #region "プライベートメソッド"
        private void ReleaseNative()
        {
            NativeFormat.CClipboardUnitFB* native = m_nativeClipboardUnitFB;
            // The null check and the reset below make a second Dispose a no-op. The properties
            // dereference the pointer without checking, so they must not be used after release.
            if (native != null)
            {
                Module1.DestructClipboardUnitFB(native);
                Module1.delete(native, 0x54);
            }
            m_nativeClipboardUnitFB = null;
            GC.KeepAlive(this);
        }
        #endregion

        #region パブリックプロパティ
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardUnitFB* native = m_nativeClipboardUnitFB;
                // The helper runs before size is read, so the returned value is whatever the
                // helper stores there.
                Module1.CalcClipboardUnitFBSize(native);
                var RETUNT = native->size;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual uint DataType
        {
            set
            {
                m_nativeClipboardUnitFB->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardUnitFB->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        #endregion


        #region "プライベートメソッド"
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }
        #endregion

        #region IDisposable メンバー

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
