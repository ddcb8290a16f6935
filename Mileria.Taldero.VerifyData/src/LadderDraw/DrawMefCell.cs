/*
 * Draws the DrawEgfCell shape and label; an empty override drops the device name.
 */
namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawMefCell : DrawEgfCell
    {
        // devicename は表示しない。
        protected override void DrawDeviceName(LadderVerifyImageManager manager, System.Drawing.Graphics graphics, Ladder.IF.IHtmlElement element)
        {
        }
    }
}
