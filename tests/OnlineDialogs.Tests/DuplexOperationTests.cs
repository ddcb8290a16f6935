using System.Drawing;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 034: the duplex operation dialog shows the remote head's LEDs as the connected unit reports
    // them through the redundant controller (RUN green, ERR and L.ERR red, state 2 flashing) and
    // the remote head's memory copy text; a report with fewer LEDs than the unit has is not shown.
    public class DuplexOperationTests
    {
        static void SetLEDs(ushort[] states)
        {
            for (uint handle = 1; handle < 128; handle++)
            {
                OnlineSession session = OnlineOperationEngine.Get(handle);
                if (session != null) session.Records["CpuLEDStatus"] = states;
            }
        }

        static DuplexOperationDlg Open()
        {
            var control = new DuplexOperationControl();
            Assert.True(control.Initialize(0, 0));
            var dialog = new DuplexOperationDlg();
            Assert.True(dialog.Initialize(control, new RemoteHeadDuplexOperationModel()));
            return dialog;
        }

        static Color LED(DuplexOperationDlg dialog, int i) { return dialog.Controls.Find("LED" + i, true)[0].BackColor; }

        [Fact]
        public void RemoteHeadLEDsShowAsTheUnitReportsThem()
        {
            SuiteRegistry.Ensure();
            using (Open()) { }
            SetLEDs(new ushort[] { 1, 2, 0, 0, 0, 0, 0, 1 });
            using (DuplexOperationDlg dialog = Open())
            {
                Assert.Single(dialog.Controls.Find("LED7", true));
                Assert.Empty(dialog.Controls.Find("LED8", true));
                Assert.Equal(Color.LimeGreen, LED(dialog, 0));
                Assert.Equal(Color.Red, LED(dialog, 1));
                Assert.Equal(Color.DimGray, LED(dialog, 2));
                Assert.Equal(Color.Red, LED(dialog, 7));
                Assert.Equal("STR_ID_RemoteHeadDuplexMemoryCopyStatus", dialog.Controls[1].Text);
            }

            SetLEDs(new ushort[] { 1, 1 });
            using (DuplexOperationDlg dialog = Open())
            {
                Assert.Equal(Color.DimGray, LED(dialog, 0));
            }
            SetLEDs(null);
        }
    }
}
