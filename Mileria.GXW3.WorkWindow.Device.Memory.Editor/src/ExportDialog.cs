using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using IDS = Mileria.GXW3.WorkWindow.Device.Memory.StringID;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The CSV export setting dialog (not in the first commit; its texts are the
    /// IDS_DIALOG_DEVMEMEXP_* strings): the whole range of the device or a selected range from the
    /// first to the last device. OK closes the dialog only when the range is one device kind in
    /// ascending order; otherwise it says the range is not valid and keeps the dialog open.
    /// </summary>
    public class ExportDialog : Form
    {
        private readonly RadioButton m_allRange = new RadioButton { Location = new Point(24, 44), Width = 300 };
        private readonly RadioButton m_rangeSelect = new RadioButton { Location = new Point(24, 72), Width = 300 };
        private readonly TextBox m_firstDevice = new TextBox { Location = new Point(44, 100), Width = 120 };
        private readonly TextBox m_lastDevice = new TextBox { Location = new Point(200, 100), Width = 120 };
        private MemoryDataAdapter m_dataAdapter;

        /// <summary>True when the whole range of the device is exported.</summary>
        public bool AllRange { get { return m_allRange.Checked; } }

        /// <summary>The first device of the chosen range (after OK).</summary>
        public DeviceInfo FirstDevice { get; private set; }

        /// <summary>The last device of the chosen range (after OK).</summary>
        public DeviceInfo LastDevice { get; private set; }

        /// <summary>The words one device of the grid's display takes.</summary>
        public int WordCount { get; private set; }

        public ExportDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(350, 180);
        }

        /// <summary>
        /// Fills the dialog: the range first..last, chosen when the user selected it in the grid
        /// (isSelected), the whole range otherwise.
        /// </summary>
        public void InitializeSetting(MemoryDataAdapter dataAdapter, DeviceInfo first, DeviceInfo last, int wordCount, bool isSelected)
        {
            m_dataAdapter = dataAdapter;
            WordCount = wordCount;
            Text = Str(IDS.IDS_DIALOG_DEVMEMEXP_EXPORT_TITLE);
            Controls.Add(new Label { Text = Str(IDS.IDS_DIALOG_DEVMEMEXP_MSG), Location = new Point(12, 12), Width = 320 });
            m_allRange.Text = Str(IDS.IDS_DIALOG_DEVMEMEXP_ALLRANGE);
            m_rangeSelect.Text = Str(IDS.IDS_DIALOG_DEVMEMEXP_RANGESELECT);
            Controls.Add(new Label { Text = "-", Location = new Point(172, 103), Width = 20 });
            m_firstDevice.Text = first == null ? string.Empty : first.DeviceString;
            m_lastDevice.Text = last == null ? string.Empty : last.DeviceString;
            m_rangeSelect.Checked = isSelected;
            m_allRange.Checked = !isSelected;
            m_rangeSelect.CheckedChanged += (s, e) => m_firstDevice.Enabled = m_lastDevice.Enabled = m_rangeSelect.Checked;
            m_firstDevice.Enabled = m_lastDevice.Enabled = isSelected;
            Controls.AddRange(new Control[] { m_allRange, m_rangeSelect, m_firstDevice, m_lastDevice });

            Button ok = new Button { Text = "OK", Location = new Point(170, 144), Width = 80 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(258, 144), Width = 80 };
            ok.Click += (s, e) =>
            {
                if (CheckRange())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The whole range is always valid; a selected range needs two devices of one kind with
        /// the first not after the last.
        /// </summary>
        public bool CheckRange()
        {
            if (m_allRange.Checked)
            {
                return true;
            }

            DeviceInfo first;
            DeviceInfo last;
            if (m_dataAdapter.GetDeviceInfo(m_firstDevice.Text, out first) &&
                m_dataAdapter.GetDeviceInfo(m_lastDevice.Text, out last) &&
                first.Device.CodeSet.Equals(last.Device.CodeSet) &&
                first.Device.NoSet.DevNo <= last.Device.NoSet.DevNo)
            {
                FirstDevice = first;
                LastDevice = last;
                return true;
            }

            MessageBox.Show(Str(IDS.IDS_DIALOG_DEVMEMEXP_DEVICE_RANGE_INPUT_ERR), Str(IDS.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            m_firstDevice.SelectAll();
            m_firstDevice.Focus();
            return false;
        }

        private string Str(GXW3StringID id)
        {
            return m_dataAdapter == null ? string.Empty : m_dataAdapter.GetString(id);
        }
    }
}
