/*
 * Sets up a UnitToolController by hand with one unit, SD device values and a two-port memory
 * image, and installs it as UnitToolController.Current. It then drives MonitoringDataCtrl through
 * unit selection, the function-use read and the I/O monitor read, in that order. A separate test
 * calls the dialog's name-list mapping on its own. The last test shows selection failing when the
 * only unit is not a built-in one.
 */
using System;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Mileria.GXW3.Resource.StringTable.Managed;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The built-in monitor (012) shows which built-in functions a unit uses and its I/O
    /// monitor items and details, read from SD devices and the unit's two-port memory.</summary>
    [Collection("UnitToolController")]
    public class BuiltInMonitorTests
    {
        [Fact]
        public void TheFunctionsInUseAndTheInputItemsAndDetailsAreDecoded()
        {
            UnitToolController controller = new UnitToolController();
            // StartIO 0x30 is also the key the memory image below is registered under.
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x6290, StartIO = 0x30, SlotNo = 0, UnitName = "LS" });
            // 0x000C has bits 2 and 3 set. The counter state below reads back as 3, both bits, and
            // the positioning state as 0.
            controller.Devices["SD1606"] = 0x000C;                     // both counter channels, no positioning
            // 0x4321 holds one input item per nibble, lowest first, which gives items 1, 2, 3 and
            // 4.
            controller.Devices["SD1600"] = 0x4321;                     // input items 1..4
            // The image is 1440 words held as bytes, so word 1432 starts at byte 2864.
            byte[] memory = controller.Buffer(0x30, 1440 * 2);
            // 0xA5 in the low byte of word 1432 gives details 5 and 0xA, one nibble each, lowest
            // first. The word's zero high byte gives the next two details, 0 and 0.
            memory[1432 * 2] = 0xA5;                                   // detail words from 1432 on
            // Current is set before MonitoringDataCtrl is created and used; this shared static is
            // why the tests sit in one collection.
            UnitToolController.Current = controller;

            MonitoringDataCtrl monitor = new MonitoringDataCtrl();
            Assert.True(monitor.ShowUnitSelectDlg("monitor"));
            Assert.True(monitor.GetFunctionSelectState());
            Assert.Equal(3, monitor.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.HS_COUNTER));
            Assert.Equal(0, monitor.IsFunctionSelectionState(MonitoringDataCtrl.FunctionSelectionStateMonitorType.POS));
            // GetSystemMonitorIOData runs before the item and detail lists are read; those lists
            // reflect SD1600 and the memory image.
            Assert.True(monitor.GetSystemMonitorIOData());
            Assert.Equal(new[] { 1, 2, 3, 4 }, monitor.GetIOMonitorInItemNameList().Take(4));
            Assert.Equal(new[] { 5, 0xA, 0, 0 }, monitor.GetIOMonitorInDetailSettingList().Take(4));
            monitor.Dispose();
        }

        [Fact]
        public void AnInputFunctionCodePastTheOptionsShowsNotUsed()
        {
            using (BuiltInMonitorDlg dlg = new BuiltInMonitorDlg())
            {
                // Code 4 maps to the stop label, and 5, past the options, falls back to not used.
                Assert.Equal(new[] { GXW3StringID.IDS_TH_STOP, GXW3StringID.IDS_TH_NOT_USED },
                    dlg.SetIOMonitorInItemNameList(new[] { 4, 5 }));
            }
        }

        [Fact]
        public void NoUnitIsSelectedWithoutABuiltInUnit()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x6000, StartIO = 0x30, UnitName = "AD" });
            UnitToolController.Current = controller;
            MonitoringDataCtrl monitor = new MonitoringDataCtrl();
            Assert.False(monitor.ShowUnitSelectDlg("monitor"));
            monitor.Dispose();
        }
    }
}
