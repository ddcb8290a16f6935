/*
 * Draws a variable cell: after SuffixDraw, the same bracket shape as the END cell without its
 * text. The device name and label are centred near the top.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawVariableCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);
            var list = new List<ImageParts>();
            // The left stub runs from x 0 to 14 on y 39. Brackets at x 14 and x 54 span y 34 to
            // 44, with two-unit inward ticks. The right stub runs from x 54 to 69.
            list.Add(new ImageParts(PartsKind.Line, 0, 39, 14, 39, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 34, 14, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 34, 16, 34, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 44, 16, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 52, 34, 54, 34, ""));
            list.Add(new ImageParts(PartsKind.Line, 52, 44, 54, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 54, 34, 54, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 54, 39, 69, 39, ""));
            PartsDraw(manager, graphics, element, list);
        }

        /// <summary>
        /// The box is the cell width and two font heights tall, anchored at Top, unlike
        /// DrawMcnestnoCell, which uses TopFiveEight.
        /// </summary>
        protected override void DrawDeviceName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.DeviceName, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }

        /// <summary>
        /// Same placement as the device name, so when both are set they share the Top anchor.
        /// </summary>
        protected override void DrawLabelName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.Label, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
    }
}
