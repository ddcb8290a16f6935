using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using CommentStringID = Mileria.GXW3.WorkWindow.Device.Comment.StringID;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor.DetectIncomplete
{
    /// <summary>
    /// The incomplete device dialog (not in the first commit; written from its caller,
    /// CommentFormViewControl.ShowDetectIncomplete): its grid lists each device type with comments
    /// missing in an editable comment column; on OK, SelectedDeviceString names the type of the
    /// current row (its first device), which the pane then shows with its incomplete comments.
    /// </summary>
    public class DetectIncompleteForm : Form
    {
        private readonly DetectIncompleteGridControl m_grid = new DetectIncompleteGridControl();
        private IDataAdapter m_dataAdapter;

        /// <summary>The device chosen (valid after OK).</summary>
        public string SelectedDeviceString { get; private set; }

        public DetectIncompleteForm()
        {
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 360);
            m_grid.Dock = DockStyle.Fill;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(386, 6), Width = 80 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(472, 6), Width = 80 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(m_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                // OK needs a device type row as the current cell.
                if (DialogResult == DialogResult.OK)
                {
                    DeviceCodeSet codeSet = m_grid.GetCurrentCellDevCode();
                    SelectedDeviceString = null == codeSet ? null : m_dataAdapter.GetDeviceString(new DeviceSet { CodeSet = codeSet });
                    e.Cancel = string.IsNullOrEmpty(SelectedDeviceString);
                }
            };
        }

        /// <summary>Loads the device types with incomplete comments; false when they can't be read.</summary>
        public bool InitializeForm(IDataAdapter dataAdapter)
        {
            m_dataAdapter = dataAdapter;
            SelectedDeviceString = null;
            Text = dataAdapter.GetString(CommentStringID.IDS_MENU_DETECT_INCOMPLETE);
            return m_grid.InitializeSetting(dataAdapter);
        }
    }
}
