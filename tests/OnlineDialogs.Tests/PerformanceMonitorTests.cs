using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed;
using Mileria.GXW3.Exception.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 272: the performance monitor opens through its plug-in's modal open; with no CPU answering it
    // shows empty tables with monitoring off and its clear/time buttons disabled, and when it can't
    // be shown over the main window (no system monitor controller to name it) the open fails with
    // the suite's system exception.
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
                Assert.Throws<Gxw3SystemException>(() => proxy.DoModal());
            }

            var control = new PerformanceMonitorControl();
            Assert.Throws<Gxw3SystemException>(() => control.DoModal());
            var dlg = Field<Form>(control, "m_PerformanceMonitorDlg");
            Assert.NotNull(dlg);
            Assert.False(Field<Button>(dlg, "m_MaxScanTimeClearBtn").Enabled);
            Assert.False(Field<RadioButton>(dlg, "m_CurrentTimeRadioBtn").Enabled);
            Assert.Equal(SystemColors.Control, Field<Label>(dlg, "m_MonitorStateLabel").BackColor);
            Assert.Equal(0, control.GetCoreCount());
            Assert.False(control.GetBinaryData());

            string shot = System.Environment.GetEnvironmentVariable("SCREENSHOT_DIR");
            if (shot != null)
            {
                dlg.Show();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(shot, "272.png")).WaitForExit();
            }
            control.Dispose();
            dlg.Dispose();
        }
    }
}
