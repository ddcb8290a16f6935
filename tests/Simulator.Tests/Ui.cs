/*
 * Ui wraps one background STA thread that runs a delegate, usually a program's entry point, and
 * keeps its return value in Result. Tests poll Application.OpenForms for a window, act on it
 * through Control.Invoke, and finally Join with a 20 second limit. Result is only settled once
 * Join has returned true.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Simulator.Tests
{
    /// <summary>Runs a program's Main on its own UI thread and lets a test reach its open windows.</summary>
    internal sealed class Ui
    {
        private readonly Thread _thread;
        public object Result;

        private Ui(Func<object> run)
        {
            // Background, so a dialog left open does not keep the test process alive.
            _thread = new Thread(() => Result = run()) { IsBackground = true };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        public static Ui Main(Assembly program, params string[] args)
        {
            MethodInfo main = program.EntryPoint;
            return new Ui(() => main.Invoke(null, new object[] { args }));
        }

        public static Ui Run(Func<object> run) { return new Ui(run); }

        /// <summary>The first open form whose type name is given, waited for.</summary>
        public Form WaitForm(string typeName)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed < TimeSpan.FromSeconds(20))
            {
                // A form counts only once its handle exists and it is visible, so that Invoke on
                // it can work.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == typeName && x.IsHandleCreated && x.Visible);
                if (f != null)
                {
                    return f;
                }
                // If the thread has ended without showing the form, waiting longer cannot help.
                if (!_thread.IsAlive)
                {
                    return null;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>The text of the message box shown, which is then closed.</summary>
        public string TakeMessageBox()
        {
            Form box = WaitForm("MessageBoxForm");
            if (box == null)
            {
                return null;
            }
            // Reads the non-public msgbox_text field of the box's form type, then closes the box
            // on its own thread.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke(new Action(box.Close));
            return text;
        }

        public void Do(Control c, Action a) { c.Invoke(a); }

        public bool Join() { return _thread.Join(TimeSpan.FromSeconds(20)); }
    }
}
