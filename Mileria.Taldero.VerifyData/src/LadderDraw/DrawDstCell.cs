/*
 * Draws a ladder cell as an arrow. Draw runs three steps in order: the diff result, then the arrow
 * lines, then the element's operator text, so each step paints over the one before.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawDstCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawPartsImage(manager, graphics, element);
            DrawOperatorName(manager, graphics, element);
        }


        /// <summary>
        /// Two horizontal stubs sit on y 39 at each edge. Two diagonals start at x 62 (y 32 and y
        /// 46) and meet at x 69, y 39, forming an arrowhead at the right end of the right stub.
        /// </summary>
        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);
            var list = new List<ImageParts>();
            list.Add(new ImageParts(PartsKind.Line, 0, 39, 10, 39, ""));
            list.Add(new ImageParts(PartsKind.Line, 58, 39, 69, 39, ""));
            list.Add(new ImageParts(PartsKind.Line, 62, 32, 69, 39, ""));
            list.Add(new ImageParts(PartsKind.Line, 62, 46, 69, 39, ""));
            PartsDraw(manager, graphics, element, list);
        }

        /// <summary>
        /// Skipped when Operator is null or empty; otherwise the text is centred horizontally at
        /// the TopFiveEight anchor.
        /// </summary>
        protected virtual void DrawOperatorName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Operator))
            {
                manager.DrawText(graphics, element.Operator, element.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, Color.Black, FontStyle.Regular);
            }
        }
    }
}
