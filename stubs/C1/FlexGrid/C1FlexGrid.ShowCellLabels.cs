// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: ShowCellLabels, the tip that shows a cell's whole text when the cell is too narrow for it.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        private ToolTip cellLabel;

        public bool ShowCellLabels
        {
            get { return cellLabel != null; }
            set
            {
                if (value == ShowCellLabels) return;
                if (value)
                {
                    cellLabel = new ToolTip();
                    MouseMove += ShowCellLabel;
                }
                else
                {
                    MouseMove -= ShowCellLabel;
                    cellLabel.Dispose();
                    cellLabel = null;
                }
            }
        }

        private void ShowCellLabel(object sender, MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            string text = hit.Type == HitTestTypeEnum.Cell ? GetDataDisplay(hit.Row, hit.Column) : string.Empty;
            bool cut = text.Length > 0 && TextRenderer.MeasureText(text, Font).Width > GetCellRect(hit.Row, hit.Column).Width - 4;
            string shown = cut ? text : string.Empty;
            if (cellLabel.GetToolTip(this) != shown) cellLabel.SetToolTip(this, shown);
        }
    }
}
