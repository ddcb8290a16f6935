/*
 * Wraps a native parts-library record held by a raw pointer. Parts type, element type and language
 * type are direct field pass-throughs, the parts name is read as a converted managed string, and
 * the serialized size is also exposed. Unlike the other wrappers, DataSize takes its value from
 * the return of a Module1 helper rather than from a stored field. Each access is followed by
 * GC.KeepAlive, and both disposal paths call ReleaseNative.
 */
using System;
using std;
using NativeFormat = Mileria.GXW3.Utility.Native.ClipboardFormat;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    public unsafe partial class CClipboardMCPartsLib : IDisposable
    {
        private NativeFormat.CClipboardMCPartsLib* m_lpNativeInstance;

        #region プロパティ

        public uint DataSize
        {
            get
            {
                // The helper is called on every read, and nothing is cached here.
                var RET = Module1.GetClipboardMCPartsLibSize(m_lpNativeInstance);
                GC.KeepAlive(this);
                return RET;
            }
        }


        /// <remarks>
        /// ネイティブ側のCMCPartsLibクラスのメソッドに依存します。
        /// </remarks>
        public uint PartsType
        {
            get
            {
                var RET = m_lpNativeInstance->nPartsType;
                GC.KeepAlive(this);
                return RET;
            }
            set
            {
                m_lpNativeInstance->nPartsType = value;
                GC.KeepAlive(this);
            }
        }

        /// <remarks>
        /// ネイティブ側のCMCPartsLibクラスのメソッドに依存します。
        /// </remarks>
        public string PartsName
        {
            get
            {
                // The native string field is passed by address to Module1.ToManagedString, so each
                // read converts the record's current contents.
                var RET = Module1.ToManagedString(&m_lpNativeInstance->strPartsName);
                GC.KeepAlive(this);
                return RET;
            }
            set
            {

            }
        }


        public uint ElementType
        {
            get
            {
                var RET = m_lpNativeInstance->elementType;
                GC.KeepAlive(this);
                return RET;
            }
            set
            {
                m_lpNativeInstance->elementType = value;
                GC.KeepAlive(this);
            }
        }


        public int LangType
        {
            get
            {
                var RET = m_lpNativeInstance->langType;
                GC.KeepAlive(this);
                return RET;

            }
            set
            {

                m_lpNativeInstance->langType = value;
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region "プライベートメソッド"
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches release the native record, so it is freed whether or not disposing is
            // true.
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
