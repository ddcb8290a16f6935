/*
 * Holds one shared entity callback and one platform callback in a single holder that the first
 * GetInstance call creates and every later call returns.
 */
using System;
using Recording.CallbackIF;
namespace Camera.CameraConfigurationSetting.Repository
{
    class CallbackHolder : IDisposable
    {
        #region プロパティ
        public IEntityCallback EntityCallback { get; set; }
        public IPlatformCallback PlatformCallback { get; set; }

        #endregion

        private CallbackHolder() { }

        public static CallbackHolder GetInstance()
        {
            if (_instance == null)
            {
                _instance = new CallbackHolder();
            }

            return _instance;
        }

        
        private bool disposedValue = false;
        private static CallbackHolder _instance = null;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // 破棄できるリソースがあれば破棄しておく
                if (disposing)
                {
                    // Only the static reference is cleared, so the next GetInstance builds a new
                    // holder with null callbacks; disposedValue makes repeated Dispose calls do
                    // nothing.
                    _instance = null;
                }
                disposedValue = true;
            }
        }
    }
}
