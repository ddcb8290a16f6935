/*
 * Draws the left-edge connector, an unbroken horizontal line at y=39, and a vertical stroke at
 * x=34 from y=32 to y=46. Two short strokes meet at (34,46) to form an arrowhead at its lower end.
 * Text and diff handling come from DrawLdCell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawEgfCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts( PartsKind.Line,   0,  39, 69,  39, ""),
                new ImageParts( PartsKind.Line,  34,  32, 34,  46, ""),
                new ImageParts( PartsKind.Line,  28,  41, 34,  46, ""),
                new ImageParts( PartsKind.Line,  34,  46, 40,  41, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }
}
