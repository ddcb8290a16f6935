/*
 * Draws a statement cell as a filled box with one line of text. The diff result comes first, then
 * the box, then the first line of the HTML-decoded Statement. DrawNoteCell and DrawPistatementCell
 * override only the text step.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Drawing;
using System.Net;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawStatementCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawPartsImage(manager, graphics, element);
            DrawString(manager, graphics, element);
        }

        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            RectangleF posR = element.Position;
            posR.Width = posR.Width - 1f;
            posR.Height = posR.Height - 1f;
            // Unchanged elements get light cyan RGB(160, 255, 255) as the box's second colour.
            // Changed elements pass Color.Empty, so the box does not cover what DrawDiffResult
            // painted before it.
            if (element.DiffType == DiffType.None)
            {
                manager.DrawRect(graphics, posR, Color.Black, Color.FromArgb(160, 255, 255), 0.1f);
            }
            else
            {
                manager.DrawRect(graphics, posR, Color.Black, Color.Empty, 0.1f);
            }
        }

        protected virtual void DrawString(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Statement))
            {
                var lines = WebUtility.HtmlDecode(element.Statement).Split(LineSeparator, StringSplitOptions.None);
                var size = new SizeF(element.Position.Width, element.Position.Height);
                // Width is trimmed by 30 × Scale when the diff symbol is drawn. Only lines[0] is
                // passed on, so a multi-line statement shows just its first line.
                if (element.DiffType != DiffType.None && IsDrawDiffSymbol)
                {
                    size.Width -= 30f * manager.Scale;
                }
                manager.DrawText(graphics, lines[0], element.Position, VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
            }
        }
    }
}
