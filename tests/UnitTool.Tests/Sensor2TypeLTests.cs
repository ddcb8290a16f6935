/*
 * Builds a fake controller through SensorCompTests.Controller and drives the sensor handler
 * through buffer memory writes and reads, system monitor checks, and Initialize while the
 * controller is disconnected and then connected. A third test checks how the input range dialog
 * maps setting codes to combo indexes and display text.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The sensor (type 2) unit tool (296): its handler moves word blocks to and from a
    /// unit's buffer memory and checks the unit in the system monitor; its input range dialog maps
    /// the unit's setting codes to combo entries.</summary>
    [Collection("UnitToolController")]
    public class Sensor2TypeLTests
    {
        [Fact]
        public void BufferMemoryBlocksWrittenToTheUnitReadBackAndTheSlotMustCarryTheUnit()
        {
            UnitToolController controller = SensorCompTests.Controller(0x8550, 0x8550);
            IntelliSensorCompCabHandler handler = new IntelliSensorCompCabHandler();
            Assert.True(handler.Initialize());
            Assert.True(handler.ShowUnitSelectDlg(new[] { new ST_GD2COMUIINTELLITOOL_UNITCODETYPE { wProperCode = 0x8550 } }));

            // The words go to consecutive addresses from 100 at start I/O 0x1A, so they land at
            // U1A\G100 and U1A\G101.
            Assert.True(handler.WriteBufferMemoryData(0x1A, 100, new List<ushort> { 7, 0xFFFF }));
            Assert.Equal(7UL, controller.Devices["U1A\\G100"]);
            Assert.Equal(0xFFFFUL, controller.Devices["U1A\\G101"]);
            // The list is sized to two entries, the number of words written, before the read fills
            // it.
            List<ushort> read = new List<ushort> { 0, 0 };
            Assert.True(handler.ReadBufferMemoryData(0x1A, 100, ref read));
            Assert.Equal(new ushort[] { 7, 0xFFFF }, read.ToArray());

            Assert.True(handler.CheckSysMonData());
            // The slot's code bytes are stored low byte first, so 0x51, 0x85 reads as 0x8551, one
            // more than the 0x8550 the handler selected.
            controller.SystemMonitorData[UnitToolController.SystemKey(11, 2)] = new byte[] { 0x51, 0x85 };
            Assert.False(handler.CheckSysMonData());
            handler.DisposeDzClient();
        }

        [Fact]
        public void InputRangeCodesMapToComboEntriesSkippingTheUnusedCodes()
        {
            using (IntelliSensor2InputRangeDlg dlg = new IntelliSensor2InputRangeDlg())
            {
                // Code 0x46 has no combo entry, so codes 0x45 and 0x47 take adjacent indexes 6 and
                // 7, and 0x4D lands on 11.
                Assert.Equal(6, dlg.ChangeRangeBuffToCmbCurSel(0x45));
                Assert.Equal(7, dlg.ChangeRangeBuffToCmbCurSel(0x47));
                Assert.Equal(11, dlg.ChangeRangeBuffToCmbCurSel(0x4D));
                // A code without an entry gives index 0.
                Assert.Equal(0, dlg.ChangeRangeBuffToCmbCurSel(0x46));
                // 0x46 is shown as its decimal value, 70.
                Assert.Equal("70", dlg.ChangeRangeBuffToSDisp(1, 0x46));   // no entry: the number
            }
        }

        [Fact]
        public void InitializeFailsWhileTheClientCannotBeSetUpAndSucceedsOnceItCan()
        {
            UnitToolController controller = SensorCompTests.Controller(0x8550, 0x8550);
            controller.Connected = false;
            IntelliSensorCompCabHandler handler = new IntelliSensorCompCabHandler();
            Assert.False(handler.Initialize());
            // A second failed Initialize shows that a failure can be repeated and leaves the
            // handler able to retry.
            Assert.False(handler.Initialize());

            controller.Connected = true;
            // The same handler initialises once the controller connects.
            Assert.True(handler.Initialize());
            handler.DisposeDzClient();
        }
    }
}
