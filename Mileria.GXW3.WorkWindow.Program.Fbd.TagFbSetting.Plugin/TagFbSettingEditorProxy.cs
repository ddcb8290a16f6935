// The FBD tag FB setting editor's plug-in window (the first commit holds its editor control, part
// 044, and only the native plug-in view that hosts it, part 045): the suite's main window opens it
// through DialogProvider from ChildFrame.config. It edits the open project's tag FB setting; with
// no project (or no tag FB setting) open, or when the editor can't start, the frame stays empty.
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;
using TagFbTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Plugin
{
    public class TagFbSettingEditorProxy : Form, IDialogProviderProxy
    {
        private readonly FormViewControl m_Control = new FormViewControl();
        private TagFbMainController m_Controller;

        public TagFbSettingEditorProxy()
        {
            Text = "TagFbSetting";
            ClientSize = new System.Drawing.Size(900, 560);
            m_Control.Dock = DockStyle.Fill;

            IElement setting = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    setting = project.FindFirstDescendant(TagFbTypes.TagFbSetting);
                }
            }
            if (setting != null)
            {
                // The plug-in view starts the editor as the native view did: the controller on the
                // setting's work window element, the view as its editor, then the plug-in start.
                m_Controller = new TagFbMainController(setting.Id);
                Initialized = m_Control.InitializeEditor(m_Controller) && m_Controller.RequestPluginInitialize();
            }
            if (Initialized)
            {
                Controls.Add(m_Control);
            }
        }

        /// <summary>True when the editor started on the project's tag FB setting.</summary>
        public bool Initialized { get; private set; }

        /// <summary>The editor control the window hosts.</summary>
        public FormViewControl Editor => m_Control;

        /// <summary>The editor's controller, null when no tag FB setting is open.</summary>
        public TagFbMainController Controller => m_Controller;

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Controller != null)
            {
                m_Controller.RequestPluginFinalize();
                m_Control.FinalizeEditor();
                m_Controller.Dispose();
                m_Controller = null;
            }
            base.Dispose(disposing);
        }
    }
}
