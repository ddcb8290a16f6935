// The ST editor's plug-in window (the first commit holds its editor control, part 239, and only the
// native plug-in view that hosts it, CGSTEditorPlugin in part 045): the suite's main window opens
// it through DialogProvider from ChildFrame.config. It edits the open project's first ST program
// body; with no project (or no ST body) open, or when the editor can't start, the frame stays empty.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Program.ST.Plugin
{
    public class STEditorProxy : Form, IDialogProviderProxy
    {
        private StEditorControl m_Control;

        public STEditorProxy()
        {
            Text = "ST";
            ClientSize = new System.Drawing.Size(900, 560);

            IElement body = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    body = project.FindFirstDescendant(ProjectTypes.StBody);
                }
            }
            if (body != null)
            {
                // The plug-in view starts the editor on the body as the native view did.
                m_Control = new StEditorControl { Dock = DockStyle.Fill };
                try
                {
                    Initialized = m_Control.InitializeEditor(body.Id);
                }
                catch (System.Exception)
                {
                    Initialized = false;
                }
            }
            if (Initialized)
            {
                Controls.Add(m_Control);
            }
        }

        /// <summary>True when the editor started on a body of the open project.</summary>
        public bool Initialized { get; private set; }

        /// <summary>The editor control the window hosts, null when no ST body is open.</summary>
        public StEditorControl Editor => m_Control;

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Control != null)
            {
                m_Control.Dispose();
                m_Control = null;
            }
            base.Dispose(disposing);
        }
    }
}
