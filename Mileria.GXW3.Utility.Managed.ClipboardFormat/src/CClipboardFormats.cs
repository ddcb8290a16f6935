/*
 * Wraps a native clipboard-format header through a raw pointer, exposing its process ID, window
 * type, data type, data count and serialized size. DataSize hands the size calculation to a
 * Module1 helper before reading the result from the native record. ProcessId substitutes the
 * current process when it is given zero. Every access ends with GC.KeepAlive, so the wrapper
 * cannot be collected while its native record is in use. Explicit disposal goes through Destruct,
 * which itself calls ReleaseNative, so both disposal paths end in the same release.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    /// ネイティブBクラス CClipboardFormat
    /// </summary>
    public unsafe partial class CClipboardFormat : IDisposable
    {
        private NativeFormat.CClipboardFormat* m_nativeClipboard;

        private void Destruct()
        {
            ReleaseNative();
        }

        #region "プロパティ"

        /// <summary>
        /// データの先頭にCBPパート分のサイズ(dataSize)
        /// </summary>
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardFormat* native = m_nativeClipboard;
                // The calculation runs first, so dataSize, read on the next line, returns whatever
                // this call stores there.
                Module1.CalcClipboardFormatSize(native);
                var RETUNT = native->dataSize;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        /// <summary>
        /// プロセスID。0を設定すると現在のプロセスIDを使用する。
        /// </summary>
        public virtual uint ProcessId
        {
            set
            {
                // A zero argument is replaced by Module1.GetCurrentProcessId(). Setting 0 stores
                // the caller's own process ID, while setting 1234 stores 1234 unchanged.
                m_nativeClipboard->processId = (0 == value) ? Module1.GetCurrentProcessId() : value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboard->processId;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        /// <summary>
        /// 列挙型
        /// </summary>
        public virtual uint WindowType
        {
            set
            {
                m_nativeClipboard->windowType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboard->windowType;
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
                m_nativeClipboard->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboard->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        /// <summary>
        /// データの数。
        /// </summary>
        public virtual uint DataNum
        {
            get
            {
                // The count is read-only here and comes straight from the native m_num field.
                var RETUNT = m_nativeClipboard->m_num;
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
                Destruct();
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
