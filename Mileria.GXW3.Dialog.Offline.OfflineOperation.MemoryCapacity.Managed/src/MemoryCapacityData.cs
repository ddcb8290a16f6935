/*
 * Stores a caller's checkbox array and a flag derived from which boxes are checked. The flag
 * starts true and changes only when SetFavoriteDefaultStatus is called, so
 * GetFavoriteDefaultStatus reports true until then.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public class MemoryCapacityData : IDisposable
    {
        public MemoryCapacityData() { }
        ~MemoryCapacityData() { Dispose(false); }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
        }

        public void SetFavoriteItem(CheckBox[] CheckBox)
        {
            m_FavoriteCheckBox = CheckBox;
        }
        public void GetFavoriteItem(ref CheckBox[] CheckBox)
        {
            // Returns the same array reference that was stored, or null if SetFavoriteItem was
            // never called.
            CheckBox = m_FavoriteCheckBox;
        }
        public void SetFavoriteDefaultStatus(CheckBox[] CheckBox)
        {
            // Stays true when no box is checked or only indices 0, 1, 3 or 7 are; for example, a
            // check at index 2 sets false and stops the loop, and an empty array keeps true.
            bool Flag = true;
            for (int index = 0; index < CheckBox.Count(); index++)
            {
                if (CheckBox[index].Checked == true && index != 0 
                     && index != 7  && index != 1 
                    && index != 3)
                {
                    Flag = false;
                    break;
                }
            }
            m_FavoriteDefault = Flag;
        }
        public bool GetFavoriteDefaultStatus()
        {
            return m_FavoriteDefault;
        }
        private CheckBox[] m_FavoriteCheckBox = null;
        private bool m_FavoriteDefault = true;
        private bool _disposed = false;
    }
}
