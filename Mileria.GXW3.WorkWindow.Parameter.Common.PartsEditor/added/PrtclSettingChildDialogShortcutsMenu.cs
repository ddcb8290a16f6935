using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// The base of the protocol setting dialog's child dialogs (in no folder of the first commit,
    /// written from its subclasses): the text boxes' shortcut menu (contextMenuStrip1) and their
    /// key handler (OnKeyDown), both acting on the text box they are attached to.
    /// </summary>
    public class PrtclSettingChildDialogShortcutsMenu : Form
    {
        protected ContextMenuStrip contextMenuStrip1;

        public PrtclSettingChildDialogShortcutsMenu()
        {
            contextMenuStrip1 = new ContextMenuStrip();
            AddItem(GXW3StringID.Dialog_Parameter_Default_Undo, t => t.Undo());
            contextMenuStrip1.Items.Add(new ToolStripSeparator());
            AddItem(GXW3StringID.Dialog_Parameter_Default_Cut, t => t.Cut());
            AddItem(GXW3StringID.Dialog_Parameter_Default_Copy, t => t.Copy());
            AddItem(GXW3StringID.Dialog_Parameter_Default_Paste, t => t.Paste());
        }

        private void AddItem(GXW3StringID id, Action<TextBoxBase> action)
        {
            contextMenuStrip1.Items.Add(StringResource.Instance.GetString(id), null, (s, e) =>
            {
                TextBoxBase textBox = contextMenuStrip1.SourceControl as TextBoxBase;
                if (textBox != null)
                {
                    action(textBox);
                }
            });
        }

        /// <summary>The text boxes' KeyDown: Ctrl+A selects the whole text.</summary>
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            TextBoxBase textBox = sender as TextBoxBase;
            if (textBox != null && e.Control && e.KeyCode == Keys.A)
            {
                textBox.SelectAll();
                e.SuppressKeyPress = true;
            }
        }
    }
}
