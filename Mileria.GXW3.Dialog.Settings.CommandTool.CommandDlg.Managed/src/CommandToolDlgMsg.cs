using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed
{
    /// <summary>
    /// The command tool dialogs' texts: their strings, their font and their messages, from the one
    /// string table.
    /// </summary>
    internal sealed class CommandToolDlgMsg
    {
        private static readonly CommandToolDlgMsg s_instance = new CommandToolDlgMsg();

        private readonly StringTable m_stringTable;

        private CommandToolDlgMsg()
        {
            m_stringTable = StringTable.CreateStringTable(this);
        }

        internal static CommandToolDlgMsg Instance
        {
            get { return s_instance; }
        }

        internal string GetString(GXW3StringID id)
        {
            return m_stringTable.GetString(id);
        }

        internal void SetFont(Form form)
        {
            FontSizeAdjustment.ChangeFontInControl(form, m_stringTable.GetFontName());
        }

        /// <summary>Shows a message under the application's name.</summary>
        internal void ShowMessage(string message)
        {
            MessageBox.Show(message, GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
