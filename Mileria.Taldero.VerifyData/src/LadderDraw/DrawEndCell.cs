/*
 * Draws the END cell: a bracket pair joined to the rung by horizontal stubs, with the text END
 * between the brackets.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawEndCell : DrawLdCell
    {
        /// <summary>
        /// The brackets are vertical strokes at x 14 and x 54 spanning y 34 to 44, each with
        /// two-unit ticks turned inward. The END text is placed at x 18, y 39. SuffixDraw is not
        /// called here.
        /// </summary>
        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            var list = new List<ImageParts>();
            list.Add(new ImageParts(PartsKind.Line, 0, 39, 14, 39, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 34, 14, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 34, 16, 34, ""));
            list.Add(new ImageParts(PartsKind.Line, 14, 44, 16, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 52, 34, 54, 34, ""));
            list.Add(new ImageParts(PartsKind.Line, 52, 44, 54, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 54, 34, 54, 44, ""));
            list.Add(new ImageParts(PartsKind.Line, 54, 39, 69, 39, ""));
            list.Add(new ImageParts(PartsKind.Text, 18, 39, 0, 0, "END"));
            PartsDraw(manager, graphics, element, list);
        }
        /// <summary>
        /// Left empty so that no device name is drawn for this cell.
        /// </summary>
        protected override void DrawDeviceName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            //nop
        }
    }
}
