/*
 * Drives SimEnvSettingDialog for an R16CPU host in en-US on a Ui thread. Edits are made from the
 * Shown handler, once the grid is live. The OK click saves the layout, and a second dialog that is
 * built but never shown is read to check that its constructor loads that saved layout.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EnvSetting;
using Xunit;

namespace Simulator.Tests
{
    [Collection("UI")]
    public class EnvSettingTests
    {
        /// <summary>
        /// Each dialog must hold exactly one grid; Single throws otherwise.
        /// </summary>
        private static DataGridView Grid(Form f) { return f.Controls.OfType<DataGridView>().Single(); }

        [Fact]
        public void OkSavesTheLayoutThatTheNextDialogLoads()
        {
            Ui ui = Ui.Run(() =>
            {
                var dlg = new SimEnvSettingDialog(UnitType.R16CPU, CultureInfo.GetCultureInfo("en-US"));
                dlg.Shown += delegate
                {
                    DataGridView g = Grid(dlg);
                    g[1, 2].Value = "RD77MS4";
                    dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                return dlg.ShowDialog();
            });
            Assert.True(ui.Join());
            Assert.Equal(DialogResult.OK, ui.Result);

            string[] loaded = null;
            ui = Ui.Run(() =>
            {
                var dlg = new SimEnvSettingDialog(UnitType.R16CPU, CultureInfo.GetCultureInfo("en-US"));
                DataGridView g = Grid(dlg);
                // Each row is read as column 0 and column 1 joined by a comma, giving "1,RD77MS4"
                // for row 2.
                loaded = Enumerable.Range(0, g.RowCount).Select(i => g[0, i].Value + "," + g[1, i].Value).ToArray();
                // This dialog was never shown, so it is disposed here, and the delegate returns
                // null as Result.
                dlg.Dispose();
                return null;
            });
            Assert.True(ui.Join());
            Assert.Equal(13, loaded.Length);
            Assert.Equal("CPU,R16CPU (Host PLC)", loaded[0]);
            Assert.Equal("1,RD77MS4", loaded[2]);
        }

        // Move Down pressed twice carries the entry two rows down, as the current row follows it.
        [Fact]
        public void MoveDownTwiceCarriesTheEntryTwoRows()
        {
            object[] types = null;
            Ui ui = Ui.Run(() =>
            {
                var dlg = new SimEnvSettingDialog(UnitType.R16CPU, CultureInfo.GetCultureInfo("en-US"));
                dlg.Shown += delegate
                {
                    DataGridView g = Grid(dlg);
                    g[1, 2].Value = "RD77MS4";
                    // The current cell has to be on the entry, because Move Down moves the current
                    // row and the current row follows it.
                    g.CurrentCell = g[1, 2];
                    Button down = (Button)dlg.Controls.Find("directionButton_MoveDown", false).Single();
                    down.PerformClick();
                    down.PerformClick();
                    types = Enumerable.Range(0, g.RowCount).Select(i => g[1, i].Value).ToArray();
                    dlg.Close();
                };
                return dlg.ShowDialog();
            });
            Assert.True(ui.Join());
            // Starting at row 2, two moves leave the entry at row 4.
            Assert.Equal("RD77MS4", types[4]);
        }
    }
}
