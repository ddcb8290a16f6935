// Stand-in for the C1 FlexGrid grid control: the last scrollable row shown in the client area.
namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public int BottomRow
        {
            get
            {
                int bottom = TopRow;
                for (int r = TopRow; r < Rows.Count; r++)
                {
                    if (!Rows[r].Visible) continue;
                    if (RowTop(r) >= ClientSize.Height) break;
                    bottom = r;
                }
                return bottom;
            }
        }
    }

    public partial class RowCollection
    {
        /// <summary>Inserts count new rows before index.</summary>
        public void InsertRange(int index, int count)
        {
            for (int i = 0; i < count; i++) Items.Insert(index, Create());
            Grid.OnLayoutChanged();
        }
    }
}
