/*
 * Tests several unit tools against a simulated controller. NewController makes a controller with
 * the given units current before each handler is built. The MI offset/gain handler accepts only
 * units of its group and reads X devices as bits of word G69. It reports the error code only while
 * X0F is on. The positioning monitor interface writes axis control data to buffer memory and reads
 * it back per axis. The preset manager keeps its slot selection and still writes devices after its
 * unit check fails for lack of system monitor data.
 */
using System;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainMITypeFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Handler = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainMITypeFXV.OffsetGainCabHandler;

namespace UnitTool.Tests
{
    /// <summary>The unit tools driving the simulated controller through the common operation
    /// controller proxies (320, 321).</summary>
    [Collection("UnitToolController")]
    public class UnitToolControllerTests
    {
        /// <summary>
        /// Units are added in the order given, and the selection tests rely on that order.
        /// </summary>
        private static UnitToolController NewController(params UnitToolUnit[] units)
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.AddRange(units);
            UnitToolController.Current = controller;
            return controller;
        }

        [Fact]
        public void OffsetGainMI_SelectsOnlyTemperatureUnitsAndReadsTheMode()
        {
            UnitToolController controller = NewController(
                new UnitToolUnit { ProperCode = 0x1234, ChCnt = 1 },
                new UnitToolUnit { ProperCode = 0x61e4, ChCnt = 2 });
            Handler handler = new Handler();

            Assert.True(handler.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI));
            // X devices are bits of word G69. X0A is bit 0x0a and is addressed as G69.A.
            Assert.Equal("U2\\G69.A", handler.GetDeviceAddr(Handler.OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, 0x0a));

            // 1 << 0x0a is 0x400, which sets only bit 10.
            controller.Devices["U2\\G69"] = 1 << 0x0a;   // X0A on, X00 off
            Handler.OFFSETGAIN_MODE mode = Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetMode(ref mode));
            Assert.Equal(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, mode);

            // The value 1 sets only bit 0, so X00 is on, X0A is off and the mode becomes standard.
            controller.Devices["U2\\G69"] = 1;            // X00 on: standard mode
            handler.GetMode(ref mode);
            Assert.Equal(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD, mode);
            handler.DisposeDzClient();

            // With only the 0x1234 unit present, the MI filter finds no unit.
            NewController(new UnitToolUnit { ProperCode = 0x1234, ChCnt = 1 });
            Handler other = new Handler();
            Assert.False(other.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI));
            other.DisposeDzClient();
        }

        [Fact]
        public void OffsetGainMI_ErrorCodeIsReadOnlyWhileTheErrorFlagIsOn()
        {
            UnitToolController controller = NewController(new UnitToolUnit { ProperCode = 0x61e0, ChCnt = 3 });
            Handler handler = new Handler();
            Assert.True(handler.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_MI));
            // G0 holds 0x1A2 from the start. The first read must still return 0, because the flag
            // is off.
            controller.Devices["U3\\G0"] = 0x1A2;

            ushort code = 0xFFFF;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetErrorCode(ref code));
            Assert.Equal(0, code);                       // X0F off: no error

            // 1 << 0x0f is 0x8000. Only X0F is on, and the stored 0x1A2 is then returned.
            controller.Devices["U3\\G69"] = 1 << 0x0f;   // X0F on
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetErrorCode(ref code));
            Assert.Equal(0x1A2, code);
            handler.DisposeDzClient();
        }

        [Fact]
        public void PositioningMonitorTest_WritesAxisControlDataToBufferMemoryAndReadsItBack()
        {
            UnitToolController controller = NewController();
            PositioningMonitorConfigMonitorTestIF unit = new PositioningMonitorConfigMonitorTestIF();
            // GetCabClient is called before any read or write on the interface.
            unit.GetCabClient();

            Assert.True(unit.WriteExtOrder(0x10, 1, 0x1234));
            byte[] memory = controller.BufferMemory[0x10];
            // The buffer memory is checked for 0x34, the low byte of 0x1234.
            Assert.Contains(memory, b => b == 0x34);

            ushort[] read = new ushort[1];
            Assert.True(unit.ReadExtOrder(0x10, 1, ref read));
            Assert.Equal(0x1234, read[0]);
            // Axis 2 reads 0, so the write for axis 1 did not spill into the next axis.
            Assert.True(unit.ReadExtOrder(0x10, 2, ref read));
            Assert.Equal(0, read[0]);                    // the next axis is untouched
            unit.DisposeDzClient();
        }

        [Fact]
        public void PresetL_RefusesAUnitWithoutMonitorDataButKeepsTheSelectionAndWritesDevices()
        {
            // Only the second unit is at slot 3 with a name, and the expected slot 3 shows that
            // this unit is the one selected.
            UnitToolController controller = NewController(
                new UnitToolUnit { ProperCode = 0x0001, StartIO = 0x00, SlotNo = 1 },
                new UnitToolUnit { ProperCode = 0xD041, StartIO = 0x20, SlotNo = 3, UnitName = "CNT" });
            PresetLMgr manager = new PresetLMgr();
            // The controller gives no system monitor data for slot 3: the unit check fails.
            Assert.False(manager.Initialize());
            // The slot is still 3 after Initialize returned false, so the selection survives the
            // failed check.
            Assert.Equal(3, manager.GetSlotNoIO());

            // The two words go to consecutive addresses, G10 and G11, even though the unit check
            // failed.
            Assert.True(manager.DeviceWrite(0, 2, 0, 0, "", "U2\\G10", "", "", new ushort[0], new ushort[] { 7, 9 }, new ulong[0], new ulong[0]));
            Assert.Equal(7UL, controller.Devices["U2\\G10"]);
            Assert.Equal(9UL, controller.Devices["U2\\G11"]);
        }
    }
}
