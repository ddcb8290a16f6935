// The built-in unit parameter's plug-in window (the first commit holds only its native plug-in
// view, part 045): the suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Editor;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Plugin
{
    public class BuiltInUnitParameterEditorProxy : Form, IDialogProviderProxy
    {
        private readonly BuiltInUnitParameterControl m_Control = new BuiltInUnitParameterControl();

        /// <summary>
        /// Opened from the Window menu with no unit element selected, so the editor shows its
        /// empty frame; it is initialized when the plug-in view hands it a built-in unit element.
        /// </summary>
        public BuiltInUnitParameterEditorProxy()
        {
            Text = "BuiltInUnitParameter";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
        }

        public BuiltInUnitParameterControl Editor => m_Control;
    }
}
