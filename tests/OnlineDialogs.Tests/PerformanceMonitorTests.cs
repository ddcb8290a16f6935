/*
 * Opens the performance monitor twice with no CPU connected, first through its proxy and then
 * through the control, and checks the dialog's state. An Application.Idle handler runs inside each
 * modal loop. If the open form is the control's own dialog, it first reads the dialog's private
 * controls and the control's core count and binary-data flag, then closes every modal form. The
 * modal calls then return and the captured values are asserted. When SCREENSHOT_DIR is set, the
 * dialog is also shown modelessly and captured to an image.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 272: the performance monitor opens through its plug-in's modal open; with no CPU answering it
    // shows empty tables with monitoring off and its clear/time buttons disabled; the system monitor
    // controller names no main window, so it opens modally in the middle of the screen.
    public class PerformanceMonitorTests
    {
        /// <summary>
        /// Looks the field up on the object's runtime type only, not on its base classes; a missing
        /// name makes GetValue throw on null.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void WithoutAConnectionTheDialogOpensWithMonitoringOff()
        {
            SuiteRegistry.Ensure();
            // Each modal open is looked at and closed as soon as it has shown.
            var control = new PerformanceMonitorControl();
            // Each value starts as the opposite of what is asserted, so the assertions fail unless
            // the Idle handler actually reached the dialog and read it.
            bool clearEnabled = true, currentEnabled = true, binaryData = true;
            Color stateColor = Color.Empty;
            int cores = -1;
            // Idle fires once a modal loop has shown its form and gone quiet; the modal forms are
            // first copied to a list because closing one changes Application.OpenForms while it is
            // being enumerated.
            System.EventHandler close = (s, e) =>
            {
                var open = new System.Collections.Generic.List<Form>();
                foreach (Form f in Application.OpenForms) if (f.Modal) open.Add(f);
                foreach (Form f in open)
                {
                    // Only the control's own dialog is inspected, and it is read before Close so
                    // its controls still hold the state they were shown with; any other modal form
                    // is just closed.
                    if (f == Field<Form>(control, "m_PerformanceMonitorDlg"))
                    {
                        clearEnabled = Field<Button>(f, "m_MaxScanTimeClearBtn").Enabled;
                        currentEnabled = Field<RadioButton>(f, "m_CurrentTimeRadioBtn").Enabled;
                        stateColor = Field<Label>(f, "m_MonitorStateLabel").BackColor;
                        cores = control.GetCoreCount();
                        binaryData = control.GetBinaryData();
                    }
                    f.Close();
                }
            };
            // The handler is removed in finally so it cannot close forms opened later by other
            // tests in the same process.
            Application.Idle += close;
            try
            {
                using (var proxy = new PerformanceMonitorProxy())
                {
                    // The proxy's modeless open is expected to fail, while its modal open
                    // completes with OK once the handler closes the form.
                    Assert.False(proxy.DoModeless(System.IntPtr.Zero));
                    Assert.Equal(DialogResult.OK, proxy.DoModal());
                }
                // This second open, made directly on the control, is the one whose dialog is
                // stored in m_PerformanceMonitorDlg and read below.
                Assert.Equal(DialogResult.OK, control.DoModal());
            }
            finally
            {
                Application.Idle -= close;
            }
            var dlg = Field<Form>(control, "m_PerformanceMonitorDlg");
            Assert.NotNull(dlg);
            Assert.False(clearEnabled);
            Assert.False(currentEnabled);
            Assert.Equal(SystemColors.Control, stateColor);
            Assert.Equal(0, cores);
            Assert.False(binaryData);

            string shot = System.Environment.GetEnvironmentVariable("SCREENSHOT_DIR");
            if (shot != null)
            {
                dlg.Show();
                // Pumps messages for about one second (20 × 50 ms) so the dialog is laid out and
                // painted before the external import command captures the root window into
                // 272.png.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(shot, "272.png")).WaitForExit();
            }
            control.Dispose();
            dlg.Dispose();
        }
    }
}
