// The device memory editor's plug-in window (the first commit holds its editor control, part 245,
// but no window that hosts it): the suite's main window opens it through DialogProvider from
// ChildFrame.config. It edits the first device memory data of the open project; with no project
// (or no device memory data) open, the frame stays empty.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Plugin
{
    public class DeviceMemoryEditorProxy : Form, IDialogProviderProxy
    {
        private readonly MemoryFormViewControl m_Control = new MemoryFormViewControl();
        private OfflineController m_Controller;

        public DeviceMemoryEditorProxy()
        {
            Text = "DeviceMemory";
            ClientSize = new System.Drawing.Size(900, 560);
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);

            IElement deviceMemory = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    deviceMemory = project.FindFirstDescendant(ProjectTypes.DeviceMemory);
                }
            }
            if (deviceMemory != null)
            {
                m_Controller = new OfflineController(deviceMemory.Id);
                m_Control.InitializeEditor((int)DeviceMemoryEditorMode.DeviceMemoryEditor, m_Controller);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Controller != null)
            {
                m_Controller.Dispose();
                m_Controller = null;
            }
            base.Dispose(disposing);
        }
    }
}
