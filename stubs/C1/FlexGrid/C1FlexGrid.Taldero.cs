// Stand-in for the C1FlexGrid grid control (a third-party Windows Forms grid not served by NuGet),
// with the members the verify-data viewer's grid views (part 254) use: cells, rows and columns
// with captions, visibility and styles, a fixed header row and caption column, row selection,
// in-place text/combo editing with its events, and the print document of the grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
    public enum EditFlags { None = 0, AutoEdit = 1 }
    public enum ShowThemedHeadersEnum { None, Columns, Rows, Both }
    public enum ShowButtonsEnum { Never, WithFocus, Always }
    public enum AllowSortingEnum { None, Free }
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum SelectionModeEnum { Default, Cell, Row, RowRange, ListBox }
    public enum FocusRectEnum { None, Light, Heavy, Solid }
    public enum PrintGridFlags { ActualSize = 0, FitToPageWidth = 2 }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            this.OldRange = oldRange;
            this.NewRange = newRange;
        }

        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            this.Row = row;
            this.Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col)
        {
        }
    }

    public class CellBorder
    {
        public Color Color { get; set; } = Color.LightGray;
    }

    public class CellStyle
    {
        internal CellStyle(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public TextAlignEnum TextAlign { get; set; }
        public StringTrimming Trimming { get; set; }
        public CellBorder Border { get; } = new CellBorder();
        /// <summary>"|a|b" list shown by the combo editor of a cell with this style.</summary>
        public string ComboList { get; set; } = string.Empty;
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        public CellStyle Add(string name)
        {
            var style = new CellStyle(name);
            this.styles[name] = style;
            return style;
        }

        public CellStyle this[string name]
        {
            get { CellStyle style; return this.styles.TryGetValue(name, out style) ? style : null; }
        }
    }

    public class Row
    {
        public bool Visible { get; set; } = true;
        public CellStyle Style { get; set; }
        public bool AllowEditing { get; set; } = true;
        public string Caption { get; set; } = string.Empty;
        public int Height { get; set; } = -1;
    }

    public class Column
    {
        public int Width { get; set; } = 80;
        public string Caption { get; set; } = string.Empty;
        public bool AllowResizing { get; set; } = true;
    }

    public class RowCollection
    {
        private readonly C1FlexGrid grid;
        internal readonly List<Row> Items = new List<Row>();

        internal RowCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return this.Items.Count; }
            set
            {
                while (this.Items.Count < value) this.Items.Add(new Row());
                if (this.Items.Count > value) this.Items.RemoveRange(value, this.Items.Count - value);
                this.grid.Changed();
            }
        }

        /// <summary>Rows at the top that hold the column captions and never scroll.</summary>
        public int Fixed { get; set; } = 1;

        public int DefaultSize { get; set; } = 18;

        public Row this[int index]
        {
            get { return this.Items[index]; }
        }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid grid;
        internal readonly List<Column> Items = new List<Column>();

        internal ColumnCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return this.Items.Count; }
            set
            {
                while (this.Items.Count < value) this.Items.Add(new Column());
                if (this.Items.Count > value) this.Items.RemoveRange(value, this.Items.Count - value);
                this.grid.Changed();
            }
        }

        public int Fixed { get; set; } = 1;

        public Column this[int index]
        {
            get { return this.Items[index]; }
        }
    }

    /// <summary>Printing of the grid: its rows as text lines on the pages of PrintDocument.</summary>
    public class GridPrinter
    {
        private readonly C1FlexGrid grid;
        private int nextRow;

        internal GridPrinter(C1FlexGrid grid)
        {
            this.grid = grid;
            this.PrintDocument = new PrintDocument();
            this.PrintDocument.BeginPrint += (s, e) => this.nextRow = 0;
            this.PrintDocument.PrintPage += this.OnPrintPage;
        }

        public string Footer { get; set; } = string.Empty;
        public PrintGridFlags PrintGridFlags { get; set; }
        public PrintDocument PrintDocument { get; private set; }

        public int PageCount
        {
            get
            {
                int perPage = Math.Max(1, (int)(this.PrintDocument.DefaultPageSettings.Bounds.Height * 0.9f / this.grid.Rows.DefaultSize));
                return Math.Max(1, (this.grid.VisibleRowIndexes().Count() + perPage - 1) / perPage);
            }
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            var rows = this.grid.VisibleRowIndexes().ToList();
            float y = e.MarginBounds.Top;
            while (this.nextRow < rows.Count && y + this.grid.Rows.DefaultSize <= e.MarginBounds.Bottom)
            {
                this.grid.DrawRow(e.Graphics, rows[this.nextRow++], e.MarginBounds.Left, (int)y, false);
                y += this.grid.Rows.DefaultSize;
            }
            e.HasMorePages = this.nextRow < rows.Count;
        }
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        private readonly Dictionary<long, object> data = new Dictionary<long, object>();
        private readonly Dictionary<long, CellStyle> cellStyles = new Dictionary<long, CellStyle>();
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right };
        private int row = -1;
        private int rowSel = -1;
        private int editRow = -1;
        private int editCol = -1;
        private int updating;

        public event RangeEventHandler AfterRowColChange;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler StartEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler LeaveEdit;
        public event RowColEventHandler MouseEnterCell;
        public event EventHandler ChangeEdit;

        public C1FlexGrid()
        {
            this.Rows = new RowCollection(this);
            this.Cols = new ColumnCollection(this);
            this.Styles = new CellStyleCollection();
            this.PrintParameters = new GridPrinter(this);
            this.Rows.Count = 1;
            this.Cols.Count = 1;
            this.DoubleBuffered = true;
            this.BackColor = SystemColors.Window;
            this.scrollBar.Scroll += (s, e) => this.Invalidate();
            this.Controls.Add(this.scrollBar);
            this.MouseRow = -1;
            this.MouseCol = -1;
        }

        public RowCollection Rows { get; private set; }
        public ColumnCollection Cols { get; private set; }
        public CellStyleCollection Styles { get; private set; }
        public GridPrinter PrintParameters { get; private set; }
        public string ColumnInfo { get; set; } = string.Empty;
        public EditFlags EditOptions { get; set; } = EditFlags.AutoEdit;
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
        public ShowButtonsEnum ShowButtons { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public AllowDraggingEnum AllowDragging { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public bool AutoClipboard { get; set; }
        public int MouseRow { get; private set; }
        public int MouseCol { get; private set; }

        /// <summary>The open editor (text box or combo box), or null.</summary>
        public Control Editor { get; private set; }

        public ComboBox ComboBoxEditor
        {
            get { return this.Editor as ComboBox; }
        }

        public Point ScrollPosition
        {
            get { return new Point(0, -this.scrollBar.Value * this.Rows.DefaultSize); }
            set { this.scrollBar.Value = Math.Max(0, Math.Min(this.scrollBar.Maximum, -value.Y / Math.Max(1, this.Rows.DefaultSize))); this.Invalidate(); }
        }

        public object this[int rowIndex, int colIndex]
        {
            get { object value; return this.data.TryGetValue(Key(rowIndex, colIndex), out value) ? value : null; }
            set { this.data[Key(rowIndex, colIndex)] = value; this.Changed(); }
        }

        /// <summary>Current row; setting it selects that row alone.</summary>
        public int Row
        {
            get { return this.row; }
            set { this.Select(value, 0); }
        }

        public int RowSel
        {
            get { return this.rowSel; }
            set { this.rowSel = value; this.Invalidate(); }
        }

        public CellRange Selection
        {
            get { return new CellRange { r1 = Math.Min(this.row, this.rowSel), r2 = Math.Max(this.row, this.rowSel), c1 = 0, c2 = this.Cols.Count - 1 }; }
        }

        public new void Select()
        {
            this.Focus();
        }

        public void Select(int rowIndex, int colIndex)
        {
            var old = this.Selection;
            this.row = rowIndex;
            this.rowSel = rowIndex;
            this.EnsureVisible(rowIndex);
            this.Invalidate();
            this.AfterRowColChange?.Invoke(this, new RangeEventArgs(old, this.Selection));
        }

        public void SetCellStyle(int rowIndex, int colIndex, CellStyle style)
        {
            this.cellStyles[Key(rowIndex, colIndex)] = style;
            this.Changed();
        }

        /// <summary>The style set on the cell itself, or null.</summary>
        public CellStyle GetCellStyle(int rowIndex, int colIndex)
        {
            CellStyle style;
            return this.cellStyles.TryGetValue(Key(rowIndex, colIndex), out style) ? style : null;
        }

        public void BeginUpdate()
        {
            this.updating++;
        }

        public void EndUpdate()
        {
            if (--this.updating <= 0)
            {
                this.updating = 0;
                this.Changed();
            }
        }

        public void AutoSizeCol(int colIndex)
        {
            int width = 20;
            for (int r = 0; r < this.Rows.Count; r++)
            {
                width = Math.Max(width, TextRenderer.MeasureText(this.CellText(r, colIndex), this.Font).Width + 8);
            }
            this.Cols[colIndex].Width = width;
            this.Changed();
        }

        public void AutoSizeRow(int rowIndex)
        {
            int lines = 1;
            for (int c = 0; c < this.Cols.Count; c++)
            {
                lines = Math.Max(lines, this.CellText(rowIndex, c).Split('\n').Length);
            }
            this.Rows[rowIndex].Height = lines * this.Rows.DefaultSize;
            this.Changed();
        }

        /// <summary>Opens the editor on a cell: a combo box when its style has a ComboList, else a text box.</summary>
        public bool StartEditing(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || colIndex < 0 || !this.Rows[rowIndex].AllowEditing)
            {
                return false;
            }
            var args = new RowColEventArgs(rowIndex, colIndex);
            this.StartEdit?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }
            this.editRow = rowIndex;
            this.editCol = colIndex;
            CellStyle style = this.GetCellStyle(rowIndex, colIndex) ?? this.Rows[rowIndex].Style;
            Control editor;
            if (style != null && !string.IsNullOrEmpty(style.ComboList))
            {
                var combo = new ComboBox();
                combo.Items.AddRange(style.ComboList.Split('|').Where(item => item.Length > 0).Cast<object>().ToArray());
                editor = combo;
            }
            else
            {
                editor = new TextBox();
            }
            editor.Text = this.CellText(rowIndex, colIndex);
            editor.Bounds = this.CellBounds(rowIndex, colIndex);
            editor.TextChanged += (s, e) => this.ChangeEdit?.Invoke(this, EventArgs.Empty);
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) this.FinishEditing(false); else if (e.KeyCode == Keys.Escape) this.FinishEditing(true); };
            editor.Leave += (s, e) => this.FinishEditing(false);
            this.Editor = editor;
            this.Controls.Add(editor);
            editor.Focus();
            return true;
        }

        /// <summary>Closes the editor; unless cancelled or refused by ValidateEdit the text goes into the cell.</summary>
        public bool FinishEditing(bool cancel)
        {
            Control editor = this.Editor;
            if (editor == null)
            {
                return false;
            }
            if (!cancel)
            {
                var validate = new ValidateEditEventArgs(this.editRow, this.editCol);
                this.ValidateEdit?.Invoke(this, validate);
                cancel = validate.Cancel;
                if (!cancel)
                {
                    this[this.editRow, this.editCol] = editor.Text;
                    this.AfterEdit?.Invoke(this, new RowColEventArgs(this.editRow, this.editCol));
                }
            }
            this.Editor = null;
            this.Controls.Remove(editor);
            editor.Dispose();
            this.LeaveEdit?.Invoke(this, new RowColEventArgs(this.editRow, this.editCol));
            return !cancel;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            this.Changed();
        }

        internal void Changed()
        {
            if (this.updating == 0)
            {
                int scrollable = this.VisibleRowIndexes().Count(r => r >= this.Rows.Fixed);
                this.scrollBar.Maximum = Math.Max(0, scrollable - 1);
                this.scrollBar.LargeChange = Math.Max(1, (this.ClientSize.Height / Math.Max(1, this.Rows.DefaultSize)) - this.Rows.Fixed);
                this.Invalidate();
            }
        }

        internal IEnumerable<int> VisibleRowIndexes()
        {
            return Enumerable.Range(0, this.Rows.Count).Where(r => this.Rows[r].Visible);
        }

        private static long Key(int rowIndex, int colIndex)
        {
            return ((long)rowIndex << 32) | (uint)colIndex;
        }

        private string CellText(int rowIndex, int colIndex)
        {
            if (colIndex == 0 && rowIndex >= this.Rows.Fixed && !string.IsNullOrEmpty(this.Rows[rowIndex].Caption) && this[rowIndex, colIndex] == null)
            {
                return this.Rows[rowIndex].Caption;
            }
            if (rowIndex == 0 && !string.IsNullOrEmpty(this.Cols[colIndex].Caption) && this[rowIndex, colIndex] == null)
            {
                return this.Cols[colIndex].Caption;
            }
            object value = this[rowIndex, colIndex];
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>Rows on screen from the top: the fixed rows, then the scrolled ones.</summary>
        private IEnumerable<int> DisplayedRows()
        {
            var visible = this.VisibleRowIndexes().ToList();
            return visible.Where(r => r < this.Rows.Fixed).Concat(visible.Where(r => r >= this.Rows.Fixed).Skip(this.scrollBar.Value));
        }

        private int RowHeight(int rowIndex)
        {
            return this.Rows[rowIndex].Height > 0 ? this.Rows[rowIndex].Height : this.Rows.DefaultSize;
        }

        private Rectangle CellBounds(int rowIndex, int colIndex)
        {
            int y = 0;
            foreach (int r in this.DisplayedRows())
            {
                if (r == rowIndex) break;
                y += this.RowHeight(r);
            }
            int x = this.Cols.Items.Take(colIndex).Sum(c => c.Width);
            return new Rectangle(x, y, this.Cols[colIndex].Width, this.RowHeight(rowIndex));
        }

        private void HitTest(Point point, out int rowIndex, out int colIndex)
        {
            rowIndex = -1;
            colIndex = -1;
            int y = 0;
            foreach (int r in this.DisplayedRows())
            {
                if (point.Y >= y && point.Y < y + this.RowHeight(r)) { rowIndex = r; break; }
                y += this.RowHeight(r);
            }
            int x = 0;
            for (int c = 0; c < this.Cols.Count; c++)
            {
                if (point.X >= x && point.X < x + this.Cols[c].Width) { colIndex = c; break; }
                x += this.Cols[c].Width;
            }
        }

        internal void DrawRow(Graphics graphics, int rowIndex, int left, int top, bool selected)
        {
            int x = left;
            for (int c = 0; c < this.Cols.Count; c++)
            {
                var bounds = new Rectangle(x, top, this.Cols[c].Width, this.RowHeight(rowIndex));
                bool header = rowIndex < this.Rows.Fixed || c < this.Cols.Fixed;
                CellStyle style = this.GetCellStyle(rowIndex, c) ?? this.Rows[rowIndex].Style;
                Color back = header ? SystemColors.Control : (style != null && !style.BackColor.IsEmpty ? style.BackColor : this.BackColor);
                if (selected && !header)
                {
                    back = SystemColors.Highlight;
                }
                using (var brush = new SolidBrush(back))
                {
                    graphics.FillRectangle(brush, bounds);
                }
                Color fore = selected && !header ? SystemColors.HighlightText : (style != null && !style.ForeColor.IsEmpty ? style.ForeColor : this.ForeColor);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                    (style != null && style.TextAlign == TextAlignEnum.CenterCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                TextRenderer.DrawText(graphics, this.CellText(rowIndex, c), this.Font, Rectangle.Inflate(bounds, -2, 0), fore, flags);
                using (var pen = new Pen(style != null && !header ? style.Border.Color : Color.DarkGray))
                {
                    graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
                x += this.Cols[c].Width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var range = this.Selection;
            int y = 0;
            foreach (int r in this.DisplayedRows())
            {
                if (y > this.ClientSize.Height) break;
                this.DrawRow(e.Graphics, r, 0, y, r >= this.Rows.Fixed && r >= range.r1 && r <= range.r2 && range.r1 >= 0);
                y += this.RowHeight(r);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Changed();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int rowIndex, colIndex;
            this.HitTest(e.Location, out rowIndex, out colIndex);
            if (rowIndex != this.MouseRow || colIndex != this.MouseCol)
            {
                this.MouseRow = rowIndex;
                this.MouseCol = colIndex;
                if (rowIndex >= 0 && colIndex >= 0)
                {
                    this.MouseEnterCell?.Invoke(this, new RowColEventArgs(rowIndex, colIndex));
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int rowIndex, colIndex;
            this.HitTest(e.Location, out rowIndex, out colIndex);
            this.MouseRow = rowIndex;
            this.MouseCol = colIndex;
            if (rowIndex >= this.Rows.Fixed)
            {
                if ((ModifierKeys & Keys.Shift) != 0 && this.row >= 0)
                {
                    this.RowSel = rowIndex;
                }
                else
                {
                    this.Select(rowIndex, colIndex);
                }
            }
            else if (rowIndex >= 0 && colIndex >= 0 && this.EditOptions != EditFlags.None)
            {
                this.StartEditing(rowIndex, colIndex);
            }
            this.Focus();
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int value = this.scrollBar.Value - Math.Sign(e.Delta) * 3;
            this.scrollBar.Value = Math.Max(0, Math.Min(Math.Max(0, this.scrollBar.Maximum - this.scrollBar.LargeChange + 1), value));
            this.Invalidate();
            base.OnMouseWheel(e);
        }

        private void EnsureVisible(int rowIndex)
        {
            if (rowIndex < this.Rows.Fixed || rowIndex >= this.Rows.Count)
            {
                return;
            }
            int position = this.VisibleRowIndexes().Where(r => r >= this.Rows.Fixed).TakeWhile(r => r < rowIndex).Count();
            if (position < this.scrollBar.Value)
            {
                this.scrollBar.Value = position;
            }
            else if (position >= this.scrollBar.Value + this.scrollBar.LargeChange)
            {
                this.scrollBar.Value = Math.Min(this.scrollBar.Maximum, position - this.scrollBar.LargeChange + 1);
            }
        }
    }
}
