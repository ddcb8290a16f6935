// The motion system parameter's plug-in window (the first commit holds only its native plug-in
// view, part 045): the suite's main window opens it through DialogProvider from ChildFrame.config.
// It edits the open project's motion system parameter element, as its navigation tree item opens
// it; with no project (or no such element) open, or when the editor can't start, the editor's
// frame stays empty.
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin
{
    public class MotionSystemParameterEditorProxy : Form, IDialogProviderProxy
    {
        private readonly MotionSystemParameterControl m_Control = new MotionSystemParameterControl();

        public MotionSystemParameterEditorProxy()
        {
            Text = "MotionSystemParameter";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);

            IElement element = null;
            ulong item = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    element = project.FindDescendants(ProjectTypes.MotionSystemParameter).FirstOrDefault(e => e is IMotionSystemParameter);
                    IProjectAndTreeViewBridge bridge = project.FindFirstDescendant(TreeTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                    item = (element == null || bridge == null) ? 0 : bridge.GetTreeViewElementId(element.Id);
                }
            }
            if (item != 0)
            {
                // The plug-in view starts the editor on the element and its tree item, the
                // element being its own top element.
                try
                {
                    Initialized = m_Control.Initialize(element.Id, item, item, element.Id);
                }
                catch (System.Exception)
                {
                    Initialized = false;
                }
            }
        }

        /// <summary>True when the editor started on the open project's motion system parameter.</summary>
        public bool Initialized { get; private set; }

        public MotionSystemParameterControl Editor => m_Control;
    }
}
