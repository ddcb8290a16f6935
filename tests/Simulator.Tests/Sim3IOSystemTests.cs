/*
 * Runs the Sim3IOSystem program in process on a Ui thread against a simulated CPU. Bad arguments
 * must end in one message box and no main window. A good run shows the CPU model, runs the I/O
 * program typed into the window on the CPU's devices, and lists compile errors instead of running.
 * The last test shares a state file between this process and a separate disconnect run, so both
 * work on the same simulator state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sim3Host;
using Xunit;

namespace Simulator.Tests
{
    [Collection("UI")]
    public class Sim3IOSystemTests
    {
        private static readonly Assembly Program = typeof(global::Sim3IOSystem.Sim3IOSystem).Assembly;

        private static string ProjectFile()
        {
            // The same temp path is rewritten on each call, so every test gets an existing project
            // file with fixed contents.
            string path = Path.Combine(Path.GetTempPath(), "sim3iosys-test.gx3");
            File.WriteAllText(path, "project");
            return path;
        }

        [Theory]
        [InlineData("--sys 65 --cpu 1", "Illegal system_no")]
        [InlineData("--sys 1 --cpu 9", "Illegal cpu_no")]
        [InlineData("--sys 1 --cpu 1 --gx3 /nonexistent/none.gx3", "Invalid project path")]
        public void BadArgumentsEndInOneErrorBoxAndNoWindow(string args, string message)
        {
            string[] a = args.Split(' ');
            // Four tokens means no --gx3 was given, so a real project file is added and only the
            // system or CPU number can be at fault. The third case keeps its nonexistent path.
            if (a.Length == 4) { a = a.Concat(new[] { "--gx3", ProjectFile() }).ToArray(); }
            Ui ui = Ui.Main(Program, a);
            Assert.Equal(message, ui.TakeMessageBox());
            Assert.True(ui.Join());
            Assert.Null(Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is global::Sim3IOSystem.Sim3IOSystem));
        }

        [Fact]
        public void WindowShowsTheSimulatedCpuModelAndRunsTheIOSystemOnItsDevices()
        {
            SimulatorHost.StartSystem(3, "B|0|");
            // A CPU added with type code 0x4801 is expected to show as R08CPU in the window.
            SimCpu cpu = SimulatorHost.AddCpu(3, 2, 0x4801);
            cpu.Devices["X0"] = 1;
            Ui ui = Ui.Main(Program, "--sys", "3", "--cpu", "2", "--gx3", ProjectFile());
            Form w = ui.WaitForm("Sim3IOSystem");
            Assert.NotNull(w);
            Assert.Contains(w.Controls.OfType<Label>(), l => l.Text.Contains("R08CPU"));
            ui.Do(w, () =>
            {
                // X0 holds 1 and X1 was never set, so only the first line writes, putting 5 in Y10
                // and leaving Y11 absent.
                w.Controls.OfType<TextBox>().Single().Text = "X0 -> Y10 = 5\nX1 -> Y11 = 7";
                w.Controls.OfType<Button>().Single(b => b.Text == "Start").PerformClick();
            });
            // Do returns only after the click has run on the UI thread, so these checks rely on
            // Start having applied the program by then.
            Assert.Equal(5, cpu.Devices["Y10"]);
            Assert.False(cpu.Devices.ContainsKey("Y11"));

            // A line the compiler can not read is listed and nothing runs.
            ui.Do(w, () =>
            {
                w.Controls.OfType<Button>().Single(b => b.Text == "Stop").PerformClick();
                w.Controls.OfType<TextBox>().Single().Text = "X0 -> Y12 = 1\n  X0 => Y12";
                w.Controls.OfType<Button>().Single(b => b.Text == "Start").PerformClick();
            });
            Assert.Equal(new object[] { "Line 2, column 3: error 1" }, w.Controls.OfType<ListBox>().Single().Items.Cast<object>().ToArray());
            Assert.False(cpu.Devices.ContainsKey("Y12"));
            ui.Do(w, w.Close);
            Assert.True(ui.Join());
            SimulatorHost.StopSystem(3);
        }

        /// <summary>The simulator is one host for both programs: 078 run beside the running I/O system
        /// removes the CPU's project, and the I/O system neither reads the old project nor writes it back.</summary>
        [Fact]
        public void ADisconnectMadeWhileTheIOSystemRunsStays()
        {
            string home = Path.Combine(Path.GetTempPath(), "sim3-home-" + Guid.NewGuid().ToString("N"));
            string state = Path.Combine(home, "sim3.txt");
            Directory.CreateDirectory(home);
            File.WriteAllText(state, "SYS\t1\t1\tB|0|\nCPU\t1\t1\t4801\t0\tLine1\nDEV\t1\t1\tX0\t1\n");
            // Set in this process so that SimulatorHost here uses the same state file as the child
            // disconnect run below.
            Environment.SetEnvironmentVariable("SIM3_HOST_STATE", state);
            try
            {
                Ui ui = Ui.Main(Program, "--sys", "1", "--cpu", "1", "--gx3", ProjectFile());
                Form w = ui.WaitForm("Sim3IOSystem");
                ui.Do(w, () =>
                {
                    w.Controls.OfType<TextBox>().Single().Text = "X0 -> Y10 = 5";
                    w.Controls.OfType<Button>().Single(b => b.Text == "Start").PerformClick();
                });
                Assert.Equal(5, SimulatorHost.GetCpu(1, 1).Devices["Y10"]);
                Assert.Equal(0, ConnectionSettingTests.Run(home, state, "--disconnect", "--sys", "1", "--cpu", "1"));
                // Waits 300 ms before checking that the disconnect reached this process and was
                // not written back to the file.
                Thread.Sleep(300);
                Assert.Equal("", SimulatorHost.GetCpu(1, 1).ProjectName);
                Assert.DoesNotContain("Line1", File.ReadAllText(state));
                ui.Do(w, w.Close);
                Assert.True(ui.Join());
            }
            finally
            {
                // Cleared and reset so that later tests use SimulatorHost without this state file.
                Environment.SetEnvironmentVariable("SIM3_HOST_STATE", null);
                SimulatorHost.Reset();
            }
        }
    }
}
