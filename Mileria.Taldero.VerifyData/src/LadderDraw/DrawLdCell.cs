/*
 * Base renderer for the line-and-bars cells. Draw runs four steps in order: diff highlight, part
 * shapes, device name, label. This puts text on top of the lines and the highlight beneath them.
 * Derived classes either replace DrawPartsImage or call this version first and then add strokes,
 * which keeps SuffixDraw to one call per cell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawLdCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            this.DrawDiffResult(manager, graphics, element);
            this.DrawPartsImage(manager, graphics, element);
            this.DrawDeviceName(manager, graphics, element);
            this.DrawLabelName(manager, graphics, element);
        }

        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            // A horizontal line at y=39 is broken between x=27 and x=41. Two vertical bars at
            // those ends span y 32–46, centred on the line.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  0+0, 39, 27+0, 39, ""),
                new ImageParts(PartsKind.Line, 41+0, 39, 69, 39, ""),
                new ImageParts(PartsKind.Line, 27+0, 32, 27+0, 46, ""),
                new ImageParts(PartsKind.Line, 41+0, 32, 41+0, 46, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }

        protected override void DrawDeviceName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                // Uses a box the cell's width wide and two font heights tall, anchored at the top
                // and centred horizontally. Null or empty text draws nothing.
                float fontHeight = manager.GetFontHeight(graphics);
                var DrawSize = new System.Drawing.SizeF(element.Position.Width , fontHeight * 2);
                manager.DrawText(graphics, element.DeviceName, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, DrawSize, System.Drawing.Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        protected override void DrawLabelName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                // Same box and placement as DrawDeviceName.
                float fontHeight = manager.GetFontHeight(graphics);
                var DrawSize = new System.Drawing.SizeF(element.Position.Width, fontHeight * 2);
                manager.DrawText(graphics, element.Label, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, DrawSize, System.Drawing.Color.Black, System.Drawing.FontStyle.Regular);
            }
        }
    }
}
