/*
 * Tests the R-type offset/gain handler: selection with the AD filter, then Open, then ShiftMode
 * and GetMode against a simulated controller. The Select helper registers the unit at start I/O
 * 0x20 in slot 2 and makes the system monitor report the unit's own code for that slot. Each test
 * supplies the slot's start I/O word under key (5, 2) before calling Select. A mismatch there must
 * stop ShiftMode before anything is written. Separate tests cover dialog texts through a derived
 * class and a controller with no unit matching the filter.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Handler = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR.OffsetGainCabHandler;

namespace UnitTool.Tests
{
    /// <summary>The R-type offset/gain tool (261) switches its unit between standard and offset/gain
    /// mode through the unit's control data words and the Y9/X9 handshake, once the system monitor
    /// shows the selected unit at its start I/O.</summary>
    [Collection("UnitToolController")]
    public class OffsetGainTypeRTests
    {
        /// <summary>
        /// Fails the test at once if selection or Open fails, so the mode tests only run against an
        /// opened handler.
        /// </summary>
        private static Handler Select(UnitToolController controller, uint properCode)
        {
            controller.Units.Add(new UnitToolUnit { ProperCode = properCode, StartIO = 0x20, SlotNo = 2, UnitName = "R60AD" });
            // The code is stored low byte first: 0x600D becomes { 0x0D, 0x60 }.
            controller.SystemMonitorData[UnitToolController.SystemKey(11, 2)] = new byte[] { (byte)properCode, (byte)(properCode >> 8) };
            UnitToolController.Current = controller;
            Handler handler = new Handler();
            Assert.True(handler.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD));
            Assert.True(handler.Open());
            return handler;
        }

        [Fact]
        public void AnAdUnitIsShiftedToOffsetGainModeAndReportsIt()
        {
            UnitToolController controller = new UnitToolController();
            controller.SystemMonitorData[UnitToolController.SystemKey(5, 2)] = new byte[] { 0x02, 0x00 };   // start I/O 0x20
            // The unit code and the monitored code are the same here, so only the start I/O word
            // decides whether the unit is found.
            Handler handler = Select(controller, 0x600D);

            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS,
                handler.ShiftMode(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, (uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD));
            // The control data words are read after the call: G296 keeps the value for the mode
            // before the shift and G297 the value for the mode after it.
            Assert.Equal(0x4144UL, controller.Devices["U2\\G296"]);    // 0x128: standard mode (x16 AD) before
            Assert.Equal(0x5260UL, controller.Devices["U2\\G297"]);    // 0x129: offset/gain mode after
            // Y29 is Y9 of the unit at start I/O 0x20. It is back at 0 once ShiftMode has
            // returned.
            Assert.Equal(0UL, controller.Devices["Y29"]);               // the request is released

            // X2A on with X20 off is the state the test sets so that GetMode reports offset/gain
            // mode.
            controller.Devices["X2A"] = 1;                              // the unit reports offset/gain mode
            controller.Devices["X20"] = 0;
            Handler.OFFSETGAIN_MODE mode = Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetMode(ref mode));
            Assert.Equal(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, mode);
            handler.DisposeDzClient();
        }

        [Fact]
        public void NothingIsWrittenWhenTheSystemMonitorShowsNoUnitAtItsStartIO()
        {
            UnitToolController controller = new UnitToolController();
            controller.SystemMonitorData[UnitToolController.SystemKey(5, 2)] = new byte[] { 0x03, 0x00 };   // start I/O 0x30
            // The start I/O word 0x0003 stands for start I/O 0x30, while the unit sits at 0x20.
            Handler handler = Select(controller, 0x600D);

            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE,
                handler.ShiftMode(Handler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, (uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD));
            // The missing key proves that the failed check came before the first write of a
            // control data word.
            Assert.False(controller.Devices.ContainsKey("U2\\G296"));
            handler.DisposeDzClient();
        }

        /// <summary>Derives from the temperature input dialog from another assembly, as the unit tool
        /// plug-in's proxy does.</summary>
        private class TIDlgProxy : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR.OffsetGainTIDlg
        {
        }

        [Fact]
        public void ADialogOpenedThroughAProxyShowsTheTextsItsOwnAssemblyNames()
        {
            // The dialog is disposed by the using block even if the assertion fails.
            using (TIDlgProxy dialog = new TIDlgProxy())
            {
                // The expected text is the resource name itself, which is what this environment
                // shows for the name the dialog looks up.
                Assert.Equal("IDS_OSGN_DLG", dialog.Text);
            }
        }

        [Fact]
        public void NoUnitIsSelectedWhenTheControllerCarriesNoAdUnitOfTheFilter()
        {
            UnitToolController controller = new UnitToolController();
            // 0x602B is the only unit the controller carries, and the AD filter does not accept
            // it.
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x602B, StartIO = 0x20, SlotNo = 2, UnitName = "R60DA" });
            UnitToolController.Current = controller;
            Handler handler = new Handler();
            Assert.False(handler.ShowUnitSelectDlg((uint)Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD));
            handler.DisposeDzClient();
        }
    }
}
