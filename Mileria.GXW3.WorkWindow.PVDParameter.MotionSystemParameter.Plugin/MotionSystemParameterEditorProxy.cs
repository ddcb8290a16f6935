// The motion system parameter's plug-in window (the first commit holds only its native plug-in
// view, part 045): it edits the open project's motion system parameter element, as its navigation
// tree item opens it.
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Editor;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin
{
    public class MotionSystemParameterEditorProxy : PVDEditorPluginWindow
    {
        public MotionSystemParameterEditorProxy() : this(new MotionSystemParameterControl())
        {
        }

        private MotionSystemParameterEditorProxy(MotionSystemParameterControl editor)
            : base(editor, "MotionSystemParameter", project => project.FindDescendants(ProjectTypes.MotionSystemParameter).FirstOrDefault(e => e is IMotionSystemParameter), e => e)
        {
            Editor = editor;
        }

        public MotionSystemParameterControl Editor { get; }
    }
}
