using System.IO;
using System.Linq;
using System.Reflection;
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
            SimCpu cpu = SimulatorHost.AddCpu(3, 2, 0x4801);
            cpu.Devices["X0"] = 1;
            Ui ui = Ui.Main(Program, "--sys", "3", "--cpu", "2", "--gx3", ProjectFile());
            Form w = ui.WaitForm("Sim3IOSystem");
            Assert.NotNull(w);
            Assert.Contains(w.Controls.OfType<Label>(), l => l.Text.Contains("R08CPU"));
            ui.Do(w, () =>
            {
                w.Controls.OfType<TextBox>().Single().Text = "X0 -> Y10 = 5\nX1 -> Y11 = 7";
                w.Controls.OfType<Button>().Single(b => b.Text == "Start").PerformClick();
            });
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
    }
}
