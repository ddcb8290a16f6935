// Stand-in for the AdvancedDataGridView tree grid control library (TreeGridView, TreeGridNode,
// TreeGridColumn), which NuGet does not serve: a DataGridView whose rows are the shown nodes of a
// tree. Root nodes are rows from the start; a node's children become rows right below it when it
// is expanded and leave again when it is collapsed; the tree column indents each node by its level.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        public TreeGridView()
        {
            Nodes = new TreeGridNodeCollection(this, null);
        }

        /// <summary>The root nodes.</summary>
        public TreeGridNodeCollection Nodes { get; private set; }

        /// <summary>The images the nodes' ImageIndex picks from.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>The node of the current row; null when there is none.</summary>
        public TreeGridNode CurrentNode
        {
            get { return CurrentRow as TreeGridNode; }
        }

        internal void Show(TreeGridNode node, int at)
        {
            if (node.DataGridView == null)
            {
                Rows.Insert(at, node);
                node.Cells[0].Style.Padding = new Padding(node.Level * 16, 0, 0, 0);
            }
        }

        internal void Hide(TreeGridNode node)
        {
            foreach (TreeGridNode child in node.Nodes)
            {
                Hide(child);
            }
            if (node.DataGridView == this)
            {
                Rows.Remove(node);
            }
        }
    }

    public class TreeGridNode : DataGridViewRow
    {
        private TreeGridView m_grid;

        public TreeGridNode()
        {
            Nodes = new TreeGridNodeCollection(null, this);
        }

        public TreeGridNodeCollection Nodes { get; private set; }
        public TreeGridNode Parent { get; internal set; }
        public int ImageIndex { get; set; } = -1;
        public bool IsExpanded { get; private set; }

        /// <summary>True while the node is a row of a grid (its parent expanded, or a root).</summary>
        public bool IsSited
        {
            get { return DataGridView != null; }
        }

        /// <summary>0 for a root node.</summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        internal TreeGridView Grid
        {
            get { return m_grid ?? (Parent == null ? null : Parent.Grid); }
            set { m_grid = value; }
        }

        /// <summary>Shows the children below the node; false when it is not shown itself.</summary>
        public bool Expand()
        {
            if (DataGridView == null || Grid == null)
            {
                return false;
            }
            IsExpanded = true;
            int at = Index + 1;
            foreach (TreeGridNode child in Nodes)
            {
                Grid.Show(child, at);
                at = child.Index + 1;
                if (child.IsExpanded)
                {
                    child.Expand();
                    at = LastShown(child).Index + 1;
                }
            }
            return true;
        }

        public bool Collapse()
        {
            IsExpanded = false;
            if (Grid != null)
            {
                foreach (TreeGridNode child in Nodes)
                {
                    Grid.Hide(child);
                }
            }
            return true;
        }

        private static TreeGridNode LastShown(TreeGridNode node)
        {
            return node.IsExpanded && node.Nodes.Count > 0 ? LastShown(node.Nodes[node.Nodes.Count - 1]) : node;
        }
    }

    public class TreeGridNodeCollection : Collection<TreeGridNode>
    {
        private readonly TreeGridView m_grid;
        private readonly TreeGridNode m_owner;

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            m_grid = grid;
            m_owner = owner;
        }

        /// <summary>Adds a node holding the cell values; a root node is shown at once, a child when its parent is expanded.</summary>
        public TreeGridNode Add(params object[] values)
        {
            var node = new TreeGridNode { Parent = m_owner };
            TreeGridView grid = m_grid ?? m_owner.Grid;
            if (grid != null)
            {
                node.CreateCells(grid, values);
            }
            base.Add(node);
            return node;
        }

        protected override void InsertItem(int index, TreeGridNode item)
        {
            base.InsertItem(index, item);
            item.Parent = m_owner;
            if (m_grid != null)
            {
                item.Grid = m_grid;
                m_grid.Show(item, m_grid.Rows.Count);
            }
            else if (m_owner.IsExpanded)
            {
                m_owner.Expand();
            }
        }

        protected override void ClearItems()
        {
            foreach (TreeGridNode node in this)
            {
                (m_grid ?? node.Grid)?.Hide(node);
            }
            base.ClearItems();
        }
    }

    /// <summary>The column that shows the tree: its nodes' text, indented by level.</summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public Image DefaultNodeImage { get; set; }
    }
}
