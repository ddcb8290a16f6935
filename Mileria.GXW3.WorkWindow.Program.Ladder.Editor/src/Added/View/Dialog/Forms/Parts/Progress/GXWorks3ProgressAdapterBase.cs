// Written from its callers (continue paste, CSV import, HTML/text export): a progress window that can be cancelled.
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress
{
    /// <summary>
    /// A progress window with a Cancel button. A press of Cancel is reported by DialogResultEvent;
    /// the caller polls the result between its steps and decides what it means.
    /// </summary>
    public class GXWorks3ProgressAdapterBase : ProgressAdapterBase
    {
        private bool m_enable = true;
        private bool m_captionControlVisible = true;

        /// <summary>Raised with Cancel when the user cancels the process.</summary>
        public event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate { };

        /// <summary>Whether the window (and its Cancel button) takes input.</summary>
        public virtual bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }

        /// <summary>Whether the title bar shows its control box (the close button).</summary>
        public virtual bool CaptionControlorVisible
        {
            get { return m_captionControlVisible; }
            set { m_captionControlVisible = value; }
        }

        /// <summary>Hides the window without closing it.</summary>
        public virtual void Hide()
        {
        }

        /// <summary>Shows a message box above the progress window and returns the button pressed.</summary>
        public virtual DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons,
                                                   MessageBoxIcon icon,
                                                   MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>Reports a result (Cancel) to the subscribers.</summary>
        protected void OnDialogResult(DialogResult result)
        {
            DialogResultEvent(this, new DialogResultEventArgs(result));
        }
    }

    /// <summary>The result a progress window reports.</summary>
    public class DialogResultEventArgs : EventArgs
    {
        public DialogResultEventArgs(DialogResult result)
        {
            DialogResult = result;
        }

        public DialogResult DialogResult { get; private set; }
    }
}
