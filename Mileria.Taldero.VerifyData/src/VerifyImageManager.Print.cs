using System.Drawing;
using System.Drawing.Printing;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>Printing of the verify image: page header and body frame (used by DrawUserControl).</summary>
    public abstract partial class VerifyImageManager
    {
        /// <summary>
        /// Draws the frame of a printed page body; returns it. The image views draw the two halves
        /// (source left, destination right) inside it.
        /// </summary>
        public virtual Rectangle DrawBaseFrame(Graphics graphics, PrintPageInfo info)
        {
            var frame = new Rectangle(info.Whitespace, info.PageHeaderHeight + info.CommonHeaderHeight,
                info.BitmapWidth - (info.Whitespace * 2), info.BitmapHeight - info.PageHeaderHeight - info.CommonHeaderHeight - info.CommonFooterHeight - info.Whitespace);
            graphics.DrawRectangle(Pens.Black, frame);
            graphics.DrawLine(Pens.Black, frame.Left + frame.Width / 2, frame.Top, frame.Left + frame.Width / 2, frame.Bottom);
            return frame;
        }

        /// <summary>
        /// Draws the common page header (printed items, data name, date, page), the header of the
        /// compared projects on the pages that carry it, and the body frame; offsetFrame is the
        /// frame's distance from the page edges.
        /// </summary>
        public void PrintBaseImageDraw(Graphics graphics, DrawUserControl.CommonHeaderInfo commonHeaderInfo, DrawUserControl.HeaderInfo headerInfo, PrintPageInfo info, out Margins offsetFrame)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 8f * info.Resolution / 96f, GraphicsUnit.Pixel))
            {
                float line = font.GetHeight(graphics);
                float top = info.Whitespace;
                graphics.DrawString(commonHeaderInfo.PrintItems + "  " + commonHeaderInfo.DataName, font, Brushes.Black, info.Whitespace, top);
                string right = commonHeaderInfo.PrintDate + "  " + commonHeaderInfo.PrintPage;
                graphics.DrawString(right, font, Brushes.Black, info.BitmapWidth - info.Whitespace - graphics.MeasureString(right, font).Width, top);
                if (info.PageHeaderHeight > 0)
                {
                    top = info.CommonHeaderHeight;
                    foreach (string text in new[] { headerInfo.SourceProject + "   " + headerInfo.DestinationProject, headerInfo.SourceProjectName + "   " + headerInfo.DestinationProjectName, headerInfo.DiffResult })
                    {
                        graphics.DrawString(text, font, Brushes.Black, info.Whitespace, top);
                        top += line;
                    }
                }
            }
            Rectangle frame = this.DrawBaseFrame(graphics, info);
            offsetFrame = new Margins(frame.Left, info.BitmapWidth - frame.Right, frame.Top, info.BitmapHeight - frame.Bottom);
        }
    }
}
