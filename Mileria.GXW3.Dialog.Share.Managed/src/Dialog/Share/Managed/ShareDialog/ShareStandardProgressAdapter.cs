using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    /// <summary>
    /// The suite's standard progress dialog as the controllers drive it: a title, a process name,
    /// a bar from Minimum to Maximum and a Cancel button. The caller's work runs on its own thread
    /// between the updates, so each update repaints the dialog and lets a Cancel press through;
    /// Cancel is reported by DialogResultEvent and the caller decides what it means.
    /// </summary>
    public class ShareStandardProgressAdapter
    {
        private readonly Form m_owner;
        private readonly Form m_form = new Form();
        private readonly Label m_processName = new Label();
        private readonly ProgressBar m_bar = new ProgressBar();
        private readonly Button m_cancel = new Button();

        public ShareStandardProgressAdapter(Form owner)
        {
            m_owner = owner;
            m_form.FormBorderStyle = FormBorderStyle.FixedDialog;
            m_form.MaximizeBox = false;
            m_form.MinimizeBox = false;
            m_form.ShowInTaskbar = false;
            m_form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            m_form.ClientSize = new Size(380, 110);
            m_processName.SetBounds(12, 12, 356, 20);
            m_bar.SetBounds(12, 40, 356, 20);
            m_cancel.SetBounds(293, 72, 75, 25);
            m_cancel.Text = "Cancel";
            m_cancel.Click += (sender, e) => DialogResultEvent(this, new DialogResultEventArgs(DialogResult.Cancel));
            m_form.Controls.AddRange(new Control[] { m_processName, m_bar, m_cancel });
        }

        /// <summary>Raised with Cancel when the Cancel button is pressed.</summary>
        public event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate { };

        /// <summary>Set by the caller once it has seen a cancel.</summary>
        public bool CancelButtonPressed { get; set; }

        public string Title
        {
            get { return m_form.Text; }
            set { m_form.Text = value; Refresh(); }
        }

        public string ProcessName
        {
            get { return m_processName.Text; }
            set { m_processName.Text = value; Refresh(); }
        }

        public int Minimum
        {
            get { return m_bar.Minimum; }
            set { m_bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return m_bar.Maximum; }
            set { m_bar.Maximum = value; }
        }

        public int Value
        {
            get { return m_bar.Value; }
            set { m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, value)); Refresh(); }
        }

        public bool Enable
        {
            get { return m_form.Enabled; }
            set { m_form.Enabled = value; }
        }

        public bool CancelButtonVisible
        {
            get { return m_cancel.Visible; }
            set { m_cancel.Visible = value; }
        }

        public bool CancelButtonEnable
        {
            get { return m_cancel.Enabled; }
            set { m_cancel.Enabled = value; Refresh(); }
        }

        /// <summary>Whether the title bar shows the system menu (and its close box).</summary>
        public bool SystemMenuVisible
        {
            get { return m_form.ControlBox; }
            set { m_form.ControlBox = value; }
        }

        /// <summary>Shows the dialog; modal blocks until it is closed, else the caller goes on.</summary>
        public void Show(bool modal)
        {
            if (modal)
            {
                m_form.ShowDialog(m_owner);
            }
            else
            {
                m_form.Show(m_owner);
                Refresh();
            }
        }

        public void Close()
        {
            m_form.Close();
            m_form.Dispose();
        }

        private void Refresh()
        {
            if (m_form.Visible)
            {
                m_form.Refresh();
                Application.DoEvents();
            }
        }
    }

    /// <summary>The result the progress dialog reports.</summary>
    public class DialogResultEventArgs : EventArgs
    {
        public DialogResultEventArgs(DialogResult result)
        {
            DialogResult = result;
        }

        public DialogResult DialogResult { get; private set; }
    }
}
