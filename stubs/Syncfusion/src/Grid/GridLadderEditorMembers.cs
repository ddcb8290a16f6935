// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: what the
// ladder editor's grids call on top of the rest: covered ranges asked from their owner, the column
// count/width and row height queries as events, selection and column-size change events, hit tests,
// the shared scroll bars a splitter hands its panes, the page bookkeeping of printing, the combo-box
// and hosted-control cell kinds, and the current cell's relative moves. Cells stay in memory and are
// drawn on Windows Forms. Only the members called.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public delegate void ScrollWindowEventHandler(object sender, ScrollWindowEventArgs e);

}

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A grid's scroll bar; InnerScrollBar is the control that really scrolls (a splitter's shared bar).</summary>
    public class GridScrollBarWrapper
    {
        private int m_value;
        public Control InnerScrollBar { get; set; }

        public int Value
        {
            get => InnerScrollBar is ScrollBar bar ? bar.Value : m_value;
            set { if (InnerScrollBar is ScrollBar bar) bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); else m_value = value; }
        }
    }

    public enum GridSelectionReason { Unknown, SetCurrentCell, MouseDown, MouseMove, MouseUp, KeyPressed, SelectRange, ArrowKey, ClearSelection }
    public enum GridDropDownStyle { Editable, Exclusive, AutoComplete }
    public enum GridRefreshCurrentCellBehavior { None, RefreshAll, StickToGridCell }

    public delegate void GridRowColSizeEventHandler(object sender, GridRowColSizeEventArgs e);
    public delegate void GridRowColSizeChangingEventHandler(object sender, GridRowColSizeChangingEventArgs e);
    public delegate void GridRowColSizeChangedEventHandler(object sender, GridRowColSizeChangedEventArgs e);
    public delegate void GridSelectionChangingEventHandler(object sender, GridSelectionChangingEventArgs e);
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
    public delegate void GridQueryCoveredRangeEventHandler(object sender, GridQueryCoveredRangeEventArgs e);
    public delegate void GridCellHitTestEventHandler(object sender, GridCellHitTestEventArgs e);
    public delegate void GridCellEventHandler(object sender, GridCellEventArgs e);
    public delegate void GridCurrentCellShowingDropDownEventHandler(object sender, GridCurrentCellShowingDropDownEventArgs e);
    public delegate void GridQueryCanOleDragRangeEventHandler(object sender, GridQueryCanOleDragRangeEventArgs e);
    public delegate void GridResizingColumnsEventHandler(object sender, GridResizingColumnsEventArgs e);

    /// <summary>The owner answers which block of cells the cell (RowIndex, ColIndex) is drawn across.</summary>
    public class GridQueryCoveredRangeEventArgs : EventArgs
    {
        public GridQueryCoveredRangeEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridRangeInfo Range { get; set; }
        public bool Handled { get; set; }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range, GridSelectionReason reason) { Range = range; Reason = reason; }
        public GridRangeInfo Range { get; }
        public GridSelectionReason Reason { get; }
    }

    /// <summary>Hit test of a point on a cell; Result is the owner's answer (0 none, else a hit code).</summary>
    public class GridCellHitTestEventArgs : EventArgs
    {
        public GridCellHitTestEventArgs(int rowIndex, int colIndex, MouseEventArgs mouseEventArgs) { RowIndex = rowIndex; ColIndex = colIndex; MouseEventArgs = mouseEventArgs; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public MouseEventArgs MouseEventArgs { get; }
        public int Result { get; set; }
    }

    public class GridCellEventArgs : EventArgs
    {
        public GridCellEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class GridCurrentCellShowingDropDownEventArgs : CancelEventArgs
    {
        public GridCurrentCellShowingDropDownEventArgs(Size size) { Size = size; }
        public Size Size { get; set; }
    }

    public class GridQueryCanOleDragRangeEventArgs : CancelEventArgs
    {
        public GridQueryCanOleDragRangeEventArgs(GridRangeInfo range) { Range = range; }
        public GridRangeInfo Range { get; }
    }

    /// <summary>The page bookkeeping while a grid prints: first row/column of each page and the page now printed.</summary>
    public class GridPrintInfo
    {
        public ArrayList m_awPageFirstRow = new ArrayList();
        public ArrayList m_awPageFirstCol = new ArrayList();
        public bool m_bPrintPaintMsg;
        public int m_nCurrentPageRowIndex;
        public int m_nCurrentPageColIndex;
        public int m_nPrintTopRow = 1;
        public int m_nPrintLeftCol = 1;
    }

    /// <summary>The blocks of cells drawn as one cell, stored ones plus what the grid's owner answers.</summary>
    public class GridCoveredRanges : GridRangeInfoList
    {
        private readonly GridControl m_grid;
        internal GridCoveredRanges(GridControl grid) { m_grid = grid; }

        /// <summary>The covered block holding (rowIndex, colIndex); false when the cell stands alone.</summary>
        public bool Find(int rowIndex, int colIndex, out GridRangeInfo range)
        {
            var e = new GridQueryCoveredRangeEventArgs(rowIndex, colIndex);
            m_grid.RaiseQueryCoveredRange(e);
            if (e.Handled && e.Range != null && !e.Range.IsEmpty) { range = e.Range; return true; }
            foreach (GridRangeInfo r in this)
            {
                if (r.Contains(rowIndex, colIndex)) { range = r; return true; }
            }
            range = GridRangeInfo.Empty;
            return false;
        }
    }

    public partial class GridRangeInfoList
    {
        public static GridRangeInfoList Empty => new GridRangeInfoList();

        public GridRangeInfoList Clone()
        {
            var copy = new GridRangeInfoList();
            copy.AddRange(this);
            return copy;
        }

        public bool AnyRangeContains(GridRangeInfo range)
        {
            foreach (GridRangeInfo r in this) if (r.Contains(range)) return true;
            return false;
        }
    }

    public partial class GridRangeInfo
    {
        public bool IsCells => RangeType == GridRangeInfoType.Cells;

        /// <summary>The range with whole rows/columns/table turned into the cells (top, left)-(bottom, right) they cover.</summary>
        public GridRangeInfo ExpandRange(int top, int left, int bottom, int right)
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Table: return Cells(top, left, bottom, right);
                case GridRangeInfoType.Rows: return Cells(Math.Max(Top, top), left, Math.Min(Bottom, bottom), right);
                case GridRangeInfoType.Cols: return Cells(top, Math.Max(Left, left), bottom, Math.Min(Right, right));
                default: return this;
            }
        }
    }

    public partial class GridSelections
    {
        /// <summary>The selected ranges that are whole rows (with <paramref name="range"/> cell blocks too, as their rows).</summary>
        public GridRangeInfoList GetSelectedRows(bool range, bool considerCurrentCell)
        {
            var rows = new GridRangeInfoList();
            foreach (GridRangeInfo r in Ranges)
            {
                if (r.IsRows) rows.Add(r);
                else if (range && r.IsCells) rows.Add(GridRangeInfo.Rows(r.Top, r.Bottom));
            }
            if (rows.Count == 0 && considerCurrentCell && Owner is GridControl grid && grid.CurrentCell.HasCurrentCell)
                rows.Add(GridRangeInfo.Row(grid.CurrentCell.RowIndex));
            return rows;
        }

        public void Remove(GridRangeInfo range)
        {
            if (Ranges.Remove(range)) (Owner as Control)?.Invalidate();
        }
    }

    /// <summary>Sizes of rows or columns by index.</summary>
    public abstract class GridModelRowColSizeIndexer
    {
        public int this[int index] { get => GetSize(index); set => SetSizeCore(index, value); }

        protected abstract int GetSize(int index);
        protected abstract void SetSizeCore(int index, int size);

        /// <summary>The summed size of from..to.</summary>
        public int GetTotal(int from, int to)
        {
            int total = 0;
            for (int i = from; i <= to; i++) total += GetSize(i);
            return total;
        }

        public void SetSize(int index, int size) { SetSizeCore(index, size); }
    }

    public partial class GridColWidthsIndexer : GridModelRowColSizeIndexer
    {
        protected override int GetSize(int index) => m_grid.ColWidthEntries.WidthOf(index);
        protected override void SetSizeCore(int index, int size) { m_grid.ColWidthEntries[index].Width = size; m_grid.Invalidate(); }
    }

    public class GridViewLayoutRanges { }

    public partial class GridViewLayout
    {
        private int ClientRows => Math.Max(1, (m_grid.ClientSize.Height - (m_grid.Properties.ColHeaders ? m_grid.DefaultRowHeight : 0)) / Math.Max(1, m_grid.DefaultRowHeight));

        /// <summary>The last column wholly or partly in view.</summary>
        public int LastVisibleCol
        {
            get
            {
                int x = 0, col = m_grid.LeftColIndex;
                for (int c = m_grid.LeftColIndex; c <= m_grid.ColCount && x < m_grid.ClientSize.Width; c++) { x += m_grid.ColWidths[c]; col = c; }
                return col;
            }
        }

        public bool HasPartialVisibleRows => (m_grid.ClientSize.Height % Math.Max(1, m_grid.DefaultRowHeight)) != 0 && LastVisibleRow < m_grid.RowCount;

        public bool HasPartialVisibleCols
        {
            get
            {
                int x = 0;
                for (int c = m_grid.LeftColIndex; c <= LastVisibleCol; c++) x += m_grid.ColWidths[c];
                return x > m_grid.ClientSize.Width;
            }
        }

        /// <summary>The cells in view.</summary>
        public GridRangeInfo VisibleCellsRange => GridRangeInfo.Cells(m_grid.TopRowIndex, m_grid.LeftColIndex, m_grid.TopRowIndex + ClientRows - 1, LastVisibleCol);

        /// <summary>Forgets the layout so it is measured again.</summary>
        public void Reset() { m_grid.Invalidate(); }
    }

    public partial class GridModelOptions
    {
        public bool NumberedColHeaders { get; set; } = true;
    }

    public partial class GridProperties
    {
        public bool CenterHorizontal { get; set; }
        public Color BackgroundColor { get; set; } = SystemColors.AppWorkspace;
        public bool CenterVertical { get; set; }
        /// <summary>0 prints down then across; 1 across then down.</summary>
        public int PageOrder { get; set; }
    }

    public partial class GridModel
    {
        public int ColCount { get => Grid?.ColCount ?? 0; set { if (Grid != null) Grid.ColCount = value; } }
        public GridProperties Properties => Grid?.Properties;
        public GridCellModelCollection CellModels => Grid?.CellModels;
        public void InvalidateRange(GridRangeInfo range, GridRangeOptions options) { Grid?.InvalidateRange(range); }

        /// <summary>Floating cells are laid out again for the printed page; this grid has no floating cells.</summary>
        public void PushPrintFloatingCells() { }
    }

    public partial class GridStyleInfo
    {
        /// <summary>The control a generic-control cell hosts.</summary>
        public Control Control { get; set; }
        public GridDropDownStyle DropDownStyle { get; set; }

        /// <summary>The grid view the style was asked for (the one whose cell it describes).</summary>
        public GridControlBase GetActiveGridView() => CellModel?.Model?.Grid;
    }

    public partial class GridCellModelBase
    {
        /// <summary>The text in a cell's editor changed.</summary>
        public event GridCellEventHandler ActiveTextChanged;

        internal void RaiseActiveTextChanged(int rowIndex, int colIndex) => ActiveTextChanged?.Invoke(this, new GridCellEventArgs(rowIndex, colIndex));

        /// <summary>The text being typed in the cell when it is the one edited, else its text.</summary>
        public string GetActiveText(int rowIndex, int colIndex) => GetFormattedOrActiveTextAt(rowIndex, colIndex, Model?.Grid?[rowIndex, colIndex]);
    }

    public partial class GridCellRendererBase : IDisposable
    {
        /// <summary>The style of the cell the renderer is drawing or editing.</summary>
        public GridStyleInfo CurrentStyle => StyleInfo;

        /// <summary>Whether the cell's own control takes the focus when the cell becomes current.</summary>
        public bool SupportsFocusControl { get; set; } = true;

        public Rectangle GetCellBoundsCore(int rowIndex, int colIndex, bool margins)
        {
            Rectangle r = GetCellBoundsCore(rowIndex, colIndex);
            return margins ? RemoveMargins(r, Grid.GetViewStyleInfo(rowIndex, colIndex)) : r;
        }

        /// <summary>The cell's client area: its bounds less its text margins.</summary>
        public Rectangle GetCellClientRectangle(int rowIndex, int colIndex, GridStyleInfo style) => RemoveMargins(GetCellBoundsCore(rowIndex, colIndex), style);

        /// <summary>The client area, less the cell's buttons when <paramref name="excludeButtons"/>.</summary>
        public Rectangle GetCellClientRectangle(int rowIndex, int colIndex, GridStyleInfo style, bool excludeButtons)
        {
            Rectangle r = GetCellClientRectangle(rowIndex, colIndex, style);
            if (excludeButtons && Model != null) r.Width = Math.Max(0, r.Width - Model.ButtonBarSize.Width);
            return r;
        }

        /// <summary>The renderer is about to draw or edit the cell (rowIndex, colIndex).</summary>
        protected virtual void OnInitialize(int rowIndex, int colIndex) { }

        /// <summary>Draws the frame of the current cell.</summary>
        protected virtual void OnOutlineCurrentCell(Graphics g, Rectangle r) { ControlPaint.DrawFocusRectangle(g, r); }

        /// <summary>Puts a hosted control on the grid (its parent) when it is elsewhere.</summary>
        protected void FixControlParent(Control control)
        {
            if (control != null && control.Parent != Grid) Grid.Controls.Add(control);
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }
    }

    public partial class GridCellRendererBase
    {
        /// <summary>Draws one of the cell's buttons.</summary>
        protected virtual void OnDrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            button.Draw(g, rowIndex, colIndex, bActive, style);
        }
    }

    /// <summary>A cell with a drop-down list of choices.</summary>
    [Serializable]
    public class GridComboBoxCellModel : GridTextBoxCellModel
    {
        public GridComboBoxCellModel(GridModel grid) : base(grid) { ButtonBarSize = new Size(16, 0); }
        protected GridComboBoxCellModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridComboBoxCellRenderer(control, this);
    }

    public class GridComboBoxCellRenderer : GridTextBoxCellRenderer
    {
        public GridComboBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            TextBox.TextChanged += (s, e) => { if (IsEditing) cellModel?.RaiseActiveTextChanged(RowIndex, ColIndex); };
        }

        /// <summary>The drop-down list of the choices.</summary>
        public ListBox ListBoxPart { get; } = new ListBox();
    }

    /// <summary>A cell that shows a control of its own (GridStyleInfo.Control).</summary>
    [Serializable]
    public class GridGenericControlCellModel : GridCellModelBase
    {
        public GridGenericControlCellModel(GridModel grid) : base(grid) { }
        protected GridGenericControlCellModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridGenericControlCellRenderer(control, this);
    }

    public class GridGenericControlCellRenderer : GridCellRendererBase
    {
        public GridGenericControlCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        /// <summary>Places the cell's control over the cell and shows it.</summary>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Control control = style?.Control;
            if (control == null) { base.OnDraw(g, clientRectangle, rowIndex, colIndex, style); return; }
            FixControlParent(control);
            if (control.Bounds != clientRectangle) control.Bounds = clientRectangle;
            if (!control.Visible) control.Visible = true;
        }
    }

    /// <summary>A part of a grid (its current cell and the like) that knows the grid it belongs to.</summary>
    public abstract class GridSubComponent
    {
        public abstract GridControlBase Grid { get; }
    }

    public partial class GridCurrentCell : GridSubComponent
    {
        public override GridControlBase Grid => m_grid;

        /// <summary>Moves by <paramref name="count"/> cells in a direction (None re-activates the cell in place).</summary>
        public bool Move(GridDirectionType direction, int count, bool extendSelection)
        {
            int row = RowIndex, col = ColIndex;
            switch (direction)
            {
                case GridDirectionType.Up: row -= count; break;
                case GridDirectionType.Down: row += count; break;
                case GridDirectionType.Left: col -= count; break;
                case GridDirectionType.Right: col += count; break;
            }
            row = Math.Max(1, Math.Min(m_grid.RowCount, row));
            col = Math.Max(1, Math.Min(m_grid.ColCount, col));
            return MoveTo(row, col, extendSelection ? GridSetCurrentCellOptions.SetMultipleSelection | GridSetCurrentCellOptions.ScrollInView : GridSetCurrentCellOptions.ScrollInView);
        }

        public bool MoveLeft(int count) => Move(GridDirectionType.Left, count, false);
        public bool MoveLeft(int count, bool extendSelection) => Move(GridDirectionType.Left, count, extendSelection);
        public bool MoveRight(int count) => Move(GridDirectionType.Right, count, false);
        public bool MoveRight(int count, bool extendSelection) => Move(GridDirectionType.Right, count, extendSelection);

        /// <summary>Sets the current cell's position without activating it (no moving/moved events).</summary>
        public void SetPositionNoActivate(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; m_grid.Invalidate(); }
    }

    public partial class GridControlBase
    {
        public static bool UseImageListDrawing { get; set; }
        public static bool UseOldHiddenScrollLogic { get; set; }

        /// <summary>The current cell of the grid this view is.</summary>
        public GridCurrentCell CurrentCell => (this as GridControl)?.CurrentCell;
        public GridSelections Selections => (this as GridControl)?.Model.Selections;
        public int DefaultRowHeight { get => (this as GridControl)?.DefaultRowHeight ?? 0; set { if (this is GridControl g) g.DefaultRowHeight = value; } }
        public GridCellRendererBase GetCellRenderer(int rowIndex, int colIndex) => (this as GridControl)?.GetCellRenderer(rowIndex, colIndex);
        public int GetColWidth(int colIndex) => (this as GridControl)?.ColWidths[colIndex] ?? 0;
        /// <summary>True while the grid or a control in it has the focus.</summary>
        public bool IsActiveControl => ContainsFocus;

        /// <summary>True when the cell is in the part of the grid on screen.</summary>
        public bool IsVisibleCell(int rowIndex, int colIndex)
        {
            if (!(this is GridControl grid)) return false;
            GridRangeInfo visible = grid.ViewLayout.VisibleCellsRange;
            return visible.Contains(rowIndex, colIndex);
        }

        public GridControlBase GetGridWindow() => this;

        /// <summary>Moves the window content and asks for the uncovered part to be drawn; returns the area to redraw.</summary>
        public virtual Rectangle ScrollWindow(int xAmount, int yAmount, Rectangle rect, Rectangle clipRect, bool allowUpdate)
        {
            Rectangle update = rect.IsEmpty ? ClientRectangle : rect;
            if (allowUpdate) Invalidate(update);
            WindowScrolled?.Invoke(this, new ScrollWindowEventArgs(xAmount, yAmount, rect, clipRect, update));
            return update;
        }

        public event ScrollWindowEventHandler WindowScrolled;

        public GridScrollBarWrapper VScrollBar { get; } = new GridScrollBarWrapper();
        public GridScrollBarWrapper HScrollBar { get; } = new GridScrollBarWrapper();

        public GridPrintInfo PrintInfo { get; } = new GridPrintInfo();
        public bool PrintingMode { get; set; }
        /// <summary>The page area the grid prints into.</summary>
        public Rectangle PrintBounds { get; set; }

        /// <summary>The mouse position of the last mouse message, in screen coordinates.</summary>
        public Point LastMousePosition => Control.MousePosition;
        public int MouseWheelScrollLines => Math.Max(1, SystemInformation.MouseWheelScrollLines);
        public int VScrollIncrement { get; set; }
        public bool VScrollPixel { get; set; }
        public bool FillSplitterPane { get; set; }
        public bool UseSharedScrollBars { get; set; }
        public bool ExcelLikeCurrentCell { get; set; }
        public bool ExcelLikeSelectionFrame { get; set; }
        public GridRangeInfoList ExcelLikeFrameSelections { get; set; }
        public bool AllowDragSelectedCols { get; set; }
        public bool AllowDragSelectedRows { get; set; }
        public Color GridLineColor { get; set; } = SystemColors.ControlDark;
        public bool IsMousePressed => (Control.MouseButtons & MouseButtons.Left) != 0;
        public GridRefreshCurrentCellBehavior RefreshCurrentCellBehavior { get; set; }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            (this as GridControl)?.RaiseCellMouseMove(e);
        }
    }

    public partial class GridControl
    {
        private GridCoveredRanges m_coveredRanges;
        private EventHandler m_selectionChangedHook;
        private GridSelectionChangedEventHandler m_selectionChanged;

        /// <summary>Builds the grid on a model made beforehand.</summary>
        public GridControl(GridModel model) : this()
        {
            if (model == null || model == Model) return;
            Model = model;
            model.Grid = this;
            model.Selections.Owner = this;
            model.Selections.Changed += (s, e) => Invalidate();
        }

        public GridControl ActiveGridView => this;

        /// <summary>Redraws the cells of the range.</summary>
        public void RefreshRange(GridRangeInfo range) { InvalidateRange(range); Update(); }
        public GridCoveredRanges CoveredRanges => m_coveredRanges ?? (m_coveredRanges = new GridCoveredRanges(this));
        public GridModelHideRowColsIndexer HideCols => Model.HideCols;

        public int DefaultColWidth
        {
            get => ColWidthEntries.DefaultWidth;
            set { ColWidthEntries.DefaultWidth = value; Invalidate(); }
        }

        public bool ShowRowHeaders { get => Properties.RowHeaders; set { Properties.RowHeaders = value; Invalidate(); } }

        /// <summary>Rows 1..RowCount by columns 1..ColCount.</summary>
        public GridRangeInfo GridCellsRange => GridRangeInfo.Cells(1, 1, RowCount, ColCount);

        /// <summary>The cells that scroll: all but the frozen rows and columns.</summary>
        public GridRangeInfo ScrollableGridRangeInfo => GridRangeInfo.Cells(InternalGetFrozenRows() + 1, InternalGetFrozenCols() + 1, RowCount, ColCount);

        public int InternalGetFrozenRows() => 0;
        public int InternalGetFrozenCols() => Model.Cols.FrozenCount;

        public bool GetRowHidden(int rowIndex) => RowHeights[rowIndex] == 0;

        /// <summary>The renderer that draws the cell (rowIndex, colIndex), by its cell type.</summary>
        public GridCellRendererBase GetCellRenderer(int rowIndex, int colIndex)
        {
            string type = this[rowIndex, colIndex].CellType;
            return type != null && CellModels.TryGetValue(type, out GridCellModelBase model) ? RendererFor(model) : null;
        }

        public Graphics CreateGridGraphics() => CreateGraphics();

        /// <summary>Sets columns from..to to the widths given, in order, and tells ColWidthsChanging/Changed.</summary>
        public void SetColWidth(int from, int to, int[] widths)
        {
            var changing = new GridRowColSizeChangingEventArgs(from, to, widths);
            ColWidthsChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            for (int c = from, i = 0; c <= to && i < widths.Length; c++, i++) ColWidths[c] = widths[i];
            ColWidthsChanged?.Invoke(this, new GridRowColSizeChangedEventArgs(from, to));
        }

        public event GridRowColCountEventHandler QueryColCount;
        public new event GridRowColSizeEventHandler QueryColWidth;
        public event GridRowColSizeEventHandler QueryRowHeight;
        public event GridQueryCoveredRangeEventHandler QueryCoveredRange;
        public event GridSelectionChangingEventHandler SelectionChanging;
        public event GridRowColSizeChangingEventHandler ColWidthsChanging;
        public event GridRowColSizeChangedEventHandler ColWidthsChanged;
        public event GridCurrentCellShowingDropDownEventHandler CurrentCellShowingDropDown;
        public event GridCellHitTestEventHandler CellHitTest;
        public event GridCellMouseEventHandler CellMouseHover;
        public event GridCellMouseEventHandler CellMouseMove;
        public event GridQueryCanOleDragRangeEventHandler QueryCanOleDragRange;
        public event GridResizingColumnsEventHandler ResizingColumns;

        public event GridQueryOleDataSourceDataEventHandler QueryOleDataSourceData
        {
            add => Model.QueryOleDataSourceData += value;
            remove => Model.QueryOleDataSourceData -= value;
        }

        /// <summary>Raised after the selection list changed.</summary>
        public event GridSelectionChangedEventHandler SelectionChanged
        {
            add
            {
                if (m_selectionChangedHook == null)
                {
                    m_selectionChangedHook = (s, e) => m_selectionChanged?.Invoke(this, new GridSelectionChangedEventArgs(Selections.Ranges.ActiveRange, GridSelectionReason.SelectRange));
                    Model.Selections.Changed += m_selectionChangedHook;
                }
                m_selectionChanged += value;
            }
            remove { m_selectionChanged -= value; }
        }

        internal void RaiseQueryCoveredRange(GridQueryCoveredRangeEventArgs e) => QueryCoveredRange?.Invoke(this, e);

        /// <summary>The column count after the owner's QueryColCount answer.</summary>
        public int QueryColCountValue()
        {
            var e = new GridRowColCountEventArgs(ColCount);
            QueryColCount?.Invoke(this, e);
            return e.Handled ? e.Count : ColCount;
        }

        /// <summary>A column's width after the owner's QueryColWidth answer.</summary>
        public int QueryColWidthValue(int colIndex)
        {
            var e = new GridRowColSizeEventArgs(colIndex, ColWidths[colIndex]);
            QueryColWidth?.Invoke(this, e);
            return e.Handled ? e.Size : ColWidths[colIndex];
        }

        /// <summary>A row's height after the owner's QueryRowHeight answer.</summary>
        public int QueryRowHeightValue(int rowIndex)
        {
            var e = new GridRowColSizeEventArgs(rowIndex, RowHeights[rowIndex]);
            QueryRowHeight?.Invoke(this, e);
            return e.Handled ? e.Size : RowHeights[rowIndex];
        }

        /// <summary>Whether the range may be dragged out of the grid; a handler sets Cancel to refuse.</summary>
        public bool RaiseQueryCanOleDragRange(GridRangeInfo range)
        {
            var e = new GridQueryCanOleDragRangeEventArgs(range);
            QueryCanOleDragRange?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Asks the owner what part of the cell the point hits.</summary>
        public int RaiseCellHitTest(int rowIndex, int colIndex, MouseEventArgs mouse)
        {
            var e = new GridCellHitTestEventArgs(rowIndex, colIndex, mouse);
            CellHitTest?.Invoke(this, e);
            return e.Result;
        }

        protected virtual void OnCellClick(GridCellClickEventArgs e) { }
        /// <summary>A character typed on the current cell goes to its renderer (a text cell starts editing).</summary>
        public virtual void OnCurrentCellKeyPress(KeyPressEventArgs e) { if (!e.Handled) CurrentCell.Renderer?.RaiseKeyPress(e); }

        internal void RaiseCellMouseMove(MouseEventArgs e)
        {
            if ((CellMouseMove != null || CellMouseHover != null) && PointToRowCol(e.Location, out int row, out int col))
            {
                var args = new GridCellMouseEventArgs(row, col, e);
                CellMouseMove?.Invoke(this, args);
                if (e.Button == MouseButtons.None) CellMouseHover?.Invoke(this, args);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (CurrentCell.HasCurrentCell) OnCurrentCellKeyPress(e);
        }
    }
}
