// Written from its callers (continue paste, CSV import, HTML/text export): the standard progress window.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress
{
    /// <summary>
    /// The standard progress window. The caller does its work on its own (UI) thread between the
    /// updates, so the window runs its own message loop on a thread of its own: it repaints and
    /// takes a Cancel press while the caller is busy. Each value is kept here and handed to the
    /// window when it exists, so values set before Show appear when it opens.
    /// </summary>
    public class GXWorks3StandardProgressAdapter : GXWorks3ProgressAdapterBase
    {
        private readonly Rectangle m_ownerBounds;
        private ProgressWindow m_form;
        private Thread m_thread;

        public GXWorks3StandardProgressAdapter(Form owner)
        {
            m_ownerBounds = (owner != null && !owner.IsDisposed) ? owner.Bounds : Rectangle.Empty;
        }

        public override string Title
        {
            get { return base.Title; }
            set { base.Title = value; Apply(); }
        }

        public override string ProcessName
        {
            get { return base.ProcessName; }
            set { base.ProcessName = value; Apply(); }
        }

        public override int Minimum
        {
            get { return base.Minimum; }
            set { base.Minimum = value; Apply(); }
        }

        public override int Maximum
        {
            get { return base.Maximum; }
            set { base.Maximum = value; Apply(); }
        }

        public override int Value
        {
            get { return base.Value; }
            set { base.Value = value; Apply(); }
        }

        public override bool Enable
        {
            get { return base.Enable; }
            set { base.Enable = value; Apply(); }
        }

        public override bool CaptionControlorVisible
        {
            get { return base.CaptionControlorVisible; }
            set { base.CaptionControlorVisible = value; Apply(); }
        }

        /// <summary>The extra line under the process name (empty: no line).</summary>
        protected virtual string SubText
        {
            get { return string.Empty; }
        }

        /// <summary>Opens the window on its own thread; a second call only shows it again.</summary>
        public override void Show()
        {
            if (m_thread != null)
            {
                Invoke(form => form.Show());
                return;
            }
            // Not disposed here: the window's handlers may still signal it after Show returned.
            ManualResetEvent opened = new ManualResetEvent(false);
            m_thread = new Thread(() =>
            {
                ProgressWindow form = new ProgressWindow(m_ownerBounds);
                form.CancelPressed += (sender, e) => OnDialogResult(DialogResult.Cancel);
                form.Shown += (sender, e) => opened.Set();
                form.HandleDestroyed += (sender, e) => opened.Set();
                form.SetValues(this);
                m_form = form;
                Application.Run(form);
                m_form = null;
            });
            m_thread.IsBackground = true;
            m_thread.SetApartmentState(ApartmentState.STA);
            m_thread.Start();
            opened.WaitOne();
        }

        public override void Hide()
        {
            Invoke(form => form.Hide());
        }

        /// <summary>Closes the window and waits for its thread to end.</summary>
        public override void Close()
        {
            Thread thread = m_thread;
            if (thread == null)
            {
                return;
            }
            Invoke(form => form.CloseByOwner());
            thread.Join();
            m_thread = null;
        }

        public override DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons,
                                                    MessageBoxIcon icon,
                                                    MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            DialogResult result = DialogResult.None;
            bool shown = Invoke(form =>
            {
                result = form.Visible
                    ? MessageBox.Show(form, text, caption, buttons, icon, defaultButton)
                    : MessageBox.Show(text, caption, buttons, icon, defaultButton);
            });
            return shown ? result : base.ShowMessageBox(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>Hands the kept values to the window, if it is open.</summary>
        protected void Apply()
        {
            Invoke(form => form.SetValues(this));
        }

        /// <summary>Runs the action on the window's thread; false when there is no window.</summary>
        private bool Invoke(Action<ProgressWindow> action)
        {
            ProgressWindow form = m_form;
            if (form == null || form.IsDisposed || !form.IsHandleCreated)
            {
                return false;
            }
            try
            {
                form.Invoke((MethodInvoker)(() => action(form)));
                return true;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>The window: process name, an optional extra line, the bar and Cancel.</summary>
        private sealed class ProgressWindow : Form
        {
            private readonly Label m_processName = new Label();
            private readonly Label m_subText = new Label();
            private readonly ProgressBar m_bar = new ProgressBar();
            private readonly Button m_cancel = new Button();
            private bool m_closeByOwner;

            internal event EventHandler CancelPressed = delegate { };

            internal ProgressWindow(Rectangle ownerBounds)
            {
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                TopMost = true;
                ClientSize = new Size(400, 130);
                m_processName.SetBounds(12, 12, 376, 20);
                m_subText.SetBounds(12, 34, 376, 20);
                m_bar.SetBounds(12, 60, 376, 20);
                m_cancel.SetBounds(313, 94, 75, 25);
                m_cancel.Text = "Cancel";
                m_cancel.Click += (sender, e) => CancelPressed(this, EventArgs.Empty);
                Controls.AddRange(new Control[] { m_processName, m_subText, m_bar, m_cancel });
                if (ownerBounds.IsEmpty)
                {
                    StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(ownerBounds.Left + (ownerBounds.Width - Width) / 2,
                                         ownerBounds.Top + (ownerBounds.Height - Height) / 2);
                }
            }

            internal void SetValues(GXWorks3StandardProgressAdapter adapter)
            {
                Text = adapter.Title;
                m_processName.Text = adapter.ProcessName;
                m_subText.Text = adapter.SubText;
                int minimum = Math.Min(adapter.Minimum, adapter.Maximum);
                m_bar.Minimum = minimum;
                m_bar.Maximum = Math.Max(adapter.Minimum, adapter.Maximum);
                m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, adapter.Value));
                m_cancel.Enabled = adapter.Enable;
                ControlBox = adapter.CaptionControlorVisible;
                if (Visible)
                {
                    Update();
                }
            }

            internal void CloseByOwner()
            {
                m_closeByOwner = true;
                Close();
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                // Closing from the title bar is a cancel request: the caller ends the process and
                // then closes the window itself.
                if (!m_closeByOwner && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    if (m_cancel.Enabled)
                    {
                        CancelPressed(this, EventArgs.Empty);
                    }
                }
                base.OnFormClosing(e);
            }
        }
    }
}
