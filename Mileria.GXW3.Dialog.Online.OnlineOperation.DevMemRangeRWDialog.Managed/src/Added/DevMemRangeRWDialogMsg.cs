using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DevMemRangeRWDialog.Managed
{
    /// <summary>
    /// The dialog's texts and font (not in the first commit; written from the dialog's calls, in
    /// the form of the other online dialogs' message classes): one string table for the assembly,
    /// made on first use from the UI thread.
    /// </summary>
    internal class DevMemRangeRWDialogMsg
    {
        private static DevMemRangeRWDialogMsg m_me;
        private StringTable m_stringTable;

        public static DevMemRangeRWDialogMsg Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new DevMemRangeRWDialogMsg();
                }
                return m_me;
            }
        }

        private DevMemRangeRWDialogMsg()
        {
        }

        private StringTable Table
        {
            get
            {
                if (m_stringTable == null)
                {
                    m_stringTable = StringTable.CreateStringTable(this);
                }
                return m_stringTable;
            }
        }

        public string GetString(GXW3StringID id)
        {
            return Table.GetString(id);
        }

        /// <summary>Gives the form the font of the string table's language.</summary>
        public void SetFont(Form form)
        {
            FontSizeAdjustment.ChangeFontInControl(form, Table.GetFontName());
        }
    }
}
