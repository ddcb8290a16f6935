// The device comment editor's plug-in window (the first commit holds its editor control, part 021,
// but no window that hosts it): the suite's main window opens it through DialogProvider from
// ChildFrame.config. It edits the open project's first device comment data; with no project (or no
// device comment data) open, or when the editor can't start, the frame stays empty.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Plugin
{
    public class DeviceCommentEditorProxy : Form, IDialogProviderProxy
    {
        private readonly CommentFormViewControl m_Control = new CommentFormViewControl();
        private DataAdapter m_DataAdapter;

        public DeviceCommentEditorProxy()
        {
            Text = "DeviceComment";
            ClientSize = new System.Drawing.Size(900, 560);
            m_Control.Dock = DockStyle.Fill;

            IElement deviceComment = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    deviceComment = project.FindFirstDescendant(ProjectTypes.DeviceComment);
                }
            }
            if (deviceComment != null)
            {
                m_DataAdapter = new DataAdapter(deviceComment.Id);
                Initialized = m_Control.InitializeEditor(m_DataAdapter);
            }
            // An editor that can't start (no grid font in the user's colour/font settings) is not shown.
            if (Initialized)
            {
                Controls.Add(m_Control);
            }
        }

        /// <summary>True when the editor started on a device comment data.</summary>
        public bool Initialized { get; private set; }

        /// <summary>The editor control the window hosts.</summary>
        public CommentFormViewControl Editor => m_Control;

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_DataAdapter != null)
            {
                m_DataAdapter.Dispose();
                m_DataAdapter = null;
            }
            base.Dispose(disposing);
        }
    }
}
