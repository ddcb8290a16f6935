// Measures the pixel size a text takes when drawn in a font (the width the LD/FBD converters
// size variable boxes from).
namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter.Tools
{
    public static class TextRenderer
    {
        public static Size2DFloat MeasureText(string text, Font font)
        {
            using (System.Drawing.Font drawingFont = new System.Drawing.Font(font.Name, (float)font.Size))
            {
                System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(text ?? string.Empty, drawingFont);
                return new Size2DFloat(size.Width, size.Height);
            }
        }
    }
}
