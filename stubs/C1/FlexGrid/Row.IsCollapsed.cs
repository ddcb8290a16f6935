// Stand-in for the grid library's Row.IsCollapsed (C1 FlexGrid), read by the PVD parts editor's
// print variant (287): a row is collapsed when a node above it in the outline is collapsed.
namespace C1.Win.C1FlexGrid
{
    public partial class Row
    {
        public bool IsCollapsed
        {
            get
            {
                var rows = Grid.Rows;
                int level = IsNode ? Node.Level : int.MaxValue;
                for (int i = Index - 1; i >= 0 && level > 0; i--)
                {
                    if (!rows[i].IsNode || rows[i].Node.Level >= level) continue;
                    if (!rows[i].Node.Expanded) return true;
                    level = rows[i].Node.Level;
                }
                return false;
            }
        }
    }
}
