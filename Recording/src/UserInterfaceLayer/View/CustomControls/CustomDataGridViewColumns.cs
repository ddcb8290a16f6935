/*
 * Adds two DataGridView column types: a text column that filters the characters typed into it, and
 * a button column whose cells can be drawn disabled. The text column owns an InputFilter. While
 * one of its cells is edited, the cell hooks KeyPress on the grid's editing TextBox and drops any
 * character the owning column's filter refuses. The Clone overrides copy the filter pattern and
 * the Enabled flag, since the grid makes columns and cells by cloning templates.
 */
namespace Recording.UserInterfaceLayer.View.CustomControls
{
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>The characters a text cell accepts (each typed character must match the pattern).</summary>
    internal class InputFilter
    {
        private Regex regex;

        /// <summary>A regular expression one character must match; empty accepts everything.</summary>
        public string Pattern
        {
            get { return this.regex?.ToString() ?? string.Empty; }
            // The pattern is wrapped so the whole one-character string must match, so "a|b"
            // becomes "^(a|b)$" rather than matching partially. The getter returns this wrapped
            // text, so "[0-9]" reads back as "^([0-9])$". Null or empty removes the filter.
            set { this.regex = string.IsNullOrEmpty(value) ? null : new Regex("^(" + value + ")$"); }
        }

        /// <summary>
        /// Control characters such as backspace always pass, so editing keys keep working: with
        /// "[0-9]", '5' and '\b' are accepted and 'a' is refused.
        /// </summary>
        public bool Accepts(char c) => char.IsControl(c) || this.regex == null || this.regex.IsMatch(c.ToString());
    }

    /// <summary>A text column whose editing box refuses the characters its filter does not accept.</summary>
    internal class CustomDataGridViewFilterableTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CustomDataGridViewFilterableTextBoxColumn()
        {
            this.CellTemplate = new CustomDataGridViewFilterableTextBoxCell();
        }

        public InputFilter Filter { get; } = new InputFilter();

        public override object Clone()
        {
            var clone = (CustomDataGridViewFilterableTextBoxColumn)base.Clone();
            // The clone made by base.Clone has its own empty filter, so the pattern is copied
            // across.
            clone.Filter.Pattern = this.Filter.Pattern;
            return clone;
        }
    }

    /// <summary>The cell of <see cref="CustomDataGridViewFilterableTextBoxColumn"/>.</summary>
    internal class CustomDataGridViewFilterableTextBoxCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid reuses one editing TextBox for many cells, so the handler is removed before
            // it is added to keep it from being attached twice.
            if (this.DataGridView.EditingControl is TextBox box)
            {
                box.KeyPress -= this.Box_KeyPress;
                box.KeyPress += this.Box_KeyPress;
            }
        }

        public override void DetachEditingControl()
        {
            // The handler is removed on detach, so the shared box stops filtering when a cell of
            // another column is edited.
            if (this.DataGridView?.EditingControl is TextBox box)
            {
                box.KeyPress -= this.Box_KeyPress;
            }
            base.DetachEditingControl();
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter is read from the owning column on every key, so a pattern change takes
            // effect at once; Handled drops the character.
            if (this.OwningColumn is CustomDataGridViewFilterableTextBoxColumn column && !column.Filter.Accepts(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

    /// <summary>A button column whose cells can be disabled.</summary>
    internal class CustomDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public CustomDataGridViewButtonColumn()
        {
            this.CellTemplate = new CustomDataGridViewButtonCell();
        }
    }

    /// <summary>A button cell that is drawn grayed out (and is to be ignored) when disabled.</summary>
    internal class CustomDataGridViewButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Within this class Enabled only changes how the cell is drawn; clicks are not blocked
        /// here.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            var clone = (CustomDataGridViewButtonCell)base.Clone();
            // Copied because the grid creates its cells by cloning the template.
            clone.Enabled = this.Enabled;
            return clone;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (this.Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Disabled look: background, border, a disabled push button inset by 2 pixels on each
            // side (an 80×22 cell gives a 76×18 button), and gray text. A non-string value draws
            // no text.
            using (var back = new SolidBrush(cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            var button = Rectangle.Inflate(cellBounds, -2, -2);
            ButtonRenderer.DrawButton(graphics, button, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, button, SystemColors.GrayText);
        }
    }
}
