// Stand-in for the cell renderers of the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid): a
// renderer draws one kind of cell on one grid (background, text, buttons) and, for text cells, runs
// the in-place TextBox the user edits the current cell in. Only the members the suite's grids call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridCellRendererBase
    {
        private readonly List<GridCellButton> m_buttons = new List<GridCellButton>();

        public GridCellRendererBase(GridControlBase grid, GridCellModelBase cellModel) { Grid = grid; Model = cellModel; }

        public GridControlBase Grid { get; }
        public GridCellModelBase Model { get; }
        /// <summary>The control the cell is edited in: the grid itself for cells edited without one.</summary>
        public virtual Control Control => Grid;
        public GridCurrentCell CurrentCell => (Grid as GridControl)?.CurrentCell;
        public bool IsEditing => CurrentCell != null && CurrentCell.IsEditing;
        protected IList<GridCellButton> Buttons => m_buttons;

        protected void AddButton(GridCellButton button) { m_buttons.Add(button); }

        /// <summary>Draws the cell: lays out the buttons, draws the face, then each button (OnDrawCellButton).</summary>
        public void Draw(Graphics g, Rectangle cellRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            var buttonsBounds = new Rectangle[m_buttons.Count];
            Rectangle inner = OnLayout(rowIndex, colIndex, style, cellRectangle, buttonsBounds);
            OnDraw(g, inner, rowIndex, colIndex, style);
            for (int i = 0; i < m_buttons.Count; i++)
            {
                m_buttons[i].Bounds = buttonsBounds[i];
                if (!buttonsBounds[i].IsEmpty) OnDrawCellButton(m_buttons[i], g, rowIndex, colIndex, false, style);
            }
        }

        /// <summary>Places the buttons at the left of the cell; returns what is left for the text.</summary>
        protected virtual Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            Size size = Model.ButtonBarSize;
            int x = innerBounds.X;
            for (int i = 0; i < buttonsBounds.Length; i++)
            {
                buttonsBounds[i] = new Rectangle(x, innerBounds.Y + (innerBounds.Height - size.Height) / 2, size.Width, size.Height);
                x += size.Width;
            }
            return Rectangle.FromLTRB(x, innerBounds.Top, innerBounds.Right, innerBounds.Bottom);
        }

        protected virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (style.Interior != null) style.Interior.Fill(g, clientRectangle);
            else if (!style.BackColor.IsEmpty) using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, clientRectangle);
            Rectangle text = Rectangle.FromLTRB(clientRectangle.Left + style.TextMargins.Left, clientRectangle.Top + style.TextMargins.Top,
                clientRectangle.Right - style.TextMargins.Right, clientRectangle.Bottom - style.TextMargins.Bottom);
            OnDrawDisplayText(g, text, rowIndex, colIndex, style);
        }

        protected virtual void OnDrawDisplayText(Graphics g, Rectangle textRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (style.VerticalAlignment == GridVerticalAlignment.Top ? TextFormatFlags.Top : style.VerticalAlignment == GridVerticalAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter)
                | (style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            if (style.WrapText) flags |= TextFormatFlags.WordBreak;
            TextRenderer.DrawText(g, style.Text, style.GdipFont, textRectangle, style.TextColor.IsEmpty ? SystemColors.ControlText : style.TextColor, flags);
        }

        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyPress(KeyPressEventArgs e) { }
        protected virtual void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e) { }
        protected virtual void OnBeginEdit() { }

        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void RaiseDoubleClick(int rowIndex, int colIndex, MouseEventArgs e) { OnDoubleClick(rowIndex, colIndex, e); }
        internal void RaiseBeginEdit() { OnBeginEdit(); }

        /// <summary>Tells the grid the current cell is about to change; false when it refuses.</summary>
        protected bool NotifyCurrentCellChanging() => CurrentCell != null && !CurrentCell.IsReadOnly && Grid.RaiseCurrentCellChanging();
    }

    public partial class GridStaticCellRenderer : GridCellRendererBase
    {
        public GridStaticCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }
    }

    /// <summary>Draws a raised header face under the text.</summary>
    public class GridHeaderCellRenderer : GridStaticCellRenderer
    {
        public GridHeaderCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (style.Interior == null && style.BackColor.IsEmpty) g.FillRectangle(SystemBrushes.Control, clientRectangle);
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }
    }

    /// <summary>A text cell edited in place through a TextBox laid over the current cell.</summary>
    public class GridTextBoxCellRenderer : GridCellRendererBase
    {
        private GridOriginalTextBoxControl m_textBox;

        public GridTextBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

        /// <summary>The editing TextBox, made on first use.</summary>
        public GridOriginalTextBoxControl TextBox
        {
            get
            {
                if (m_textBox == null)
                {
                    m_textBox = new GridOriginalTextBoxControl { BorderStyle = BorderStyle.None, Visible = false };
                    m_textBox.LostFocus += TextBoxLostFocus;
                    m_textBox.TextChanged += (s, e) => { if (IsEditing) CurrentCell.IsModified = true; };
                    m_textBox.KeyDown += (s, e) => (Grid as GridControl)?.RaiseControlKeyDown(e);
                    Grid.Controls.Add(m_textBox);
                }
                return m_textBox;
            }
        }

        public override Control Control => TextBox;

        /// <summary>Lays the TextBox over the current cell with the cell's text and font, and focuses it.</summary>
        protected override void OnBeginEdit()
        {
            if (DisableTextBox) return;
            int row = CurrentCell.RowIndex, col = CurrentCell.ColIndex;
            GridStyleInfo style = Grid.GetViewStyleInfo(row, col);
            TextBox.Font = style.GdipFont;
            TextBox.MaxLength = style.MaxLength > 0 ? style.MaxLength : 32767;
            TextBox.Text = style.Text;
            TextBox.Bounds = GetCellLayout(row, col, style).TextRectangle;
            TextBox.Visible = true;
            TextBox.BringToFront();
            TextBox.Focus();
            CurrentCell.HasControlFocus = true;
        }

        /// <summary>Takes the TextBox away once editing has ended, the focus back on the grid.</summary>
        internal void HideTextBox()
        {
            if (m_textBox == null || !m_textBox.Visible) return;
            CurrentCell.HasControlFocus = false;
            if (m_textBox.Focused) Grid.Focus();
            m_textBox.Visible = false;
        }

        /// <summary>A character typed on the current cell starts editing it with that character.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsEditing || char.IsControl(e.KeyChar) || DisableTextBox || !CurrentCell.BeginEdit()) return;
            ControlText = e.KeyChar.ToString();
            TextBox.Select(TextBox.TextLength, 0);
            e.Handled = true;
        }

        /// <summary>F2 starts editing the current cell with its text, the caret at the end.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2 || IsEditing || DisableTextBox || !CurrentCell.BeginEdit()) return;
            TextBox.Select(TextBox.TextLength, 0);
            e.Handled = true;
        }

        /// <summary>A double-click on the current cell starts editing it.</summary>
        protected override void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            if (!IsEditing && !DisableTextBox) CurrentCell.BeginEdit();
        }

        /// <summary>True while the cell draws as text only (no TextBox to type in).</summary>
        public bool DisableTextBox { get; set; }

        /// <summary>The text being edited.</summary>
        public string ControlText
        {
            get => TextBox.Text;
            set => TextBox.Text = value ?? string.Empty;
        }

        protected virtual void TextBoxLostFocus(object sender, EventArgs e)
        {
            if (CurrentCell != null && CurrentCell.IsEditing) CurrentCell.EndEdit();
        }
    }

    /// <summary>A button drawn inside a cell.</summary>
    public class GridCellButton
    {
        public GridCellButton(GridCellRendererBase control) { Renderer = control; }

        public GridCellRendererBase Renderer { get; }
        public Rectangle Bounds { get; set; }

        /// <summary>Cell (row, col) whose button the mouse is over / pressed on; -1 when none.</summary>
        internal static Point Hovering = new Point(-1, -1), Pressed = new Point(-1, -1);

        public virtual void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            g.FillRectangle(SystemBrushes.Control, Bounds);
        }

        protected bool IsHovering(int rowIndex, int colIndex) => Hovering == new Point(colIndex, rowIndex);
        protected bool IsMouseDown(int rowIndex, int colIndex) => Pressed == new Point(colIndex, rowIndex);

        protected void DrawButton(Graphics g, Rectangle rect, ButtonState state, GridStyleInfo style)
        {
            if (rect.Width > 0 && rect.Height > 0) ControlPaint.DrawButton(g, rect, state);
        }
    }
}
