// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): which scroll bars show and the
// scrollable cell area, as 269's channel parameter editor sizes its channel columns by them.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>The scroll bars now shown (the content is larger than the client area).</summary>
        public ScrollBars ScrollBarsVisible
        {
            get
            {
                ScrollBars shown = ScrollBars.None;
                if (HScroll) shown |= ScrollBars.Horizontal;
                if (VScroll) shown |= ScrollBars.Vertical;
                return shown;
            }
        }

        /// <summary>The client area right of the fixed columns and below the fixed rows.</summary>
        public Rectangle ScrollableRectangle
        {
            get
            {
                int x = 0, y = 0;
                for (int c = 0; c < Cols.Fixed && c < Cols.Count; c++) x += Cols[c].WidthDisplay;
                for (int r = 0; r < Rows.Fixed && r < Rows.Count; r++) y += Rows[r].HeightDisplay;
                Size client = ClientSize;
                return new Rectangle(x, y, System.Math.Max(0, client.Width - x), System.Math.Max(0, client.Height - y));
            }
        }
    }
}
