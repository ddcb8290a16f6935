/*
 * Drives ConfigToolDataIF against a UnitToolController from SensorCompTests.Controller, built from
 * two codes: the one to select and the one the slot reports. Select runs the unit selection, which
 * fills in the unit's start I/O, code and name. CheckSysMonData then compares the codes. Device
 * writes take effect only between StartMonitor and StopMonitor. The collection attribute keeps
 * these tests from running in parallel with others in the same collection.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The auto tuning tool (008) monitors the selected temperature unit's devices through
    /// its data interface and writes devices only while the monitor runs.</summary>
    [Collection("UnitToolController")]
    public class AutoTuningTypeLTests
    {
        /// <summary>
        /// ShowUnitSelectDlg is offered a single candidate unit code. It fills io, code and name
        /// through the refs, and the callers reuse io and code for CheckSysMonData.
        /// </summary>
        private static ConfigToolDataIF Select(UnitToolController controller, ref int io, ref ushort code)
        {
            ConfigToolDataIF data = new ConfigToolDataIF(new CGD2DataMng(), 0);
            string name = null;
            Assert.True(data.ShowUnitSelectDlg("", new[] { new ST_GD2COMUIINTELLITOOL_UNITCODETYPE { wProperCode = 0x2141 } }, ref io, ref code, ref name));
            Assert.Equal("SC", name);
            return data;
        }

        [Fact]
        public void MonitorReadsTheUnitsDevicesAndWritesOnlyWhileRunning()
        {
            UnitToolController controller = SensorCompTests.Controller(0x2141, 0x2141);
            int io = 0;
            ushort code = 0;
            ConfigToolDataIF data = Select(controller, ref io, ref code);
            Assert.Equal(0x20, io);
            Assert.True(data.CheckSysMonData(io, code));

            List<uint> values = new List<uint> { 0x12345 };
            // DeviceWrite still returns 0 with no monitor running; only the missing key shows that
            // nothing was written.
            Assert.Equal(0u, data.DeviceWrite("U2\\G102", ref values, 1));
            Assert.False(controller.Devices.ContainsKey("U2\\G102"));   // no monitor: nothing written

            controller.Devices["U2\\G100"] = 250;
            controller.Devices["U2\\G101"] = 7;
            // The two device names go in one NUL-separated string, matching the count of 2 given
            // first.
            Assert.Equal(0u, data.StartMonitor(2, "U2\\G100\0U2\\G101", 100));
            uint length = 2;
            uint[] read = new uint[2];
            // DeviceRead takes the number of words in length and returns the monitored values in
            // the order they were listed, G100 then G101.
            Assert.Equal(0u, data.DeviceRead(ref length, ref read));
            Assert.Equal(new uint[] { 250, 7 }, read);

            Assert.Equal(0u, data.DeviceWrite("U2\\G102", ref values, 1));
            Assert.Equal(0x2345UL, controller.Devices["U2\\G102"]);      // the low word only
            data.StopMonitor();
        }

        [Fact]
        public void UnitCheckFailsWhenTheSlotReportsAnotherCode()
        {
            // The slot reports 0x2142 while 0x2141 was selected, so the code check fails even
            // though the selection itself succeeds.
            UnitToolController controller = SensorCompTests.Controller(0x2141, 0x2142);
            int io = 0;
            ushort code = 0;
            ConfigToolDataIF data = Select(controller, ref io, ref code);
            Assert.False(data.CheckSysMonData(io, code));
        }
    }
}
