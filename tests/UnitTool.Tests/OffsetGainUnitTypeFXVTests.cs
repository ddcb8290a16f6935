using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using ADDlg = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV.OffsetGainADDlg;

namespace UnitTool.Tests
{
    /// <summary>The FXV unit A/D offset/gain dialog (265) opens on a unit already in offset/gain
    /// mode and shows each channel's range (normal/extended) as the unit's range select words
    /// hold it; with no unit to select it does not open.</summary>
    [Collection("UnitToolController")]
    public class OffsetGainUnitTypeFXVTests
    {
        private static ComboBox Range(Form dialog, int channel)
        {
            return (ComboBox)dialog.Controls.Find("m_offsetCh" + channel + "ComboBox", true)[0];
        }

        [Fact]
        public void TheAdDialogShowsTheRangeSelectionTheUnitHolds()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x600D, StartIO = 0x20, SlotNo = 2, UnitName = "R60AD" });
            controller.Devices["X2A"] = 1;                  // the unit is in offset/gain mode
            controller.Devices["X20"] = 0;
            controller.Devices["U2\\G4166"] = 1;            // 0x1046: channel 3 on the extended range
            UnitToolController.Current = controller;

            using (ADDlg dialog = new ADDlg())
            {
                Assert.True(dialog.Initialize());
                Assert.Equal(0, Range(dialog, 1).SelectedIndex);
                Assert.Equal(1, Range(dialog, 3).SelectedIndex);
                Assert.False(Range(dialog, 3).Enabled);     // changeable only once its channel is checked
            }
        }

        [Fact]
        public void TheAdDialogDoesNotOpenWithoutAnAdUnit()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x602B, StartIO = 0x20, SlotNo = 2, UnitName = "R60DA" });
            UnitToolController.Current = controller;

            using (ADDlg dialog = new ADDlg())
            {
                Assert.False(dialog.Initialize());
            }
        }
    }
}
