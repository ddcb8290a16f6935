/*
 * Tests the type R and type L sensor compensation tools, which select the one unit in a controller
 * built by Controller and read its compensation kind. A read succeeds only while the system
 * monitor reports the selected unit's code in its slot. Controller writes the unit's start I/O and
 * the monitored unit code under system monitor keys 5 and 11 for slot 2, so the two codes passed
 * in decide whether the slot matches. Type R also shows that a failing monitor read returns false,
 * and type L shows that its handler setup can be retried once the connection is up.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using L = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL;
using R = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeR;

namespace UnitTool.Tests
{
    /// <summary>The sensor compensation unit tools (298, 299) read a unit's settings from its buffer
    /// memory once the controller's system monitor shows the selected unit in its slot.</summary>
    [Collection("UnitToolController")]
    public class SensorCompTests
    {
        /// <summary>A controller carrying one unit at start I/O 0x20 in slot 2; its system monitor
        /// reports monitorCode as the code in that slot.</summary>
        internal static UnitToolController Controller(uint properCode, uint monitorCode)
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = properCode, StartIO = 0x20, SlotNo = 2, UnitName = "SC" });
            controller.SystemMonitorData[UnitToolController.SystemKey(5, 2)] = new byte[] { 0x02, 0x00 };   // XY_INFO: start I/O 0x20
            // The code is stored low byte first, so 0x60A4 becomes { 0xA4, 0x60 }.
            controller.SystemMonitorData[UnitToolController.SystemKey(11, 2)] = new byte[] { (byte)monitorCode, (byte)(monitorCode >> 8) };
            // Every test in this class goes through here, so Current is set before any handler is
            // made.
            UnitToolController.Current = controller;
            return controller;
        }

        /// <summary>
        /// Runs the same initialize-and-select steps that the type L test writes out, and returns a
        /// type R unit bound to the selected handler.
        /// </summary>
        private static R.SensorCompUnit SelectR(UnitToolController controller)
        {
            R.SensorCompCabHandler handler = new R.SensorCompCabHandler(null);
            Assert.True(handler.Initialize());
            Assert.True(handler.ShowUnitSelectDlg(R.SensorCompUnitDB.GetSupportCpus()));
            return new R.SensorCompUnit(handler);
        }

        [Fact]
        public void TypeR_QUnitsPackTheKindPerChannelAndRUnitsKeepOneWordEach()
        {
            UnitToolController controller = Controller(0x60A4, 0x60A4);   // a Q unit
            // Decimal G785 is the 0x311 in the comment. For a Q unit, these values place channel n
            // in bits 4n to 4n+3, so channel 2 reads (0x0120 >> 8) & 0xF = 1.
            controller.Devices["U2\\G785"] = 0x0120;                      // 0x311: ch1 = 2, ch2 = 1
            int kind = -1;
            Assert.True(SelectR(controller).GetCompensationKind(2, ref kind));
            Assert.Equal(1, kind);

            controller = Controller(0x60A1, 0x60A1);                      // an R unit
            // An R unit reads channel 1 from G764 (0x2FC) alone. G785 keeps the packed value, so
            // the result 1 proves the read used G764; the packed word would give 2 for channel 1.
            controller.Devices["U2\\G764"] = 1;                           // 0x2FC: ch1's own word
            controller.Devices["U2\\G785"] = 0x0120;
            Assert.True(SelectR(controller).GetCompensationKind(1, ref kind));
            Assert.Equal(1, kind);
        }

        [Fact]
        public void TypeR_NothingIsReadWhenTheSlotHoldsAnotherUnit()
        {
            // The unit is 0x60A1 but slot 2 reports 0x60A2, so the read is refused even though
            // G764 holds a value.
            UnitToolController controller = Controller(0x60A1, 0x60A2);
            controller.Devices["U2\\G764"] = 1;
            int kind = -1;
            Assert.False(SelectR(controller).GetCompensationKind(1, ref kind));
        }

        [Fact]
        public void TypeL_DecodesEachChannelsKindFromTheSharedWordAndRefusesOtherUnits()
        {
            UnitToolController controller = Controller(0x8541, 0x8541);
            // 0x1000 sets only bits 12 to 15, so channel 3 reads 1 and channel 0, in bits 0 to 3,
            // reads 0.
            controller.Devices["U2\\G785"] = 0x1000;                      // 0x311: ch3 = 1
            L.SensorCompCabHandler handler = new L.SensorCompCabHandler(null);
            Assert.True(handler.Initialize());
            Assert.True(handler.ShowUnitSelectDlg(L.SensorCompUnitDB.GetSupportCpus()));
            L.SensorCompUnit unit = new L.SensorCompUnit(handler);
            int kind = -1;
            Assert.True(unit.GetCompensationKind(3, ref kind));
            Assert.Equal(1, kind);
            // Channel 0 is accepted and decoded from the lowest field rather than refused.
            Assert.True(unit.GetCompensationKind(0, ref kind));
            Assert.Equal(0, kind);

            // Removing the slot's unit code after selection makes the next read fail, which shows
            // the unit check runs on every read and not only at selection.
            controller.SystemMonitorData.Remove(UnitToolController.SystemKey(11, 2));   // no unit code
            Assert.False(unit.GetCompensationKind(3, ref kind));
        }

        [Fact]
        public void TypeR_AMonitorReadThatFailsIsNotReturnedAsZeroValues()
        {
            UnitToolController controller = Controller(0x60A1, 0x60A1);
            controller.Devices["U2\\G764"] = 1;
            R.SensorCompCabHandler handler = new R.SensorCompCabHandler(null);
            Assert.True(handler.Initialize());
            Assert.True(handler.ShowUnitSelectDlg(R.SensorCompUnitDB.GetSupportCpus()));
            // Registers G764 alone, so the following read returns a one-element list holding its
            // value.
            Assert.True(handler.StartMonitor(new List<string> { "U2\\G764" }, 0));
            List<ushort> values = null;
            Assert.True(handler.ReadRandomDeviceData(ref values));
            Assert.Equal(new ushort[] { 1 }, values);

            handler.StopMonitor();                                        // the next read fails
            // The read must report false rather than return a list of zeros, so a caller can tell
            // a failed read from real zero values.
            Assert.False(handler.ReadRandomDeviceData(ref values));
        }

        [Fact]
        public void TypeL_InitializeFailsWhileTheClientCannotBeSetUpAndSucceedsOnceItCan()
        {
            UnitToolController controller = Controller(0x8541, 0x8541);
            // Connected is cleared after Controller has already made this controller Current, so
            // Initialize sees the disconnected state.
            controller.Connected = false;
            L.SensorCompCabHandler handler = new L.SensorCompCabHandler(null);
            Assert.False(handler.Initialize());
            Assert.False(handler.Initialize());

            controller.Connected = true;
            Assert.True(handler.Initialize());
            // Releases the client made by the successful Initialize.
            handler.DisposeDzClient();
        }
    }
}
