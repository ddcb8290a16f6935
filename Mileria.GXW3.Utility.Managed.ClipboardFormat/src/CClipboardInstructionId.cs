/*
 * Wraps a native clipboard instruction-ID record through a raw pointer, exposing its data type and
 * instruction ID as pass-throughs and computing its serialized size. It follows the same pattern
 * as the element-ID wrapper but uses a 12-byte header instead of 16. Each accessor ends with
 * GC.KeepAlive, so the wrapper stays reachable while its native record is being accessed.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    /// <summary>
    /// 命令
    /// </summary>
    public unsafe partial class CClipboardInstructionId : IDisposable
    {
        private NativeFormat.CClipboardInstructionId* m_nativeClipboardInstructionId;

        #region プロパティ
        /// <summary>
        /// データの先頭にCBI Idパート分のサイズ(dataSize)
        /// </summary>
        public virtual uint DataSize
        {
            get
            {
                NativeFormat.CClipboardInstructionId* native = m_nativeClipboardInstructionId;
                // Reading DataSize stores the result in the native size field. The size is 12
                // bytes plus two per part plus two, so partsNum 3 gives 6 + 2 + 12 = 20. If the
                // uint sum wraps to zero, size stays at 12.
                native->size = 12;
                uint partsSize = native->partsNum * 2 + 2;
                if (0 < partsSize)
                {
                    native->size = partsSize + 12;
                }
                var RETUNT = native->size;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual uint DataType
        {
            set
            {
                m_nativeClipboardInstructionId->dataType = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardInstructionId->dataType;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        public virtual uint InstructId
        {
            set
            {
                m_nativeClipboardInstructionId->instructId = value;
                GC.KeepAlive(this);
            }
            get
            {
                var RETUNT = m_nativeClipboardInstructionId->instructId;
                GC.KeepAlive(this);
                return RETUNT;
            }
        }

        #endregion


        #region "プライベートメソッド"

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            // Either disposal mode calls ReleaseNative.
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
