/*
 * Tests the FXV temperature tuning handler. It picks the controller's unit whose code is in the
 * given list, CreateDB builds the device table for that code, and the Get methods read the unit's
 * buffer memory through that table. The tests check the decoding of the packed control mode word,
 * that the alarm value is read from its own address rather than from the alarm mode's, and that a
 * unit with a different code is not selected.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The FXV temperature tuning tool (313) selects its FX5 temperature control unit and
    /// reads each channel group's control mode from the unit's packed control mode word, which
    /// chooses the parameter set the dialog monitors.</summary>
    [Collection("UnitToolController")]
    public class TempTurningTypeFXVTests
    {
        /// <summary>
        /// The only code the handler is asked to select; a unit with any other code, such as
        /// 0x61C2, is not picked.
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] Fxv =
            { new ST_GD2COMUIINTELLITOOL_UNITCODETYPE { wProperCode = 0x61C0 } };

        [Fact]
        public void ReadsBothGroupsControlModesFromThePackedWord()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x61C0, ChCnt = 1, UnitName = "FX5-4LC" });
            // (5 << 8) | 2 = 0x0502, so bits 0 to 2 hold 2 and bits 8 to 10 hold 5; swapping the
            // groups or dropping the shift would fail the assertions.
            controller.Devices["U1\\G37"] = (5 << 8) | 2;      // group 2: bits 8-10, group 1: bits 0-2
            UnitToolController.Current = controller;

            TempTurningHandller handler = new TempTurningHandller();
            Assert.True(handler.ShowUnitSelectDlg(Fxv));
            // CreateDB takes the code chosen by ShowUnitSelectDlg, so it comes after selection and
            // before any Get call.
            handler.CreateDB(handler.GetProperCode());
            short gr1 = -1, gr2 = -1;
            Assert.True(handler.GetControlMode(ref gr1, ref gr2));
            Assert.Equal(2, gr1);
            Assert.Equal(5, gr2);
        }

        [Fact]
        public void ReadsAChannelsAlarmValueNotItsAlarmMode()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x61C0, ChCnt = 1, UnitName = "FX5-4LC" });
            controller.Devices["U1\\G635"] = 150;     // CH2 alarm value 2
            // Giving the mode address a different value makes the test fail if GetAlarmVal reads
            // G734 instead of G635.
            controller.Devices["U1\\G734"] = 3;       // CH2 alarm mode 2
            UnitToolController.Current = controller;

            TempTurningHandller handler = new TempTurningHandller();
            Assert.True(handler.ShowUnitSelectDlg(Fxv));
            handler.CreateDB(handler.GetProperCode());
            short value = -1;
            Assert.True(handler.GetAlarmVal(2, 2, ref value));
            Assert.Equal(150, value);
        }

        [Fact]
        public void NoUnitIsSelectedWhenTheControllerCarriesOnlyTheFx3FormOfTheUnit()
        {
            UnitToolController controller = new UnitToolController();
            // Only a 0x61C2 unit is present, so nothing matches 0x61C0 and selection returns
            // false.
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x61C2, ChCnt = 1, UnitName = "FX3-4LC" });
            UnitToolController.Current = controller;

            Assert.False(new TempTurningHandller().ShowUnitSelectDlg(Fxv));
        }
    }
}
