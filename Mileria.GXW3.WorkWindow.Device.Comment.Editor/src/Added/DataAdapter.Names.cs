using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// The two names the sample comment form (SampleComment) asks the adapter for and the first
    /// commit does not hold: the project's CPU name (when its parameter gives none) and the
    /// program's display culture, named as the form's language list names its cultures ("ja-JP").
    /// </summary>
    public partial class DataAdapter
    {
        public string GetPlcName()
        {
            using (EntityProvider entity = new EntityProvider())
            {
                IProject project = entity.FindRoot("Project")?.FindFirstDescendant(Types.Project) as IProject;
                return null == project ? string.Empty : project.PCTypeString;
            }
        }

        public string GetCurrentCultureName()
        {
            return GXW3CultureInfo.CurrentUICulture.Name;
        }
    }
}
