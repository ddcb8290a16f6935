// The axis parameter plug-in window (no plug-in view for it is in the first commit): it edits the
// axes of the open project's axis folder (its columns the folder's axes), opened from the first
// axis's navigation tree item.
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Plugin
{
    public class AxisEditorProxy : PVDEditorPluginWindow
    {
        public AxisEditorProxy() : this(new AxisParameterControl())
        {
        }

        private AxisEditorProxy(AxisParameterControl editor)
            : base(editor, "Axis", project => project.FindDescendants(ProjectTypes.AxisData).FirstOrDefault(e => e is IAxisData), axis => axis.Parent as IAxisFolder)
        {
            Editor = editor;
        }

        public AxisParameterControl Editor { get; }
    }
}
