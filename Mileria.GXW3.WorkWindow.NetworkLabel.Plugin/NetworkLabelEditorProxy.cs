// The network label editor's plug-in window (the first commit holds only the editor's control,
// part 236, and no plug-in view for it): the suite's main window opens it through DialogProvider
// from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.NetworkLabel.Editor;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Plugin
{
    public class NetworkLabelEditorProxy : Form, IDialogProviderProxy
    {
        private readonly NetworkLabelControl m_Control = new NetworkLabelControl();

        /// <summary>
        /// Opened from the Window menu, with no navigation tree item selected: element 0, so with no
        /// project's network label element the grid stays empty.
        /// </summary>
        public NetworkLabelEditorProxy()
        {
            Text = "NetworkLabel";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
            m_Control.Initialize(0, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Control.Terminate();
            }
            base.Dispose(disposing);
        }
    }
}
