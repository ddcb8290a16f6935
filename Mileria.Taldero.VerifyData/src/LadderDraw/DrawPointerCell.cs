/*
 * Draws a cell with no graphic: only the diff result, followed by the device name and label text.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawPointerCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            DrawDiffResult(manager, graphics, element);
            // The device name is drawn before the label, so where the two overlap the label is
            // painted last.
            DrawDeviceName(manager, graphics, element);
            DrawLabelName(manager, graphics, element);
        }
        /// <summary>
        /// Centred in a box as wide as the cell and two font heights tall, anchored at
        /// TopFiveEight.
        /// </summary>
        protected override void DrawDeviceName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.DeviceName))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.DeviceName, element.Position, VerifyImageManager.DirectionVertical.TopFiveEight, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
        /// <summary>
        /// Uses the same box as the device name but the Top anchor, so the two texts take different
        /// vertical anchors when both are set.
        /// </summary>
        protected override void DrawLabelName(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            if (!string.IsNullOrEmpty(element.Label))
            {
                var height = manager.GetFontHeight(graphics);
                var size = new SizeF(element.Position.Width, height * 2);
                manager.DrawText(graphics, element.Label, element.Position, VerifyImageManager.DirectionVertical.Top, VerifyImageManager.DirectionHorizontal.Middle, size, Color.Black);
            }
        }
    }
}
