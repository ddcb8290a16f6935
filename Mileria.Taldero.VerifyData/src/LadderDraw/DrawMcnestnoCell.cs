/*
 * Draws the mirror of DrawMcnameCell's marks: two short strokes at the cell's right edge, x 62 to
 * 69 at y 32 and y 46. The device name and label are centred over the full cell width.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawMcnestnoCell : DrawLdCell
    {
        /// <summary>
        /// Unlike DrawMcnameCell, this method does not call SuffixDraw before drawing the strokes.
        /// </summary>
        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            var list = new List<ImageParts>();
            list.Add(new ImageParts(PartsKind.Line, 62, 32, 69, 32, ""));
            list.Add(new ImageParts(PartsKind.Line, 62, 46, 69, 46, ""));
            PartsDraw(manager, graphics, element, list);
        }
        protected override void DrawDeviceName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                // The box is as wide as the cell and two font heights tall, anchored at
                // TopFiveEight; DrawLabelName uses identical placement.
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.DeviceName, element.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
        protected override void DrawLabelName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.Label, element.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
    }
}
