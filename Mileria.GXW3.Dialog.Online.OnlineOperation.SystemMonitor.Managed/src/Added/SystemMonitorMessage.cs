// The system monitor dialog's message singleton (SystemMonitorMessage.Instance), which no part
// holds: the string table of the dialog's assembly, its font and code page, and the message boxes,
// in the form of the other online dialogs' message classes (319's UnitdiagnosticsMessage).
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    internal class SystemMonitorMessage
    {
        private static SystemMonitorMessage m_me = null;

        public static SystemMonitorMessage Instance
        {
            get
            {
                if (m_me == null)
                {
                    m_me = new SystemMonitorMessage();
                }
                return m_me;
            }
        }

        private StringTable m_stringTable = null;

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

        /// <summary>The ANSI code page of the table's culture (932 for ja-JP), handed to the MSF parameters.</summary>
        public int GetCodePageForMSF()
        {
            return new CultureInfo(Table.GetCulture()).TextInfo.ANSICodePage;
        }

        public void SetFont(Control cFormControl)
        {
            FontSizeAdjustment.ChangeFontInControl(cFormControl, Table.GetFontName());
        }

        public void ShowMessage(GXW3StringID id)
        {
            ShowMessage(GetString(id));
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        public void ShowMessage(System.Exception ex)
        {
            string str = (ex is System.OutOfMemoryException)
                ? GetString((GXW3StringID)CommonStringID.IDS_COMMON_MEMORY_NOT_ENOUGH)
                : GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION);
            MessageBox.Show(str, GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowOKCancelDialog(GXW3StringID id, MessageBoxIcon icon)
        {
            return ShowOKCancelDialog(GetString(id), icon);
        }

        public DialogResult ShowOKCancelDialog(string message, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.OKCancel, icon, MessageBoxDefaultButton.Button1);
        }
    }
}
