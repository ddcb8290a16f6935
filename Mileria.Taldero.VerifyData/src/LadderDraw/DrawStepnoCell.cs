/*
 * Draws a step number in parentheses, right aligned, choosing the vertical anchor from the cell's
 * original height.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawStepnoCell : DrawBaseCell
    {
        /// <summary>
        /// Original heights up to this value use the Top anchor; taller cells use TopFiveEight.
        /// </summary>
        static readonly int StatementRowHeight = 16;
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawStepNumber(manager, graphics, element);
        }

        protected virtual void DrawStepNumber(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.StepNo))
            {
                var s = element.StepNo;
                if (!string.IsNullOrEmpty(s))
                {
                    // For example, StepNo 12 becomes (12). With an original height of 16 it is
                    // drawn at Top; with 80 it is drawn at TopFiveEight.
                    s = "(" + s + ")";
                    if (StatementRowHeight < element.OriginalPosition.Height)
                    {
                        manager.DrawText(graphics, s, element.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Right, Color.Black);
                    }
                    else
                    {
                        manager.DrawText(graphics, s, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Right, Color.Black);
                    }
                }
            }
        }
    }
}
