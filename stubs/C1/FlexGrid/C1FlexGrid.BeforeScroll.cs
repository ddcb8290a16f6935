// Stand-in for the grid's BeforeScroll event: raised as a scroll begins, with the top-left cell
// before it and the one the scroll brings into view.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public event RangeEventHandler BeforeScroll;

        private void RaiseBeforeScroll(ScrollEventArgs se)
        {
            if (BeforeScroll == null) return;
            var before = GetCellRange(TopRowAt(-AutoScrollPosition.Y), Cols.Fixed);
            var after = se.ScrollOrientation == ScrollOrientation.VerticalScroll
                ? GetCellRange(TopRowAt(se.NewValue), Cols.Fixed)
                : before;
            BeforeScroll(this, new RangeEventArgs(before, after));
        }
    }
}
