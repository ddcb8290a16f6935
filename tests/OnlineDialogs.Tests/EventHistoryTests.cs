using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types;

namespace OnlineDialogs.Tests
{
    // 042: the event history dialog opens from the main window through its plug-in (276's proxy)
    // only once its controller has read the history from the connected CPU; with no CPU answering
    // nothing opens, and when another program started the suite without a window (Open IF hidden
    // mode) the failure goes back to that program instead of a message.
    public class EventHistoryTests
    {
        [Fact]
        public void WithoutAnAnsweringCpuTheHistoryDoesNotOpen()
        {
            SuiteRegistry.Ensure();
            IElement madeUser = null, madeProject = null;
            IMainframe mainframe;
            using (var provider = new EntityProvider())
            {
                IRoot user = provider.FindRoot("User");
                if (user == null) madeUser = user = provider.CreateRoot("", Path.GetTempPath(), "User");
                mainframe = (provider.FindFirstElement(UserTypes.Mainframe, "User") ?? provider.CreateElement(UserTypes.Mainframe, "Mainframe", user)) as IMainframe;
                IRoot project = provider.FindRoot("Project");
                if (project == null) madeProject = project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
            }
            mainframe.SetOpenIF(StartupMode.OPENIF_HIDDENMODE);
            try
            {
                using (var proxy = new EventHistoryProxy())
                {
                    Assert.False(proxy.DoModeless());
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is EventHistoryDialog);
                }
            }
            finally
            {
                mainframe.SetOpenIF(StartupMode.NORMAL);
                using (var provider = new EntityProvider())
                {
                    if (madeProject != null) provider.DeleteElement(ref madeProject);
                    if (madeUser != null) provider.DeleteElement(ref madeUser);
                }
            }
        }
    }
}
