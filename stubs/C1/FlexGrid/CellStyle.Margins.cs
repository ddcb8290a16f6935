// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// a cell style's inner margins, which the multi-CPU refresh editor (309) sets per column style.
using System.Drawing.Printing;

namespace C1.Win.C1FlexGrid
{
    public partial class CellStyle
    {
        public Margins Margins { get; set; } = new Margins(0, 0, 0, 0);
    }
}
