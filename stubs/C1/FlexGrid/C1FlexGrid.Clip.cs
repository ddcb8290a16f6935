// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): the selection as text, cells
// split by tabs and rows by carriage returns, as 269's IP address relation editor copies it.
namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public string Clip
        {
            get
            {
                int r1 = System.Math.Min(Row, RowSel < 0 ? Row : RowSel), r2 = System.Math.Max(Row, RowSel);
                int c1 = System.Math.Min(Col, ColSel), c2 = System.Math.Max(Col, ColSel);
                return CellsText(r1, c1, r2, c2, "\r");
            }
        }
    }
}
