// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid): the row, node, style and
// selection members the parameter parts editor (267's SimpleParameterControl) calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public partial class Row
    {
        /// <summary>True while the row is shown (not hidden and not under a collapsed node).</summary>
        public bool IsVisible => Visible;
        /// <summary>The row's index, -1 once it is no longer in the grid.</summary>
        public int SafeIndex => Grid.Rows.IndexOf(this);
        public TextAlignEnum TextAlignFixed { get { return StyleFixedNew.TextAlign; } set { StyleFixedNew.TextAlign = value; } }
    }

    public partial class Node
    {
        /// <summary>The nodes one level below this one, down to the next node of its level or higher.</summary>
        public Node[] Nodes
        {
            get
            {
                var list = new List<Node>();
                var rows = Row.Grid.Rows;
                for (int i = Row.Index + 1; i < rows.Count; i++)
                {
                    if (!rows[i].IsNode) continue;
                    if (rows[i].Node.Level <= Level) break;
                    if (rows[i].Node.Level == Level + 1) list.Add(rows[i].Node);
                }
                return list.ToArray();
            }
        }
    }

    public partial class RowCollection
    {
        public void RemoveRange(int index, int count)
        {
            Items.RemoveRange(index, count);
            Grid.OnLayoutChanged();
        }
    }

    public partial class CellStyle
    {
        /// <summary>Drops every setting of this style, so it shows what its parent style shows.</summary>
        public void Clear()
        {
            backColor = null; foreColor = null; font = null; textAlign = null; wordWrap = null; margins = null;
            Format = ""; DataType = null; DataMap = null; ComboList = ""; Editor = null;
        }
    }

    public partial class CellStyleCollection
    {
        /// <summary>Removes the added styles and clears the built-in ones.</summary>
        public void Clear()
        {
            var builtIn = new[] { Normal, Fixed, Highlight, Alternate, Focus, EmptyArea };
            foreach (var name in new List<string>(styles.Keys))
            {
                if (Array.IndexOf(builtIn, styles[name]) < 0) styles.Remove(name);
            }
            foreach (var style in builtIn) style.Clear();
        }
    }

    public partial class C1FlexGrid
    {
        /// <summary>Selects the rows r1 to r2 from the cell (r1, c1).</summary>
        public void Select(int r1, int c1, int r2, int c2)
        {
            Select(r1, c1);
            RowSel = r2;
        }

        /// <summary>Inserts a row at the index whose cells take the tab-separated parts of the text.</summary>
        public Row AddItem(string item, int index)
        {
            Rows.Insert(index);
            string[] parts = (item ?? string.Empty).Split('\t');
            for (int c = 0; c < parts.Length && c < Cols.Count; c++)
            {
                if (parts[c].Length > 0) this[index, c] = parts[c];
            }
            return Rows[index];
        }

        /// <summary>The first scrollable column in view; setting it scrolls the grid sideways.</summary>
        public int LeftCol
        {
            get
            {
                int x = -AutoScrollPosition.X;
                for (int c = Cols.Fixed; c < Cols.Count; c++) { if (x < Cols[c].WidthDisplay) return c; x -= Cols[c].WidthDisplay; }
                return Cols.Count - 1;
            }
            set
            {
                int x = 0;
                for (int c = Cols.Fixed; c < value && c < Cols.Count; c++) x += Cols[c].WidthDisplay;
                AutoScrollPosition = new Point(x, -AutoScrollPosition.Y);
                Invalidate();
            }
        }
    }
}
