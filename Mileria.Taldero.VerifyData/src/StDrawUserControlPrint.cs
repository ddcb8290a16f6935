using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// The print copy of the ST view (StDrawUserControl.CreateUserControlForPrint): the two texts
    /// with the display filter of the view it copies; its pages hold the rows of both columns side
    /// by side, row after row, as many as fit, in the view's font.
    /// </summary>
    public class StDrawUserControlPrint : StDrawUserControl
    {
        /// <summary>The first row of the next page.</summary>
        private int nextRow;

        public StDrawUserControlPrint(VerifyImageManager image, DisplayFilterType filter)
            : base(image)
        {
            this.btnDisplaySwitching.Checked = filter == DisplayFilterType.UnMatch;
            this.Draw();
        }

        protected override bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return this.DrawRows(graphics, ev.MarginBounds);
        }

        protected override bool CreateExportPageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return this.DrawRows(graphics, ev.MarginBounds);
        }

        /// <summary>Draws the rows from nextRow on that fit in area; returns whether rows remain.</summary>
        private bool DrawRows(Graphics graphics, Rectangle area)
        {
            string[] separators = new[] { "\r\n", "\n" };
            string[] left = this.EditCtrl.Text.Split(separators, StringSplitOptions.None);
            string[] right = this.EditCtrl.SubText.Split(separators, StringSplitOptions.None);
            int count = Math.Max(left.Length, right.Length);
            Font font = this.m_ColorFont.GetFont();
            float height = font.GetHeight(graphics);
            float half = area.Width / 2f;
            float y = area.Top;
            while (this.nextRow < count && y + height <= area.Bottom)
            {
                graphics.DrawString(this.nextRow < left.Length ? left[this.nextRow] : string.Empty, font, Brushes.Black, new RectangleF(area.Left, y, half, height));
                graphics.DrawString(this.nextRow < right.Length ? right[this.nextRow] : string.Empty, font, Brushes.Black, new RectangleF(area.Left + half, y, half, height));
                y += height;
                this.nextRow++;
            }
            return this.nextRow < count;
        }
    }
}
