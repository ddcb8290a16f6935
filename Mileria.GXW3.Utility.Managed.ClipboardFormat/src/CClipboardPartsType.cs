/*
 * Holds a data type as a plain managed uint with no native pointer and exposes it read-only. It
 * has nothing to release, so Dispose(bool) is empty and Dispose only suppresses finalization.
 */
using System;
using std;

namespace Mileria.GXW3.Utility.Managed.ClipboardFormat
{
    public unsafe partial class CClipboardPartsType : IDisposable
    {
        uint m_dataType;

        public virtual uint DataType
        {
            get
            {
                return m_dataType;
            }
        }


        #region "プライベートメソッド"

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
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
