/*
 * Ties a COM object's lifetime to IDisposable. Dispose, or the finalizer if Dispose was not
 * called, releases the wrapped object through Marshal.ReleaseComObject.
 */
using System;
using System.Runtime.InteropServices;

namespace EVNORIX3.Common.utility
{
    /// <summary>
    /// COMオブジェクト継承用ラッパークラス
    /// </summary>
    class COMWrapper<T>
        : IDisposable where T : class
    {
        private T _obj = null;

        public COMWrapper(T t)
        {
            this._obj = t;
        }

        ~COMWrapper()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            if (this._obj != null)
            {
                Marshal.ReleaseComObject(this._obj);
                // Clearing the field makes later Dispose calls no-ops and makes Object return null
                // afterwards.
                this._obj = default(T);
            }
        }

        public T Object
        {
            get
            {
                return this._obj;
            }
        }
    }
}
