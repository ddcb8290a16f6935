/*
 * Draws the left-edge connector, an unbroken horizontal line at y=39, and a vertical stroke at
 * x=34 from y=32 to y=46. Two short strokes meet at (34,32) to form an arrowhead at its upper end.
 * Text and diff handling come from DrawLdCell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawEgpCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,   0,  39, 69,  39, ""),
                new ImageParts(PartsKind.Line,  34,  32, 34,  46, ""),
                new ImageParts(PartsKind.Line,  28,  38, 34,  32, ""),
                new ImageParts(PartsKind.Line,  34,  32, 40,  38, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }
}
