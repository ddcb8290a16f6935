using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The program reference dialog of the filter strip (not in the first commit; written from its
    /// caller, OnlineFilterControl's program reference button): lists the programs it is given and,
    /// on OK, holds the one chosen in SelectPOU.
    /// </summary>
    public class ProgramRefDialog : Form
    {
        private readonly ListBox m_list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        /// <summary>The program chosen (valid after OK).</summary>
        public DeviceFilterItem SelectPOU { get; private set; }

        public ProgramRefDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 300);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(146, 6), Width = 80 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(232, 6), Width = 80 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(m_list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            m_list.DoubleClick += (s, e) => { if (m_list.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            FormClosing += (s, e) =>
            {
                // OK needs a program chosen.
                if (DialogResult == DialogResult.OK)
                {
                    SelectPOU = m_list.SelectedItem as DeviceFilterItem;
                    e.Cancel = null == SelectPOU;
                }
            };
        }

        /// <summary>Shows the programs by their display text, the first one selected.</summary>
        public void InitializeSetting(OnlineDataAdapter dataAdapter, List<DeviceFilterItem> pouList)
        {
            Text = dataAdapter.GetString(GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_ProgramRef);
            m_list.DisplayMember = "View";
            m_list.Items.Clear();
            foreach (DeviceFilterItem item in pouList)
            {
                m_list.Items.Add(item);
            }
            if (m_list.Items.Count > 0)
            {
                m_list.SelectedIndex = 0;
            }
        }
    }
}
