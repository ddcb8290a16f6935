/*
 * Tests the temperature tuning handler's choice of unit and its control mode read. The Select
 * helper stores a control mode value at a given buffer memory address and makes a one-unit
 * controller current. It selects the unit with an R and Q filter and calls CreateDB with the
 * selected proper code before any read. The first test shows that the R unit and the Q unit each
 * read their mode from their own address and map the value to a different control type. The second
 * shows that selection fails when no unit matches the filter.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The R/Q temperature tuning tool (312) selects its temperature control unit and reads
    /// the unit's control mode word, which chooses the parameter set the dialog monitors; an R unit
    /// and a Q unit keep that word at different buffer memory addresses.</summary>
    [Collection("UnitToolController")]
    public class TempTurningTests
    {
        /// <summary>
        /// The filter lists the two accepted unit codes: 0x60A0 is read as an R unit and 0x60A4 as
        /// a Q unit.
        /// </summary>
        private static readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] RAndQ =
        {
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE { wProperCode = 0x60A0 },
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE { wProperCode = 0x60A4 },
        };

        private static TempTurningHandller Select(uint properCode, string address, ulong controlMode)
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = properCode, StartIO = 0x20, SlotNo = 2, UnitName = "TEMP" });
            controller.Devices[address] = controlMode;
            UnitToolController.Current = controller;

            TempTurningHandller handler = new TempTurningHandller();
            Assert.True(handler.ShowUnitSelectDlg(RAndQ));
            // CreateDB takes the code of the unit just selected, so it always follows
            // ShowUnitSelectDlg.
            handler.CreateDB(handler.GetProperCode());
            return handler;
        }

        [Fact]
        public void ReadsTheControlModeOfAnRUnitAndOfAQUnit()
        {
            // The R unit's mode is stored at G37. The value 2 maps to HEAT_COOL_EX.
            TempTurningHandller r = Select(0x60A0, "U2\\G37", 2);
            short mode = -1;
            Assert.True(r.GetControlMode(ref mode));
            Assert.Equal((short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_HEAT_COOL_EX, mode);
            Assert.False(r.GetIsQMode());

            // The Q unit's mode is stored at G183, a different address. The value 3 maps to MIX.
            TempTurningHandller q = Select(0x60A4, "U2\\G183", 3);
            Assert.True(q.GetControlMode(ref mode));
            Assert.Equal((short)TempTurningHandller.TEMPTURNING_CONTROL_TYPE.TEMPTURNING_CONTROL_MIX, mode);
            Assert.True(q.GetIsQMode());
        }

        [Fact]
        public void NoUnitIsSelectedWhenTheControllerCarriesNoTemperatureControlUnit()
        {
            UnitToolController controller = new UnitToolController();
            // 0x602B is not in the R and Q filter, so the controller holds no unit the handler can
            // select.
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x602B, StartIO = 0x20, SlotNo = 2, UnitName = "R60DA" });
            UnitToolController.Current = controller;

            Assert.False(new TempTurningHandller().ShowUnitSelectDlg(RAndQ));
        }
    }
}
