// The I/O system window that Program.Main opens for one simulated CPU: the I/O system source
// ("condition -> output = value" a line) is compiled by the sim3.iosys compiler for the CPU model
// and, while started, run by the executor against the CPU's devices in the simulator.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using EVNORIX3.Common;
using EVNORIX3.Common.Generic.Font;
using sim3.iosys;
using sim3.iosys.executor;
using Res = Sim3IOSystem.Properties.Resources;

namespace Sim3IOSystem
{
    /// <summary>
    /// Each window owns one compiler adapter and one executor adapter for its whole life, created
    /// in the constructor and disposed when the form closes.
    /// </summary>
    public class Sim3IOSystem : Form
    {
        private readonly Sim3IOSysCompilerAdapter _compiler;
        private readonly Sim3IOSysExecutorAdapter _executor;
        private readonly TextBox _source = new TextBox();
        private readonly ListBox _errors = new ListBox();
        private readonly Label _status = new Label();
        private readonly Button _start = new Button();
        private readonly Button _stop = new Button();
        /// <summary>
        /// This is the Windows Forms timer, since no other Timer namespace is imported, so Tick
        /// runs on the UI thread and may update the status label and buttons directly.
        /// </summary>
        private readonly Timer _timer = new Timer();

        public Sim3IOSystem(uint sys_no, uint cpu_no, CPUType cpu_type, CultureInfo culture, string project_path)
        {
            // This is set before any GetString call below so the title, labels and buttons come in
            // the given culture; Res.Culture is static, so it applies to every later lookup in the
            // process.
            Res.Culture = culture;
            _compiler = new Sim3IOSysCompilerAdapter((uint)cpu_type);
            _executor = new Sim3IOSysExecutorAdapter(sys_no, cpu_no);

            Text = Res.GetString("Title") + " - " + Path.GetFileName(project_path);
            ClientSize = new Size(520, 400);
            Label target = new Label { Text = string.Format(Res.GetString("Target"), sys_no, cpu_no, cpu_type), AutoSize = true, Location = new Point(8, 8) };
            Label project = new Label { Text = string.Format(Res.GetString("Project"), project_path), AutoSize = true, Location = new Point(8, 28) };
            _source.Multiline = true;
            _source.ScrollBars = ScrollBars.Vertical;
            _source.SetBounds(8, 52, 504, 200);
            _errors.SetBounds(8, 260, 504, 90);
            _status.SetBounds(8, 366, 300, 20);
            _start.Text = Res.GetString("Start");
            _start.SetBounds(356, 362, 75, 25);
            _start.Click += start_Click;
            _stop.Text = Res.GetString("Stop");
            _stop.SetBounds(437, 362, 75, 25);
            _stop.Enabled = false;
            _stop.Click += stop_Click;
            // While running, the executor is stepped once per tick, at most ten times a second,
            // and each step's status is shown.
            _timer.Interval = 100;
            _timer.Tick += delegate { ShowStatus(_executor.Execute()); };
            Controls.AddRange(new Control[] { target, project, _source, _errors, _status, _start, _stop });
            string font = FontSetting.GetFontName(culture);
            // An empty font name leaves the form's default font in place.
            if (font.Length != 0)
            {
                FontSizeAdjustment.ChangeFontInControl(this, font);
            }
            // The timer stops first, so no later tick calls Execute on the disposed executor.
            FormClosed += delegate { _timer.Stop(); _executor.Dispose(); _compiler.Dispose(); };
        }

        /// <summary>Compiles the source; with no error, loads it into the executor and runs it until stopped.</summary>
        private void start_Click(object sender, EventArgs e)
        {
            _errors.Items.Clear();
            foreach (CompileErrorRecord r in _compiler.Compile(_source.Text))
            {
                _errors.Items.Add(string.Format(Res.GetString("CompileError"), r.usRowNo, r.usColNo, r.ulErrorCode));
            }
            // Any compile error stops here, so the executor is never initialized with a program
            // that failed to compile.
            if (_errors.Items.Count != 0)
            {
                return;
            }
            // Because && short-circuits, Execute runs only if Initialize reported
            // StatusCode.Initialize. The buttons switch only when that first step also reports
            // StatusCode.Execute; otherwise Start stays enabled and the last status remains shown.
            if (ShowStatus(_executor.Initialize(_compiler.GetProgram())) == StatusCode.Initialize
                && ShowStatus(_executor.Execute()) == StatusCode.Execute)
            {
                _timer.Start();
                _start.Enabled = false;
                _stop.Enabled = true;
            }
        }

        private void stop_Click(object sender, EventArgs e)
        {
            // The timer stops before Terminate, so no tick steps the executor after it has been
            // told to stop.
            _timer.Stop();
            ShowStatus(_executor.Terminate());
            _start.Enabled = true;
            _stop.Enabled = false;
        }

        /// <summary>
        /// This returns its argument unchanged so calls can be chained inside conditions; a Timeout
        /// status ends the run, stopping the timer and putting the buttons back in their idle
        /// state.
        /// </summary>
        private StatusCode ShowStatus(StatusCode code)
        {
            _status.Text = string.Format(Res.GetString("Status"), code);
            if (code == StatusCode.Timeout)
            {
                _timer.Stop();
                _start.Enabled = true;
                _stop.Enabled = false;
            }
            return code;
        }
    }
}
