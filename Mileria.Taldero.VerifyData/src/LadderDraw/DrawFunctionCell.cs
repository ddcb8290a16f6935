/*
 * Draws a function cell with the same box, header band and argument labels as
 * DrawFunctionblockCell. In place of the block's title label and type, it writes FunTitleType at
 * the top.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawFunctionCell : DrawFunctionblockCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawTitleHeader(manager, graphics, element);
            DrawRoundRectangle(manager, graphics, element);
            DrawFunTitleType(manager, graphics, element);
            DrawFbFunArgument(manager, graphics, element);
        }

        /// <summary>
        /// The text is centred in a box one font height tall and as wide as the cell; nothing is
        /// drawn when FunTitleType is null or empty.
        /// </summary>
        protected void DrawFunTitleType(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.FunTitleType))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height);
                manager.DrawText(graphics, element.FunTitleType, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
    }
}
