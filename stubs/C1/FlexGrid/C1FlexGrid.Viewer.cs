// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: the members the verify-data viewer's grid (part 254) adds to the grid above: a row range
// selection (RowSel), the cell under the mouse, batched updates, row/column auto-sizing, the
// scroll position, cell buttons and themed headers, and the grid's print document (GridPrinter).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        private int rowSel = -1;
        private int updating;
        private bool printing;
        private GridPrinter printer;

        /// <summary>Raised after the current cell or the selected range has moved.</summary>
        public event RangeEventHandler AfterRowColChange;

        /// <summary>The other end of the selected row range (the current row at the one end).</summary>
        public int RowSel { get { return rowSel; } set { rowSel = value; Invalidate(); } }

        /// <summary>The cell under the mouse, -1 outside the cells.</summary>
        public int MouseRow => mouseCell?.Row ?? -1;
        public int MouseCol => mouseCell?.Column ?? -1;

        /// <summary>The combo box editing the current cell, or null.</summary>
        public ComboBox ComboBoxEditor => editor as ComboBox;

        public bool AutoClipboard { get; set; }
        public ShowButtonsEnum ShowButtons { get { return showButtons; } set { showButtons = value; Invalidate(); } }
        private ShowButtonsEnum showButtons = ShowButtonsEnum.Always;
        public ShowThemedHeadersEnum ShowThemedHeaders { get { return showThemedHeaders; } set { showThemedHeaders = value; Invalidate(); } }
        private ShowThemedHeadersEnum showThemedHeaders;

        public Point ScrollPosition
        {
            get { return AutoScrollPosition; }
            set { AutoScrollPosition = new Point(-value.X, -value.Y); Invalidate(); }
        }

        public GridPrinter PrintParameters => printer ?? (printer = new GridPrinter(this));

        /// <summary>Holds the layout until the matching EndUpdate.</summary>
        public virtual void BeginUpdate() => updating++;

        public virtual void EndUpdate()
        {
            if (updating > 0 && --updating == 0) OnLayoutChanged();
        }

        public void AutoSizeCol(int c) => AutoSizeCols(0, c, Rows.Count - 1, c, 0, AutoSizeFlags.None);

        /// <summary>Sizes every row to its tallest text.</summary>
        public void AutoSizeRows()
        {
            for (int r = 0; r < Rows.Count; r++) AutoSizeRow(r);
        }

        /// <summary>Sizes a row to the tallest (multi-line) text of its cells.</summary>
        public void AutoSizeRow(int r)
        {
            int height = Rows.DefaultSize;
            using (var g = CreateGraphics())
                for (int c = 0; c < Cols.Count; c++)
                    if (Cols[c].Visible) height = Math.Max(height, (int)Math.Ceiling(g.MeasureString(GetDataDisplay(r, c), EffectiveStyle(r, c).Font ?? Font).Height) + 4);
            Rows[r].Height = height;
            OnLayoutChanged();
        }

        private bool ShowsButton(int r, int c) => ShowButtons == ShowButtonsEnum.Always || ShowButtons == ShowButtonsEnum.WithFocus && r == row && c == col
            || ShowButtons == ShowButtonsEnum.Editable && !IsCellFixed(r, c) && AllowEditing && Rows[r].AllowEditing && Cols[c].AllowEditing
            || ShowButtons == ShowButtonsEnum.WhenEditing && editor != null && r == row && c == col;

        /// <summary>Draws the visible rows from <paramref name="first"/> that fit in <paramref name="area"/> (only measures
        /// when <paramref name="g"/> is null) and returns the row the next page starts with.</summary>
        internal int PrintRows(Graphics g, Rectangle area, int first, bool fitToWidth)
        {
            int width = Cols.Where(col => col.Visible).Sum(col => col.WidthDisplay);
            float scale = fitToWidth && width > 0 ? (float)area.Width / width : 1f;
            float bottom = area.Height / scale;
            var state = g?.Save();
            g?.TranslateTransform(area.Left, area.Top);
            g?.ScaleTransform(scale, scale);
            printing = true;
            int r = first, y = 0;
            try
            {
                for (; r < Rows.Count; r++)
                {
                    if (!Rows[r].Visible) continue;
                    int h = Rows[r].HeightDisplay;
                    if (y > 0 && y + h > bottom) break;
                    for (int c = 0, x = 0; g != null && c < Cols.Count; c++)
                        if (Cols[c].Visible) { DrawCell(g, r, c, new Rectangle(x, y, Cols[c].WidthDisplay, h)); x += Cols[c].WidthDisplay; }
                    y += h;
                }
            }
            finally
            {
                printing = false;
                if (state != null) g.Restore(state);
            }
            return r;
        }
    }

    /// <summary>Printing of the grid: its visible rows, page by page, on the pages of PrintDocument.</summary>
    public class GridPrinter
    {
        private readonly C1FlexGrid grid;
        private int nextRow;

        internal GridPrinter(C1FlexGrid grid)
        {
            this.grid = grid;
            PrintDocument = new PrintDocument();
            PrintDocument.BeginPrint += (s, e) => nextRow = 0;
            PrintDocument.PrintPage += OnPrintPage;
        }

        /// <summary>Text printed at the foot of each page.</summary>
        public string Footer { get; set; } = string.Empty;
        public PrintGridFlags PrintGridFlags { get; set; }
        public PrintDocument PrintDocument { get; }

        /// <summary>The number of pages the grid takes on the document's default page.</summary>
        public int PageCount
        {
            get
            {
                var page = PrintDocument.DefaultPageSettings;
                var area = BodyArea(new Rectangle(page.Bounds.Left + page.Margins.Left, page.Bounds.Top + page.Margins.Top,
                    page.Bounds.Width - page.Margins.Left - page.Margins.Right, page.Bounds.Height - page.Margins.Top - page.Margins.Bottom));
                int pages = 0;
                for (int r = 0; r < grid.Rows.Count; pages++) r = grid.PrintRows(null, area, r, (PrintGridFlags & PrintGridFlags.FitToPageWidth) != 0);
                return Math.Max(1, pages);
            }
        }

        private Rectangle BodyArea(Rectangle margins) =>
            string.IsNullOrEmpty(Footer) ? margins : new Rectangle(margins.X, margins.Y, margins.Width, margins.Height - grid.Font.Height - 4);

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            nextRow = grid.PrintRows(e.Graphics, BodyArea(e.MarginBounds), nextRow, (PrintGridFlags & PrintGridFlags.FitToPageWidth) != 0);
            if (!string.IsNullOrEmpty(Footer))
                TextRenderer.DrawText(e.Graphics, Footer, grid.Font, new Rectangle(e.MarginBounds.Left, e.MarginBounds.Bottom - grid.Font.Height, e.MarginBounds.Width, grid.Font.Height), grid.ForeColor);
            e.HasMorePages = nextRow < grid.Rows.Count;
        }
    }
}
