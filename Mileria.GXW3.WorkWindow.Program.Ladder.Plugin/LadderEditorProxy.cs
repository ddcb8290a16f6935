// The ladder editor's plug-in window (the first commit holds its editor control, part 089, and only
// the native plug-in view that hosts it, CLadderPlugin in part 045): the suite's main window opens
// it through DialogProvider from ChildFrame.config. It edits the open project's first ladder program
// body; with no project (or no ladder body) open, or when the editor can't start, the frame stays empty.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Plugin
{
    public class LadderEditorProxy : Form, IDialogProviderProxy
    {
        private LDEditorControl m_Control;

        public LadderEditorProxy()
        {
            Text = "Ladder";
            ClientSize = new System.Drawing.Size(900, 560);

            IElement body = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    body = project.FindFirstDescendant(ProjectTypes.LdBody);
                }
            }
            if (body != null)
            {
                // The plug-in view starts the editor on the body, as a first open.
                m_Control = new LDEditorControl { Dock = DockStyle.Fill };
                try
                {
                    m_Control.IntializeEditor(body.Id, true);
                    Initialized = true;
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

        /// <summary>The editor control the window hosts, null when no ladder body is open.</summary>
        public LDEditorControl Editor => m_Control;

        /// <summary>
        /// The editor keeps its edits in the body's open transaction until the host commits them
        /// when it saves the project; the suite saves on close, so the window commits them then.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (Initialized)
            {
                m_Control.Commit();
            }
            base.OnFormClosing(e);
        }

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
