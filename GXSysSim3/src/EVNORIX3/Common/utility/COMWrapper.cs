using System;


namespace EVNORIX3.Common.utility
{
    /// <summary>
    /// Owns one COM reference and releases it once, either on Dispose or from the finalizer.
    /// </summary>
    class COMWrapper<T> : IDisposable where T: class
    {
        #region PrivateMember
        private T _obj;
        #endregion PrivateMember

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="t">COMコンポーネント</param>
        public COMWrapper(T t)
        {
            _obj = t;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~COMWrapper()
        {
            // The finalizer can run on the finalizer thread after the wrapper is unreachable, so
            // explicit Dispose is the dependable path.
            Dispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            if (_obj != null)
            {
                // Only a COM object has a reference to release; the stand-in objects of the
                // simulator's library are plain managed ones, which ReleaseComObject refuses.
                if (System.Runtime.InteropServices.Marshal.IsComObject(_obj))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_obj);
                // Clearing the field makes further Dispose calls do nothing, so the reference is
                // never released twice.
                _obj = null;
            }
        }

        /// <summary>
        /// Object参照
        /// </summary>
        public T Object
        {
            // This returns null after Dispose, and callers must not keep the raw object beyond the
            // wrapper's life.
            get { return _obj; }
        }
        #endregion  パブリックメソッド
    }
}
