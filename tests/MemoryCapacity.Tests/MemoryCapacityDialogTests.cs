/*
 * Opens the memory capacity dialog through its controller over a Project root prepared in place.
 * It checks that the dialog comes up on its write tab with rows in its grid. A WinForms timer runs
 * on the UI thread inside the modal loop, closes any message box in the way, and then reads and
 * closes the dialog; without it, DoModal would not return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using FunctionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;

namespace MemoryCapacity.Tests
{
    // 243: the memory capacity dialog opened through its controller over an open project.
    public class MemoryCapacityDialogTests
    {
        /// <summary>
        /// Runs once, before the first test of this class: it points Mono's registry at a new
        /// temporary folder, so each run starts from an empty registry, and writes the two version
        /// values under LocalMachine there.
        /// </summary>
        static MemoryCapacityDialogTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "memorycapacity-tests-" + Guid.NewGuid().ToString("N")));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
        }

        [Fact]
        public void ControllerOpensTheDialogOnItsWriteTab()
        {
            using (var provider = new EntityProvider())
            {
                IRoot user = provider.FindRoot("User") ?? provider.CreateRoot("", Path.GetTempPath(), "User");
                // The PLC data operation entry under User, the Project element and the functions
                // folder are each created only when missing, so roots left by earlier tests are
                // reused.
                if (provider.FindFirstElement(UserTypes.OnlineOperationPLCDataOperation, "User") == null) provider.CreateElement(UserTypes.OnlineOperationPLCDataOperation, "PLCDataOperation", user);
                IRoot project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
                if (project.FindFirstDescendant(FunctionTypes.FunctionsFolder) == null) provider.CreateElement(FunctionTypes.FunctionsFolder, "Functions", project);
                // The dialog first asks the system label controller whether the project's system labels are to be updated.
                if (project.FindFirstDescendant(ProjectTypes.SystemLabel) == null) provider.CreateElement(ProjectTypes.SystemLabel, "SystemLabel", project);
            }
            string tab = null;
            int ticks = 0, rows = -1;
            var timer = new Timer { Interval = 700 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one while enumerating
                // OpenForms would change the collection.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) box.Close();
                var dlg = Application.OpenForms.OfType<MemoryCapacityDlg>().FirstOrDefault();
                // When the dialog is not open, the || stops before ++ticks, so only ticks with the
                // dialog up are counted; the dialog is read on its third such tick, two to three
                // intervals after it opens.
                if (dlg == null || ++ticks != 3) return;
                RWTabPage page = dlg.Controls.Find("WritePanel", true)[0].Controls.OfType<RWTabPage>().FirstOrDefault();
                tab = page == null ? null : page.TabMode.ToString();
                rows = page == null ? -1 : page.GridData.RowCount;
                dlg.Close();
            };
            timer.Start();
            // SetParameter(0) comes before DoModal, which blocks until the timer closes the
            // dialog.
            var ctrl = new MemoryCapacityCommonCtrl();
            ctrl.SetParameter(0);
            ctrl.DoModal();
            timer.Stop();
            timer.Dispose();
            Assert.Equal("Write", tab);
            Assert.True(rows > 0);
        }
    }
}
