using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 251: a device forced ON through the dialog is registered on the controller and listed with
    // its state; a name that is no X/Y device is refused and nothing is listed.
    public class ForcedOnOffTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ForcedOnDeviceIsListedAndAWrongNameIsRefused()
        {
            SuiteRegistry.Ensure();
            using (var dialog = new ModValForcedONOFF())
            {
                var control = new ModValForcedONOFFControl();
                Assert.True(dialog.Initialize(control));
                dialog.Show();
                Assert.True(control.ReleaseAllDevice());
                dialog.UpdateRegStatusList();
                var combo = Find<ComboBox>(dialog, "m_DeviceCombo");
                var grid = Find<DataGridView>(dialog, "m_RegStatusDGV");

                combo.Text = "D100";
                Find<Button>(dialog, "m_ForcedOnBtn").PerformClick();
                Assert.Equal("", grid.Rows[0].Cells[1].Value);

                combo.Text = "y1a";
                Find<Button>(dialog, "m_ForcedOnBtn").PerformClick();
                Assert.Equal("IDS_FORCEDONOFF_DEVICE_Y1A", grid.Rows[0].Cells[1].Value);
                Assert.Equal("IDS_FORCEDONOFF_ON", grid.Rows[0].Cells[2].Value);
                Assert.Equal(new[] { "Y1A" }, control.GetHistoryList());
            }
        }
    }
}
