// Stand-in for the Syncfusion Essential Grid control (Syncfusion.Windows.Forms.Grid), which NuGet
// does not serve: a cell grid on Windows Forms that keeps its cells in memory, asks its owner for
// cell contents through QueryCellInfo, draws them, keeps a current cell and a selection, and raises
// the grid events its callers handle. Only the members the suite's dialogs call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles { SystemTheme, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Metro, Office2003, Office2010Black }

    /// <summary>Scrollable control base; the static flag is a process-wide setting.</summary>
    public partial class ScrollControl : Control
    {
        public static bool DiscardPaintMessagesAfterBeginUpdate { get; set; }

        private int m_scrollUpdateLevel;

        /// <summary>Holds back repainting until the matching EndUpdate.</summary>
        public virtual void BeginUpdate()
        {
            m_scrollUpdateLevel++;
        }

        public virtual void EndUpdate()
        {
            if (m_scrollUpdateLevel > 0 && --m_scrollUpdateLevel == 0)
            {
                Invalidate();
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags] public enum GridSelectionFlags { None = 0, Row = 1, Column = 2, Table = 4, Cell = 8, Multiple = 16, Shift = 32, Keyboard = 64, MixRangeType = 128, AlphaBlend = 256, Any = Row | Column | Table | Cell | Multiple | Shift | Keyboard }
    [Flags] public enum GridControllerOptions { None = 0, ClickCells = 1, DragColumnHeader = 2, ResizeCells = 4, SelectCells = 8, OleDataSource = 16, OleDropTarget = 32, All = 63, DragSelectRowOrColumn = 64, ExcelLikeSelection = 128 }
    public enum GridBorderStyle { None, Solid, Dotted, Dashed, FixedDottedSkipFirstRowColumn, SolidTriple, GrayDash, ThickInset, DoubleSolid, Medium }
    public enum GridDirectionType { None, Right, Left, Up, Down }
    public enum GridSerializeCellsBehavior { SerializeAsRangeStylesIntoCode, SerializeIntoCode, SerializeIntoResource, Disabled, SerializeAll, IncludeValues }
    public enum GridShowCurrentCellBorder { AlwaysVisible, HideAlways, GrayWhenLostFocus, WindowsDefault, WhenGridActive }
    public enum GridResizeCellsBehavior { None, ResizeSingle, OutlineHeaders, InsideGrid }
    public enum GridScrollbarMode { Disabled, Enabled, Automatic, Shared }
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }
    [Flags] public enum GridFindTextOptions { None = 0, MatchCase = 1, MatchWholeCell = 2, SearchUp = 4, ColumnOnly = 8, SelectionOnly = 16, WholeTable = 32 }

    public partial class GridFontInfo
    {
        public string Facename { get; set; }
        public bool Bold { get; set; }
    }

    /// <summary>The look and contents of one cell.</summary>
    public partial class GridStyleInfo
    {
        private GridFontInfo m_font = new GridFontInfo();
        /// <summary>The cell value as text: Text and CellValue are one value (an empty cell holds "").</summary>
        public string Text { get => CellValue?.ToString() ?? string.Empty; set => CellValue = value ?? string.Empty; }
        public string CellType { get; set; }
        public string CellTipText { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public GridHorizontalAlignment HorizontalAlignment { get; set; }
        public GridVerticalAlignment VerticalAlignment { get; set; }
        public GridFontInfo Font { get { return m_font; } set { m_font = value ?? new GridFontInfo(); } }

        internal GridStyleInfo Clone()
        {
            return new GridStyleInfo { CellValue = CellValue, CellType = CellType, CellTipText = CellTipText, BackColor = BackColor, HorizontalAlignment = HorizontalAlignment, VerticalAlignment = VerticalAlignment, Font = new GridFontInfo { Facename = m_font.Facename, Bold = m_font.Bold } };
        }
    }

    public class GridBaseStyle
    {
        public GridBaseStyle() { }
        public GridBaseStyle(string name) { Name = name; }
        public string Name { get; set; }
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
    }

    public class GridBaseStylesMap : List<GridBaseStyle>
    {
        internal GridBaseStyle Standard => this[0];
    }

    public class GridColWidth
    {
        public GridColWidth(int colIndex, int width) { ColIndex = colIndex; Width = width; }
        public int ColIndex { get; set; }
        public int Width { get; set; }
    }

    /// <summary>Column widths by column index; a column without an entry has the default width.</summary>
    public class GridColWidthCollection : IEnumerable
    {
        private readonly List<GridColWidth> m_list = new List<GridColWidth>();
        public int DefaultWidth { get; set; } = 64;

        public void AddRange(GridColWidth[] widths)
        {
            foreach (GridColWidth w in widths)
            {
                this[w.ColIndex].Width = w.Width;
            }
        }

        public GridColWidth this[int colIndex]
        {
            get
            {
                GridColWidth w = m_list.FirstOrDefault(x => x.ColIndex == colIndex);
                if (w == null)
                {
                    w = new GridColWidth(colIndex, DefaultWidth);
                    m_list.Add(w);
                }
                return w;
            }
        }

        internal int WidthOf(int colIndex)
        {
            GridColWidth w = m_list.FirstOrDefault(x => x.ColIndex == colIndex);
            return w == null ? DefaultWidth : w.Width;
        }

        public IEnumerator GetEnumerator() => m_list.GetEnumerator();
    }

    /// <summary>A block of cells; 0 in Left/Right means whole rows, 0 in Top/Bottom whole columns.</summary>
    public partial class GridRangeInfo
    {
        public int Top { get; private set; }
        public int Left { get; private set; }
        public int Bottom { get; private set; }
        public int Right { get; private set; }
        public bool IsTable { get; private set; }
        public bool IsRows { get; private set; }

        public static GridRangeInfo Table() => new GridRangeInfo { IsTable = true };
        public static GridRangeInfo Rows(int top, int bottom) => new GridRangeInfo { IsRows = true, Top = top, Bottom = bottom };
        public static GridRangeInfo Cell(int row, int col) => new GridRangeInfo { Top = row, Bottom = row, Left = col, Right = col };

        public bool Contains(int row, int col)
        {
            if (IsTable) return true;
            if (IsRows) return row >= Top && row <= Bottom;
            if (IsCols) return col >= Left && col <= Right;
            return row >= Top && row <= Bottom && col >= Left && col <= Right;
        }
    }

    public partial class GridSelections
    {
        private readonly GridRangeInfoList m_ranges = new GridRangeInfoList();
        public GridRangeInfoList Ranges => m_ranges;
        public event EventHandler Changed;
        public void Clear() { m_ranges.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public void SelectRange(GridRangeInfo range, bool select)
        {
            if (select) m_ranges.Add(range); else m_ranges.Remove(range);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public bool Contains(int row, int col) => m_ranges.Any(r => r.Contains(row, col));
    }

    public partial class GridModel
    {
        public GridSelections Selections { get; } = new GridSelections();
    }

    public partial class GridProperties
    {
        public bool RowHeaders { get; set; } = true;
        public bool ColHeaders { get; set; } = true;
    }

    /// <summary>The cells' stored contents.</summary>
    public class GridData
    {
        private readonly Dictionary<long, GridStyleInfo> m_cells = new Dictionary<long, GridStyleInfo>();
        internal GridStyleInfo Get(int row, int col)
        {
            long key = ((long)row << 32) | (uint)col;
            if (!m_cells.TryGetValue(key, out GridStyleInfo style))
            {
                style = new GridStyleInfo { CellIdentity = new GridStyleInfoIdentity(row, col) };
                m_cells[key] = style;
            }
            return style;
        }
        public void Clear() => m_cells.Clear();
        internal void Set(int row, int col, GridStyleInfo style) => m_cells[((long)row << 32) | (uint)col] = style;
    }

    public partial class GridCurrentCell
    {
        private readonly GridControl m_grid;
        internal GridCurrentCell(GridControl grid) { m_grid = grid; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }

        public bool Activate(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || colIndex < 0 || rowIndex > m_grid.RowCount || colIndex > m_grid.ColCount)
            {
                return false;
            }
            if (!m_grid.RaiseCurrentCellMoving(rowIndex, colIndex)) return false;
            RowIndex = rowIndex;
            ColIndex = colIndex;
            m_grid.ScrollInView(rowIndex);
            m_grid.Invalidate();
            m_grid.RaiseCurrentCellMoved(rowIndex, colIndex);
            return true;
        }
    }

    public class GridCutPaste
    {
        private readonly GridControl m_grid;
        internal GridCutPaste(GridControl grid) { m_grid = grid; }

        /// <summary>Copies the selected cells (or the current cell) as tab-separated text.</summary>
        public bool Copy()
        {
            string text = m_grid.SelectedText();
            if (string.IsNullOrEmpty(text)) return false;
            // Only tab-separated text reaches the clipboard in this stub; with no selection that
            // text is the current cell's value alone. Syncfusion's copy can also put the cells'
            // styles on the clipboard.
            Clipboard.SetText(text);
            return true;
        }
    }

    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridQueryCellInfoEventArgs(int row, int col, GridStyleInfo style) { RowIndex = row; ColIndex = col; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
        public bool Handled { get; set; }
    }

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(int row, int col, MouseEventArgs mouse) { RowIndex = row; ColIndex = col; MouseEventArgs = mouse; }
        public GridCellClickEventArgs(int row, int col, MouseEventArgs mouse, bool cancel) : this(row, col, mouse) { Cancel = cancel; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public MouseEventArgs MouseEventArgs { get; }
        public bool Cancel { get; set; }
    }

    public partial class GridCutPasteEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public bool Result { get; set; }
    }

    public class GridActivateToolTipEventArgs : EventArgs
    {
        public GridActivateToolTipEventArgs(int row, int col, GridStyleInfo style) { RowIndex = row; ColIndex = col; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
    public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);
    public delegate void GridActivateToolTipEventHandler(object sender, GridActivateToolTipEventArgs e);

    /// <summary>The grid: rows 1..RowCount and columns 1..ColCount, row 0 and column 0 the headers.</summary>
    public partial class GridControl : GridControlBase, ISupportInitialize
    {
        private int m_topRow = 1;
        private int m_lastTipRow = -1, m_lastTipCol = -1;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            CurrentCell = new GridCurrentCell(this);
            CutPaste = new GridCutPaste(this);
            foreach (string name in new[] { "Standard", "Header", "Row Header", "Column Header" })
            {
                BaseStylesMap.Add(new GridBaseStyle(name));
            }
            Model.Grid = this;
            Model.Selections.Owner = this;
            Model.Selections.Changed += (s, e) => Invalidate();
        }

        public GridSelectionFlags AllowSelection { get; set; } = GridSelectionFlags.Any;
        public int ColCount { get; set; } = 3;
        private int m_rowCount = 10;
        /// <summary>The rows: a virtual grid's owner answers QueryRowCount (OnQueryRowCount or the event) each time; else the count set.</summary>
        public int RowCount
        {
            get { var e = new GridRowColCountEventArgs(m_rowCount); OnQueryRowCount(e); QueryRowCount?.Invoke(this, e); return e.Handled ? e.Count : m_rowCount; }
            set { m_rowCount = value; }
        }
        public int DefaultRowHeight { get; set; } = 18;
        public GridColWidthCollection ColWidthEntries { get; } = new GridColWidthCollection();
        public GridControllerOptions ControllerOptions { get; set; } = GridControllerOptions.All;
        public GridBorderStyle DefaultGridBorderStyle { get; set; } = GridBorderStyle.Solid;
        public GridDirectionType EnterKeyBehavior { get; set; } = GridDirectionType.Down;
        public GridVisualStyles GridVisualStyles { get; set; }
        public GridProperties Properties { get; } = new GridProperties();
        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool SmartSizeBox { get; set; }
        public bool SmoothControlResize { get; set; }
        public bool ThemesEnabled { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public GridResizeCellsBehavior ResizeColsBehavior { get; set; }
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; }
        public GridScrollbarMode VScrollBehavior { get; set; } = GridScrollbarMode.Automatic;
        public GridScrollbarMode HScrollBehavior { get; set; } = GridScrollbarMode.Automatic;
        public MouseButtons SelectCellsMouseButtonsMask { get; set; } = MouseButtons.Left;
        public bool WantEscapeKey { get; set; } = true;
        public bool WantTabKey { get; set; } = true;
        public BorderStyle BorderStyle { get; set; }
        public GridBaseStylesMap BaseStylesMap { get; } = new GridBaseStylesMap();
        public ToolTip CellToolTip { get; } = new ToolTip();
        public GridCurrentCell CurrentCell { get; }
        public GridCutPaste CutPaste { get; }
        public GridModel Model { get; } = new GridModel();
        public GridSelections Selections => Model.Selections;
        public GridData Data { get; } = new GridData();

        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridCellClickEventHandler CellDoubleClick;
        public event KeyEventHandler CurrentCellKeyDown;
        public event GridCutPasteEventHandler ClipboardCanCopy;
        public event GridActivateToolTipEventHandler ActivateToolTip;

        public void BeginInit() { }
        /// <summary>
        /// The designer's initialization is done and the owner's event handlers are set: the grid
        /// runs its own Initialize (the derived grids' set-up of cell models and row data).
        /// </summary>
        public void EndInit() { Initialize(); Invalidate(); }

        /// <summary>Drops what was drawn from earlier QueryCellInfo answers so they are asked again.</summary>
        public void ResetVolatileData() { AskRowCount(); Invalidate(); }

        public override GridStyleInfo GetViewStyleInfo(int rowIndex, int colIndex) => this[rowIndex, colIndex];

        /// <summary>The cell as drawn: its stored contents, then what QueryCellInfo says, with the model of its type.</summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                GridStyleInfo style = Data.Get(rowIndex, colIndex);
                if (style.Font.Facename == null) style.Font.Facename = BaseStylesMap.Standard.StyleInfo.Font.Facename;
                if (style.ImageList == null) style.ImageList = TableStyle.ImageList;
                var args = new GridQueryCellInfoEventArgs(rowIndex, colIndex, style);
                RaiseQueryCellInfo(args);
                QueryCellInfo?.Invoke(this, args);
                // The cell model is the one of the cell's type.
                if (style.CellType != null && CellModels.TryGetValue(style.CellType, out GridCellModelBase model)) style.CellModel = model;
                return style;
            }
        }

        internal void ScrollInView(int row)
        {
            int visible = Math.Max(1, ClientSize.Height / DefaultRowHeight - 1);
            if (row >= 1 && row < m_topRow) m_topRow = row;
            else if (row >= m_topRow + visible) m_topRow = row - visible + 1;
        }

        internal string SelectedText()
        {
            var sb = new StringBuilder();
            for (int r = 1; r <= RowCount; r++)
            {
                var cols = Enumerable.Range(1, ColCount).Where(c => Selections.Contains(r, c) || (Selections.Ranges.Count == 0 && r == CurrentCell.RowIndex && c == CurrentCell.ColIndex)).ToList();
                if (cols.Count == 0) continue;
                sb.AppendLine(string.Join("\t", cols.Select(c => this[r, c].Text)));
            }
            return sb.ToString();
        }

        private int ColLeft(int col)
        {
            int x = 0;
            for (int c = Properties.RowHeaders ? 0 : 1; c < col; c++) x += ColWidthEntries.WidthOf(c);
            return x;
        }

        /// <summary>The cell under a point, or false when none.</summary>
        public bool PointToRowCol(Point pt, out int row, out int col)
        {
            row = RowAt(pt.Y);
            col = -1;
            for (int c = Properties.RowHeaders ? 0 : 1; c <= ColCount; c++)
            {
                int left = ColLeft(c);
                if (pt.X >= left && pt.X < left + ColWidthEntries.WidthOf(c)) { col = c; break; }
            }
            return col >= 0 && row <= RowCount;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Window);
            int y = 0;
            var rows = new List<int> { 0 };
            for (int r = m_topRow, bottom = RowHeightOf(0); r <= RowCount && bottom < ClientSize.Height; r++) { rows.Add(r); bottom += RowHeightOf(r); }
            foreach (int r in rows)
            {
                int height = RowHeightOf(r);
                if (height == 0) continue;
                for (int c = Properties.RowHeaders ? 0 : 1; c <= ColCount; c++)
                {
                    var rect = new Rectangle(ColLeft(c), y, ColWidthEntries.WidthOf(c), height);
                    if (CoveredRanges.Find(r, c, out GridRangeInfo covered))
                    {
                        // A covered block is drawn once, as one cell, from its top-left cell in view.
                        if (r != Math.Max(covered.Top, r == 0 ? 0 : m_topRow) || c != covered.Left) continue;
                        Rectangle whole = RangeInfoToRectangle(covered);
                        rect = Rectangle.FromLTRB(whole.Left, y, whole.Right, Math.Max(y, whole.Bottom));
                    }
                    if (rect.Width <= 0) continue;
                    GridStyleInfo style = this[r, c];
                    // Cell backgrounds come only from SystemColors, the selection highlight and
                    // the cell's BackColor, so GridVisualStyles and ThemesEnabled do not change
                    // how this stub paints; Syncfusion paints headers and cells in the chosen
                    // visual style.
                    Color back = (r == 0 || c == 0) ? SystemColors.Control : (Selections.Contains(r, c) ? SystemColors.Highlight : (style.BackColor.IsEmpty ? SystemColors.Window : style.BackColor));
                    using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
                    g.DrawRectangle(SystemPens.ControlDark, rect);
                    if (DrawWithRenderer(g, rect, r, c, style))
                    {
                        g.DrawRectangle(SystemPens.ControlDark, rect);
                        RaiseDrawClientRowCol(r, c, g, rect);
                        continue;
                    }
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                        (style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    // Cell text is drawn in the control's Font and in ControlText, so the style's
                    // Font (Facename, Bold) and VerticalAlignment have no effect in this stub;
                    // Syncfusion draws each cell's text in that cell's style font and alignment.
                    TextRenderer.DrawText(g, style.Text, Font, rect, SystemColors.ControlText, flags);
                    RaiseDrawClientRowCol(r, c, g, rect);
                    // Only HideAlways changes the current-cell frame here, which otherwise is
                    // always black; with GrayWhenLostFocus Syncfusion grays the frame when the
                    // grid loses focus, and this stub does not.
                    if (r == CurrentCell.RowIndex && c == CurrentCell.ColIndex && ShowCurrentCellBorderBehavior != GridShowCurrentCellBorder.HideAlways)
                    {
                        g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                    }
                }
                y += height;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            RaiseCellMouseDown(e);
            if ((e.Button & SelectCellsMouseButtonsMask) != 0 && PointToRowCol(e.Location, out int row, out int col) && row > 0)
            {
                if (ClickCellButton(e.Location, row, col)) return;
                MouseDownInCell(e, row, col);
                Selections.Clear();
                GridCellActivateAction edit = ActivateCurrentCellBehavior;
                if (CurrentCell.Activate(row, Math.Max(1, col)) && (edit == GridCellActivateAction.SelectAll || edit == GridCellActivateAction.ClickOnCell || edit == GridCellActivateAction.PositionCaret))
                {
                    CurrentCell.BeginEdit(edit == GridCellActivateAction.SelectAll);
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (PointToRowCol(e.Location, out int row, out int col))
            {
                var args = new GridCellClickEventArgs(row, col, e);
                RaiseCellDoubleClick(args);
                CellDoubleClick?.Invoke(this, args);
                if (row == CurrentCell.RowIndex && col == CurrentCell.ColIndex && ActivateCurrentCellBehavior != GridCellActivateAction.None) CurrentCell.Renderer?.RaiseDoubleClick(row, col, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!PointToRowCol(e.Location, out int row, out int col) || (row == m_lastTipRow && col == m_lastTipCol)) return;
            m_lastTipRow = row; m_lastTipCol = col;
            GridStyleInfo style = this[row, col];
            var args = new GridActivateToolTipEventArgs(row, col, style);
            ActivateToolTip?.Invoke(this, args);
            CellToolTip.SetToolTip(this, args.Cancel ? null : style.CellTipText);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if ((ModifierKeys & Keys.Control) != 0 && RaiseMouseWheelZoom(new MouseWheelZoomEventArgs(e.Delta, e.Location))) return;
            int oldTop = m_topRow;
            m_topRow = Math.Max(1, Math.Min(Math.Max(1, RowCount), m_topRow - Math.Sign(e.Delta) * 3));
            if (m_topRow != oldTop)
            {
                RaiseScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, oldTop, m_topRow, ScrollOrientation.VerticalScroll), DefaultRowHeight);
                RaiseTopRowChanged(oldTop, m_topRow);
            }
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.Return
                || (key == Keys.Tab && WantTabKey) || (key == Keys.Escape && WantEscapeKey) || base.IsInputKey(keyData);
        }

        /// <summary>Characters typed on the grid are its own (they start editing the current cell), not menu mnemonics.</summary>
        protected override bool IsInputChar(char charCode) => true;

        /// <summary>A key in the current cell's TextBox: the grid's key handlers see it first; Enter ends the edit, Escape cancels it.</summary>
        internal void RaiseControlKeyDown(KeyEventArgs e)
        {
            RaiseCurrentCellKeyDown(e);
            CurrentCellKeyDown?.Invoke(this, e);
            if (e.Handled || (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape)) return;
            if (e.KeyCode == Keys.Escape) CurrentCell.CancelEdit(); else CurrentCell.EndEdit();
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            RaiseCurrentCellKeyDown(e);
            CurrentCellKeyDown?.Invoke(this, e);
            if (!e.Handled && CurrentCell.HasCurrentCell) CurrentCell.Renderer?.RaiseKeyDown(e);
            if (!e.Handled)
            {
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    var args = new GridCutPasteEventArgs();
                    ClipboardCanCopy?.Invoke(this, args);
                    if (!args.Handled && ClipboardCanCopy == null && Model.RaiseClipboardCanCopy(args)) CutPaste.Copy();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Delete && !CurrentCell.IsEditing)
                {
                    e.Handled = ClearSelectedCells();
                }
                else
                {
                    int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex;
                    switch (e.KeyCode)
                    {
                        case Keys.Up: r--; break;
                        case Keys.Down: r++; break;
                        case Keys.Left: c--; break;
                        case Keys.Right: c++; break;
                        // Enter moves the current cell only when EnterKeyBehavior is Down or
                        // Right; Left and Up leave it where it is in this stub, while Syncfusion
                        // moves it in those directions too.
                        case Keys.Return: if (EnterKeyBehavior == GridDirectionType.Down) r++; else if (EnterKeyBehavior == GridDirectionType.Right) c++; break;
                    }
                    if ((r != CurrentCell.RowIndex || c != CurrentCell.ColIndex) && r >= 1 && c >= 1 && CurrentCell.Activate(r, c))
                    {
                        Selections.Clear();
                        e.Handled = true;
                    }
                }
            }
            base.OnKeyDown(e);
        }
    }
}
