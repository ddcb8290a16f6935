/*
 * Builds an OperationController that holds one safety communication unit by writing its private
 * unit data manager through reflection. The test then checks the text GetShowString returns for
 * the grid columns and the progress column, with SIL3 off and on. Two more tests check that the
 * progress title and text for an Invalid command match with the SIL3 flag on and off, and that a
 * refused progress window leaves its owner form enabled. When SCREENSHOT_DIR is set, the first
 * test also shows the main operation dialog and captures the screen into that directory.
 */
using System;
using System.Collections;
using System.Reflection;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 294: each safety communication row shows the grid columns by the grid's column numbers: the
    // station number (the head I/O in hex on a SIL3 project), base, slot, unit name, and on the
    // progress display the unit as "head I/O:name" (its name alone on a SIL3 project).
    public class SafetyUnitOperationTests
    {
        static OperationController ControllerWithOneUnit(bool sil3)
        {
            const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;
            var con = new OperationController();
            // The manager's type is not referenced here, so its fields are reached through
            // mng.GetType().
            object mng = typeof(OperationController).GetField("m_UnitDataMng", F).GetValue(con);
            // The SIL3 flag is set before the unit is added; it decides how the station column and
            // the progress text are formatted.
            mng.GetType().GetField("m_bIsSIL3", F).SetValue(mng, sil3);
            Type itemType = typeof(OperationController).Assembly.GetType("Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed.UnitItemData");
            // The true argument allows a non-public constructor to be used.
            object item = Activator.CreateInstance(itemType, true);
            var data = new ST_PARAM_SAFETYCOMMUNICATION_SETTING { szUnitName = "RX40NC6S-TS", dwStationNo = 7, wHeadIO = 0x40, wBaseNo = 0, wSlotNo = 3, szCRC = "1234ABCD" };
            itemType.GetMethod("AddSafetyCommuUnitInfo").Invoke(item, new object[] { 1, data });
            ((IDictionary)mng.GetType().GetField("m_UnitInfo", F).GetValue(mng))[1u] = item;
            return con;
        }

        [Fact]
        public void RowsShowTheirColumnsByColumnNumber()
        {
            SuiteRegistry.Ensure();
            OperationController con = ControllerWithOneUnit(false);
            // Second and third arguments pick row and column: row 1 column 1 gives station number
            // 7, column 3 slot 3, column 4 the name, and the missing row 2 yields empty text.
            Assert.Equal("7", con.GetShowString(1, 1, 1));
            Assert.Equal("3", con.GetShowString(1, 1, 3));
            Assert.Equal("RX40NC6S-TS", con.GetShowString(1, 1, 4));
            Assert.Equal("", con.GetShowString(1, 2, 4));
            // Column 100 is the progress text: head I/O 0x40 as four hex digits, a colon, then the
            // unit name.
            Assert.Equal("0040:RX40NC6S-TS", con.GetShowString(1, 1, 100));

            OperationController sil3 = ControllerWithOneUnit(true);
            // On SIL3 the station column shows the head I/O in hex instead of station number 7,
            // and the progress text drops the head I/O.
            Assert.Equal("0040", sil3.GetShowString(1, 1, 1));
            Assert.Equal("RX40NC6S-TS", sil3.GetShowString(1, 1, 100));

            string shot = Environment.GetEnvironmentVariable("SCREENSHOT_DIR");
            if (shot != null)
            {
                using (var dlg = new MainOpeDlg())
                {
                    dlg.Initialize(con, 1, false);
                    dlg.Show();
                    // Pumps messages for about one second (20 × 50 ms) so the dialog is drawn
                    // before the capture.
                    for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    // Runs the import command to capture the root window into 294.png, waiting for
                    // it to finish before the dialog is disposed.
                    System.Diagnostics.Process.Start("import", "-window root " + System.IO.Path.Combine(shot, "294.png")).WaitForExit();
                }
            }
        }

        [Fact]
        public void ASil3UnitsDisableProgressTakesTheSharedTitle()
        {
            // The SIL3 titles have no entry for disabling; the progress window falls back to the
            // shared one.
            SuiteRegistry.Ensure();
            string title = null, text = null, sil3Title = null, sil3Text = null;
            // Both calls fill title and text by ref for the same command; only the last argument,
            // the SIL3 flag, differs.
            MessageManager.Instance.GetProgressTitleString(CommandType.Invalid, ref title, ref text, false);
            MessageManager.Instance.GetProgressTitleString(CommandType.Invalid, ref sil3Title, ref sil3Text, true);
            Assert.Equal(title, sil3Title);
            Assert.Equal(text, sil3Text);
        }

        [Fact]
        public void ARefusedProgressRangeLeavesTheOwnerEnabled()
        {
            SuiteRegistry.Ensure();
            using (var owner = new System.Windows.Forms.Form())
            using (var progress = new ProgressDlg(false))
            {
                // ShowWindow refuses the values 5 and 1 and returns false; the owner must still be
                // enabled afterwards, so a refusal leaves no disabled owner behind.
                Assert.False(progress.ShowWindow(owner, CommandType.Update, 5, 1));
                Assert.True(owner.Enabled);
            }
        }
    }
}
