/*
 * Wraps the native CClipboardTagFBInstance record held by a raw pointer, exposing its data type
 * and a size obtained from a Module1 helper. ReleaseNative deletes the record through Module1 and
 * nulls the pointer, and both disposal paths call it. Every accessor ends with GC.KeepAlive.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    ///   ネイティブBクラス CClipboardTagFB
    /// </summary>
    public unsafe class CClipboardTagFBInstance : IDisposable
    {
        private NativeFormat.CClipboardTagFBInstance* m_nativeClipboardTagFBInstance;

        #region "プライベートメソッド"
        private void ReleaseNative()
        {
            var p = m_nativeClipboardTagFBInstance;
            // Only a non-null pointer is passed to the delete helper, and the field is cleared
            // afterward, so a repeated Dispose does nothing more. The properties dereference the
            // pointer without a check, so they must not be read after release.
            if (p != null)
            {
                Module1.DeleteClipboardTagFBInstance(p, 1u);
            }
            m_nativeClipboardTagFBInstance = null;
            GC.KeepAlive(this);
        }
        #endregion

        #region パブリックプロパティ
        public virtual uint DataSize
        {
            get
            {
                // The size comes from the helper's return value and is computed again on each
                // read.
                uint RETUNT = Module1.GetClipboardTagFBInstanceSize(m_nativeClipboardTagFBInstance);
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        /// <summary>
        /// 列挙型
        /// </summary>
        public virtual uint DataType
        {
            set
            {
                m_nativeClipboardTagFBInstance->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardTagFBInstance->dataType;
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
