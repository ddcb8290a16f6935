// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// rows, columns, tree nodes, cell ranges and hit-test results. Cell values live in the rows.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        internal readonly C1FlexGrid Grid;
        private CellStyle style;
        private CellStyle styleFixed;

        internal RowCol(C1FlexGrid grid) { Grid = grid; }

        public abstract int Index { get; }
        public bool Visible { get; set; } = true;
        public bool AllowEditing { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool AllowMerging { get; set; }
        public string ComboList { get { return StyleNew.ComboList; } set { StyleNew.ComboList = value; } }
        public object UserData { get; set; }
        public string Name { get; set; }

        public CellStyle Style { get { return style; } set { style = value; Grid.Invalidate(); } }
        public CellStyle StyleNew => style ?? (style = new CellStyle(null, Grid.Styles.Normal));
        public CellStyle StyleFixed { get { return styleFixed; } set { styleFixed = value; Grid.Invalidate(); } }
        public CellStyle StyleFixedNew => styleFixed ?? (styleFixed = new CellStyle(null, Grid.Styles.Fixed));
        public CellStyle StyleDisplay => style ?? Grid.Styles.Normal;
        public CellStyle StyleFixedDisplay => styleFixed ?? Grid.Styles.Fixed;
    }

    public partial class Row : RowCol
    {
        internal readonly Dictionary<int, object> Data = new Dictionary<int, object>();
        internal readonly Dictionary<int, object> CellUserData = new Dictionary<int, object>();
        internal readonly Dictionary<int, CellStyle> CellStyles = new Dictionary<int, CellStyle>();
        internal readonly Dictionary<int, System.Drawing.Image> CellImages = new Dictionary<int, System.Drawing.Image>();
        private Node node;

        internal Row(C1FlexGrid grid) : base(grid) { }

        public override int Index => Grid.Rows.IndexOf(this);
        public int Height { get; set; } = -1;
        public int HeightDisplay { get { return Height < 0 ? Grid.Rows.DefaultSize : Math.Max(Height, Grid.Rows.MinSize); } set { Height = value; Grid.OnLayoutChanged(); } }
        public bool IsNode { get; set; }
        public Type DataType { get { return StyleNew.DataType; } set { StyleNew.DataType = value; } }
        public TextAlignEnum TextAlign { get { return StyleNew.TextAlign; } set { StyleNew.TextAlign = value; } }
        /// <summary>The row as an outline node (for a row that is no node, one at level 0).</summary>
        public Node Node => node ?? (node = new Node(this));

        public object this[int col] { get { return Grid[Index, col]; } set { Grid[Index, col] = value; } }

        /// <summary>The text in the first column.</summary>
        public string Caption { get { return Convert.ToString(Grid[Index, 0]); } set { Grid[Index, 0] = value; } }
    }

    public class Column : RowCol
    {
        internal Column(C1FlexGrid grid) : base(grid) { }
        /// <summary>The editor for the column's cells (kept in the column's style).</summary>
        public System.Windows.Forms.Control Editor { get { return StyleNew.Editor; } set { StyleNew.Editor = value; } }

        public override int Index => Grid.Cols.IndexOf(this);
        /// <summary>The column's index, -1 once it is no longer in the grid.</summary>
        public int SafeIndex => Grid.Cols.IndexOf(this);
        public int Width { get; set; } = -1;
        public int WidthDisplay { get { return Width < 0 ? Grid.Cols.DefaultSize : Width; } set { Width = value; } }
        public TextAlignEnum TextAlign { get { return StyleNew.TextAlign; } set { StyleNew.TextAlign = value; } }
        public TextAlignEnum TextAlignFixed { get { return StyleFixedNew.TextAlign; } set { StyleFixedNew.TextAlign = value; } }
        public string Format { get { return StyleNew.Format; } set { StyleNew.Format = value; } }
        public Type DataType { get { return StyleNew.DataType; } set { StyleNew.DataType = value; } }
        public ImageAlignEnum ImageAlign { get { return StyleNew.ImageAlign; } set { StyleNew.ImageAlign = value; } }
        public IDictionary DataMap { get { return StyleNew.DataMap; } set { StyleNew.DataMap = value; } }

        public object this[int row] { get { return Grid[row, Index]; } set { Grid[row, Index] = value; } }

        /// <summary>The text in the first row.</summary>
        public string Caption { get { return Convert.ToString(Grid[0, Index]); } set { Grid[0, Index] = value; } }
    }

    public abstract class RowColCollection<T> : IEnumerable<T> where T : RowCol
    {
        /// <summary>The grid the rows or columns belong to.</summary>
        public C1FlexGrid Grid { get; }
        internal readonly List<T> Items = new List<T>();
        private int fixedCount;

        internal RowColCollection(C1FlexGrid grid) { Grid = grid; }

        internal abstract T Create();

        public int Count
        {
            get { return Items.Count; }
            set
            {
                while (Items.Count < value) Items.Add(Create());
                if (Items.Count > value) Items.RemoveRange(value, Items.Count - value);
                Grid.OnLayoutChanged();
            }
        }

        public int Fixed { get { return fixedCount; } set { fixedCount = value; if (Count < value) Count = value; Grid.OnLayoutChanged(); } }
        public int DefaultSize { get; set; }
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
        public T this[int index] => Items[index];
        public int IndexOf(T item) => Items.IndexOf(item);

        public T Add() { var item = Create(); Items.Add(item); Grid.OnLayoutChanged(); return item; }
        /// <summary>Adds <paramref name="count"/> rows or columns at the end.</summary>
        public void Add(int count) { Count = Count + count; Grid.OnLayoutChanged(); }
        public T Insert(int index) { var item = Create(); Items.Insert(index, item); Grid.OnLayoutChanged(); return item; }
        public void Remove(int index) { Items.RemoveAt(index); Grid.OnLayoutChanged(); }
        public void RemoveRange(int index, int count) { Items.RemoveRange(index, count); Grid.OnLayoutChanged(); }

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid) { DefaultSize = 18; MinSize = 0; }
        internal override Row Create() => new Row(Grid);
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid) { DefaultSize = 75; }
        internal override Column Create() => new Column(Grid);

        public Column this[string name] => Items.Find(c => c.Name == name);

        /// <summary>Number of scrollable columns kept in view at the left (after the fixed ones).</summary>
        public int Frozen { get; set; }
    }

    /// <summary>A row shown as a node of the grid's outline tree.</summary>
    public partial class Node
    {
        private readonly Row row;
        internal Node(Row row) { this.row = row; }

        public int Level { get; set; }
        public Row Row => row;

        /// <summary>The nearest node above this one at a lower level; null at the top level.</summary>
        public Node Parent
        {
            get
            {
                var rows = row.Grid.Rows;
                for (int i = row.Index - 1; i >= 0; i--) { if (rows[i].IsNode && rows[i].Node.Level < Level) return rows[i].Node; }
                return null;
            }
        }

        /// <summary>False hides the rows below this node down to the next node of its level or higher.</summary>
        public bool Expanded
        {
            get { return !collapsed; }
            // Gives every row down to the next node of this level or higher the new visibility, so
            // expanding also shows rows under nested nodes that are collapsed (whose own Expanded
            // still reads false); in C1 those rows stay hidden until their own node is expanded.
            set
            {
                collapsed = !value;
                var rows = row.Grid.Rows;
                for (int i = row.Index + 1; i < rows.Count && !(rows[i].IsNode && rows[i].Node.Level <= Level); i++)
                    rows[i].Visible = value;
                row.Grid.Invalidate();
            }
        }
        private bool collapsed;

        /// <summary>Number of rows directly below this one in the outline.</summary>
        public int Children
        {
            get
            {
                var rows = row.Grid.Rows;
                int count = 0;
                for (int i = row.Index + 1; i < rows.Count; i++)
                {
                    var next = rows[i];
                    if (!next.IsNode || next.Node.Level <= Level) break;
                    if (next.Node.Level == Level + 1) count++;
                }
                return count;
            }
        }
    }

    public partial class GridTree
    {
        private readonly C1FlexGrid grid;
        internal GridTree(C1FlexGrid grid) { this.grid = grid; }

        /// <summary>Shows the outline down to a level: nodes above it are expanded, nodes at or below it
        /// collapsed (their rows hidden).</summary>
        public void Show(int level)
        {
            int hiddenBelow = int.MaxValue;
            foreach (var row in grid.Rows)
            {
                if (row.Index < grid.Rows.Fixed) continue;
                if (row.IsNode)
                {
                    if (row.Node.Level <= hiddenBelow) hiddenBelow = int.MaxValue;
                    row.Visible = row.Node.Level <= level;
                    if (row.Node.Level >= level && hiddenBelow == int.MaxValue) hiddenBelow = row.Node.Level;
                }
                else
                {
                    row.Visible = hiddenBelow == int.MaxValue;
                }
            }
            grid.OnLayoutChanged();
        }

        public int Column { get; set; } = -1;
        public TreeStyleFlags Style { get; set; } = TreeStyleFlags.Complete;
        public int Indent { get; set; } = 12;
    }

    public partial struct CellRange
    {
        internal C1FlexGrid Grid;
        public int r1, c1, r2, c2;

        /// <summary>
        /// Sorts the corners, so r1, c1 is always the top-left cell; C1 keeps the corners in the
        /// order given (for the selection r1, c1 is the cursor cell) and sorts them only in
        /// Normalize.
        /// </summary>
        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            Grid = grid;
            r1 = Math.Min(row1, row2); r2 = Math.Max(row1, row2);
            c1 = Math.Min(col1, col2); c2 = Math.Max(col1, col2);
        }

        public int TopRow => r1;
        public int BottomRow => r2;
        public int LeftCol => c1;
        public int RightCol => c2;
        public bool IsSingleCell => r1 == r2 && c1 == c2;
        public bool IsValid => Grid != null && r1 >= 0 && c1 >= 0 && r2 < Grid.Rows.Count && c2 < Grid.Cols.Count;
        public bool Contains(int row, int col) => row >= r1 && row <= r2 && col >= c1 && col <= c2;

        public object Data { get { return Grid[r1, c1]; } set { var g = Grid; var v = value; ForEach((r, c) => g[r, c] = v); } }
        public string DataDisplay => Grid.GetDataDisplay(r1, c1);
        public object UserData { get { return Grid.GetUserData(r1, c1); } set { var g = Grid; var v = value; ForEach((r, c) => g.SetUserData(r, c, v)); } }
        public System.Drawing.Image Image { get { return Grid.GetCellImage(r1, c1); } set { var g = Grid; var v = value; ForEach((r, c) => g.SetCellImage(r, c, v)); } }

        /// <summary>The style of the top-left cell; setting it sets every cell of the range.</summary>
        public CellStyle Style
        {
            get { return Grid.GetCellStyle(r1, c1); }
            set { var g = Grid; var v = value; ForEach((r, c) => g.SetCellStyle(r, c, v)); }
        }

        /// <summary>The style of the top-left cell, created (for every cell of the range) when missing.</summary>
        public CellStyle StyleNew
        {
            get
            {
                var style = Grid.GetCellStyle(r1, c1);
                if (style == null) { style = new CellStyle(null, Grid.Styles.Normal); Style = style; }
                return style;
            }
        }

        private void ForEach(Action<int, int> action)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    action(r, c);
        }
    }

    public class CellRangeCollection : IEnumerable<CellRange>
    {
        private readonly List<CellRange> ranges = new List<CellRange>();
        public int Count => ranges.Count;
        public CellRange this[int index] => ranges[index];
        public int Add(CellRange range) { ranges.Add(range); return ranges.Count - 1; }
        public void Clear() => ranges.Clear();
        public void RemoveAt(int index) => ranges.RemoveAt(index);
        public void Insert(int index, CellRange range) => ranges.Insert(index, range);
        internal bool TryFind(int row, int col, out CellRange found)
        {
            foreach (var r in ranges) if (r.Contains(row, col)) { found = r; return true; }
            found = default(CellRange);
            return false;
        }
        public IEnumerator<CellRange> GetEnumerator() => ranges.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int column, int x, int y) { Type = type; Row = row; Column = column; X = x; Y = y; }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
    }
}
