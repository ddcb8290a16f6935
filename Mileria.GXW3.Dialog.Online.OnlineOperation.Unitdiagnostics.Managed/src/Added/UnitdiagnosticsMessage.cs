// The unit diagnostics dialog's message singleton (UnitdiagnosticsMessage.Instance), which no part
// holds: the string table of the dialog's assembly, its font, and the exception message box, in the
// form of the other online dialogs' message classes (246's MemoryOperationMessage).
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    internal class UnitdiagnosticsMessage
    {
        private static UnitdiagnosticsMessage m_me = null;

        public static UnitdiagnosticsMessage Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new UnitdiagnosticsMessage();
                }
                return m_me;
            }
        }

        private StringTable m_stringTable = null;

        public string GetString(GXW3StringID id)
        {
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetString(id);
        }

        public void SetFont(Form cFormControl)
        {
            if (m_stringTable != null)
            {
                FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
            }
        }

        public void ShowMessage(System.Exception ex)
        {
            string str = (ex is System.OutOfMemoryException)
                ? GetString((GXW3StringID)CommonStringID.IDS_COMMON_MEMORY_NOT_ENOUGH)
                : GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION);
            MessageBox.Show(str, GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
