// Measures the pixel size a text takes when drawn in a font (the width the LD/FBD converters
// size variable boxes from). Measured through GDI+ on a bitmap, so no display is needed.
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools
{
    public static class TextRenderer
    {
        public static Size2DFloat MeasureText(string text, Font font)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            using (System.Drawing.Font drawingFont = new System.Drawing.Font(font.Name, (float)font.Size))
            {
                System.Drawing.SizeF size = graphics.MeasureString(text ?? string.Empty, drawingFont);
                return new Size2DFloat(size.Width, size.Height);
            }
        }
    }
}
