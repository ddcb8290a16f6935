// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: ranges, the
// selection list, the current cell's moves and edits, borders, fonts, row heights, range styles,
// named cell models and printing, as the suite's device work windows call them. Cells stay in memory
// and are drawn on Windows Forms. Only the members called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum BeginUpdateOptions { None, Invalidate, InvalidateAndScroll, Scroll }

    public static class WinFormsUtils
    {
        /// <summary>The sample a cell's content size is measured by (a run of "W"s).</summary>
        public static string MeasureEmptyCellString { get; set; } = "W";

        /// <summary>The size the sample string takes in the font, rounded up.</summary>
        public static Size MeasureSampleWString(Graphics g, Font font) => Size.Ceiling(g.MeasureString(MeasureEmptyCellString, font));
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridRangeInfoType { Empty, Cells, Rows, Cols, Table }
    [Flags] public enum GridSetCurrentCellOptions { None = 0, SetFocus = 1, ScrollInView = 2, SetMultipleSelection = 4, MoveSelection = 8, SelectCell = 16, ForceSetCurrentCellAction = 32 }
    public enum GridCellActivateAction { None, SetCurrent, SelectAll, ClickOnCell, DblClickOnCell, PositionCaret }
    public enum GridCellAppearance { Flat, Raised, Sunken }

    public partial class GridRangeInfo
    {
        public bool IsCols { get; private set; }
        public bool IsEmpty => RangeType == GridRangeInfoType.Empty;

        public GridRangeInfoType RangeType => IsTable ? GridRangeInfoType.Table : IsRows ? GridRangeInfoType.Rows : IsCols ? GridRangeInfoType.Cols
            : (Top == 0 && Left == 0 && Bottom == 0 && Right == 0) ? GridRangeInfoType.Empty : GridRangeInfoType.Cells;

        public static GridRangeInfo Empty => new GridRangeInfo();
        public static GridRangeInfo Row(int row) => Rows(row, row);
        public static GridRangeInfo Col(int col) => Cols(col, col);
        public static GridRangeInfo Cols(int left, int right) => new GridRangeInfo { IsCols = true, Left = left, Right = right };

        /// <summary>The block between two corner cells, in either order.</summary>
        public static GridRangeInfo Cells(int top, int left, int bottom, int right) =>
            new GridRangeInfo { Top = Math.Min(top, bottom), Bottom = Math.Max(top, bottom), Left = Math.Min(left, right), Right = Math.Max(left, right) };

        /// <summary>True when every cell of the other range lies in this one.</summary>
        public bool Contains(GridRangeInfo other)
        {
            if (other == null || other.IsEmpty) return false;
            if (IsTable) return true;
            if (other.IsTable) return false;
            if (IsRows) return !other.IsCols && other.Top >= Top && other.Bottom <= Bottom;
            if (IsCols) return !other.IsRows && other.Left >= Left && other.Right <= Right;
            if (other.IsRows || other.IsCols) return false;
            return other.Top >= Top && other.Bottom <= Bottom && other.Left >= Left && other.Right <= Right;
        }
    }

    public partial class GridRangeInfoList
    {
        /// <summary>The range selected last; empty when nothing is selected.</summary>
        public GridRangeInfo ActiveRange => Count == 0 ? GridRangeInfo.Empty : this[Count - 1];
    }

    public partial class GridSelections : IEnumerable
    {
        public int Count => m_ranges.Count;
        public void Add(GridRangeInfo range) => SelectRange(range, true);
        public IEnumerator GetEnumerator() => m_ranges.GetEnumerator();

        /// <summary>The selected ranges; with no selection and considerCurrentCell, the current cell.</summary>
        public bool GetSelectedRanges(out GridRangeInfoList ranges, bool considerCurrentCell)
        {
            ranges = new GridRangeInfoList(m_ranges);
            if (ranges.Count == 0 && considerCurrentCell && Owner != null && Owner.CurrentCell.RowIndex > 0)
            {
                ranges.Add(Owner.CurrentCell.RangeInfo);
            }
            return ranges.Count > 0;
        }

        internal GridControl Owner { get; set; }
    }

    public class GridBorder
    {
        public GridBorder(GridBorderStyle style) : this(style, Color.Black) { }
        public GridBorder(GridBorderStyle style, Color color) { Style = style; Color = color; }
        public GridBorderStyle Style { get; }
        public Color Color { get; }
        public int Width => Style == GridBorderStyle.None ? 0 : Style == GridBorderStyle.SolidTriple ? 3 : 1;
    }

    public class GridBordersInfo
    {
        public GridBorder Top { get; set; }
        public GridBorder Bottom { get; set; }
        public GridBorder Left { get; set; }
        public GridBorder Right { get; set; }
        public GridBorder All { set { Top = Bottom = Left = Right = value; } }
    }

    public partial class GridMargins
    {
        /// <summary>The size grown by the margins on each side.</summary>
        public static Size AddMargins(Size size, GridMargins margins) =>
            new Size(size.Width + margins.Left + margins.Right, size.Height + margins.Top + margins.Bottom);
    }

    public partial class GridStyleInfo
    {
        public GridBordersInfo Borders { get; } = new GridBordersInfo();
        public string BaseStyle { get; set; }
        public bool AutoSize { get; set; }
        public GridCellAppearance CellAppearance { get; set; }
    }

    public partial class GridFontInfo : IDisposable
    {
        public GridFontInfo() { }
        public GridFontInfo(Font font) { Facename = font.Name; Bold = font.Bold; Size = font.Size; }
        public float Size { get; set; }
        public Font GdipFont => new Font(string.IsNullOrEmpty(Facename) ? Control.DefaultFont.FontFamily.Name : Facename,
            Size > 0 ? Size : Control.DefaultFont.Size, Bold ? FontStyle.Bold : FontStyle.Regular);
        public void Dispose() { }
    }

    public class GridRowHeight
    {
        public GridRowHeight(int rowIndex, int height) { RowIndex = rowIndex; Height = height; }
        public int RowIndex { get; }
        public int Height { get; }
    }

    public class GridRowHeightCollection : List<GridRowHeight> { }

    /// <summary>A style laid over a range of cells.</summary>
    public class GridRangeStyle
    {
        public GridRangeStyle() { }
        public GridRangeStyle(GridRangeInfo range, GridStyleInfo style) { Range = range; StyleInfo = style; }
        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; set; } = new GridStyleInfo();
        /// <summary>Lets go of the range and the style (a style never added to a grid).</summary>
        public void Dispose() { Range = null; StyleInfo = null; }
    }

    public class GridRangeStyleCollection : List<GridRangeStyle>
    {
        private readonly GridControl m_grid;
        public GridRangeStyleCollection() { }
        internal GridRangeStyleCollection(GridControl grid) { m_grid = grid; }
        /// <summary>Adds the style and lays it over its range's cells (the grid grows to hold them).</summary>
        public new void Add(GridRangeStyle item) { base.Add(item); m_grid?.ApplyRangeStyle(item); }
    }

    /// <summary>Cell models by cell type name.</summary>
    public class GridCellModelCollection : Dictionary<string, GridCellModelBase> { }

    public partial class GridViewLayout
    {
        private readonly GridControl m_grid;
        internal GridViewLayout(GridControl grid) { m_grid = grid; }
        /// <summary>
        /// This stub estimates the row from DefaultRowHeight and the client height alone, so a
        /// 200-pixel client with 20-pixel rows and TopRowIndex 1 gives min(RowCount, 1 + 9 - 1) =
        /// 9; Syncfusion takes the row from the laid-out rows, so rows with their own heights
        /// change the answer there.
        /// </summary>
        public int LastVisibleRow => Math.Min(m_grid.RowCount, m_grid.TopRowIndex + Math.Max(1, m_grid.ClientSize.Height / m_grid.DefaultRowHeight - 1) - 1);
    }

    public interface IGraphicsProvider
    {
        Graphics Graphics { get; }
    }

    public partial class GridModelOptions
    {
        private readonly GridModel m_model;
        internal GridModelOptions(GridModel model) { m_model = model; }
        public GridControllerOptions ControllerOptions
        {
            get => m_model.Grid?.ControllerOptions ?? GridControllerOptions.All;
            set { if (m_model.Grid != null) m_model.Grid.ControllerOptions = value; }
        }
    }

    public partial class GridModel : IGraphicsProvider
    {
        private int m_suspend;
        private GridModelOptions m_options;
        private Graphics m_graphics;

        public GridModelOptions Options => m_options ?? (m_options = new GridModelOptions(this));
        public GridStyleInfo this[int rowIndex, int colIndex] => Grid[rowIndex, colIndex];
        public bool ChangeEventsSuspended => m_suspend > 0;
        public void SuspendChangeEvents() { m_suspend++; }
        public void ResumeChangeEvents() { if (m_suspend > 0) m_suspend--; }
        public IGraphicsProvider GetGraphicsProvider() => this;
        Graphics IGraphicsProvider.Graphics => m_graphics ?? (m_graphics = Grid.CreateGraphics());
    }

    public partial class GridCellModelBase
    {
        public void SetActiveText(int rowIndex, int colIndex, string text) => Model?.SetActiveText(rowIndex, colIndex, text);
    }

    public partial class GridCellRendererBase
    {
        public int RowIndex => CurrentCell?.RowIndex ?? -1;
        public int ColIndex => CurrentCell?.ColIndex ?? -1;

        /// <summary>The selected part of the text being edited, or the whole cell text when not editing.</summary>
        public virtual void GetSelectedText(out string text)
        {
            var box = this is GridTextBoxCellRenderer r && IsEditing ? r.TextBox : null;
            text = box != null ? box.SelectedText : (RowIndex > 0 ? Grid.GetViewStyleInfo(RowIndex, ColIndex).Text : string.Empty);
        }
    }

    /// <summary>The TextBox the current cell is edited in.</summary>
    public class GridOriginalTextBoxControl : TextBox
    {
        /// <summary>Enter and Escape reach the grid's key handlers rather than the form's buttons.</summary>
        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) == Keys.Return || (keyData & Keys.KeyCode) == Keys.Escape || base.IsInputKey(keyData);
    }

    public partial class GridCurrentCellControlKeyMessageEventArgs
    {
        public Control Control { get; set; }
        public bool ScrollInView { get; set; }
    }

    public static partial class GridUtil
    {
        public static Rectangle CenterInRect(Rectangle rect, Size size) =>
            new Rectangle(rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
    }

    public partial class GridCurrentCell
    {
        private int m_lock;

        public GridRangeInfo RangeInfo => GridRangeInfo.Cell(RowIndex, ColIndex);
        public bool IsVisible => RowIndex >= m_grid.TopRowIndex && RowIndex <= m_grid.ViewLayout.LastVisibleRow;
        public bool IsLocked => m_lock > 0;

        /// <summary>The renderer of the current cell's type, or null when its type has no model.</summary>
        public GridCellRendererBase Renderer
        {
            get
            {
                if (RowIndex < 1 || ColIndex < 1) return null;
                string type = m_grid[RowIndex, ColIndex].CellType;
                return type != null && m_grid.CellModels.TryGetValue(type, out GridCellModelBase model) ? m_grid.RendererFor(model) : null;
            }
        }

        public void Lock() { m_lock++; }
        public void Unlock() { if (m_lock > 0) m_lock--; }
        public void ScrollInView() { m_grid.ScrollInView(RowIndex); m_grid.Invalidate(); }
        public void CancelEdit() { if (IsEditing) { IsModified = false; EndEdit(); } }

        public bool MoveTo(int rowIndex, int colIndex) => MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.ScrollInView);

        /// <summary>Moves the current cell; SetMultipleSelection keeps the selection, SetFocus focuses the grid.</summary>
        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options)
        {
            if (IsLocked) return false;
            if (IsEditing && !EndEdit()) return false;
            if (!Activate(rowIndex, colIndex)) return false;
            if ((options & GridSetCurrentCellOptions.SetMultipleSelection) == 0) m_grid.Selections.Clear();
            if ((options & GridSetCurrentCellOptions.SetFocus) != 0) m_grid.Focus();
            return true;
        }

        public bool MoveUp() => MoveTo(RowIndex - 1, ColIndex);
        public bool MoveDown() => MoveTo(RowIndex + 1, ColIndex);
        public bool MoveLeft() => MoveTo(RowIndex, ColIndex - 1);
        public bool MoveRight() => MoveTo(RowIndex, ColIndex + 1);
        public bool MovePageUp() => MoveTo(Math.Max(1, RowIndex - PageRows()), ColIndex);
        public bool MovePageDown() => MoveTo(Math.Min(m_grid.RowCount, RowIndex + PageRows()), ColIndex);

        /// <summary>The next enabled cell from (row, col) in a direction; false at the edge.</summary>
        public bool QueryNextEnabledCell(GridDirectionType direction, ref int row, ref int col)
        {
            int r = row, c = col;
            while (true)
            {
                switch (direction)
                {
                    case GridDirectionType.Up: r--; break;
                    case GridDirectionType.Down: r++; break;
                    case GridDirectionType.Left: c--; break;
                    case GridDirectionType.Right: c++; break;
                    default: return false;
                }
                if (r < 1 || c < 1 || r > m_grid.RowCount || c > m_grid.ColCount) return false;
                if (m_grid[r, c].Enabled) { row = r; col = c; return true; }
            }
        }

        private int PageRows() => Math.Max(1, m_grid.ClientSize.Height / m_grid.DefaultRowHeight - 1);
    }

    public partial class GridControl
    {
        private readonly Dictionary<GridCellModelBase, GridCellRendererBase> m_renderers = new Dictionary<GridCellModelBase, GridCellRendererBase>();
        private GridViewLayout m_viewLayout;

        public int TopRowIndex { get => m_topRow; set => SetTopRow(value); }
        public GridViewLayout ViewLayout => m_viewLayout ?? (m_viewLayout = new GridViewLayout(this));
        public GridCellModelCollection CellModels { get; } = new GridCellModelCollection();
        public GridRowHeightCollection RowHeightEntries { get; } = new GridRowHeightCollection();
        private GridRangeStyleCollection m_rangeStyles;
        public GridRangeStyleCollection RangeStyles => m_rangeStyles ?? (m_rangeStyles = new GridRangeStyleCollection(this));
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; } = GridCellActivateAction.SetCurrent;
        public MouseButtons DragSelectedCellsMouseButtonsMask { get; set; } = MouseButtons.Left;
        public bool NumberedColHeaders { get; set; } = true;
        public bool NumberedRowHeaders { get; set; } = true;
        public bool OptimizeDrawBackground { get; set; } = true;
        public bool SmoothMouseWheelScrolling { get; set; }

        public GridCurrentCell GetCurrentCell() => CurrentCell;
        public void SuspendChangeEvents() => Model.SuspendChangeEvents();
        public void ResumeChangeEvents() => Model.ResumeChangeEvents();
        public bool EndEdit() => CurrentCell.EndEdit();

        internal GridCellRendererBase RendererFor(GridCellModelBase model)
        {
            if (!m_renderers.TryGetValue(model, out GridCellRendererBase renderer))
            {
                renderer = model.CreateRenderer(this);
                m_renderers[model] = renderer;
            }
            return renderer;
        }

        /// <summary>Scrolls so that rowIndex is the first row under the header.</summary>
        public virtual void SetTopRow(int rowIndex)
        {
            int old = m_topRow;
            m_topRow = Math.Max(1, Math.Min(Math.Max(1, RowCount), rowIndex));
            if (old != m_topRow)
            {
                RaiseTopRowChanged(old, m_topRow);
                Invalidate();
            }
        }

        public void ScrollCellInView(int rowIndex, int colIndex) { ScrollInView(rowIndex); Invalidate(); }

        /// <summary>The client rectangle the range takes in the current view.</summary>
        public Rectangle RangeInfoToRectangle(GridRangeInfo range)
        {
            int top = range.IsCols || range.IsTable ? 0 : RowTop(range.Top);
            int bottom = range.IsCols || range.IsTable ? ClientSize.Height : RowTop(range.Bottom) + RowHeightOf(range.Bottom);
            int left = range.IsRows || range.IsTable ? 0 : ColLeft(range.Left);
            int right = range.IsRows || range.IsTable ? ClientSize.Width : ColLeft(range.Right) + ColWidthEntries.WidthOf(range.Right);
            return Rectangle.FromLTRB(left, Math.Max(0, top), right, bottom);
        }

        public void InvalidateRange(GridRangeInfo range) { Invalidate(RangeInfoToRectangle(range)); }

        /// <summary>The room the cell's borders take on each side.</summary>
        public GridMargins StyleInfoBordersToMargins(GridStyleInfo style) => new GridMargins(
            style.Borders.Left?.Width ?? 0, style.Borders.Top?.Width ?? 0, style.Borders.Right?.Width ?? 0, style.Borders.Bottom?.Width ?? 0);
    }

    /// <summary>Prints the grid as it is shown.</summary>
    public partial class GridPrintDocument : PrintDocument
    {
        private readonly GridControlBase m_grid;
        public GridPrintDocument(GridControlBase grid) { m_grid = grid; }
        public GridPrintDocument(GridControlBase grid, bool printPreview) : this(grid) { IsPrintPreview = printPreview; }
        public bool IsPrintPreview { get; }
        /// <summary>The area of the page to print into; empty for the page's margins.</summary>
        public Rectangle CustomBounds { get; set; }

        /// <summary>
        /// This stub draws the control as it shows on screen as one bitmap at the page's margin
        /// corner, prints a single page, and ignores CustomBounds and IsPrintPreview, unlike
        /// Syncfusion's GridPrintDocument, which lays out the grid's rows and columns over as many
        /// pages as they need.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            using (var bmp = new Bitmap(Math.Max(1, m_grid.Width), Math.Max(1, m_grid.Height)))
            {
                m_grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                e.Graphics.DrawImage(bmp, e.MarginBounds.Location);
            }
            e.HasMorePages = false;
        }
    }
}
