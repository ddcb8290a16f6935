/*
 * Opens the A/B system setting dialog against the redundant controller service and reads or
 * changes the system through both. Open builds the control first and then the dialog over it. The
 * tests restore the system to 0 and the non-duplex mode to 0 on every session, so later tests
 * start alike.
 */
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 001: the A/B system setting dialog shows which system each CPU of the redundant pair is and
    // makes the connected CPU the system chosen, through the redundant controller (153's proxy on
    // the simulated controller); a target that is no redundant pair is refused before any switch.
    public class ABSystemSettingTests
    {
        static IRedundantController Controller()
        {
            SuiteRegistry.Ensure();
            IRedundantController controller;
            // ProvideService reports through its return value whether a controller was found.
            Assert.True(new ServiceProvider().ProvideService(out controller));
            return controller;
        }

        static ABSystemSettingDlg Open()
        {
            var control = new ABSystemSettingControl();
            Assert.True(control.Initialize(0, 0));
            var dialog = new ABSystemSettingDlg();
            Assert.True(dialog.Initialize(control));
            dialog.Show();
            return dialog;
        }

        static string Text(Form dialog, string name) { return dialog.Controls.Find(name, true)[0].Text; }

        static int System(IRedundantController controller)
        {
            // system starts at -1, so a call that leaves it unset cannot pass as system A.
            int mode = 0, system = -1, affiliate = 0;
            Assert.Equal(0u, controller.GetDuplexCpuInfo(ref mode, ref system, ref affiliate));
            return system;
        }

        static void SetOnSessions(string key, int value)
        {
            // Handles 1 through 127 are tried, and each one with a live session gets the mode.
            for (uint handle = 1; handle < 128; handle++)
            {
                OnlineSession session = OnlineOperationEngine.Get(handle);
                if (session != null) session.SetMode(key, value);
            }
        }

        [Fact]
        public void ExecuteMakesTheConnectedCpuTheSystemChosen()
        {
            IRedundantController controller = Controller();
            ABSystemSettingDlg dialog = Open();
            // Before the switch, the connected CPU shows as system A and the other as system B.
            Assert.Equal("str_dlg_ABSystemSetting_SystemA", Text(dialog, "m_DirectText"));
            Assert.Equal("str_dlg_ABSystemSetting_SystemB", Text(dialog, "m_OtherText"));

            ((ComboBox)dialog.Controls.Find("m_DirectCombo", true)[0]).SelectedIndex = 1;
            ((Button)dialog.Controls.Find("m_ExecuteButton", true)[0]).PerformClick();
            // Index 1 of the combo box becomes system 1 at the controller.
            Assert.Equal(1, System(controller));
            dialog.Close();

            // Reopening shows that the dialog reads the new state back from the controller.
            dialog = Open();
            Assert.Equal("str_dlg_ABSystemSetting_SystemB", Text(dialog, "m_DirectText"));
            Assert.Equal(1, ((ComboBox)dialog.Controls.Find("m_DirectCombo", true)[0]).SelectedIndex);
            dialog.Close();
            // System 0 is restored for the other tests.
            Assert.Equal(0u, controller.SetDuplexCpuSystem(0));
        }

        [Fact]
        public void NoSwitchWhenTheTargetIsNoRedundantPair()
        {
            IRedundantController controller = Controller();
            ABSystemSettingDlg dialog = Open();
            SetOnSessions(RedundantControllerProxy.KeyNonDuplex, 1);
            try
            {
                ((ComboBox)dialog.Controls.Find("m_DirectCombo", true)[0]).SelectedIndex = 1;
                ((Button)dialog.Controls.Find("m_ExecuteButton", true)[0]).PerformClick();
            }
            finally
            {
                // Cleared in finally, so a failing click does not leave every session marked
                // non-duplex.
                SetOnSessions(RedundantControllerProxy.KeyNonDuplex, 0);
            }
            // The system is still 0, so nothing was switched.
            Assert.Equal(0, System(controller));
            dialog.Close();
        }
    }
}
