/*
 * Tests that the FXV sensor compensation tool reads only from a unit whose adapter number and unit
 * code match its record in the controller's intelligent unit table, and that handler setup can be
 * retried after a failure. Select puts one unit and a matching table record into a
 * UnitToolController and makes it the static Current controller. It then initializes the handler,
 * runs unit selection and wraps the handler in a SensorCompUnit. Each test then writes device
 * values or replaces the table before reading. The collection attribute keeps these tests from
 * running alongside other tests that set the same static controller.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The FXV sensor compensation tool (297) finds its unit in the controller's
    /// intelligent unit table (system information 0x0701) before it reads the unit.</summary>
    [Collection("UnitToolController")]
    public class SensorCompFXVTests
    {
        /// <summary>
        /// Only the adapter number written into the table varies, because the unit itself always
        /// has AdpNo 3: passing 3 gives a matching record and any other value gives a mismatched
        /// one.
        /// </summary>
        private static SensorCompUnit Select(uint tableAdpNo, UnitToolController controller)
        {
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x61c0, ChCnt = 1, AdpNo = 3, UnitName = "FXV-SC" });
            // The table is zero except for unit 1's record, which starts at byte 8 after unit 0's
            // eight bytes; the code is stored low byte first, so 0x61c0 becomes 0xc0 then 0x61.
            byte[] table = new byte[128];
            table[8] = (byte)tableAdpNo;                 // record of unit 1: adapter number ...
            table[10] = 0xc0;                            // ... and unit code 0x61c0
            table[11] = 0x61;
            controller.SystemInformation[UnitToolController.SystemKey(0x0701, 0)] = table;
            // Set before the handler is created, as in every test of this class, so that the
            // handler's setup and selection see this controller.
            UnitToolController.Current = controller;

            SensorCompCabHandler handler = new SensorCompCabHandler(null);
            Assert.True(handler.Initialize());
            Assert.True(handler.ShowUnitSelectDlg(SensorCompUnitDB.GetSupportCpus()));
            return new SensorCompUnit(handler);
        }

        [Fact]
        public void ReadsTheSignedOffsetAndTheModeFlagOfTheUnitFoundInTheTable()
        {
            UnitToolController controller = new UnitToolController();
            SensorCompUnit unit = Select(3, controller);
            // Read as a signed 16-bit word, 0xFFF6 is 65526 - 65536 = -10, so the assertion checks
            // that the sign is kept.
            controller.Devices["U1\\G769"] = 0xFFF6;     // ch1 offset -10
            controller.Devices["U1\\G398"] = 1 << 1;     // X1: setting mode
            int offset = 0;
            Assert.True(unit.GetOffsetValue(1, ref offset));
            Assert.Equal(-10, offset);
            SensorCompUnitDB.ON_OFF mode = SensorCompUnitDB.ON_OFF.OFF;
            Assert.True(unit.GetSettingOperationModeStatus(ref mode));
            Assert.Equal(SensorCompUnitDB.ON_OFF.ON, mode);
        }

        [Fact]
        public void RefusesAUnitWhoseAdapterNumberDiffersFromTheTable()
        {
            UnitToolController controller = new UnitToolController();
            // The table says adapter 4 while the unit has AdpNo 3; selection still succeeds, but
            // the read is refused.
            SensorCompUnit unit = Select(4, controller);
            controller.Devices["U1\\G769"] = 5;
            int offset = 0;
            Assert.False(unit.GetOffsetValue(1, ref offset));
        }

        [Fact]
        public void AUnitTableThatEndsBeforeTheUnitsRecordRefusesTheUnitInsteadOfThrowing()
        {
            UnitToolController controller = new UnitToolController();
            SensorCompUnit unit = Select(3, controller);
            // The table is replaced after selection, so the check against it happens at read time;
            // an 8-byte table has no bytes 8 to 11 for unit 1, and the read must return false
            // rather than throw.
            controller.SystemInformation[UnitToolController.SystemKey(0x0701, 0)] = new byte[8];   // unit 0's record only
            int offset = 0;
            Assert.False(unit.GetOffsetValue(1, ref offset));
        }

        [Fact]
        public void InitializeFailsWhileTheClientCannotBeSetUpAndSucceedsOnceItCan()
        {
            UnitToolController controller = new UnitToolController { Connected = false };
            UnitToolController.Current = controller;
            SensorCompCabHandler handler = new SensorCompCabHandler(null);
            Assert.False(handler.Initialize());
            // The repeated call checks that a failed attempt leaves nothing behind that lets a
            // later attempt succeed while still disconnected.
            Assert.False(handler.Initialize());

            controller.Connected = true;
            Assert.True(handler.Initialize());
            // Releases the client made by the successful Initialize.
            handler.DisposeDzClient();
        }
    }
}
