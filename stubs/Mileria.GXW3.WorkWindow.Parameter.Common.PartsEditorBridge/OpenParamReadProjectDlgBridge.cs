// Stand-in for the parameter window's bridge to the native mainframe's "read parameter from
// project" picker (a C++/CLI assembly not in the first commit): lets the user choose the project
// file whose parameters are imported.
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge
{
    public static class OpenParamReadProjectDlgBridge
    {
        /// <summary>The chosen project's path; false when the user cancels.</summary>
        public static bool BrowseProject(out string projectName)
        {
            projectName = null;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckFileExists = true;
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return false;
                }
                projectName = dialog.FileName;
                return true;
            }
        }
    }
}
