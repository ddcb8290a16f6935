/*
 * Draws a cell marked by two short horizontal strokes on its left edge. The device name and label
 * are centred in a box fixed at McnameCellWidth wide.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawMcnameCell : DrawLdCell
    {
        /// <summary>
        /// Width of the text box in both name methods, applied whatever the element's own width is.
        /// </summary>
        static readonly int McnameCellWidth = 70;

        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);
            var list = new List<ImageParts>();
            // The strokes run from x 0 to x 7 at y 32 and y 46 and are drawn after SuffixDraw.
            list.Add(new ImageParts(PartsKind.Line, 0, 32, 7, 32, ""));
            list.Add(new ImageParts(PartsKind.Line, 0, 46, 7, 46, ""));
            PartsDraw(manager, graphics, element, list);
        }
        protected override void DrawDeviceName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                // RectangleF is a struct, so posR is a copy, and changing its Width leaves
                // element.Position untouched.
                RectangleF posR = element.Position;
                posR.Width = McnameCellWidth;
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(posR.Width, height * 2);
                // Centred in a box 70 wide and two font heights tall at the TopFiveEight anchor;
                // DrawLabelName uses the same placement.
                manager.DrawText(graphics, element.DeviceName, posR, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
        protected override void DrawLabelName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                RectangleF posR = element.Position;
                posR.Width = McnameCellWidth;
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(posR.Width, height * 2);
                manager.DrawText(graphics, element.Label, posR, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
    }
}
