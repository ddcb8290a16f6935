/*
 * Draws a plain horizontal rung segment across the full cell width, after the diff result.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawHlineCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawPartsImage(manager, graphics, element);
        }

        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);
            var list = new List<ImageParts>();
            var item = new ImageParts(PartsKind.Line, 0, 39, 69, 39, "");
            // A cell whose original height is exactly 40 gets the line at mid-height, 40 / 2 = 20;
            // any other height keeps the line at y 39.
            if (element.OriginalPosition.Height == 40)
            {
                item.StartY = element.OriginalPosition.Height / 2;
                item.EndY = element.OriginalPosition.Height / 2;
            }
            list.Add(item);
            PartsDraw(manager, graphics, element, list);
        }
    }
}
