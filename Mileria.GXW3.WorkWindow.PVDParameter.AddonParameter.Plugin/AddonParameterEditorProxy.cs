// The add-on parameter's plug-in window (no plug-in view for it is in the first commit): the
// suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Editor;

namespace Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Plugin
{
    public class AddonParameterEditorProxy : Form, IDialogProviderProxy
    {
        private readonly AddonParameterControl m_Control = new AddonParameterControl();

        /// <summary>
        /// Opened from the Window menu with no project element selected, so the editor shows its
        /// empty frame; it is initialized when the plug-in view hands it an add-on parameter element.
        /// </summary>
        public AddonParameterEditorProxy()
        {
            Text = "AddonParameter";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
        }

        public AddonParameterControl Editor => m_Control;
    }
}
