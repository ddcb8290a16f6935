using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.OperateProfileData.Managed.OperateProfileDataController;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed.Progress
{
    /// <summary>
    /// Progress dialog of the profile data CSV import/export, run by ImportExportProgressAdapter on
    /// its own thread: title, the item being processed, a bar with its percentage and a Cancel
    /// button. Closing it (Cancel sets DialogResult.Cancel) reports the result by DialogResultEvent.
    /// </summary>
    public class ImportExportProgressForm : Form
    {
        private readonly Label m_itemLabel = new Label();
        private readonly ProgressBar m_progressBar = new ProgressBar();
        private readonly Label m_progressLabel = new Label();
        private readonly Button m_cancelButton = new Button();

        public event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate { };

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public bool VisibleCancelButton
        {
            get { return m_cancelButton.Visible; }
            set { m_cancelButton.Visible = value; }
        }

        public int Minimum
        {
            get { return m_progressBar.Minimum; }
            set { m_progressBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return m_progressBar.Maximum; }
            set { m_progressBar.Maximum = value; }
        }

        /// <summary>Moves the bar and shows the share of Maximum reached, in whole percent.</summary>
        public int Value
        {
            get { return m_progressBar.Value; }
            set
            {
                m_progressBar.Value = value;
                int rate = 0 < value ? (value < Maximum ? 100 * value / Maximum : 100) : 0;
                m_progressLabel.Text = rate.ToString() + " %";
            }
        }

        public string ProcessName
        {
            get { return m_itemLabel.Text; }
            set { m_itemLabel.Text = value; }
        }

        public ImportExportProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 110);

            m_itemLabel.SetBounds(12, 12, 376, 20);
            m_progressBar.SetBounds(12, 40, 320, 20);
            m_progressLabel.SetBounds(338, 42, 50, 20);
            m_progressLabel.Text = "0 %";
            m_cancelButton.SetBounds(300, 72, 88, 26);
            m_cancelButton.DialogResult = DialogResult.Cancel;
            using (StringTable stringTable = StringTable.CreateStringTable<ImportExportProgressForm>(this))
            {
                m_cancelButton.Text = stringTable.GetString(StringID.IDS_PROGRESS_CANCEL);
            }
            Controls.AddRange(new Control[] { m_itemLabel, m_progressBar, m_progressLabel, m_cancelButton });
            CancelButton = m_cancelButton;
            FormClosed += (sender, e) => DialogResultEvent(sender, new DialogResultEventArgs(DialogResult));
        }

        /// <summary>Enables or disables every control on the dialog, the Cancel button with them.</summary>
        public void SetEnable(bool enable)
        {
            foreach (Control item in Controls)
            {
                item.Enabled = enable;
            }
        }
    }
}
