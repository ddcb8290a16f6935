/*
 * Draws the left-edge connector, a full horizontal line at y=39, and a slash from (24,46) up to
 * (44,32) across it. DrawDeviceName is overridden to draw nothing, so only the label from
 * DrawLdCell.DrawLabelName appears.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawInvCell : DrawLdCell
    {
        protected override void DrawPartsImage(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            SuffixDraw(manager, graphics, element);

            var partsInfo = new List<ImageParts>{
                new ImageParts(PartsKind.Line,   0,  39, 69,  39, ""),
                new ImageParts(PartsKind.Line,  24,  46, 44,  32, "")
            };
            this.PartsDraw(manager, graphics, element, partsInfo);
        }

        protected override void DrawDeviceName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, IHtmlElement element)
        {
            // 表示しない。
        }
    }
}
