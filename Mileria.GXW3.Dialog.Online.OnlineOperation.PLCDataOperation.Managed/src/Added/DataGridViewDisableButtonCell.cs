// A grid button cell that can be shown disabled: the tree grid's setting buttons (collection
// target, configuration, motion) are enabled only for the rows and drives they apply to.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Keeps an Enabled flag per cell; turning it off changes only how the cell paints and whether
    /// its click handling runs, and the cell's value is kept either way.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            // base.Clone makes the copies the grid uses, such as rows built from a column's
            // template, but it does not carry Enabled.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            // Without this copy every cloned cell would come back enabled.
            cell.Enabled = Enabled;
            return cell;
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            // When disabled, the base click handling is skipped entirely and nothing else records
            // the click.
            if (Enabled)
            {
                base.OnClick(e);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                      DataGridViewElementStates elementState, object value, object formattedValue,
                                      string errorText, DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                           errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // The disabled path draws every part itself, ignoring paintParts and the selected
            // state: background in BackColor, then border, then button.
            using (SolidBrush back = new SolidBrush(cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // Shrinks the cell by 2 pixels on each side, so a 100 by 22 cell gives a 96 by 18
            // button at offset 2,2.
            Rectangle button = Rectangle.Inflate(cellBounds, -2, -2);
            ButtonRenderer.DrawButton(graphics, button, PushButtonState.Disabled);
            // A value not formatted as a string draws a blank disabled button.
            if (formattedValue is string text)
            {
                TextRenderer.DrawText(graphics, text, cellStyle.Font, button, SystemColors.GrayText);
            }
        }
    }
}
