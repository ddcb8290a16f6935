/*
 * Creates the dialog, hands it a full set of inputs through ISpecialToolDialog.Initialize and
 * shows it. It then reaches the private controller by reflection to check the loaded LED value and
 * the range check behind OK.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.View;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;
using Dialog = Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.BuiltInFuncSettingL;

namespace IntelliParameter.Tests
{
    /// <summary>
    /// The built-in function settings dialog (part 011) as the intelligent parameter window drives a
    /// special tool: Initialize with the input lists, then the OK check.
    /// </summary>
    public class BuiltInFuncSettingLTests
    {
        private const string Led = @"Main\RAS\LED";

        private static Dictionary<string, List<string>> AllInputs(string value)
        {
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
            // Each group in InputKeyDic holds several keys; every key gets a one-element list, so
            // Initialize finds a value for each input.
            foreach (string[] keys in IOParamDefine.InputKeyDic.Values)
            {
                foreach (string key in keys) { input[key] = new List<string> { value }; }
            }
            return input;
        }

        private static MainCntr Controller(Dialog dlg)
        {
            // Reads the private m_controller field by reflection; renaming that field breaks every
            // fact that uses this helper.
            return (MainCntr)typeof(Dialog).GetField("m_controller", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
        }

        [Fact]
        public void InitializeLoadsTheInputListsAndOkChecksTheRanges()
        {
            using (Dialog dlg = new Dialog())
            {
                Dictionary<string, List<string>> input = AllInputs("0");
                // Only the LED setting is 1 while everything else is 0, so the value read back can
                // only have come from its key.
                input[IOParamDefine.LEDSetting] = new List<string> { "1" };
                Assert.True(((ISpecialToolDialog)dlg).Initialize(input));
                dlg.Show();
                // Processes pending window messages after Show, before the controller is queried.
                Application.DoEvents();
                Assert.Equal(1, Controller(dlg).GetParam(Led).CurrentValue);

                // A speed limit of 0 lies below its range: OK stops there and focuses it.
                CheckResultData result = Controller(dlg).ProcEndSettingButton();
                Assert.Equal(ErrorID.OutOfRangeError, result.ErrorID);
                Assert.Equal(@"AXIS1\PosiParam\SpeedLimit", result.FocusIDName);
            }
        }
    }
}
