/*
 * Draws the statement box with the first line of the element's Note text, decoded the same way as
 * in DrawNoteCell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Drawing;
using System.Net;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawPistatementCell : DrawStatementCell
    {
        protected override void DrawString(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Note))
            {
                // Split keeps empty entries, so lines[0] always exists for a non-empty Note; any
                // later lines are not drawn.
                var lines = WebUtility.HtmlDecode(element.Note).Split(LineSeparator, StringSplitOptions.None);
                var size = new SizeF(element.Position.Width, element.Position.Height);
                if (element.DiffType != DiffType.None && IsDrawDiffSymbol)
                {
                    size.Width -= 30f * manager.Scale;
                }
                manager.DrawText(graphics, lines[0], element.Position, VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
            }
        }
    }
}
