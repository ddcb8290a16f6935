/*
 * Shows the progress of a job that runs on another thread. Every setter the job calls goes through
 * OnUI, which marshals to the UI thread once the window handle exists. The cancel and end flags
 * are shared between threads. A Cancel click sets m_bIsCanceled, which the job reads through
 * bIsCanceled. EndProgress may run before or after the dialog appears: if the dialog is visible it
 * closes at once, otherwise OnShown closes it as soon as it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common.Properties;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// Progress dialog of a long job running on another thread: the job writes title, description
    /// and progress through IMNCProgressDlgParam, polls bIsCanceled and closes it with EndProgress.
    /// </summary>
    public class SOLNORIAProgressDlg : Form, IMNCProgressDlgParam
    {
        private readonly Label m_cDescription = new Label();
        private readonly ProgressBar m_cProgressBar = new ProgressBar();
        private readonly Button m_cCancelButton = new Button();
        /// <summary>
        /// Both flags are volatile because one thread writes them and another reads them, for
        /// example the UI thread on Cancel and the job thread on bIsCanceled.
        /// </summary>
        private volatile bool m_bIsCanceled;
        private volatile bool m_bEnded;

        /// <param name="bCancelButtonEnabled">Whether the user may cancel the job.</param>
        public SOLNORIAProgressDlg(bool bCancelButtonEnabled)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 110);
            m_cDescription.SetBounds(12, 10, 376, 20);
            m_cProgressBar.SetBounds(12, 36, 376, 20);
            m_cProgressBar.Maximum = 100;
            m_cCancelButton.SetBounds(313, 70, 75, 25);
            m_cCancelButton.Text = "Cancel";
            m_cCancelButton.Enabled = bCancelButtonEnabled;
            // The button disables itself, so a cancel is requested only once.
            m_cCancelButton.Click += (s, e) => { m_bIsCanceled = true; m_cCancelButton.Enabled = false; };
            Controls.AddRange(new Control[] { m_cDescription, m_cProgressBar, m_cCancelButton });
        }

        public string strTitle
        {
            set { OnUI(() => Text = value); }
        }

        public string strDecription
        {
            set { OnUI(() => m_cDescription.Text = value); }
        }

        public int iProgress
        {
            // The value is clamped to 0..100, because ProgressBar.Value throws outside
            // Minimum..Maximum.
            set { OnUI(() => m_cProgressBar.Value = Math.Max(0, Math.Min(100, value))); }
        }

        public bool bIsCanceled
        {
            get { return m_bIsCanceled; }
        }

        public bool bCancelButtonEnabled
        {
            set { OnUI(() => m_cCancelButton.Enabled = value); }
        }

        /// <summary>
        /// Closes the dialog (also when called before it is shown).
        /// </summary>
        public void EndProgress()
        {
            m_bEnded = true;
            // A dialog that is not yet visible is left open here; OnShown sees m_bEnded and closes
            // it. The result is Cancel if the user cancelled, otherwise OK.
            OnUI(() => { if (Visible) { DialogResult = m_bIsCanceled ? DialogResult.Cancel : DialogResult.OK; Close(); } });
        }

        public void SetProgress(int iNumerator, int iDenominator)
        {
            // The long product avoids int overflow for large counts. For example, 3 of 4 gives
            // 300/4 = 75, and a denominator of zero or less gives 0.
            iProgress = iDenominator <= 0 ? 0 : (int)((long)iNumerator * 100 / iDenominator);
        }

        /// <summary>
        /// Progress within the part iMinSubProgress..iMaxSubProgress (percent) of the whole job.
        /// </summary>
        public void SetProgress(int iMinSubProgress, int iMaxSubProgress, int iSubProgressNumerator, int iSubProgressDenominator)
        {
            // For example, a part from 20 to 60 at 5 of 10 gives 20 + 5*40/10 = 40.
            int iSub = iSubProgressDenominator <= 0 ? 0 : (int)((long)iSubProgressNumerator * (iMaxSubProgress - iMinSubProgress) / iSubProgressDenominator);
            iProgress = iMinSubProgress + iSub;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_bEnded)
            {
                DialogResult = m_bIsCanceled ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
        }

        private void OnUI(Action cAction)
        {
            // After the handle exists, calls from other threads are queued with BeginInvoke, so
            // the job does not wait for the UI. Before the handle exists, the action runs directly
            // on the calling thread.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(cAction);
            }
            else if (!IsDisposed)
            {
                cAction();
            }
        }
    }
}
