/*
 * Keeps a tree of nodes and the grid's rows in step. Each node is a DataGridViewRow, and when a
 * node collection gains or loses an item, it asks the grid to insert or remove the rows of that
 * node's whole subtree. Rows are laid out in depth-first order, so a node's row follows the last
 * descendant of its previous sibling. Folding changes only row visibility, and the rows stay in
 * the grid. The grid paints the first column itself (indent by level, fold box, image, text) and
 * treats a click in that cell's indent area as a fold toggle.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// A grid whose rows form a tree: each node is a row, shown indented under its parent in the
    /// tree column with its image; clicking a node's tree cell folds or unfolds its children.
    /// </summary>
    public class SOLNORIATreeGridView : DataGridView
    {
        /// <summary>
        /// Each level below the top shifts the fold box, image and text right by this many pixels.
        /// </summary>
        private const int INDENT_WIDTH = 16;

        public SOLNORIATreeGridView()
        {
            // The top-level collection has a null owner, so its nodes get a null ParentNode.
            Nodes = new SOLNORIATreeGridNodeCollection(this, null);
            ShowLines = true;
        }

        /// <summary>
        /// The top-level nodes.
        /// </summary>
        public SOLNORIATreeGridNodeCollection Nodes { get; private set; }

        public ImageList ImageList { get; set; }

        public bool ShowLines { get; set; }

        /// <summary>
        /// Puts the node's row (and the rows of its children) after the rows before it in tree order.
        /// </summary>
        internal void InsertNodeRow(SOLNORIATreeGridNode cNode)
        {
            // A DataGridView refuses row inserts while it has no columns, so nodes added then get
            // no row.
            if (ColumnCount == 0)
            {
                return;
            }
            // PreviousInTree returns the previous sibling, or the parent for a first child, or
            // null for the first top-level node, which goes to row 0.
            SOLNORIATreeGridNode cBefore = cNode.PreviousInTree();
            // A first child follows its parent's own row (the parent's last child is this node).
            int iIndex = cBefore == null ? 0 : (cBefore == cNode.ParentNode ? cBefore : cBefore.LastDescendant()).Index + 1;
            Rows.Insert(iIndex, cNode);
            // A node is shown only when its parent is both shown and expanded, so inserting under
            // a folded node keeps the new row hidden.
            cNode.Visible = cNode.ParentNode == null || (cNode.ParentNode.Visible && cNode.ParentNode.IsExpanded);
            int iChild = iIndex;
            // Each child finds its own position through PreviousInTree, so its subtree lands
            // directly under this row.
            foreach (SOLNORIATreeGridNode cChild in cNode.Nodes)
            {
                InsertNodeRow(cChild);
            }
        }

        internal void RemoveNodeRows(SOLNORIATreeGridNode cNode)
        {
            // Children go first, and a row is removed only if this grid holds it, so nodes that
            // never got a row are skipped.
            foreach (SOLNORIATreeGridNode cChild in cNode.Nodes)
            {
                RemoveNodeRows(cChild);
            }
            if (cNode.DataGridView == this)
            {
                Rows.Remove(cNode);
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Only data rows of the first column are drawn here, and a cell already handled by
            // another handler is left alone.
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.Handled)
            {
                return;
            }
            SOLNORIATreeGridNode cNode = Rows[e.RowIndex] as SOLNORIATreeGridNode;
            if (cNode == null)
            {
                return;
            }
            // Level 1 has no indent and level 3 is indented 32 pixels.
            int iIndent = (cNode.Level - 1) * INDENT_WIDTH;
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            // The 8x8 box is centred vertically; for example, a 22-pixel-high cell puts its top at
            // Y + 6.
            Rectangle stBox = new Rectangle(e.CellBounds.X + iIndent + 3, e.CellBounds.Y + (e.CellBounds.Height - 9) / 2, 8, 8);
            if (cNode.Nodes.Count > 0)
            {
                e.Graphics.DrawRectangle(Pens.Gray, stBox);
                // The horizontal stroke draws a minus, and the vertical stroke added for a folded
                // node turns it into a plus.
                e.Graphics.DrawLine(Pens.Black, stBox.Left + 2, stBox.Top + 4, stBox.Right - 2, stBox.Top + 4);
                if (!cNode.IsExpanded)
                {
                    e.Graphics.DrawLine(Pens.Black, stBox.Left + 4, stBox.Top + 2, stBox.Left + 4, stBox.Bottom - 2);
                }
            }
            int iX = stBox.Right + 4;
            if (cNode.Image != null)
            {
                e.Graphics.DrawImage(cNode.Image, iX, e.CellBounds.Y + (e.CellBounds.Height - 16) / 2, 16, 16);
                // The image takes 16 pixels plus a 2-pixel gap before the text.
                iX += 18;
            }
            bool bSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            DataGridViewCellStyle cStyle = e.CellStyle;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), cStyle.Font,
                new Rectangle(iX, e.CellBounds.Y, Math.Max(0, e.CellBounds.Right - iX), e.CellBounds.Height),
                bSelected ? cStyle.SelectionForeColor : cStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // Setting Handled stops the grid from drawing the cell's default content over this
            // painting.
            e.Handled = true;
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            SOLNORIATreeGridNode cNode = Rows[e.RowIndex] as SOLNORIATreeGridNode;
            // e.X is relative to the cell, so for level 1 a click with x below 20 toggles, which
            // covers the box drawn at x 3 to 11. A node without children never toggles.
            if (cNode != null && cNode.Nodes.Count > 0 && e.X < (cNode.Level * INDENT_WIDTH) + 4)
            {
                if (cNode.IsExpanded)
                {
                    cNode.Collapse();
                }
                else
                {
                    cNode.Expand();
                }
            }
        }
    }

    /// <summary>
    /// The tree column of a SOLNORIATreeGridView (its first column).
    /// </summary>
    public class SOLNORIATreeGridColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>
    /// A node of a SOLNORIATreeGridView: one row, with its child nodes.
    /// </summary>
    public class SOLNORIATreeGridNode : DataGridViewRow
    {
        private readonly SOLNORIATreeGridView m_cGrid;

        internal SOLNORIATreeGridNode(SOLNORIATreeGridView cGrid, SOLNORIATreeGridNode cParent)
        {
            m_cGrid = cGrid;
            ParentNode = cParent;
            // New nodes start expanded, so their children are shown when inserted.
            IsExpanded = true;
            Nodes = new SOLNORIATreeGridNodeCollection(cGrid, this);
        }

        public SOLNORIATreeGridNode ParentNode { get; private set; }

        public SOLNORIATreeGridNodeCollection Nodes { get; private set; }

        public Image Image { get; set; }

        public bool IsExpanded { get; private set; }

        /// <summary>
        /// 1 for a top-level node.
        /// </summary>
        public int Level
        {
            get { return ParentNode == null ? 1 : ParentNode.Level + 1; }
        }

        public void Expand()
        {
            IsExpanded = true;
            // Children are shown only when this node is itself visible, so expanding inside a
            // folded branch keeps them hidden.
            SetChildrenVisible(Visible);
        }

        public void Collapse()
        {
            IsExpanded = false;
            SetChildrenVisible(false);
        }

        private void SetChildrenVisible(bool bVisible)
        {
            foreach (SOLNORIATreeGridNode cChild in Nodes)
            {
                // Only children that have rows in the grid get their Visible set.
                if (cChild.DataGridView != null)
                {
                    cChild.Visible = bVisible;
                }
                // Grandchildren follow only if their own parent is expanded, so a folded subtree
                // stays folded when an ancestor is expanded.
                cChild.SetChildrenVisible(bVisible && cChild.IsExpanded);
            }
        }

        internal SOLNORIATreeGridNode PreviousInTree()
        {
            SOLNORIATreeGridNodeCollection cSiblings = ParentNode == null ? m_cGrid.Nodes : ParentNode.Nodes;
            int i = cSiblings.IndexOf(this);
            // Assumes this node is already in its siblings' collection; InsertItem adds it there
            // before asking the grid for a row.
            return i > 0 ? cSiblings[i - 1] : ParentNode;
        }

        internal SOLNORIATreeGridNode LastDescendant()
        {
            // The deepest last child is the node whose row is lowest in this subtree.
            return Nodes.Count == 0 ? this : Nodes[Nodes.Count - 1].LastDescendant();
        }
    }

    /// <summary>
    /// The child nodes of a node (or the top-level nodes of the grid).
    /// </summary>
    public class SOLNORIATreeGridNodeCollection : Collection<SOLNORIATreeGridNode>
    {
        private readonly SOLNORIATreeGridView m_cGrid;
        private readonly SOLNORIATreeGridNode m_cOwner;

        internal SOLNORIATreeGridNodeCollection(SOLNORIATreeGridView cGrid, SOLNORIATreeGridNode cOwner)
        {
            m_cGrid = cGrid;
            m_cOwner = cOwner;
        }

        /// <summary>
        /// Adds a node whose cells hold the values, in column order.
        /// </summary>
        public SOLNORIATreeGridNode Add(params object[] values)
        {
            SOLNORIATreeGridNode cNode = new SOLNORIATreeGridNode(m_cGrid, m_cOwner);
            // Cells are created from the grid's columns; values beyond the column count are
            // dropped, and unfilled cells stay empty.
            cNode.CreateCells(m_cGrid);
            for (int i = 0; values != null && i < values.Length && i < cNode.Cells.Count; i++)
            {
                cNode.Cells[i].Value = values[i];
            }
            base.Add(cNode);
            return cNode;
        }

        protected override void InsertItem(int index, SOLNORIATreeGridNode item)
        {
            // The item must be in the collection before InsertNodeRow, or PreviousInTree could not
            // find its index.
            base.InsertItem(index, item);
            // A child added to a node that has no row yet gets its row later, when that node is
            // inserted and walks its children.
            if (m_cOwner == null || m_cOwner.DataGridView != null)
            {
                m_cGrid.InsertNodeRow(item);
            }
        }

        protected override void RemoveItem(int index)
        {
            // Rows go before the item leaves the collection, while the whole subtree can still be
            // reached.
            m_cGrid.RemoveNodeRows(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Each node's whole subtree loses its rows before the collection is emptied.
            foreach (SOLNORIATreeGridNode cNode in this)
            {
                m_cGrid.RemoveNodeRows(cNode);
            }
            base.ClearItems();
        }
    }
}
