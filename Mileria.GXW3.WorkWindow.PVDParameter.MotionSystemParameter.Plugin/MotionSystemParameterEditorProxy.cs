// The motion system parameter's plug-in window (the first commit holds only its native plug-in
// view, part 045): the suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Editor;

namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin
{
    public class MotionSystemParameterEditorProxy : Form, IDialogProviderProxy
    {
        private readonly MotionSystemParameterControl m_Control = new MotionSystemParameterControl();

        /// <summary>
        /// Opened from the Window menu with no project element selected, so the editor shows its
        /// empty frame; it is initialized when the plug-in view hands it a motion system element.
        /// </summary>
        public MotionSystemParameterEditorProxy()
        {
            Text = "MotionSystemParameter";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
        }

        public MotionSystemParameterControl Editor => m_Control;
    }
}
