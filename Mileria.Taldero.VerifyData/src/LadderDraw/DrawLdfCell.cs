/*
 * Five variants reuse DrawLdCell's broken line and two bars by calling base.DrawPartsImage first,
 * then add strokes between the bars. DrawLdfCell adds a downward arrowhead, DrawLdpCell an upward
 * one, and DrawLdiCell a slash. DrawLdfiCell and DrawLdpiCell add the slash on top of their
 * parent's arrow. Only the first base call reaches SuffixDraw, so the left connector is drawn
 * once. Text and diff handling come unchanged from DrawLdCell.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawLdfCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            base.DrawPartsImage(manager, graphics, element);

            // A vertical stroke at x=34 runs from y=32 to y=46. Two strokes meet at (34,46) to
            // form an arrowhead at its lower end, since y grows downward.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  34+0, 32, 34+0, 46, ""),
                new ImageParts(PartsKind.Line,  28+0, 41, 34+0, 46, ""),
                new ImageParts(PartsKind.Line,  34+0, 46, 40+0, 41, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }

    internal class DrawLdfiCell : DrawLdfCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            base.DrawPartsImage(manager, graphics, element);

            // A slash from (24,46) up to (44,32) crosses both bars and the arrow.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  24+0, 46, 44+0, 32, ""),
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }

    internal class DrawLdiCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            base.DrawPartsImage(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  24+0, 46, 44+0, 32, ""),
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }

    internal class DrawLdpCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            base.DrawPartsImage(manager, graphics, element);

            // This is the same stroke as in DrawLdfCell, but the arrowhead strokes meet at
            // (34,32), its upper end.
            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  34+0 , 32, 34+0, 46, ""),
                new ImageParts(PartsKind.Line,  28+0 , 38, 34+0, 32, ""),
                new ImageParts(PartsKind.Line,  34+0 , 32, 40+0, 38, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }

    internal class DrawLdpiCell : DrawLdpCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            base.DrawPartsImage(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,  24+0 , 46, 44+0, 32, ""),
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }
    }
}
