/*
 * Draws a cell as a three-sided frame, open on its left edge, and writes the device name and label
 * inside it. The drawing order (diff highlight, then shape, then device name, then label) comes
 * from the inherited DrawLdCell.Draw.
 */
using Mileria.Taldero.Entity;
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawArgCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // Coordinates are in the unscaled 70 by 67 cell grid: the top edge is at y=14, the
            // bottom edge at y=52, and the right edge at x=69 joins them. SuffixDraw is not called
            // here, so this cell gets no left-edge connector line.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line, 0, 14, 69, 14, ""),
                new ImageParts(PartsKind.Line, 0, 52, 69, 52, ""),
                new ImageParts(PartsKind.Line, 69, 14, 69, 52, ""),
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }

        protected override void DrawDeviceName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                // The device name is placed in a box the cell's width wide and two font heights
                // tall. It is centred horizontally and aligned with TopThreeEight, where
                // DrawLdCell uses Top.
                float fontHeight = manager.GetFontHeight(graphics);
                var DrawSize = new System.Drawing.SizeF(element.Position.Width , fontHeight * 2);               
                manager.DrawText(graphics, element.DeviceName, element.Position, VerifyImageManager.DirectionVertical.TopThreeEight, VerifyImageManager.DirectionHorizontal.Middle, DrawSize, System.Drawing.Color.Black, System.Drawing.FontStyle.Regular);
            }
        }

        protected override void DrawLabelName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                // Uses the same box size and TopThreeEight alignment as DrawDeviceName. A null or
                // empty label draws nothing.
                float fontHeight = manager.GetFontHeight(graphics);
                var DrawSize = new System.Drawing.SizeF(element.Position.Width , fontHeight * 2);
                manager.DrawText(graphics, element.Label, element.Position, VerifyImageManager.DirectionVertical.TopThreeEight, VerifyImageManager.DirectionHorizontal.Middle, DrawSize, System.Drawing.Color.Black, System.Drawing.FontStyle.Regular);
            }
        }
    }
}
