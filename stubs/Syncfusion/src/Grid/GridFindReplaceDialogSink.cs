// Stand-in for Syncfusion Essential Grid's find/replace sink: searches a GridControl's cell texts
// from the cell after the current one, downwards or (SearchUp) upwards, wrapping over the whole
// table, and makes the cell found the current cell.
using System;
using System.Globalization;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridFindReplaceEventArgs : EventArgs
    {
        public GridFindReplaceEventArgs(string text, string replaceText, GridFindTextOptions options, object rangeList)
        {
            Text = text;
            ReplaceText = replaceText;
            Options = options;
            RangeList = rangeList;
        }

        public string Text { get; }
        public string ReplaceText { get; }
        public GridFindTextOptions Options { get; }
        public object RangeList { get; }
    }

    public class GridFindReplaceDialogSink
    {
        public GridFindReplaceDialogSink(GridControl grid)
        {
            Grid = grid;
        }

        public GridControl Grid { get; }

        /// <summary>The range of the cell found (now the current cell), or null when no cell holds the text.</summary>
        public object Find(GridFindReplaceEventArgs e)
        {
            GridRangeInfo range = e.RangeList as GridRangeInfo ?? GridRangeInfo.Table();
            bool up = (e.Options & GridFindTextOptions.SearchUp) != 0;
            int cols = Grid.ColCount;
            int total = Grid.RowCount * cols;
            if (total <= 0 || string.IsNullOrEmpty(e.Text))
            {
                return null;
            }
            int start = (Math.Max(1, Grid.CurrentCell.RowIndex) - 1) * cols + (Math.Max(1, Grid.CurrentCell.ColIndex) - 1);
            for (int step = 1; step <= total; step++)
            {
                int pos = ((start + (up ? -step : step)) % total + total) % total;
                int row = pos / cols + 1;
                int col = pos % cols + 1;
                if (!range.Contains(row, col))
                {
                    continue;
                }
                if (Matches(Grid[row, col].Text, e.Text, e.Options))
                {
                    Grid.CurrentCell.Activate(row, col);
                    return GridRangeInfo.Cell(row, col);
                }
            }
            return null;
        }

        private static bool Matches(string cell, string text, GridFindTextOptions options)
        {
            if (cell == null)
            {
                return false;
            }
            CompareOptions compare = (options & GridFindTextOptions.MatchCase) != 0 ? CompareOptions.None : CompareOptions.IgnoreCase;
            if ((options & GridFindTextOptions.MatchWholeCell) != 0)
            {
                return string.Compare(cell, text, CultureInfo.CurrentCulture, compare) == 0;
            }
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(cell, text, compare) >= 0;
        }
    }
}
