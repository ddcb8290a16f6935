/*
 * Holds a native motion communication client pointer, which can be stored from an IntPtr and
 * handed back as one, and also classifies numeric error codes by their low 16 bits. SetCommClient
 * and GetCommClient share the single pointer field, so GetCommClient yields IntPtr.Zero until a
 * set has run. IsRemotePasswordError reads no instance state. Dispose leaves the pointer as it is.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class MotionCommClientProxy : IMotionCommClientProxy, IDisposable
    {
        private unsafe Mileria.GXW3.Platform.Native.IMotionCommClient* m_lpICommClient;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public MotionCommClientProxy()
        {
            // Native ポインタ群を初期化する
            m_lpICommClient = null;
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            // If disposing is false, this branch calls the public Dispose, which comes back with
            // true (a no-op) and then calls GC.SuppressFinalize.
            if (disposing) {
                // 参照を保持しているマネージド オブジェクト (ディポジット対象) に対して Dispose() を呼び出す
                //
                // nothing to do currently
            } else {
                // リソースを解放する
                Dispose ();
            }
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }
        #region IMotionCommClientProxy メンバ

        /// <summary>
        /// Replaces the stored pointer without validation and returns 0 in every case.
        /// </summary>
        unsafe public virtual int SetCommClient(IntPtr NativePtr)
        {
            m_lpICommClient = (IMotionCommClient*)NativePtr;
            return 0;
        }

        /// <summary>
        /// Wraps the stored pointer unchanged, so a pointer that was never set, or was set from
        /// zero, comes back as IntPtr.Zero.
        /// </summary>
        unsafe public virtual IntPtr GetCommClient()
        {
            return new IntPtr((void*)m_lpICommClient);
        }

        /// <summary>
        /// Returns true only when the low 16 bits of the code equal one of the 25 case values
        /// below; every other code gives false.
        /// </summary>
        public virtual bool IsRemotePasswordError(int lErrorCode)
        {
            int blRetVal;

            // Widening to long and masking with 0xFFFF keeps only the low 16 bits, so sign and
            // upper bits are ignored. For example, 115201 (65536 + 49665) masks to 49665 and
            // matches, while -1 masks to 65535 and falls to default.
            switch ((long)lErrorCode & 0xFFFF)
            {
                case 49665:
                case 49666:
                case 49664:
                case 49669:

                case 16753:
                case 16752:


                case 33809:

                case 57856:
                case 57857:
                case 57858:
                case 57861:

                case 51216:
                case 51217:
                case 51218:
                case 51219:
                case 51220:
                case 51221:
                case 51222:

                case 30736:
                case 30737:
                case 30738:
                case 30739:
                case 30740:
                case 30741:
                case 30742:

                    // Every listed value falls through to here, including the two runs of seven
                    // consecutive codes above.
                    blRetVal = 1;
                    break;

                default:
                    blRetVal = 0;
                    break;
            }
            // The int flag becomes the bool result: 1 gives true and 0 gives false.
            return blRetVal != 0;
        }


        #endregion
    }
}
