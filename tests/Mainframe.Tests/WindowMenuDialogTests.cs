using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Mainframe.Tests
{
    // Run inside the started program: opens the forced ON/OFF dialog (251) from the Window menu,
    // closes it, notes what happened (errors, the close message the main window received) and
    // closes the main window.
    public interface IDialogCloser : IService { }
    public class DialogCloser : Form, IDialogCloser, IMessageFilter
    {
        readonly string _log = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "closed.txt");
        IntPtr _dialog;

        public DialogCloser()
        {
            new Thread(() =>
            {
                while (Application.OpenForms.Count == 0) Thread.Sleep(100);
                Form main = Application.OpenForms[0];
                main.BeginInvoke((Action)(() => main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == typeof(IDialogCloser).FullName).PerformClick()));
            }) { IsBackground = true }.Start();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x850C) File.AppendAllText(_log, "main window got 0x850C from " + (m.WParam == _dialog ? "the dialog" : "another window") + " to " + Control.FromHandle(m.HWnd)?.GetType().Name + "\n");
            return false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.ThreadException += (s, a) => File.AppendAllText(_log, a.Exception.GetType().Name + ": " + a.Exception.Message + "\n");
            Application.AddMessageFilter(this);
            Form main = MdiParent;
            ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "IModValForcedONOFF").PerformClick();
            Form dialog = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "ModValForcedONOFF");
            _dialog = dialog.Handle;
            int step = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, args) =>
            {
                if (step++ == 0)
                {
                    dialog.Close();
                    return;
                }
                timer.Stop();
                File.AppendAllText(_log, "disposed " + dialog.IsDisposed + "\n");
                main.Close();
            };
            timer.Start();
        }
    }

    public class WindowMenuDialogTests
    {
        [Fact]
        public void ForcedOnOffDialogFromWindowMenuClosesAndNotifiesMainWindow()
        {
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string lists = Path.Combine(data, "MELVIRIX", "SWnDN-GPPW3");
            Directory.CreateDirectory(lists);
            try
            {
                // The installed services (the dialog's controller among them) and this one.
                string installed = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(WindowMenuDialogTests).Assembly.Location), "Service", "Service.config"));
                File.WriteAllText(Path.Combine(lists, "Service.config"), installed.Replace("</Services>", "<Service Key=\"Mainframe.Tests.IDialogCloser\" /></Services>"));
                MainframeStartTests.Run(data);
                // The same message is posted when the dialog loses activation.
                Assert.Equal(new[] { "main window got 0x850C from the dialog to MainFrame", "disposed True" }, File.ReadAllLines(Path.Combine(data, "closed.txt")).Distinct());
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }
    }
}
