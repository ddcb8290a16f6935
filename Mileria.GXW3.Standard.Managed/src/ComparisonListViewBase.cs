using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Standard.Managed
{
    /// <summary>
    /// The comparison result list: a virtual list view whose rows are the items the owner puts in
    /// ListViewItemCache (VirtualListSize tells how many are shown). SelectedItemCache and
    /// LastSelectedIndices keep the owner's selection state; the columns named in
    /// InvisibleColumns stay zero wide.
    /// </summary>
    public class ComparisonListViewBase : ListView
    {
        public List<ListViewItem> ListViewItemCache { get; set; } = new List<ListViewItem>();

        public List<ListViewItem> SelectedItemCache { get; set; } = new List<ListViewItem>();

        public List<int> LastSelectedIndices { get; set; } = new List<int>();

        public List<int> InvisibleColumns { get; set; }

        public ComparisonListViewBase()
        {
            View = View.Details;
            VirtualMode = true;
            FullRowSelect = true;
            HideSelection = false;
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            e.Item = ListViewItemCache[e.ItemIndex];
            base.OnRetrieveVirtualItem(e);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (InvisibleColumns != null && InvisibleColumns.Contains(e.ColumnIndex) && Columns[e.ColumnIndex].Width != 0)
            {
                Columns[e.ColumnIndex].Width = 0;
            }
        }
    }
}
