/*
 * Wraps a native clipboard text record through a raw pointer, exposing its data type and a
 * computed serialized size built on an 8-byte header. Every accessor ends with GC.KeepAlive, and
 * both disposal paths call ReleaseNative.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    ///   ネイティブBクラス CClipboardText
    /// </summary>
    public unsafe partial class CClipboardText : IDisposable
    {
        private NativeFormat.CClipboardText* m_nativeClipboardText;

        #region プロパティ
        /// <summary>
        /// データの先頭にCBT Idパート分のサイズ(dataSize)
        /// </summary>
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardText* native = m_nativeClipboardText;
                // Reading DataSize writes the result back to the record. The size is 8 bytes plus
                // two per part plus two, so partsNum 3 gives 16. The header value is stored first,
                // so it remains if the uint sum wraps to zero.
                native->size = 8;
                uint partsSize = native->partsNum * 2 + 2;
                if (0 < partsSize)
                {
                    native->size = partsSize + 8;
                }
                var RETUNT = native->size;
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
                m_nativeClipboardText->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardText->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }
        #endregion


        #region "プライベートメソッド"
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            // Either branch releases the native record.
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
