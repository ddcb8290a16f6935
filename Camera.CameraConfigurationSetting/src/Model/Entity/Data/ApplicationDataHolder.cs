/*
 * Keeps application-wide settings and camera search results in one lazily created shared holder;
 * disposing it clears that shared reference, so the next GetInstance call starts a new, empty
 * holder.
 */
using Recording.InterfaceData;
using System;
using System.Collections.Generic;

namespace Camera.CameraConfigurationSetting.Model.Entity.Data
{
    internal class ApplicationDataHolder : IDisposable
    {
        /// <summary>
        /// Set once, so a repeated Dispose on an old holder cannot clear a newer instance created
        /// after it.
        /// </summary>
        private bool m_disposedValue;

        private static ApplicationDataHolder _instance = null;

        public string FilePath { get; set; }
        public ushort StartIO { get; set; }
        public CameraRecorderUnitParam UnitParam { get; set; }
        public string Caption { get; set; }
        public string Culture { get; set; }
        public List<NetworkCameraSearchData> NetworkCameraSearchDataList { get; set; }

        private ApplicationDataHolder()
        {
        }

        public static ApplicationDataHolder GetInstance()
        {
            // Builds the holder on first use; later calls return that same object until Dispose
            // resets it.
            if (_instance == null)
            {
                _instance = new ApplicationDataHolder();
            }
            return _instance;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposedValue)
            {
                if (disposing)
                {
                    // Only the static reference is dropped; code still holding this object keeps
                    // its property values.
                    _instance = null;
                }

                m_disposedValue = true;
            }
        }
    }
}
