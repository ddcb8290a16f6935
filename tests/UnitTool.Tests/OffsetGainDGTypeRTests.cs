using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Handler = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR.OffsetGainCabHandler;

namespace UnitTool.Tests
{
    /// <summary>The DG offset/gain tool (262) reads its unit's error code only while the unit
    /// flags an error (X+F); with no flag it reports no error.</summary>
    [Collection("UnitToolController")]
    public class OffsetGainDGTypeRTests
    {
        [Fact]
        public void TheErrorCodeIsReadOnlyWhileTheUnitFlagsAnError()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x600F, StartIO = 0x20, SlotNo = 2, UnitName = "R60AD6-DG" });
            controller.Devices["U2\\G0"] = 0x1234;
            UnitToolController.Current = controller;
            Handler handler = new Handler();
            Assert.True(handler.ShowUnitSelectDlg());
            Assert.True(handler.Open());

            ushort code = 0xFFFF;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetErrorCode(ref code));
            Assert.Equal(0, code);                                      // X2F off: no error

            controller.Devices["X2F"] = 1;
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetErrorCode(ref code));
            Assert.Equal(0x1234, code);
            handler.DisposeDzClient();
        }
    }
}
