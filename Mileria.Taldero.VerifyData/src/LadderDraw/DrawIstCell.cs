/*
 * Draws an IST cell as the outline box, with its source text listed line by line from the top and
 * no header band or argument labels.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Drawing;
using System.Net;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawIstCell : DrawFunctionblockCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            DrawRoundRectangle(manager, graphics, element);
            DrawCode(manager, graphics, element);
        }

        protected void DrawCode(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.IstSource))
            {
                // The source is HTML-decoded, tabs become four spaces, and the text is split on
                // LineSeparator keeping empty entries, so blank lines still take up a row.
                var sourceCodes = WebUtility.HtmlDecode(element.IstSource).Replace("\t", "    ").Split(LineSeparator, StringSplitOptions.None);
                int index = 0;
                float fontHeight = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, fontHeight);
                bool overflow = false;
                foreach (var orig in sourceCodes)
                {
                    var text = orig;
                    index++;
                    // A row is replaced once the next row would no longer fit. With Height 100 and
                    // fontHeight 20, rows 1 to 3 print, and row 4 (100 ≤ 20 × 5) shows … at Y +
                    // 60; the loop then stops.
                    if (element.Position.Height <= fontHeight * (index + 1))
                    {
                        overflow = true;
                    }
                    if (overflow)
                    {
                        text = OvertypeSymbol;
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        var posR = new RectangleF(element.Position.X, element.Position.Y + (fontHeight * (index - 1)), element.Position.Width, fontHeight);
                        manager.DrawText(graphics, text, posR, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Left, size, Color.Black);
                    }
                    if (overflow)
                    {
                        break;
                    }
                }
            }
        }
    }
}
