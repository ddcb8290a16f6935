/*
 * Opens the main window on the two device comment example files and reads its result grid
 * directly. FindGrid walks the control tree to the first grid, and the tests read its cells or
 * drive its filter editor. Arguments are parsed into the shared option instance before the form is
 * built, because the form takes its input from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.Taldero;
using Mileria.Taldero.Entity;
using Xunit;

namespace Taldero.Tests
{
    /// <summary>Opens the main window on two device comment files (needs an X display, e.g. Xvfb).</summary>
    public class ViewerScreenTests
    {
        [Fact]
        public void MainWindowShowsTheDeviceCommentDifferencesInItsGrid()
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "examples");
            // With no /D switch the data type stays unknown after parsing, so the form has to work
            // it out from the files.
            ArugmentOptionEntity.Instance.ParseArguments(new List<string> { Path.Combine(dir, "devcmnt_src.xml"), Path.Combine(dir, "devcmnt_dst.xml") });
            using (var form = new VerifyImageViewForm())
            {
                form.Show();
                Application.DoEvents();
                C1FlexGrid grid = FindGrid(form);
                Assert.NotNull(grid);
                // Row 0 holds the titles, row 1 the filters, then one row per difference.
                var rows = Enumerable.Range(2, grid.Rows.Count - 2)
                    .Select(row => grid[row, 1] + "|" + grid[row, 3] + "|" + grid[row, 4])
                    .ToList();
                // Rows come in the order X1, Y20, D100, and a missing comment becomes an empty
                // field in the joined string.
                Assert.Equal(new[] { "X1|Stop button|Emergency stop", "Y20||Lamp", "D100|Speed setting|" }, rows);
            }
        }

        [Fact]
        public void TypingADeviceNameInItsFilterCellHidesTheOtherRows()
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "examples");
            ArugmentOptionEntity.Instance.ParseArguments(new List<string> { Path.Combine(dir, "devcmnt_src.xml"), Path.Combine(dir, "devcmnt_dst.xml") });
            using (var form = new VerifyImageViewForm())
            {
                form.Show();
                Application.DoEvents();
                C1FlexGrid grid = FindGrid(form);
                // Row 1 holds the filters; column 1 filters the device names.
                Assert.True(grid.StartEditing(1, 1));
                Assert.Equal(string.Empty, grid.Editor.Text);
                grid.Editor.Text = "X1";
                // FinishEditing(false) commits the text instead of cancelling it, which applies
                // the filter.
                Assert.True(grid.FinishEditing(false));
                // Filtered rows stay in the grid, so the result is read from row visibility rather
                // than from the row count.
                var shown = Enumerable.Range(2, grid.Rows.Count - 2).Where(row => grid.Rows[row].Visible).Select(row => grid[row, 1]).ToList();
                Assert.Equal(new object[] { "X1" }, shown);
            }
        }

        private static C1FlexGrid FindGrid(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // Depth-first search: each child is checked itself, then its own children, and the
                // first grid found anywhere is returned.
                var grid = child as C1FlexGrid ?? FindGrid(child);
                if (grid != null)
                {
                    return grid;
                }
            }
            // Null when no grid exists anywhere under this control.
            return null;
        }
    }
}
