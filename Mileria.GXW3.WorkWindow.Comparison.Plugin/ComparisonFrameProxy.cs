// The comparison window's plug-in window (the first commit holds only its native plug-in view's
// pieces, part 045): the suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Comparison;

namespace Mileria.GXW3.WorkWindow.Comparison.Plugin
{
    public class ComparisonFrameProxy : Form, IDialogProviderProxy
    {
        private readonly FrameControl m_Control = new FrameControl();

        /// <summary>
        /// Opened from the Window menu, with no comparison run: window pass 0, so the frame opens
        /// with no result page.
        /// </summary>
        public ComparisonFrameProxy()
        {
            Text = "Comparison";
            m_Control.Initialize();
            Control view = (Control)m_Control.Presentation;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            m_Control.SetTitle = title => Text = title;
            m_Control.InitialUpdate(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Control.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
