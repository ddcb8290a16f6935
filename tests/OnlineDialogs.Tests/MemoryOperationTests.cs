using System.IO;
using System.Reflection;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 246 over its memory operation controller: the dialog reads each memory's capacity from the
    // controller's drive for that memory, and a title change writes the SD card's title it then
    // shows; an operation the controller was not initialized for fails. A label memory backup
    // records the CRC of the project's CPU parameters as they are.
    public class MemoryOperationTests
    {
        [Fact]
        public void DialogShowsEachMemorysDriveAndTheChangedSdCardTitle()
        {
            SuiteRegistry.Ensure();
            IMemoryOperationController service;
            Assert.True(new ServiceProvider().ProvideService(out service));
            var controller = (MemoryOperationControllerProxy)service;
            controller.GetDrive(4).Capacity = 1000;          // data memory
            controller.GetDrive(4).Files["MAIN.PRG"] = 250;
            controller.GetDrive(2).Capacity = 4000;          // SD card

            var control = new MemoryOperationControl();
            Assert.True(control.SDMemoryTitleChange("LINE-A", System.IntPtr.Zero));
            Assert.True(control.GetNewStatus());

            StMemoryCapacity data = control.GetLocalMemoryData((int)MemoryOperationDlg.MemoryIndex.DataMemory);
            Assert.Equal(1000UL, data.MaxCapacity);
            Assert.Equal(250UL, data.UsedCapacity);
            Assert.Equal(4000UL, control.GetLocalMemoryData((int)MemoryOperationDlg.MemoryIndex.RootDirectory).MaxCapacity);
            Assert.Equal("LINE-A", control.GetLocalSDCardTitle());

            // A title written without SetTitleInitialize for that drive is refused.
            controller.SetTitleCancel();
            Assert.NotEqual(0, controller.SetTitleExcute(2, "LINE-B"));
            Assert.Equal("LINE-A", control.GetSDCardTitle());
        }

        [Fact]
        public void LabelBackupRecordsAnotherCpuCrcOnceTheCpuParameterChanged()
        {
            SuiteRegistry.Ensure();
            using (var provider = new EntityProvider())
            {
                IElement root = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement project = (IElement)provider.CreateElement(Types.Project, "Project", root);
                IElement settings = (IElement)provider.CreateElement(Types.ParameterInfo, "DeviceSettings", root);
                try
                {
                    // The CRCs the backup (ReadLabelMemory) takes before it reads the labels.
                    MethodInfo crcs = typeof(MemoryOperationControl).GetMethod("GetCpuSystemParameterCRC_FromProject", BindingFlags.Instance | BindingFlags.NonPublic);
                    var control = new MemoryOperationControl();
                    ulong[] before = { 0, 0, 0 }, after = { 0, 0, 0 };
                    foreach (var pair in new[] { System.Tuple.Create(8192u, before), System.Tuple.Create(16384u, after) })
                    {
                        var list = new CGCParam_IntermediateParam_DevRangeList();
                        list.AddDevRange(new ST_PARAM_DEVRANGE { dwDevCode = 0x01, dwDevRangePoint = pair.Item1 });   // M
                        Assert.Equal(0u, ((IParameterInfo)settings).SetParameterData(NID.DevRangeList, list));
                        object[] args = { 0UL, 0UL, 0UL };
                        Assert.Equal(0u, crcs.Invoke(control, args));
                        for (int i = 0; i < 3; i++) pair.Item2[i] = (ulong)args[i];
                    }
                    Assert.NotEqual(0UL, before[0]);
                    Assert.NotEqual(before[0], after[0]);
                    Assert.Equal(before[1], after[1]);
                }
                finally
                {
                    provider.DeleteElement(ref settings);
                    provider.DeleteElement(ref project);
                }
            }
        }

        // Outside the M2G series the program memory slot is hidden and cannot be clicked. With
        // every memory deselected, a Shift-click on the device memory selects from the first shown
        // slot; the hidden program memory stays out of the selection that Initialize would clear.
        [Fact]
        public void ShiftClickWithNothingSelectedLeavesTheHiddenProgramMemoryOut()
        {
            SuiteRegistry.Ensure();
            using (var provider = new EntityProvider())
            {
                IElement root = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement project = (IElement)provider.CreateElement(Types.Project, "Project", root);
                try
                {
                    Assert.NotEqual(PcSeries.M2GSeries, ((IProject)project).PCSeries);
                    using (var dialog = new MemoryOperationDlg())
                    {
                        dialog.InitializeSetControll(new MemoryOperationControl());
                        var slots = (MemoryCapacity[])typeof(MemoryOperationDlg).GetField("selectMemoryCapacityArray", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        foreach (MemoryCapacity slot in slots) slot.SelectColor = false;

                        MethodInfo keyDown = typeof(MemoryOperationDlg).GetMethod("MemoryOperationDlg_PreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                        MethodInfo click = typeof(MemoryOperationDlg).GetMethod("SelectMemoryCapacity_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                        keyDown.Invoke(dialog, new object[] { dialog, new System.Windows.Forms.PreviewKeyDownEventArgs(System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Shift) });
                        click.Invoke(dialog, new object[] { slots[(int)MemoryOperationDlg.MemoryIndex.DeviceMemory], System.EventArgs.Empty });

                        Assert.False(slots[(int)MemoryOperationDlg.MemoryIndex.ProgramMemory].SelectColor);
                        Assert.True(slots[(int)MemoryOperationDlg.MemoryIndex.DeviceMemory].SelectColor);
                    }
                }
                finally
                {
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
