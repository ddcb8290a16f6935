/*
 * Runs the connection-setting program in one of two ways. In process, it goes through its entry
 * point against a SimulatorHost that the test sets up, with a Ui thread to click the dialog. As a
 * separate mono process, it gets its own HOME and SIM3_HOST_STATE, so it reads and writes a state
 * file and a Mono registry kept under a temporary home. That lets the system limit be set for each
 * run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVNORIX3ConnectionSetting;
using Sim3Host;
using Xunit;

namespace Simulator.Tests
{
    [Collection("UI")]
    public class ConnectionSettingTests
    {
        private static readonly Assembly Program = typeof(EVNORIX3ConnectionSettingDlg).Assembly;

        private static int Main(params string[] args)
        {
            return (int)Program.EntryPoint.Invoke(null, new object[] { args });
        }

        [Theory]
        [InlineData("--connect --ownplc 8")]
        [InlineData("--disconnect --sys 1 --cpu 9")]
        [InlineData("--disconnect --sys 0 --cpu 1")]
        [InlineData("--status")]
        public void BadArgumentsGiveMinusOne(string args)
        {
            // Each argument string is split on spaces, so no single value here may contain one.
            Assert.Equal(-1, Main(args.Split(' ')));
        }

        [Fact]
        public void ConnectPacksSystemAndCpuAndDisconnectRemovesTheProject()
        {
            SimulatorHost.StartSystem(2, "B|0|0,4200,0000,0,0,0,R35B;0,4804,0000,0,1,1,R120CPU;0,4801,0000,1,2,1,R08CPU");
            SimulatorHost.AddCpu(2, 1, 0x4804);
            SimulatorHost.AddCpu(2, 2, 0x4801);
            // Main runs on its own STA thread because it shows a modal dialog that the test must
            // reach.
            Ui ui = Ui.Run(() => Main("--connect", "--ownplc", "1", "--project", "Line1", "--config", "04200,4000,,4804-CPU1,*4801-CPU2"));
            Form dlg = ui.WaitForm("EVNORIX3ConnectionSettingDlg");
            Assert.NotNull(dlg);
            // The own CPU is selected in Shown, which runs from a message posted when the form is shown.
            ui.Do(dlg, Application.DoEvents);
            ui.Do(dlg, () => dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
            Assert.True(ui.Join());
            // Exit code 0x0202 has both bytes equal to 2, matching system 2 and CPU 2, the CPU
            // that then carries the project.
            Assert.Equal(0x0202, ui.Result);
            Assert.Equal("Line1", SimulatorHost.GetCpu(2, 2).ProjectName);

            Assert.Equal(0, Main("--disconnect", "--sys", "2", "--cpu", "2"));
            Assert.Equal("", SimulatorHost.GetCpu(2, 2).ProjectName);
            SimulatorHost.StopSystem(2);
        }

        /// <summary>The highest system number on disconnect is the registry's SYSTEM limit, 4 when unset.</summary>
        [Fact]
        public void DisconnectSystemLimitComesFromTheRegistry()
        {
            string home = Path.Combine(Path.GetTempPath(), "sim3-home-" + Guid.NewGuid().ToString("N"));
            string state = Path.Combine(home, "sim3.txt");
            Directory.CreateDirectory(home);
            File.WriteAllText(state, "SYS\t5\t1\tB|0|\nCPU\t5\t1\t4800\t0\tLine5\n");
            // With no limit set, system 5 is above the default of 4. It is rejected with exit
            // status 255, and the project stays in the state file.
            Assert.Equal(255, Run(home, state, "--disconnect", "--sys", "5", "--cpu", "1"));
            Assert.Contains("Line5", File.ReadAllText(state));

            // Mono keeps the current-user registry as files under HOME/.mono/registry, so this
            // sets SYSTEM to 8 for the child process only.
            string key = Path.Combine(home, ".mono/registry/CurrentUser/software/melvirix/gxsimulator3/simmanager/enginelimit");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n<value name=\"SYSTEM\"\ntype=\"int\">8</value>\n</values>\n");
            Assert.Equal(0, Run(home, state, "--disconnect", "--sys", "5", "--cpu", "1"));
            Assert.DoesNotContain("Line5", File.ReadAllText(state));
        }

        internal static int Run(string home, string state, params string[] args)
        {
            // Arguments are joined with spaces and not quoted, while the program path is quoted.
            // The 30 second wait fails the test instead of hanging it.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Program.Location + "\" " + string.Join(" ", args)) { UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["SIM3_HOST_STATE"] = state;
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(30000));
                return p.ExitCode;
            }
        }
    }
}
