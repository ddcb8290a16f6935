/*
 * Draws the left-edge connector and a horizontal line at y=39 broken between x=27 and x=41. A
 * 14-unit circle centred at (34,39) fills that gap. Text and diff handling come from DrawLdCell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawCoilCell : DrawLdCell
    {       
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,    0 + 0, 39, 27 + 0, 39, ""),
                new ImageParts(PartsKind.Line,   41 + 0, 39, 69, 39, ""),
                new ImageParts(PartsKind.Ellipse, 27 + 0, 32, 41 + 0, 46, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }
}
