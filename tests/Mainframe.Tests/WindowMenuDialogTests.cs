using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Mainframe.Tests
{
    // Run inside the started program: opens the forced ON/OFF dialog (251) and then the binary
    // watch (010) from the Window menu, closes each, notes what happened (errors, the close message
    // the main window received) and closes the main window.
    public interface IDialogCloser : IService { }
    public class DialogCloser : Form, IDialogCloser, IMessageFilter
    {
        readonly string _log = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "closed.txt");
        readonly string[][] _dialogs = { new[] { "IModValForcedONOFF", "ModValForcedONOFF" }, new[] { "IBinaryWatch", "BinaryWatchDialog" } };
        IntPtr _dialog;
        string _name;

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
            if (m.Msg == 0x850C) File.AppendAllText(_log, "main window got 0x850C from " + (m.WParam == _dialog ? _name : "another window") + " to " + Control.FromHandle(m.HWnd)?.GetType().Name + "\n");
            return false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.ThreadException += (s, a) => File.AppendAllText(_log, a.Exception.GetType().Name + ": " + a.Exception.Message + "\n");
            Application.AddMessageFilter(this);
            Form main = MdiParent;
            Form dialog = null;
            int step = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, args) =>
            {
                if (step % 2 == 1)
                {
                    dialog.Close();
                }
                else
                {
                    if (dialog != null) File.AppendAllText(_log, _name + " disposed " + dialog.IsDisposed + "\n");
                    if (step / 2 == _dialogs.Length)
                    {
                        timer.Stop();
                        main.Close();
                        return;
                    }
                    _name = _dialogs[step / 2][1];
                    ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == _dialogs[step / 2][0]).PerformClick();
                    dialog = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == _name);
                    _dialog = dialog.Handle;
                }
                step++;
            };
            timer.Start();
        }
    }

    // Run inside the started program: opens the Window menu's ST window, posts the character S (the
    // mnemonic of the main menu's Service) to its editor as a key typed there would, notes the
    // editor's text and closes the main window.
    public interface ISTTyping : IService { }
    public class STTyping : Form, ISTTyping
    {
        [DllImport("user32.dll")]
        static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public STTyping()
        {
            new Thread(() =>
            {
                while (Application.OpenForms.Count == 0) Thread.Sleep(100);
                Form main = Application.OpenForms[0];
                main.BeginInvoke((Action)(() =>
                {
                    ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ISTEditor").PerformClick();
                    Control editor = null;
                    var type = new System.Windows.Forms.Timer { Interval = 500 };
                    type.Tick += (s, a) =>
                    {
                        if (editor == null)
                        {
                            // Once the editor shows, S (WM_CHAR) is posted to it.
                            editor = MainframeStartTests.Descendants(main).FirstOrDefault(c => c.GetType().Name == "TextEditImpl" && c.Visible);
                            if (editor != null) PostMessage(editor.Handle, 0x0102, (IntPtr)'S', IntPtr.Zero);
                            return;
                        }
                        type.Stop();
                        object document = editor.GetType().GetProperty("Document").GetValue(editor);
                        object snapshot = document.GetType().GetProperty("CurrentSnapshot").GetValue(document);
                        File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "typed.txt"), (string)snapshot.GetType().GetProperty("Text").GetValue(snapshot));
                        main.Close();
                    };
                    type.Start();
                }));
            }) { IsBackground = true }.Start();
        }
    }

    public class WindowMenuDialogTests
    {
        [Fact]
        public void DialogsFromWindowMenuCloseAndNotifyMainWindow()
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
                Assert.Equal(new[] { "main window got 0x850C from ModValForcedONOFF to MainFrame", "ModValForcedONOFF disposed True", "main window got 0x850C from BinaryWatchDialog to MainFrame", "BinaryWatchDialog disposed True" }, File.ReadAllLines(Path.Combine(data, "closed.txt")).Distinct());
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }

        // A letter typed into the ST window goes into its text (over the selected line of the new
        // project's body), not to the main menu whose mnemonic it is.
        [Fact]
        public void LetterTypedIntoTheStWindowReachesItsText()
        {
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string lists = Path.Combine(data, "MELVIRIX", "SWnDN-GPPW3");
            Directory.CreateDirectory(lists);
            try
            {
                File.WriteAllText(Path.Combine(lists, "Service.config"), "<Services><Service Key=\"Mainframe.Tests.ISTTyping\" /></Services>");
                MainframeStartTests.Run(data);
                Assert.Equal("S", File.ReadAllText(Path.Combine(data, "typed.txt")));
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }
    }
}
