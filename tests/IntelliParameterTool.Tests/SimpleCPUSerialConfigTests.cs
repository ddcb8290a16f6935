using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The serial unit's simple CPU communication settings (302), opened through the parameter
    /// window's tool access: a setting handed in as its binary text shows in the grid, and OK hands
    /// the settings back in the same form; a setting that fails the checks keeps the dialog open.
    /// </summary>
    public class SimpleCPUSerialConfigTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static ToolAccess Connected()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.dll"), Path.Combine(dir, "SimpleCPUSerialConfig.dll"));
            ToolAccess access = new ToolAccess();
            Assert.True(access.ConnectModule("SimpleCPUSerialConfig", dir));
            return access;
        }

        /// <summary>
        /// Setting 1: read from the serial CPU on CH1 at a fixed interval, 16 bit points M0 to host
        /// M100, one word D0 to host D200, timeout 5000 ms, 3 retries, listen time 30, a comment.
        /// </summary>
        private static string Setting(ushort interval)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            foreach (ushort v in new ushort[] { 1, 0, 1, interval }) w.Write(v);   // no, read, fixed interval
            foreach (ushort v in new ushort[] { 1, 1, 0 }) w.Write(v);             // source: enabled, CH1, area 0
            w.Write((byte)1); w.Write((byte)0); w.Write((ushort)0); w.Write((ushort)0); // serial CPU, options
            w.Write(new byte[12]);                                                  // no destination partner
            w.Write((ushort)1);                                                     // CPU No.1
            w.Write((ushort)1); w.Write((ushort)1);                                 // 1 word of bits, 1 word
            foreach (uint v in new uint[] { 3, 100, 11, 200, 3, 0, 11, 0 }) w.Write(v); // dst bit, dst word, src bit, src word
            foreach (ushort v in new ushort[] { 5000, 3, 30, 64 }) w.Write(v);
            byte[] comment = new byte[64];
            Encoding.Unicode.GetBytes("Line1").CopyTo(comment, 0);
            w.Write(comment);
            return "[BINARY_DATA]" + BitConverter.ToString(ms.ToArray()).Replace("-", string.Empty);
        }

        /// <summary>The keys are the dialog's own string IDs, named as its assembly names them.</summary>
        private static StringTable Table()
        {
            using (SimpleCPUSerialConfig probe = new SimpleCPUSerialConfig())
            {
                return StringTable.CreateStringTable(probe);
            }
        }

        private static Dictionary<string, List<string>> Input(StringTable t, string setting)
        {
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>
            {
                { t.GetString(GXW3StringID.ID_SELECT_UNIT), new List<string> { "U1" } },
                { t.GetString(GXW3StringID.ID_UNIT_NAME), new List<string> { t.GetString(GXW3StringID.ID_SIO_UNIT_01) } },
                { t.GetString(GXW3StringID.ID_KEY_COMM_WAIT_TIME), new List<string> { "5" } },
            };
            string prefix = t.GetString(GXW3StringID.ID_PREFIX_SERIAL);
            for (int no = 4; no < 4 + 512; no++)
            {
                input.Add(prefix + no, new List<string> { no == 4 ? setting : string.Empty });
            }
            return input;
        }

        private static List<string> Run(ToolAccess access, Dictionary<string, List<string>> input)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = null;
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name == "SimpleCPUSerialConfig" && f.Visible) dialog = f;
                    }
                    if (dialog == null) return;
                    if (seen.Count == 0)
                    {
                        C1FlexGrid grid = Field<C1FlexGrid>(dialog, "FlexGrid");
                        int row = grid.Rows.Fixed;
                        for (int c = 0; c < grid.Cols.Count; c++) seen.Add(Convert.ToString(grid[row, c]));
                        // Clicked from the message loop, so that a check's message box does not hold the timer.
                        Button ok = Field<Button>(dialog, "OK");
                        ok.BeginInvoke(new Action(ok.PerformClick));
                        return;
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f != dialog && f.Visible)
                        {
                            // The failing check's message.
                            seen.Add("message");
                            f.Close();
                            return;
                        }
                    }
                    timer.Stop();
                    seen.Add("still open");
                    Field<Button>(dialog, "Cancel").PerformClick();
                };
                timer.Start();
                Assert.True(access.OpenDialog(input));
            }
            return seen;
        }

        [Fact]
        public void ShowsTheSettingAndReturnsItOnOk()
        {
            StringTable t = Table();
            string setting = Setting(100);
            ToolAccess access = Connected();
            List<string> row = Run(access, Input(t, setting));

            Assert.Equal("1", row[0]);
            Assert.Equal("Read", row[1]);
            Assert.StartsWith("Serial CPU CH1", row[4]);
            Assert.Equal("M", row[9]);
            Assert.Equal("0", row[10]);
            Assert.Equal("M", row[13]);
            Assert.Equal("100", row[14]);
            Assert.Equal("D", row[21]);
            Assert.Equal("200", row[22]);
            Assert.Equal("Line1", row[27]);

            Dictionary<string, List<string>> output = access.GetOutputData();
            Assert.Equal("5", output[t.GetString(GXW3StringID.ID_OUT_KEY_COMM_WAIT_TIME)][0]);
            string prefix = t.GetString(GXW3StringID.ID_OUT_PREFIX_SERIAL);
            Assert.Equal(setting, output[prefix + 4][0]);
            Assert.Equal(string.Empty, output[prefix + 5][0]);
            Assert.Equal(513, output.Count);
        }

        [Fact]
        public void TheTargetCellsButtonChangesThePartner()
        {
            // Row 1's target cell button opens the partner dialog; CH2 chosen there is what OK hands back.
            StringTable t = Table();
            ToolAccess access = Connected();
            string shown = null;
            bool partnerOpened = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name == "ComDstSettingDialog" && f.Visible)
                        {
                            partnerOpened = true;
                            Field<ComboBox>(f, "m_channel").SelectedIndex = 1;
                            ((Button)f.AcceptButton).PerformClick();
                            return;
                        }
                    }
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name != "SimpleCPUSerialConfig" || !f.Visible) continue;
                        C1FlexGrid grid = Field<C1FlexGrid>(f, "FlexGrid");
                        if (!partnerOpened)
                        {
                            MethodInfo click = f.GetType().GetMethod("FlexGrid_CellButtonClick", BindingFlags.Instance | BindingFlags.NonPublic);
                            f.BeginInvoke(new Action(() => click.Invoke(f, new object[] { grid, new RowColEventArgs(grid.Rows.Fixed, 4) })));
                            return;
                        }
                        timer.Stop();
                        shown = Convert.ToString(grid[grid.Rows.Fixed, 4]);
                        Field<Button>(f, "OK").PerformClick();
                        return;
                    }
                };
                timer.Start();
                Assert.True(access.OpenDialog(Input(t, Setting(100))));
            }

            Assert.StartsWith("Serial CPU CH2", shown);
            string output = access.GetOutputData()[t.GetString(GXW3StringID.ID_OUT_PREFIX_SERIAL) + 4][0];
            // The source partner's channel: bytes 10-11 of the setting, after the 8 bytes of timing
            // and the partner's enable flag.
            Assert.Equal("0200", output.Substring("[BINARY_DATA]".Length + 20, 4));
        }

        [Fact]
        public void KeepsTheDialogOpenWhenACheckFails()
        {
            // An interval longer than the timeout fails the check, and OK is refused.
            StringTable t = Table();
            ToolAccess access = Connected();
            Dictionary<string, List<string>> input = Input(t, Setting(6000));
            List<string> row = Run(access, input);

            Assert.Equal(new[] { "message", "still open" }, row.GetRange(row.Count - 2, 2).ToArray());
            Assert.Same(input[t.GetString(GXW3StringID.ID_PREFIX_SERIAL) + 4], access.GetOutputData()[t.GetString(GXW3StringID.ID_PREFIX_SERIAL) + 4]);
        }

        [Fact]
        public void DoesNotOpenWithoutTheWaitTime()
        {
            StringTable t = Table();
            Dictionary<string, List<string>> input = Input(t, Setting(100));
            input.Remove(t.GetString(GXW3StringID.ID_KEY_COMM_WAIT_TIME));
            Assert.False(Connected().OpenDialog(input));
        }
    }
}
