/*
 * Switches the safety CPU between safety and test mode through the safety mode change controller
 * taken from the service provider. After each switch it builds a fresh dialog and reads the mode
 * text it shows. The controller has to keep the last mode it was switched to, because each dialog
 * asks it for the mode only while being initialized.
 */
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 293 with 161: the dialog shows the mode the safety CPU reports through the safety mode
    // change controller, which keeps the mode it was switched to.
    public class SafetyModeChangeTests
    {
        /// <summary>
        /// Builds and disposes a new dialog on each call, so the text reflects the controller's
        /// mode at that moment; the MaskedText control holds a resource key string, not translated
        /// text.
        /// </summary>
        static string ShownMode()
        {
            using (var dialog = new SafetyModeChangeDlg())
            {
                Assert.True(dialog.Initialize(new SafetyModeChangeControl()));
                return dialog.Controls.Find("MaskedText", true)[0].Text;
            }
        }

        [Fact]
        public void DialogShowsTheModeTheControllerSwitchedTo()
        {
            SuiteRegistry.Ensure();
            ISafetyModeChangeController controller;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            bool changed;

            // A return of 0 is success; the changed flag is only asserted for the second switch.
            Assert.Equal(0u, controller.TryToSafetyMode(1, out changed, 0));
            Assert.Equal("IDS_MASKEDTEXT_SAFETYMODE", ShownMode());

            Assert.Equal(0u, controller.TryToTestMode(1, out changed));
            Assert.True(changed);
            Assert.Equal("IDS_MASKEDTEXT_TESTMODE", ShownMode());
        }
    }
}
