// The two adapter members the comment loader form calls and the first commit does not hold: the
// project's CPU name (its sample comments are read by it) and the culture the suite shows.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
	public partial class DataAdapter
	{
		/// <summary>The CPU type name of the project; empty when no project is open.</summary>
		public string GetPlcName()
		{
			using (EntityProvider entityProvider = new EntityProvider())
			{
				IProject project = entityProvider.FindFirstElement(Types.Project, "Project") as IProject;
				return project == null ? string.Empty : project.PCTypeString;
			}
		}

		/// <summary>The name of the suite's current culture, as "ja-JP" or "en-US".</summary>
		public string GetCurrentCultureName()
		{
			return GXW3CultureInfo.CurrentCulture.Name;
		}
	}
}
