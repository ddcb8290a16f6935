/*
 * Draws a note as a statement-style box holding only the first line of the HTML-decoded Note text.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Drawing;
using System.Net;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawNoteCell : DrawStatementCell
    {
        protected override void DrawString(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Note))
            {
                var lines = WebUtility.HtmlDecode(element.Note).Split(LineSeparator, StringSplitOptions.None);
                var size = new SizeF(element.Position.Width, element.Position.Height);
                // When a diff symbol is shown, the text box loses 30 × Scale of width; for
                // example, 200 − 30 = 170 at Scale 1.
                if (element.DiffType != DiffType.None && IsDrawDiffSymbol)
                {
                    size.Width -= 30f * manager.Scale;
                }
                manager.DrawText(graphics, lines[0], element.Position, VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
            }
        }
    }
}
