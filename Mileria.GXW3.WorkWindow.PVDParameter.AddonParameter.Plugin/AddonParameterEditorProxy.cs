// The add-on parameter's plug-in window (no plug-in view for it is in the first commit): it edits
// the open project's add-on parameter element, as its navigation tree item opens it.
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Editor;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Plugin
{
    public class AddonParameterEditorProxy : PVDEditorPluginWindow
    {
        public AddonParameterEditorProxy() : this(new AddonParameterControl())
        {
        }

        private AddonParameterEditorProxy(AddonParameterControl editor)
            : base(editor, "AddonParameter", project => project.FindDescendants(ProjectTypes.AddonParameter).FirstOrDefault(e => e is IAddonParameter), e => e)
        {
            Editor = editor;
        }

        public AddonParameterControl Editor { get; }
    }
}
