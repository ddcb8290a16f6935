// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: a Windows Forms control that keeps rows, columns, cell values, user data and styles, draws
// its cells (fixed rows/columns, merged ranges, outline indent), moves the selection with mouse
// and keys and edits a cell in a hosted TextBox / ComboBox / embedded editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid : ScrollableControl, ISupportInitialize
    {
        private int row = -1, col = -1;
        private bool cursorHidden;
        private Control editor;
        private int editRow = -1, editCol = -1;
        private HitTestInfo mouseCell;
        private Util.BaseControls.BorderStyleEnum borderStyle = Util.BaseControls.BorderStyleEnum.Fixed3D;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Tree = new GridTree(this);
            Styles = new CellStyleCollection();
            Styles.Normal.Owner = this;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Rows.Count = 50; Rows.Fixed = 1;
            Cols.Count = 10; Cols.Fixed = 1;
            AutoScroll = true;
        }

        #region properties
        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }
        public CellRangeCollection MergedRanges { get; } = new CellRangeCollection();
        public GridTree Tree { get; }
        public bool AllowEditing { get; set; } = true;
        /// <summary>
        /// AllowDragging, AllowResizing and AllowSorting are only stored in this stub: no code here
        /// reads them, so dragging or clicking a header never moves, resizes or sorts anything, as
        /// the C1FlexGrid would.
        /// </summary>
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowMergingEnum AllowMergingFixed { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public EditFlags EditOptions { get; set; } = EditFlags.Default;
        public bool ExtendLastCol { get { return extendLastCol; } set { extendLastCol = value; Invalidate(); } }
        private bool extendLastCol;
        public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
        public KeyActionEnum KeyActionTab { get; set; } = KeyActionEnum.None;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
        public ScrollFlags ScrollOptions { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public HighLightEnum HighLight { get; set; } = HighLightEnum.Always;
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>The designer's column layout: "count,fixed,..." (the count and the fixed count are applied).</summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                var parts = (value ?? string.Empty).Split(',');
                if (parts.Length > 1 && int.TryParse(parts[0], out var count) && int.TryParse(parts[1], out var fixedCount)) { Cols.Count = count; Cols.Fixed = fixedCount; }
            }
        }
        private string columnInfo;

        /// <summary>The designer's serialised styles (kept as given).</summary>
        public string StyleInfo { get; set; }

        public new Util.BaseControls.BorderStyleEnum BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        /// <summary>The control editing the current cell, or null when no cell is being edited. Set while a
        /// cell is being edited (e.g. in StartEdit), it takes the place of the grid's own editor.</summary>
        public Control Editor
        {
            get { return editor; }
            set
            {
                if (editor == null || value == null || value == editor) return;
                var replaced = editor;
                value.Font = replaced.Font;
                replaced.KeyPress -= Editor_KeyPress;
                replaced.KeyDown -= Editor_KeyDown;
                replaced.KeyUp -= Editor_KeyUp;
                Controls.Remove(replaced);
                if (!(EffectiveStyle(editRow, editCol).Editor is Control)) replaced.Dispose();
                editor = value;
                if (!(value is IC1EmbeddedEditor)) value.Text = GetDataDisplay(editRow, editCol);
                value.KeyPress += Editor_KeyPress;
                value.KeyDown += Editor_KeyDown;
                value.KeyUp += Editor_KeyUp;
                var rect = GetCellRect(editRow, editCol);
                if (value is IC1EmbeddedEditor embedded) embedded.C1EditorUpdateBounds(rect); else value.Bounds = rect;
                if (!Controls.Contains(value)) Controls.Add(value);
                value.Visible = true;
                value.Focus();
            }
        }

        public int Row { get { return row; } set { Select(value, col < 0 ? Cols.Fixed : col); } }
        public int Col { get { return col; } set { Select(row < 0 ? Rows.Fixed : row, value); } }
        /// <summary>
        /// The range ends in the current column, so it only ever spans rows; the C1FlexGrid's
        /// Selection runs from Row, Col to RowSel, ColSel.
        /// </summary>
        public CellRange Selection => GetCellRange(row, col, rowSel, col);

        public int TopRow
        {
            get
            {
                int y = -AutoScrollPosition.Y;
                for (int r = Rows.Fixed; r < Rows.Count; r++) { if (y < Rows[r].HeightDisplay) return r; y -= Rows[r].HeightDisplay; }
                return Rows.Count - 1;
            }
            set
            {
                int y = 0;
                for (int r = Rows.Fixed; r < value && r < Rows.Count; r++) y += Rows[r].HeightDisplay;
                AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
                Invalidate();
            }
        }
        #endregion

        #region events
        public event BeforeMouseDownEventHandler BeforeMouseDown;
        public event RangeEventHandler BeforeRowColChange;
        public event EventHandler RowColChange;
        public event EventHandler EnterCell;
        public event EventHandler LeaveCell;
        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler SetupEditor;
        public event RowColEventHandler StartEdit;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler AfterEdit;
        public event RowColEventHandler LeaveEdit;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event KeyEditEventHandler KeyDownEdit;
        public event KeyEditEventHandler KeyUpEdit;
        public event EventHandler ChangeEdit;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event BeforeMouseDownEventHandler BeforeDoubleClick;
        public event RowColEventHandler CellButtonClick;
        public event RowColEventHandler MouseEnterCell;
        public event RowColEventHandler MouseLeaveCell;
        #endregion

        public void BeginInit() { }
        public void EndInit() { OnLayoutChanged(); }

        #region cell data
        public object this[int r, int c]
        {
            get { return GetData(r, c); }
            set { SetData(r, c, value); }
        }

        public object GetData(int r, int c) => Rows[r].Data.TryGetValue(c, out var v) ? v : null;

        public bool SetData(int r, int c, object value) => SetData(r, c, value, true);

        public bool SetData(CellRange range, object value) => SetData(range, value, true);

        public bool SetData(int r, int c, object value, bool coerce)
        {
            var type = GetCellStyle(r, c)?.DataType ?? Cols[c].StyleDisplay.DataType;
            if (coerce && value != null && type != null && !type.IsInstanceOfType(value))
            {
                try { value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return false; }
            }
            // A value written again unchanged raises no change (a change handler may write the
            // cell back, as the multi-CPU refresh editor's does).
            bool changed = !Equals(GetData(r, c), value);
            Rows[r].Data[c] = value;
            Invalidate();
            if (changed) OnCellChanged(r, c);
            return true;
        }

        public bool SetData(CellRange range, object value, bool coerce)
        {
            bool ok = true;
            for (int r = range.r1; r <= range.r2; r++)
                for (int c = range.c1; c <= range.c2; c++)
                    ok &= SetData(r, c, value, coerce);
            return ok;
        }

        public object GetUserData(int r, int c) => Rows[r].CellUserData.TryGetValue(c, out var v) ? v : null;
        public void SetUserData(int r, int c, object value) => Rows[r].CellUserData[c] = value;

        /// <summary>The text the cell shows: its value through the data map and format.</summary>
        public string GetDataDisplay(int r, int c)
        {
            var value = GetData(r, c);
            if (value == null) return string.Empty;
            var style = EffectiveStyle(r, c);
            if (style.DataMap != null && style.DataMap.Contains(value)) return Convert.ToString(style.DataMap[value], CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(style.Format) && value is IFormattable f) return f.ToString(style.Format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
        #endregion

        #region ranges and styles
        public CellRange GetCellRange(int r, int c) => new CellRange(this, r, c, r, c);
        public CellRange GetCellRange(int r1, int c1, int r2, int c2) => new CellRange(this, r1, c1, r2, c2);

        /// <summary>
        /// Ranges in MergedRanges are honoured whatever AllowMerging is, unlike the C1FlexGrid,
        /// which applies them only when AllowMerging is Custom.
        /// </summary>
        public CellRange GetMergedRange(int r, int c) => MergedRanges.TryFind(r, c, out var range) ? range : GetCellRange(r, c);

        public CellStyle GetCellStyle(int r, int c) => Rows[r].CellStyles.TryGetValue(c, out var s) ? s : null;

        public void SetCellStyle(int r, int c, CellStyle style)
        {
            if (style == null) Rows[r].CellStyles.Remove(c); else Rows[r].CellStyles[c] = style;
            Invalidate();
        }

        public void SetCellStyle(int r, int c, string styleName) => SetCellStyle(r, c, Styles[styleName]);

        public bool IsCellFixed(int r, int c) => r < Rows.Fixed || c < Cols.Fixed;

        /// <summary>The style a cell is drawn with: the cell's own, else its row's, else its column's.</summary>
        private CellStyle EffectiveStyle(int r, int c)
        {
            // The first whole style found wins, so a cell style leaves unset properties at that
            // style's values; the C1FlexGrid instead fills properties a style does not set from
            // the styles it inherits from.
            if (IsCellFixed(r, c)) return GetCellStyle(r, c) ?? Rows[r].StyleFixed ?? Cols[c].StyleFixed ?? Styles.Fixed;
            return GetCellStyle(r, c) ?? Rows[r].Style ?? Cols[c].Style ?? Styles.Normal;
        }
        #endregion

        #region layout
        internal void OnLayoutChanged()
        {
            if (Rows == null || Cols == null || updating > 0) return;
            if (row >= Rows.Count) row = Rows.Count - 1;
            if (rowSel >= Rows.Count) rowSel = Rows.Count - 1;
            if (col >= Cols.Count) col = Cols.Count - 1;
            // Once rows are added the cursor sits on the first scrollable cell below the fixed rows,
            // unless a caller hid it with Select(-1, ...).
            if (row < 0 && !cursorHidden && Rows.Count > Rows.Fixed && Cols.Count > Cols.Fixed) { row = rowSel = Rows.Fixed; col = Cols.Fixed; }
            int w = Enumerable.Range(0, Cols.Count).Where(i => Cols[i].Visible).Sum(i => Cols[i].WidthDisplay);
            int h = Enumerable.Range(0, Rows.Count).Where(i => Rows[i].Visible).Sum(i => Rows[i].HeightDisplay);
            AutoScrollMinSize = new Size(ScrollBars.HasFlag(ScrollBars.Horizontal) ? w : 0, ScrollBars.HasFlag(ScrollBars.Vertical) ? h : 0);
            Invalidate();
        }

        private int ColLeft(int c)
        {
            int x = 0;
            for (int i = 0; i < c; i++) if (Cols[i].Visible) x += Cols[i].WidthDisplay;
            return c < Cols.Fixed ? x : x + AutoScrollPosition.X;
        }

        private int RowTop(int r)
        {
            int y = 0;
            for (int i = 0; i < r; i++) if (Rows[i].Visible) y += Rows[i].HeightDisplay;
            return r < Rows.Fixed ? y : y + AutoScrollPosition.Y;
        }

        private int ColWidth(int c) => ExtendLastCol && c == Cols.Count - 1 ? Math.Max(Cols[c].WidthDisplay, ClientSize.Width - ColLeft(c)) : Cols[c].WidthDisplay;

        public Rectangle GetCellRect(int r, int c)
        {
            var range = GetMergedRange(r, c);
            int x = ColLeft(range.c1), y = RowTop(range.r1);
            int w = 0, h = 0;
            for (int i = range.c1; i <= range.c2; i++) if (Cols[i].Visible) w += ColWidth(i);
            for (int i = range.r1; i <= range.r2; i++) if (Rows[i].Visible) h += Rows[i].HeightDisplay;
            return new Rectangle(x, y, w, h);
        }

        public HitTestInfo HitTest(int x, int y)
        {
            int hitRow = -1, hitCol = -1;
            for (int r = 0; r < Rows.Count && hitRow < 0; r++)
                if (Rows[r].Visible && y >= RowTop(r) && y < RowTop(r) + Rows[r].HeightDisplay) hitRow = r;
            for (int c = 0; c < Cols.Count && hitCol < 0; c++)
                if (Cols[c].Visible && x >= ColLeft(c) && x < ColLeft(c) + ColWidth(c)) hitCol = c;
            var type = hitRow < 0 || hitCol < 0 ? HitTestTypeEnum.None
                : hitRow < Rows.Fixed && hitCol < Cols.Fixed ? HitTestTypeEnum.TopLeft
                : hitRow < Rows.Fixed ? HitTestTypeEnum.ColumnHeader
                : hitCol < Cols.Fixed ? HitTestTypeEnum.RowHeader : HitTestTypeEnum.Cell;
            // The "..." button a cell shows (ComboList "...") is a hit of its own.
            if (type == HitTestTypeEnum.Cell && EffectiveStyle(hitRow, hitCol).ComboList == "..." && ShowsButton(hitRow, hitCol)
                && CellButtonRect(GetCellRect(hitRow, hitCol)).Contains(x, y)) type = HitTestTypeEnum.EditButton;
            return new HitTestInfo(type, hitRow, hitCol, x, y);
        }

        public HitTestInfo HitTest() { var p = PointToClient(MousePosition); return HitTest(p.X, p.Y); }

        /// <summary>Sizes each column to its widest text.</summary>
        public void AutoSizeCols() => AutoSizeCols(0, 0, Rows.Count - 1, Cols.Count - 1, 0, AutoSizeFlags.None);

        /// <summary>Sizes columns c1..c2 to the widest text of rows r1..r2, plus extraSpace pixels.</summary>
        public void AutoSizeCols(int r1, int c1, int r2, int c2, int extraSpace, AutoSizeFlags flags)
        {
            using (var g = CreateGraphics())
                for (int c = c1; c <= c2 && c < Cols.Count; c++)
                {
                    int width = 0;
                    for (int r = r1; r <= r2 && r < Rows.Count; r++)
                    {
                        if (flags.HasFlag(AutoSizeFlags.IgnoreHidden) && !Rows[r].Visible) continue;
                        var text = GetDataDisplay(r, c);
                        int indent = Rows[r].IsNode && c == Tree.Column ? (Rows[r].Node.Level + 1) * Tree.Indent : 0;
                        width = Math.Max(width, (int)g.MeasureString(text, EffectiveStyle(r, c).Font ?? Font).Width + 6 + indent);
                    }
                    Cols[c].Width = width + extraSpace;
                }
            OnLayoutChanged();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
        protected override void OnScroll(ScrollEventArgs se)
        {
            RaiseBeforeScroll(se);
            var before = AutoScrollPosition;
            base.OnScroll(se);
            Invalidate();
            RaiseAfterScroll(new Point(-before.X, -before.Y));
            RaiseShowScrollTip();
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(BackColor);
            // scrolling cells first, then the frozen (fixed) ones over them
            for (int pass = 0; pass < 2; pass++)
                for (int r = 0; r < Rows.Count; r++)
                {
                    if (!Rows[r].Visible) continue;
                    for (int c = 0; c < Cols.Count; c++)
                    {
                        if (!Cols[c].Visible || IsCellFixed(r, c) != (pass == 1)) continue;
                        var range = GetMergedRange(r, c);
                        if (range.r1 != r || range.c1 != c) continue;
                        var rect = GetCellRect(r, c);
                        if (rect.Bottom < 0 || rect.Top > ClientSize.Height || rect.Right < 0 || rect.Left > ClientSize.Width) continue;
                        DrawCell(g, r, c, rect);
                    }
                }
            // Every border style other than None draws the same flat single line here, where the
            // C1FlexGrid draws Fixed3D as a sunken 3D edge.
            if (BorderStyle != Util.BaseControls.BorderStyleEnum.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        private static Rectangle CellButtonRect(Rectangle cell) => new Rectangle(cell.Right - 18, cell.Y + 1, 17, cell.Height - 2);

        private void DrawCell(Graphics g, int r, int c, Rectangle rect)
        {
            var style = EffectiveStyle(r, c);
            bool rows = SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange || SelectionMode == SelectionModeEnum.ListBox;
            bool selected = !printing && !IsCellFixed(r, c) && (rows ? r >= Math.Min(row, rowSel) && r <= Math.Max(row, rowSel) : r == row && c == col)
                            && (HighLight == HighLightEnum.Always || (HighLight == HighLightEnum.WithFocus && ContainsFocus));
            var mark = selected && r == row && c == col ? Styles.Focus : Styles.Highlight;
            bool alternate = !IsCellFixed(r, c) && (r - Rows.Fixed) % 2 == 1 && style.BackColor == Styles.Normal.BackColor;
            var back = selected ? mark.BackColor : alternate ? Styles.Alternate.BackColor : style.BackColor;
            var fore = selected ? mark.ForeColor : style.ForeColor;
            string text = GetDataDisplay(r, c);
            if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null && ownerDrawText == null)
            {
                var args = new OwnerDrawCellEventArgs(g, r, c, rect, style, text);
                args.Draw = a => { ownerDrawText = a.Text; try { DrawCell(g, r, c, rect); } finally { ownerDrawText = null; } };
                OwnerDrawCell(this, args);
                if (args.Handled) return;
                text = args.Text;
            }
            else if (ownerDrawText != null)
            {
                text = ownerDrawText;
            }
            if (IsCellFixed(r, c) && ((int)ShowThemedHeaders & (r < Rows.Fixed ? 1 : 2)) != 0 && rect.Height > 0)
                using (var brush = new LinearGradientBrush(rect, SystemColors.ControlLightLight, back, LinearGradientMode.Vertical)) g.FillRectangle(brush, rect);
            else
                using (var brush = new SolidBrush(back)) g.FillRectangle(brush, rect);
            DrawCellImageAndBorder(g, r, c, rect, style);
            var textRect = style.TextRect(rect);
            if (style.ComboList == "..." && !IsCellFixed(r, c) && ShowsButton(r, c))
            {
                var button = CellButtonRect(rect);
                ControlPaint.DrawButton(g, button, ButtonState.Normal);
                TextRenderer.DrawText(g, "...", Font, button, SystemColors.ControlText);
                textRect.Width -= button.Width;
            }
            if (c == Tree.Column && Rows[r].IsNode)
            {
                int indent = (Rows[r].Node.Level + 1) * Tree.Indent;
                textRect.X += indent; textRect.Width -= indent;
            }
            using (var format = new StringFormat { Trimming = style.Trimming, FormatFlags = style.WordWrap ? 0 : StringFormatFlags.NoWrap })
            {
                var align = style.TextAlign;
                var value = GetData(r, c);
                bool number = value != null && value.GetType().IsPrimitive && !(value is bool) && !(value is char);
                format.Alignment = align <= TextAlignEnum.LeftBottom ? StringAlignment.Near
                    : align <= TextAlignEnum.CenterBottom ? StringAlignment.Center
                    : align <= TextAlignEnum.RightBottom ? StringAlignment.Far
                    : number ? StringAlignment.Far : StringAlignment.Near;
                int v = (int)align % 3;
                format.LineAlignment = v == 0 ? StringAlignment.Near : v == 1 ? StringAlignment.Center : StringAlignment.Far;
                using (var brush = new SolidBrush(fore)) g.DrawString(text, style.Font ?? Font, brush, textRect, format);
            }
        }
        #endregion

        #region selection
        /// <summary>Moves the current cell (and collapses a row range to it), raising BeforeRowColChange (cancelable),
        /// RowColChange, AfterRowColChange and EnterCell.</summary>
        public void Select(int r, int c)
        {
            if (r == row && c == col && rowSel == r) return;
            if (editor != null && !FinishEditing(false)) return;
            var old = Selection;
            // with no cursor cell yet (a grid's cursor starts on a cell once it has rows), the
            // old range is the new one
            var args = new RangeEventArgs(row < 0 || col < 0 ? GetCellRange(r, c) : GetCellRange(row, col), GetCellRange(r, c));
            BeforeRowColChange?.Invoke(this, args);
            if (args.Cancel) return;
            LeaveCell?.Invoke(this, EventArgs.Empty);
            row = r; col = c; rowSel = r;
            cursorHidden = r < 0;
            Invalidate();
            RowColChange?.Invoke(this, EventArgs.Empty);
            AfterRowColChange?.Invoke(this, new RangeEventArgs(old, Selection));
            SelChange?.Invoke(this, EventArgs.Empty);
            EnterCell?.Invoke(this, EventArgs.Empty);
        }

        public void Select(CellRange range) => Select(range.r1, range.c1);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = new BeforeMouseDownEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            BeforeMouseDown?.Invoke(this, args);
            if (args.Cancel) return;
            var hit = mouseCell = HitTest(e.X, e.Y);
            base.OnMouseDown(e);
            Focus();
            if (hit.Type == HitTestTypeEnum.Cell)
            {
                if ((ModifierKeys & Keys.Shift) != 0 && row >= 0 && (SelectionMode == SelectionModeEnum.RowRange || SelectionMode == SelectionModeEnum.ListBox)) RowSel = hit.Row;
                else Select(hit.Row, hit.Column);
                if (row == hit.Row && col == hit.Column && EffectiveStyle(row, col).ComboList == "..." && CellButtonRect(GetCellRect(row, col)).Contains(e.Location))
                    OnCellButtonClick(row, col);
                if (row == hit.Row && col == hit.Column) ToggleCellCheck(row, col);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = HitTest(e.X, e.Y);
            if (mouseCell != null && (mouseCell.Row != hit.Row || mouseCell.Column != hit.Column))
                MouseLeaveCell?.Invoke(this, new RowColEventArgs(mouseCell.Row, mouseCell.Column));
            if (hit.Type == HitTestTypeEnum.Cell && (mouseCell == null || mouseCell.Row != hit.Row || mouseCell.Column != hit.Column))
                MouseEnterCell?.Invoke(this, new RowColEventArgs(hit.Row, hit.Column));
            mouseCell = hit;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            var p = PointToClient(MousePosition);
            var args = new BeforeMouseDownEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0);
            BeforeDoubleClick?.Invoke(this, args);
            base.OnDoubleClick(e);
            if (!args.Cancel && row >= Rows.Fixed && col >= Cols.Fixed) StartEditing(row, col);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            // Only the arrows, F2 and Enter move or edit here: KeyActionTab is never read, and
            // Home, End, PageUp and PageDown do nothing, though the C1FlexGrid moves the cursor
            // with them.
            switch (e.KeyCode)
            {
                case Keys.Up: MoveTo(row - 1, col, -1, 0); break;
                case Keys.Down: MoveTo(row + 1, col, 1, 0); break;
                case Keys.Left: MoveTo(row, col - 1, 0, -1); break;
                case Keys.Right: MoveTo(row, col + 1, 0, 1); break;
                case Keys.F2: StartEditing(row, col); break;
                case Keys.Enter:
                    if (KeyActionEnter == KeyActionEnum.MoveDown) MoveTo(row + 1, col, 1, 0);
                    else if (KeyActionEnter != KeyActionEnum.None) MoveTo(row, col + 1, 0, 1);
                    break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && StartEditing(row, col) && editor is TextBox box)
            {
                box.Text = e.KeyChar.ToString();
                box.SelectionStart = box.Text.Length;
            }
        }

        private void MoveTo(int r, int c, int dr, int dc)
        {
            while (r >= Rows.Fixed && r < Rows.Count && !Rows[r].Visible) r += dr;
            while (c >= Cols.Fixed && c < Cols.Count && !Cols[c].Visible) c += dc;
            if (r >= Rows.Fixed && r < Rows.Count && c >= Cols.Fixed && c < Cols.Count) Select(r, c);
        }
        #endregion

        #region editing
        /// <summary>Opens the editor on a cell: BeforeEdit (cancelable), SetupEditor, StartEdit.</summary>
        public bool StartEditing(int r, int c)
        {
            if (r < 0 || c < 0 || IsCellFixed(r, c) || !AllowEditing || !Rows[r].AllowEditing || !Cols[c].AllowEditing) return false;
            if (editor != null && !FinishEditing(false)) return false;
            var before = new RowColEventArgs(r, c);
            BeforeEdit?.Invoke(this, before);
            if (before.Cancel) return false;
            var style = EffectiveStyle(r, c);
            var value = GetData(r, c);
            var shown = GetDataDisplay(r, c);
            if (style.ComboList == "...")
            {
                OnCellButtonClick(r, c);
                return false;
            }
            if (style.Editor is Control custom)
            {
                editor = custom;
                (custom as IC1EmbeddedEditor)?.C1EditorInitialize(value, null);
            }
            else if (style.DataMap != null || !string.IsNullOrEmpty(style.ComboList) && !style.ComboList.StartsWith("|...", StringComparison.Ordinal))
            {
                var combo = new ComboBox { DropDownStyle = style.ComboList != null && style.ComboList.StartsWith("|", StringComparison.Ordinal) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                if (style.DataMap != null) foreach (DictionaryEntry item in style.DataMap) combo.Items.Add(Convert.ToString(item.Value, CultureInfo.CurrentCulture));
                else combo.Items.AddRange(style.ComboList.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                combo.Text = GetDataDisplay(r, c);
                combo.SelectedItem = combo.Text;
                combo.TextChanged += (s, e) => ChangeEdit?.Invoke(this, EventArgs.Empty);
                editor = combo;
            }
            else
            {
                var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Text = Convert.ToString(value, CultureInfo.CurrentCulture) };
                box.TextChanged += (s, e) => ChangeEdit?.Invoke(this, EventArgs.Empty);
                editor = box;
            }
            editRow = r; editCol = c;
            editor.Font = style.Font ?? Font;
            editor.KeyPress += Editor_KeyPress;
            editor.KeyDown += Editor_KeyDown;
            editor.KeyUp += Editor_KeyUp;
            // The editor takes Enter (it ends the edit, not the form's accept button) and keeps its
            // value when the focus goes to another control (a click on a button of the form).
            editor.PreviewKeyDown += Editor_PreviewKeyDown;
            editor.Leave += Editor_Leave;
            SetupEditor?.Invoke(this, new RowColEventArgs(r, c));
            var rect = GetCellRect(r, c);
            if (editor is IC1EmbeddedEditor embedded) embedded.C1EditorUpdateBounds(rect); else editor.Bounds = rect;
            if (!Controls.Contains(editor)) Controls.Add(editor);
            editor.Visible = true;
            editor.Focus();
            StartEdit?.Invoke(this, new RowColEventArgs(r, c));
            // a StartEdit handler that rewrote the cell gives the editor its new text
            if (editor != null && !(editor is IC1EmbeddedEditor) && GetDataDisplay(r, c) != shown) editor.Text = GetDataDisplay(r, c);
            return true;
        }

        /// <summary>Closes the editor. Unless cancelled, ValidateEdit may refuse the value (the editor stays);
        /// otherwise the value is stored and AfterEdit raised. LeaveEdit follows in both cases.</summary>
        public bool FinishEditing(bool cancel)
        {
            if (editor == null) return true;
            int r = editRow, c = editCol;
            if (!cancel)
            {
                var validate = new ValidateEditEventArgs(r, c);
                ValidateEdit?.Invoke(this, validate);
                if (validate.Cancel) return false;
                SetData(r, c, EditorValue(r, c));
            }
            var closing = editor;
            editor = null; editRow = editCol = -1;
            closing.KeyPress -= Editor_KeyPress;
            closing.KeyDown -= Editor_KeyDown;
            closing.KeyUp -= Editor_KeyUp;
            closing.PreviewKeyDown -= Editor_PreviewKeyDown;
            closing.Leave -= Editor_Leave;
            Controls.Remove(closing);
            if (!(EffectiveStyle(r, c).Editor is Control)) closing.Dispose();
            if (!cancel) AfterEdit?.Invoke(this, new RowColEventArgs(r, c));
            LeaveEdit?.Invoke(this, new RowColEventArgs(r, c));
            Focus();
            Invalidate();
            return true;
        }

        private object EditorValue(int r, int c)
        {
            if (editor is IC1EmbeddedEditor embedded && !(editor is TextBox)) return embedded.C1EditorGetValue();
            var text = editor.Text;
            var map = EffectiveStyle(r, c).DataMap;
            if (map != null)
                foreach (DictionaryEntry item in map)
                    if (Convert.ToString(item.Value, CultureInfo.CurrentCulture) == text) return item.Key;
            return text;
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            var args = new KeyPressEditEventArgs(editRow, editCol, e.KeyChar);
            KeyPressEdit?.Invoke(this, args);
            e.Handled = args.Handled;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            var args = new KeyEditEventArgs(editRow, editCol, e.KeyData);
            OnKeyDownEdit(args);
            e.Handled = args.Handled;
            if (args.Handled) { e.SuppressKeyPress = true; return; }
            bool finish = editor is IC1EmbeddedEditor embedded ? embedded.C1EditorKeyDownFinishEdit(e) : e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
            if (finish)
            {
                e.SuppressKeyPress = true;
                FinishEditing(e.KeyCode == Keys.Escape);
            }
        }

        private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) => e.IsInputKey |= e.KeyCode == Keys.Enter;

        private void Editor_Leave(object sender, EventArgs e) => FinishEditing(false);

        private void Editor_KeyUp(object sender, KeyEventArgs e) => OnKeyUpEdit(new KeyEditEventArgs(editRow, editCol, e.KeyData));

        protected virtual void OnKeyDownEdit(KeyEditEventArgs e) => KeyDownEdit?.Invoke(this, e);

        protected virtual void OnKeyUpEdit(KeyEditEventArgs e) => KeyUpEdit?.Invoke(this, e);

        /// <summary>Raises CellButtonClick for the current cell.</summary>
        protected void OnCellButtonClick(int r, int c) => CellButtonClick?.Invoke(this, new RowColEventArgs(r, c));
        #endregion
    }
}
