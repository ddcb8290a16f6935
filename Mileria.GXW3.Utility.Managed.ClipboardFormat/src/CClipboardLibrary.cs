/*
 * Wraps a native clipboard library record held by a raw pointer. It exposes the data type,
 * drag-copy group ID, language type and serialized size, and packs two 16-bit extension values
 * into one native field. ReleaseNative runs the native destructor, frees the memory and nulls the
 * pointer, and both Dispose paths call it. The size is computed by a Module1 helper and then read
 * from the record, and each access is followed by GC.KeepAlive.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    public unsafe partial class CClipboardLibrary : IDisposable
    {
        private NativeFormat.CClipboardLibrary* m_nativeClipboardLibrary;

        #region "プライベートメソッド"
        private void ReleaseNative()
        {
            NativeFormat.CClipboardLibrary* native = m_nativeClipboardLibrary;
            // The null check plus the reset below make repeated disposal harmless, because a
            // second call finds null and only clears the field again. The properties do not check
            // for null, so they must not be used after release.
            if (native != null)
            {
                // The destructor runs before delete, so the record's own cleanup happens before
                // its memory is freed.
                Module1.DestructClipboardLibrary(native);
                Module1.delete(native, 0x68);
            }
            m_nativeClipboardLibrary = null;
            GC.KeepAlive(this);
        }
        #endregion

        #region パブリックプロパティ
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardLibrary* native = m_nativeClipboardLibrary;
                Module1.CalcClipboardLibrarySize(native);
                var RETUNT = native->size;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual uint DataType
        {
            set
            {
                m_nativeClipboardLibrary->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardLibrary->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual int DragCopyGroupId
        {
            set
            {
                m_nativeClipboardLibrary->dragCopyGroupId = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardLibrary->dragCopyGroupId;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual int LangType
        {
            set
            {
                m_nativeClipboardLibrary->langType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardLibrary->langType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }
        /// <summary>
        /// Packs the type into the high 16 bits and the info into the low 16, so type 2 and info 5
        /// give 0x00020005. Type bits above 16 are shifted out. The info value must fit in 16 bits,
        /// or its high bits merge into the type.
        /// </summary>
        public void SetLibExtensionInfo(uint uiLibExtensionInfoType, uint uiLibExtensionInfo)
        {
            m_nativeClipboardLibrary->libExtensionInfo = (uiLibExtensionInfoType << 0x10) | uiLibExtensionInfo;
            GC.KeepAlive(this);
        }

        public uint GetLibExtensionInfo(out uint uiLibExtensionInfoType)
        {
            uint RETUNT2;
            uint info = m_nativeClipboardLibrary->libExtensionInfo;
            // Reverses the packing, so 0x00020005 yields type 2 through the out parameter and
            // returns 5.
            uiLibExtensionInfoType = (info & 0xffff0000) >> 0x10;
            RETUNT2 = info & 0x0000ffff;
            GC.KeepAlive(this);
            return RETUNT2;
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
