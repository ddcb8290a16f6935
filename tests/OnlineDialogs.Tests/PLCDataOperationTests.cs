using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using FunctionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;

namespace OnlineDialogs.Tests
{
    // 274: the PLC data read/write dialog as its plug-in (276's proxy) opens it over an open
    // project, on the write tab, with the simulated controller's files listed.
    public class PLCDataOperationTests
    {
        [Fact]
        public void ProxyOpensTheDialogOnTheWriteTab()
        {
            SuiteRegistry.Ensure();
            IElement madeUser = null, madeProject = null;
            using (var provider = new EntityProvider())
            {
                IRoot user = provider.FindRoot("User");
                if (user == null) madeUser = user = provider.CreateRoot("", Path.GetTempPath(), "User");
                if (provider.FindFirstElement(UserTypes.OnlineOperationPLCDataOperation, "User") == null) provider.CreateElement(UserTypes.OnlineOperationPLCDataOperation, "PLCDataOperation", user);
                IRoot project = provider.FindRoot("Project");
                if (project == null) madeProject = project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
                if (project.FindFirstDescendant(FunctionTypes.FunctionsFolder) == null) provider.CreateElement(FunctionTypes.FunctionsFolder, "Functions", project);
            }
            SimulatedPlc.Clear();
            SimulatedPlc.Write(4, "MAIN.PRG", 5, 2048);

            string tab = null;
            int messages = 0;
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) =>
            {
                // The message of the controller that does not answer (the navigator's) is noted and closed.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages++;
                    box.Close();
                }
                var dlg = Application.OpenForms.OfType<PLCDataOperationDlg>().FirstOrDefault();
                if (dlg == null) return;
                // Read on the first tick the dialog is up, closed on the next (it has been drawn).
                if (tab == null)
                {
                    tab = dlg.Controls.Find("PLCDataOperationTab", true).OfType<TabControl>().First().SelectedTab.Name;
                    return;
                }
                timer.Stop();
                dlg.Close();
            };
            try
            {
                timer.Start();
                using (var proxy = new PLCDataOperationProxy())
                {
                    proxy.DoModal();
                }
                Assert.Equal("tabPage_Write", tab);
            }
            finally
            {
                timer.Dispose();
                using (var provider = new EntityProvider())
                {
                    if (madeProject != null) provider.DeleteElement(ref madeProject);
                    if (madeUser != null) provider.DeleteElement(ref madeUser);
                }
            }
        }
    }
}
