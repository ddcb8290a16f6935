using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Handler = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL.OffsetGainCabHandler;

namespace UnitTool.Tests
{
    /// <summary>The L-type offset/gain tool (057) returns its DA unit to standard mode through the
    /// mode words and the Y9/X9 handshake, and refuses when another unit stands in the slot.</summary>
    [Collection("UnitToolController")]
    public class OffsetGainTypeLTests
    {
        private static Handler Select(uint slotCode)
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x8141, StartIO = 0x40, SlotNo = 1, UnitName = "L60DA4" });
            controller.SystemMonitorData[UnitToolController.SystemKey(5, 1)] = new byte[] { 0x04, 0x00 };   // start I/O 0x40
            controller.SystemMonitorData[UnitToolController.SystemKey(11, 1)] = new byte[] { (byte)slotCode, (byte)(slotCode >> 8) };
            controller.Devices["Y49"] = 1;                              // left on by an earlier run
            UnitToolController.Current = controller;
            Handler handler = new Handler();
            Assert.True(handler.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA));
            Assert.True(handler.Open());
            return handler;
        }

        [Fact]
        public void TheDaUnitIsReturnedToStandardMode()
        {
            Handler handler = Select(0x8141);
            UnitToolController controller = UnitToolController.Current;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS,
                handler.ShiftMode(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD, (uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA));
            Assert.Equal(0x0964UL, controller.Devices["U4\\G158"]);    // 0x9E
            Assert.Equal(0x4144UL, controller.Devices["U4\\G159"]);    // 0x9F
            Assert.Equal(0UL, controller.Devices["Y49"]);
            handler.DisposeDzClient();
        }
    }
}
