// TagFbLabelReferenceDlg.GetVisibleCommentNo, which the dialog calls and the first commit does not
// hold: the comment the project shows (its multi-comment setting's visible number, 0 when the
// project has no such setting), as the label databases (220) read it.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.Dialog
{
    public partial class TagFbLabelReferenceDlg
    {
        private int GetVisibleCommentNo()
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project");
                IMultiCommentSetting setting = project == null ? null : project.FindFirstDescendant(Types.MultiCommentSetting) as IMultiCommentSetting;
                return setting == null ? 0 : setting.GetVisibleNo();
            }
        }
    }
}
