// The axis parameter plug-in window (no plug-in view for it is in the first commit): the
// suite's main window opens it through DialogProvider from ChildFrame.config. It edits the axes of
// the open project's axis folder, opened from the first axis's navigation tree item; with no
// project (or no axis) open, or when the editor can't start, the editor's frame stays empty.
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Plugin
{
    public class AxisEditorProxy : Form, IDialogProviderProxy
    {
        private readonly AxisParameterControl m_Control = new AxisParameterControl();

        public AxisEditorProxy()
        {
            Text = "Axis";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);

            IElement folder = null;
            ulong item = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null)
                {
                    IElement axis = project.FindDescendants(ProjectTypes.AxisData).FirstOrDefault(e => e is IAxisData);
                    folder = axis == null ? null : axis.Parent as IAxisFolder;
                    IProjectAndTreeViewBridge bridge = project.FindFirstDescendant(TreeTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                    item = (folder == null || bridge == null) ? 0 : bridge.GetTreeViewElementId(axis.Id);
                }
            }
            if (item != 0)
            {
                // The plug-in view starts the editor on the axis folder, its columns the folder's
                // axes, from the axis's tree item.
                try
                {
                    Initialized = m_Control.Initialize(folder.Id, item, item, folder.Id);
                }
                catch (System.Exception)
                {
                    Initialized = false;
                }
            }
        }

        /// <summary>True when the editor started on the open project's axis folder.</summary>
        public bool Initialized { get; private set; }

        public AxisParameterControl Editor => m_Control;
    }
}
