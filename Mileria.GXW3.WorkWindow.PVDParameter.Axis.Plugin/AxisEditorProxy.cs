// The axis parameter plug-in window (no plug-in view for it is in the first commit): the
// suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Plugin
{
    public class AxisEditorProxy : Form, IDialogProviderProxy
    {
        private readonly AxisParameterControl m_Control = new AxisParameterControl();

        /// <summary>
        /// Opened from the Window menu with no project element selected, so the editor shows its
        /// empty frame; it is initialized when the plug-in view hands it an axis parameter element.
        /// </summary>
        public AxisEditorProxy()
        {
            Text = "Axis";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
        }

        public AxisParameterControl Editor => m_Control;
    }
}
