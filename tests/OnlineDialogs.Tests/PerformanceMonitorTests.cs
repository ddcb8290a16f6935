using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 272: the performance monitor opens through its plug-in's modal open; with no CPU answering it
    // shows empty tables with monitoring off and its clear/time buttons disabled (with no system
    // monitor window to name, it is shown without an owner).
    public class PerformanceMonitorTests
    {
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void WithoutAConnectionTheDialogOpensWithMonitoringOff()
        {
            SuiteRegistry.Ensure();
            using (var proxy = new PerformanceMonitorProxy())
            {
                Assert.False(proxy.DoModeless(System.IntPtr.Zero));
            }

            var control = new PerformanceMonitorControl();
            bool clearEnabled = true, timeEnabled = true, shown = false, binary = true;
            int cores = -1;
            Color state = Color.Empty;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var dlg = Field<Form>(control, "m_PerformanceMonitorDlg");
                if (dlg == null || !dlg.Visible) return;
                timer.Stop();
                shown = true;
                clearEnabled = Field<Button>(dlg, "m_MaxScanTimeClearBtn").Enabled;
                timeEnabled = Field<RadioButton>(dlg, "m_CurrentTimeRadioBtn").Enabled;
                state = Field<Label>(dlg, "m_MonitorStateLabel").BackColor;
                cores = control.GetCoreCount();
                binary = control.GetBinaryData();
                dlg.Close();
            };
            timer.Start();
            control.DoModal();
            timer.Dispose();
            Assert.True(shown);
            Assert.False(clearEnabled);
            Assert.False(timeEnabled);
            Assert.Equal(SystemColors.Control, state);
            Assert.Equal(0, cores);
            Assert.False(binary);
        }
    }
}
