/*
 * Tests the PLC data read/write dialog and several of its helper windows. RunDialog makes sure the
 * User and Project roots, the dialog's user element, a project element and a functions folder
 * exist. It then opens the dialog modally through its proxy while a WinForms timer hands the open
 * dialog, tick by tick, to a step callback that records what it sees and says when to close. The
 * other tests reach private members by reflection (the memory capacity size text, the slave unit
 * IP comparer) or give the favourite setting a hand-built controller. Only roots the helper itself
 * created are deleted afterwards; elements added inside existing roots stay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using FunctionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;

namespace OnlineDialogs.Tests
{
    // 274: the PLC data read/write dialog as its plug-in (276's proxy) opens it over an open
    // project: on the write tab, the project's files listed in its grid (drawn with their drive
    // columns' header icons); its PC memory operation menu opens the memory operation dialog (246).
    public class PLCDataOperationTests
    {
        /// <summary>Opens the dialog through its proxy; step runs on each UI tick while it is up and returns true when done.</summary>
        static void RunDialog(Func<PLCDataOperationDlg, bool> step)
        {
            // Calling Ensure runs SuiteRegistry's static constructor, so the version keys are
            // written before any entity or service code below runs.
            SuiteRegistry.Ensure();
            // Each is set only when this helper created that root, so the finally block deletes
            // just those and leaves roots made by others in place.
            IElement madeUser = null, madeProject = null;
            using (var provider = new EntityProvider())
            {
                IRoot user = provider.FindRoot("User");
                if (user == null) madeUser = user = provider.CreateRoot("", Path.GetTempPath(), "User");
                // Created only when missing, so repeated runs do not add a second PLC data
                // operation element under User.
                if (provider.FindFirstElement(UserTypes.OnlineOperationPLCDataOperation, "User") == null) provider.CreateElement(UserTypes.OnlineOperationPLCDataOperation, "PLCDataOperation", user);
                IRoot project = provider.FindRoot("Project");
                if (project == null) madeProject = project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
                // Added when the project has none; like the two elements above, it is not removed
                // in the finally block, because only the roots held in madeUser and madeProject
                // are deleted.
                if (project.FindFirstDescendant(FunctionTypes.FunctionsFolder) == null) provider.CreateElement(FunctionTypes.FunctionsFolder, "Functions", project);
            }
            // A WinForms timer raises Tick through the message loop, so its handler runs only
            // while messages are pumped, here while the modal dialog opened below is up.
            var timer = new Timer { Interval = 700 };
            timer.Tick += (s, e) =>
            {
                // The navigator's message (the communication stand-in answers no controller) is closed.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) box.Close();
                // Ticks before the dialog exists do nothing; once it is open, step decides, and a
                // true result stops the timer before closing the dialog so no later tick calls
                // step again.
                var dlg = Application.OpenForms.OfType<PLCDataOperationDlg>().FirstOrDefault();
                if (dlg != null && step(dlg))
                {
                    timer.Stop();
                    dlg.Close();
                }
            };
            try
            {
                // The timer has to be running before DoModal, which does not return until the
                // dialog closes; the tick handler is what closes it here.
                timer.Start();
                using (var proxy = new PLCDataOperationProxy())
                {
                    proxy.DoModal();
                }
            }
            finally
            {
                // Disposed in finally so an exception from the step or from DoModal does not leave
                // a timer ticking into the next test.
                timer.Dispose();
                using (var provider = new EntityProvider())
                {
                    if (madeProject != null) provider.DeleteElement(ref madeProject);
                    if (madeUser != null) provider.DeleteElement(ref madeUser);
                }
            }
        }

        /// <summary>
        /// Yields every DataGridView under parent depth first: a control's nested grids come before
        /// those of its later siblings, so First() below finds the first grid in control order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView) yield return (DataGridView)c;
                foreach (DataGridView g in Grids(c)) yield return g;
            }
        }

        [Fact]
        public void ProxyOpensTheDialogOnTheWriteTabWithTheProjectsFiles()
        {
            string tab = null;
            // rows starts at -1 so the assert fails if the step never reached a grid.
            int rows = -1, ticks = 0;
            RunDialog(dlg =>
            {
                // SelectedTab and the grid are read again on each tick; the values the asserts see
                // are those of the last tick.
                TabPage page = dlg.Controls.Find("PLCDataOperationTab", true).OfType<TabControl>().First().SelectedTab;
                tab = page.Name;
                rows = Grids(page).First().RowCount;
                // ticks counts only ticks on which the dialog was open, so it closes on the second
                // such tick, one 700 ms interval after it was first seen.
                return ++ticks == 2;   // closed once it has been drawn
            });
            Assert.Equal("tabPage_Write", tab);
            Assert.True(rows > 0);
        }

        [Fact]
        public void PcMemoryMenuOpensTheMemoryOperationDialog()
        {
            // These flags carry the test's progress from one tick to the next, since each tick
            // runs the step afresh.
            bool clicked = false, memoryOperationShown = false;
            int ticks = 0;
            RunDialog(dlg =>
            {
                // Gives up after 20 ticks with the dialog open, about 14 s at 700 ms, so a menu
                // that never opens the memory dialog fails the assert instead of hanging the run.
                if (++ticks > 20) return true;
                if (!clicked)
                {
                    clicked = true;
                    // Posted with BeginInvoke so this tick returns before the menu handler runs;
                    // the search covers each top menu's drop-down items, and First throws if no
                    // item has that name.
                    dlg.BeginInvoke((Action)(() => dlg.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                        .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                        .First(i => i.Name == "m_ToolStripMenuItem_PcMem").PerformClick()));
                    return false;
                }
                // Once the memory dialog has been seen, the next tick ends the run and closes the
                // read/write dialog.
                if (memoryOperationShown) return true;
                Form memory = Application.OpenForms.OfType<MemoryOperationDlg>().FirstOrDefault();
                if (memory == null) return false;
                memoryOperationShown = true;
                // Abort: the read/write dialog does not read its view again.
                memory.DialogResult = DialogResult.Abort;
                return false;
            });
            Assert.True(memoryOperationShown);
        }

        [Fact]
        public void MemoryCapacityCalculationShowsKilobytesWithTheirFraction()
        {
            // 1536 bytes are one and a half kilobytes.
            using (var dialog = new MemCapCalcDlg())
            {
                // ColumnIndex is a private nested enum, so its FileSize value is obtained by name
                // through Enum.Parse.
                Type columns = typeof(MemCapCalcDlg).GetNestedType("ColumnIndex", BindingFlags.NonPublic);
                MethodInfo sizeText = typeof(MemCapCalcDlg).GetMethod("GetSizeString", BindingFlags.Instance | BindingFlags.NonPublic);
                // 1536 / 1024 = 1.5, so the expected text keeps the fraction instead of rounding
                // to a whole kilobyte.
                Assert.Equal("1.5", sizeText.Invoke(dialog, new object[] { Enum.Parse(columns, "FileSize"), 1536UL, 0u }));
            }
        }

        [Fact]
        public void SlaveUnitsSortWhenOneHasNoIpAddress()
        {
            // A slave unit whose address is still 0.0.0.0 beside one that shows no address.
            Type comparer = typeof(SlaveUnitDetailSetting).GetNestedType("GridViewComparer", BindingFlags.NonPublic);
            // The comparer is built with ascending order, and CompareIPAddress is then called
            // directly rather than through a grid sort.
            object sorter = Activator.CreateInstance(comparer, 0, SortOrder.Ascending, 0);
            MethodInfo compare = comparer.GetMethod("CompareIPAddress", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True((int)compare.Invoke(sorter, new object[] { "0.0.0.0", "" }) > 0);
        }

        // A controller of the FX3U series whose stored favourite and display flags are all set.
        class Fx3uCtrl : IPcReadWriteCtrl
        {
            public string GetString(GXW3StringID id) => "";
            public void ChangeFontInControl(Control topcontrol) { }
            /// <summary>
            /// Ticks every box it is handed, so every favourite item reads as set; GetDispItem
            /// reuses this for the display flags.
            /// </summary>
            public bool GetFavoriteItem(ref CheckBox[] c) { foreach (CheckBox b in c) b.Checked = true; return true; }
            public bool SetFavoriteItem(CheckBox[] c) => true;
            public bool GetDispItem(ref CheckBox[] c) => GetFavoriteItem(ref c);
            public bool SetDispItem(CheckBox[] c) => true;
            public void UpdateFavoriteBtnName() { }
            /// <summary>
            /// Every series query answers FX3U, whatever drive or flags are passed.
            /// </summary>
            public int GetSupportInfo(ulong d, ulong f) => (int)OBJECT_PLCSERIES.PLCS_FX3U;
            /// <summary>
            /// The remaining members return false, zero or empty values, so the dialog gets no
            /// further data from this controller.
            /// </summary>
            public bool CheckBootRun() => false;
            public bool IsSafetyProject() => false;
            public uint NeoWhoAreYou(ref string s, int p, ref uint c) => 0;
            public bool DispBitmap(Label l, int x, int y, Color a, Color b) => false;
            public bool GetCPUSerialNo(out string s) { s = ""; return false; }
            public bool GetDriveCapacityInformation(bool m, int d, ulong sd, Dictionary<int, ReadPLCFileTreeViewData> l, out ulong u, out ulong a, out long f) { u = a = 0; f = 0; return false; }
            public bool GetMemoryCapacityCalcResultEntity(out int u, out ulong s) { u = 0; s = 0; return false; }
            public void SetMemoryCapacityCalcResultEntity(int u, ulong s) { }
            public bool GetMemoryCapacityGridData(bool o, ref List<PcReadWriteItemData> l, ref List<Tuple<MemoryIndex, ulong>> s) => false;
        }

        [Fact]
        public void FavouriteSettingClearsTheRowsItHidesForTheFx3u()
        {
            using (var dialog = new FavoriteSetting())
            {
                dialog.Initialize(new Fx3uCtrl());
                // Row 7 is one the dialog hides for FX3U; both of its check cells must be false
                // even though the controller reported every flag set.
                DataGridViewRow row = dialog.Controls.Find("dataGridView_Setting", true).OfType<DataGridView>().First().Rows[7];
                Assert.False(row.Visible);
                Assert.Equal(false, row.Cells[1].Value);
                Assert.Equal(false, row.Cells[2].Value);
            }
        }
    }
}
