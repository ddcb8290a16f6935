/*
 * Runs the device batch assignment dialog's private UpdateDevicePoint on its grid through
 * reflection, under a project that has an own CPU parameter element. It checks the device point
 * count that one row shows for a bit device and for a decimal device, and for a row with no end.
 */
using System.IO;
using System.Reflection;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Dialog.Label.DeviceBatchAssignment;
using Mileria.GXW3.Entity.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace Dialogs.Tests
{
    // 030: a row's device point count is end - start + 1, its numbers read in hex for B and W
    // devices and in decimal for the others (as the grid's after-edit runs it).
    public class DeviceBatchAssignmentTests
    {
        /// <summary>
        /// Grid row and column indices used by the test.
        /// </summary>
        private const int RowBit = 1, ColDevice = 2, ColDevicePoint = 3, ColStart = 4, ColEnd = 5;

        [Fact]
        public void DevicePointsCountTheRangeInTheDevicesBase()
        {
            using (var provider = new EntityProvider())
            {
                // The project and its own CPU parameter element are created before the dialog.
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(ProjectTypes.ParameterOwnCpuInfo, "OwnCpu", project);

                using (var dialog = new DeviceBatchAssignmentDlg())
                {
                    // Find searches child controls too, so the grid is found by name wherever it
                    // sits.
                    var grid = (C1FlexGrid)dialog.Controls.Find("mainGrid", true)[0];
                    var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    MethodInfo update = typeof(DeviceBatchAssignmentDlg).GetMethod("UpdateDevicePoint", flags);

                    // Uses the dialog's own B device name from its private field, so the name
                    // matches what UpdateDevicePoint compares against.
                    grid[RowBit, ColDevice] = (string)typeof(DeviceBatchAssignmentDlg).GetField("m_szB_Device", flags).GetValue(dialog);
                    grid[RowBit, ColStart] = "10";
                    grid[RowBit, ColEnd] = "1F";
                    update.Invoke(dialog, new object[] { RowBit, ColEnd });
                    // Read in hex: 0x1F - 0x10 + 1 = 31 - 16 + 1 = 16.
                    Assert.Equal("16", grid.GetDataDisplay(RowBit, ColDevicePoint));

                    grid[RowBit, ColDevice] = (string)typeof(DeviceBatchAssignmentDlg).GetField("m_szM_Device", flags).GetValue(dialog);
                    grid[RowBit, ColEnd] = "19";
                    update.Invoke(dialog, new object[] { RowBit, ColEnd });
                    // The M device is read in decimal: 19 - 10 + 1 = 10.
                    Assert.Equal("10", grid.GetDataDisplay(RowBit, ColDevicePoint));

                    // Without an end there is no count.
                    grid[RowBit, ColEnd] = "";
                    update.Invoke(dialog, new object[] { RowBit, ColEnd });
                    // The count shows as 0.
                    Assert.Equal("0", grid.GetDataDisplay(RowBit, ColDevicePoint));
                }
            }
        }
    }
}
