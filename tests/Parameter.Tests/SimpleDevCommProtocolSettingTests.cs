using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The protocol setting dialog's communication setting (269 CommSettingDialog): a protocol's
    /// timeout, retry count and monitoring time at error, checked on OK before they are handed back.
    /// </summary>
    public class SimpleDevCommProtocolSettingTests
    {
        static ST_PARAM_SIM_DEV_COMM_PROTOCOL Protocol(byte trigger, ushort interval) => new ST_PARAM_SIM_DEV_COMM_PROTOCOL
        {
            byteTrigger = trigger, wInterval = interval, wTimeout = 500, wRetryTimes = 3, wMonitoringTimeAtError = 5,
        };

        static DialogResult Edit(CommSettingDialog dialog, string timeout, string retry, out int boxes)
        {
            return ToolDialogHost.Run(dialog, () =>
            {
                dialog.Controls.Find("textBox_TimeoutTime", true)[0].Text = timeout;
                dialog.Controls.Find("textBox_RetryCount", true)[0].Text = retry;
                ((Button)dialog.Controls.Find("button_OK", true)[0]).PerformClick();
            }, out boxes);
        }

        [Fact]
        public void EventTriggeredProtocolLocksMonitoringTimeAtZeroAndHandsBackTheEditedTimeouts()
        {
            using (var dialog = new CommSettingDialog())
            {
                var protocol = Protocol(0x00, 0);
                dialog.SetData(protocol);

                // 9000 ms would exceed a 5 s monitoring time, but an event-triggered protocol has none.
                Assert.Equal(DialogResult.OK, Edit(dialog, "09000", "7", out int boxes));
                Assert.Equal(0, boxes);

                dialog.GetData(ref protocol);
                Assert.Equal(9000, protocol.wTimeout);
                Assert.Equal(7, protocol.wRetryTimes);
                Assert.Equal(0, protocol.wMonitoringTimeAtError);
                Assert.False(protocol.bClearReceiveBuffer);
            }
        }

        [Theory]
        [InlineData((ushort)1000, "500", "3")]   // timeout shorter than the periodic send interval
        [InlineData((ushort)100, "5000", "3")]   // timeout not shorter than the 5 s monitoring time
        [InlineData((ushort)100, "1000", "256")] // retry count past 255
        public void PeriodicProtocolOutOfItsBoundsIsRefusedWithOneMessage(ushort interval, string timeout, string retry)
        {
            using (var dialog = new CommSettingDialog())
            {
                dialog.SetData(Protocol(0x01, interval));

                Assert.NotEqual(DialogResult.OK, Edit(dialog, timeout, retry, out int boxes));
                Assert.Equal(1, boxes);
            }
        }
    }
}
