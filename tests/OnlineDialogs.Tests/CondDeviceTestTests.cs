/*
 * Opens the conditional device test list through its proxy, first with no Project root and then
 * over one. It checks how the list's control turns rows into saved lines and saved lines back into
 * rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Proxy;
using Mileria.GXW3.Entity.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 023: the conditional device test list opens from the main window only over an open project;
    // its saved list is one registration a line, tab-separated, written up to the first blank row,
    // and a file with a short line or more lines than the list holds is refused.
    public class CondDeviceTestTests
    {
        [Fact]
        public void ListOpensOverAProjectAndRefusesABadSavedList()
        {
            SuiteRegistry.Ensure();
            using (var none = new CondDeviceTestProxy())
            {
                using (var provider = new EntityProvider())
                {
                    // The refusal can be checked only when no Project root is loaded; otherwise
                    // the check is skipped.
                    if (provider.FindRoot("Project") == null) Assert.False(none.DoModeless(IntPtr.Zero));
                    var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                    if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
                }
            }

            using (var proxy = new CondDeviceTestProxy())
            {
                Assert.True(proxy.DoModeless(IntPtr.Zero));
                // Single throws unless exactly one such form is open.
                Form dialog = Application.OpenForms.Cast<Form>().Single(f => f is CondDeviceTestConfirm);
                Assert.True(dialog.Visible);
            }

            using (var control = new CondDeviceTestConfirmControl())
            {
                // The blank second row ends the written list, so the third row never reaches the
                // file.
                var rows = new List<ConfirmDisplayData>
                {
                    new ConfirmDisplayData { strPouName = "MAIN", strStepNo = "10", strLabelDevice = "D0", strDataType = "INT", strSettingValue = "5", strOperationTiming = "0" },
                    new ConfirmDisplayData { strPouName = string.Empty },
                    new ConfirmDisplayData { strPouName = "MAIN", strStepNo = "20", strLabelDevice = "M0" },
                };
                List<string> written;
                Assert.Equal(0, control.GetWriteFileData(rows, out written));
                // Fields are joined by tabs in this order: POU, step, label or device, data type,
                // value and timing.
                Assert.Equal(new[] { "MAIN\t10\tD0\tINT\t5\t0" }, written);

                List<ConfirmDisplayData> read;
                int refused = (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3170;
                // A line with five fields, one short of the six written, is refused.
                Assert.Equal(refused, control.GetReadFileData(new List<string> { "MAIN\t10\tD0\tINT\t5" }, out read));
                // One line more than DISPMAX is refused as well, yet read has already been filled
                // with DISPMAX entries by then.
                Assert.Equal(refused, control.GetReadFileData(Enumerable.Repeat(written[0], COND_DEVICE_TEST_CONFIRM.DISPMAX + 1).ToList(), out read));
                Assert.Equal(COND_DEVICE_TEST_CONFIRM.DISPMAX, read.Count);
            }
        }
    }
}
