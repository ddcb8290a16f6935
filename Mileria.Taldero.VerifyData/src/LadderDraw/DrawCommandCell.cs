/*
 * Renders a command cell in three steps: the diff highlight, then a boxed shape, then the decoded
 * command text. This class draws no device name or label.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawCommandCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            this.DrawDiffResult(manager, graphics, element);
            this.DrawPartsImage(manager, graphics, element);
            this.DrawCommnadName(manager, graphics, element);
        }

        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            // The rectangle is listed first so the border lines at y=14, y=52 and x=0 are painted
            // over it. The right side at x=69 gets no line.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Rect, 0    , 14, 69, 52, ""),
                new ImageParts(PartsKind.Line, 0    , 14, 69, 14, ""),
                new ImageParts(PartsKind.Line, 0    , 52, 69, 52, ""),
                new ImageParts(PartsKind.Line, 0    , 14, 0 , 52, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }

        protected virtual void DrawCommnadName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Command))
            {
                // The command is HTML-decoded, then placed in a box the cell's width wide and two
                // font heights tall. The box is aligned with TopThreeEight and centred
                // horizontally. A null or empty command draws nothing.
                string text = System.Net.WebUtility.HtmlDecode(element.Command);
                float fontHeight = manager.GetFontHeight(graphics);
                var DrawSize = new System.Drawing.SizeF(element.Position.Width, fontHeight * 2);
                manager.DrawText(graphics, text, element.Position, VerifyImageManager.DirectionVertical.TopThreeEight, VerifyImageManager.DirectionHorizontal.Middle, DrawSize, System.Drawing.Color.Black, System.Drawing.FontStyle.Regular);
            }
        }
    }
}
