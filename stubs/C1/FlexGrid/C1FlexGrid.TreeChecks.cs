// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve: the
// outline and check-box members the temperature tuning monitor registration dialog (313) calls:
// the grid's nodes, removing a row by index, a node's text, a range's check box, the rows of the selection, the tree's
// line colour and the event a toggled check box raises.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Raised after a click has toggled a check-box cell.</summary>
        public event RowColEventHandler CellChecked;

        /// <summary>Every node row of the grid, top to bottom.</summary>
        public Node[] Nodes
        {
            get
            {
                var list = new List<Node>();
                foreach (var row in Rows) if (row.IsNode) list.Add(row.Node);
                return list.ToArray();
            }
        }

        /// <summary>Removes the row at the index.</summary>
        public void RemoveItem(int index)
        {
            Rows.Remove(index);
        }
    }

    public partial class GridTree
    {
        public Color LineColor { get; set; } = Color.DarkGray;
    }

    public partial class Node
    {
        /// <summary>The node row's value in the tree column (column 0 when the grid has none set).</summary>
        public object Data
        {
            get { return Row.Grid[Row.Index, Row.Grid.Tree.Column < 0 ? 0 : Row.Grid.Tree.Column]; }
            set { Row.Grid[Row.Index, Row.Grid.Tree.Column < 0 ? 0 : Row.Grid.Tree.Column] = value; }
        }
    }

    public partial class Row
    {
        /// <summary>True when the row lies in the grid's current selection.</summary>
        public bool Selected
        {
            get { var sel = Grid.Selection; return Grid.Row >= 0 && Index >= sel.r1 && Index <= sel.r2; }
        }
    }

    public partial struct CellRange
    {
        /// <summary>The check box of the top-left cell; setting it sets every cell of the range.</summary>
        public CheckEnum Checkbox
        {
            get { return Grid.GetCellCheck(r1, c1); }
            set { var g = Grid; var v = value; ForEach((r, c) => g.SetCellCheck(r, c, v)); }
        }
    }
}
