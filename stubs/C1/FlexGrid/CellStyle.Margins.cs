// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve: the
// space a cell style leaves between the cell's edges and its text (set per column style by the
// interrupt priority grids and the multi-CPU refresh editor).
using System.Drawing;
using System.Drawing.Printing;

namespace C1.Win.C1FlexGrid
{
    public partial class CellStyle
    {
        private Margins margins;

        /// <summary>This style's margins; a style that set none starts from its parent's (2 left and right).</summary>
        public Margins Margins
        {
            get { return margins ?? (margins = (Margins)MarginsDisplay.Clone()); }
            set { margins = value; }
        }

        private Margins MarginsDisplay => margins ?? Parent?.MarginsDisplay ?? new Margins(2, 2, 0, 0);

        /// <summary>The part of the cell rectangle the text is drawn in.</summary>
        internal Rectangle TextRect(Rectangle cell)
        {
            var m = MarginsDisplay;
            return new Rectangle(cell.X + m.Left, cell.Y + m.Top, cell.Width - m.Left - m.Right, cell.Height - m.Top - m.Bottom);
        }
    }
}
