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
                Assert.Equal(new[] { "X1|Stop button|Emergency stop", "Y20||Lamp", "D100|Speed setting|" }, rows);
            }
        }

        private static C1FlexGrid FindGrid(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var grid = child as C1FlexGrid ?? FindGrid(child);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }
    }
}
