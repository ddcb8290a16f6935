/*
 * Tests the FXV offset/gain handler against a simulated controller. A helper builds a controller
 * with one unit, optionally gives it a raw adapter table under system information key 0x0701, and
 * installs it as the current controller before any handler is created. The first test selects the
 * unit and derives the handler's device numbers from the adapter table. It then checks that the
 * error-code read passes over a channel whose flag is off and returns the code of the first
 * flagged channel. The second test shows that no unit can be selected without the table.
 */
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Handler = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeFXV.OffsetGainCabHandler;

namespace UnitTool.Tests
{
    /// <summary>The FXV offset/gain tool (264) finds the selected analog adapter in the controller's
    /// adapter table and reads its special devices at that adapter's offset.</summary>
    [Collection("UnitToolController")]
    public class OffsetGainTypeFXVTests
    {
        private static UnitToolController Controller(bool withTable)
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x6141, ChCnt = 2, AdpNo = 1, UnitName = "AD" });
            // Records in the table start at offset 232 and are 8 bytes apart. Each record stores
            // its unit code low byte first in its third and fourth bytes: 0x41 at 250 and 0x61 at
            // 251 make 0x6141, the code of the unit added above.
            byte[] table = new byte[280];
            table[232] = 115; table[234] = 0x61; table[235] = 0x61;   // adapter 2, code 0x6161
            table[240] = 50;  table[242] = 0x99;                      // another unit code: skipped
            table[248] = 114; table[250] = 0x41; table[251] = 0x61;   // adapter 1, code 0x6141
            // With withTable false, key 0x0701 stays empty, which is the case
            // NoUnitIsSelectedWithoutTheAdapterTable relies on.
            if (withTable)
            {
                controller.SystemInformation[UnitToolController.SystemKey(0x0701, 0)] = table;
            }
            UnitToolController.Current = controller;
            return controller;
        }

        [Fact]
        public void ErrorCodeOfTheFirstFlaggedChannelIsReadAtTheAdaptersOffset()
        {
            UnitToolController controller = Controller(true);
            Handler handler = new Handler();
            Assert.True(handler.ShowUnitSelectDlg());

            // Both numbers come from the handler after the unit is selected, so they already
            // include the offset of the adapter matched in the table.
            int flag = handler.GetDeviceNum(Handler.OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)Handler.SMDEVICE_ITEM_AD.ErrorFlg);
            int code = handler.GetDeviceNum(Handler.OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)Handler.SDDEVICE_ITEM_AD.ErrorCode);
            // The flag number is the handler's listed ErrorFlg address plus 360, not the bare
            // listed address, which shows that the offset of the matched record is applied.
            Assert.Equal(handler.SMDevAddrTB_AD[(int)Handler.SMDEVICE_ITEM_AD.ErrorFlg] + 360, (uint)flag);   // the second listed adapter
            controller.Devices["SD" + code] = 0x11;                   // ch0: code but no flag
            // Channel devices are 40 numbers apart: channel 1's flag is flag + 40 and its code is
            // code + 40.
            controller.Devices["SM" + (flag + 40)] = 1;               // ch1 flagged
            controller.Devices["SD" + (code + 40)] = 0x1234;

            uint error = 0;
            // Channel 0 holds 0x11 but its flag is off, so the returned 0x1234 can only come from
            // channel 1, the first channel whose flag is on.
            Assert.Equal(Handler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS, handler.GetErrorCode(Handler.OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, ref error));
            Assert.Equal(0x1234u, error);
            handler.DisposeDzClient();
        }

        [Fact]
        public void NoUnitIsSelectedWithoutTheAdapterTable()
        {
            Controller(false);
            Handler handler = new Handler();
            Assert.False(handler.ShowUnitSelectDlg());
            handler.DisposeDzClient();
        }
    }
}
