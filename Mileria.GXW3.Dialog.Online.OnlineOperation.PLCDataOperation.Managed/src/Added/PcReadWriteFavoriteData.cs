// The favourite setting's model of the PLC data operation control: the fifteen item flags the
// favourite dialog shows (the basic setting values), kept while the dialog is open, and whether
// the user has changed them from the stored setting.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public class PcReadWriteFavoriteData
    {
        private readonly bool[] m_bFavorite = new bool[15];
        private bool[] m_bDefault;

        private bool m_bDefaultStatus = true;

        /// <summary>True while the flags are the ones first stored.</summary>
        public bool GetFavoriteDefaultStatus()
        {
            return m_bDefaultStatus;
        }

        public void GetFavoriteItem(ref CheckBox[] CheckBox)
        {
            for (int i = 0; i < m_bFavorite.Length && i < CheckBox.Length; i++)
            {
                CheckBox[i].Checked = m_bFavorite[i];
            }
        }

        public void SetFavoriteItem(CheckBox[] CheckBox)
        {
            for (int i = 0; i < m_bFavorite.Length && i < CheckBox.Length; i++)
            {
                m_bFavorite[i] = CheckBox[i].Checked;
            }
        }

        public void SetFavoriteDefaultStatus(CheckBox[] CheckBox)
        {
            if (m_bDefault == null)
            {
                m_bDefault = (bool[])m_bFavorite.Clone();
            }
            m_bDefaultStatus = true;
            for (int i = 0; i < m_bDefault.Length && i < CheckBox.Length; i++)
            {
                m_bDefaultStatus &= (m_bDefault[i] == CheckBox[i].Checked);
            }
        }
    }
}
