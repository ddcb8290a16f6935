/*
 * Wraps a native clipboard element-ID record through a raw pointer. It exposes the record's data
 * type and 64-bit element ID as direct pass-through properties and computes the record's
 * serialized size. Each accessor dereferences the pointer and then calls GC.KeepAlive, so the
 * wrapper stays reachable until the native access has finished. Disposal in either mode goes
 * through ReleaseNative.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    public unsafe partial class CClipboardElementId : IDisposable
    {
        private NativeFormat.CClipboardElementId* m_nativeClipboardElementId;

        #region プロパティ
        /// <summary>
        /// データの先頭にCBE Idパート分のサイズ(dataSize)
        /// </summary>
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardElementId* native = m_nativeClipboardElementId;
                // Reading DataSize writes the computed size back into the native record. The size
                // is a 16-byte header plus two bytes per part plus two more, so partsNum 3 gives 6
                // + 2 + 16 = 24.
                native->size = 16;
                uint partsSize = native->partsNum * 2 + 2;
                // partsSize is zero only if the uint arithmetic wraps, and in that case size stays
                // at the bare 16.
                if (0 < partsSize)
                {
                    native->size = partsSize + 16;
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
                m_nativeClipboardElementId->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardElementId->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual ulong ElementId
        {
            set
            {
                m_nativeClipboardElementId->elementId = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT1 = m_nativeClipboardElementId->elementId;
                GC.KeepAlive(this);
                return RETUNT1;
            }
        }

        #endregion


        #region "プライベートメソッド"

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call ReleaseNative, so the native record is released whether disposing
            // is true or false.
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
