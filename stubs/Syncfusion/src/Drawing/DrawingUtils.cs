// Stand-in for Syncfusion.Drawing's drawing helpers (Syncfusion Essential, not served by NuGet): an image
// drawn scaled into a rectangle, and the picture of a hosted control taken for printing. Only those.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    public static class DrawingUtils
    {
        /// <summary>Draws the image scaled into (x, y, width, height); nothing for a null image.</summary>
        public static void DrawImage(Graphics g, Image image, int x, int y, int width, int height)
        {
            if (g == null || image == null || width <= 0 || height <= 0) return;
            g.DrawImage(image, new Rectangle(x, y, width, height));
        }
    }

    public static class ActiveXSnapshot
    {
        /// <summary>A bitmap of what the control shows; null when the object is no Windows Forms control.</summary>
        public static Image TakeSnapshot(object control)
        {
            if (!(control is Control c) || c.Width <= 0 || c.Height <= 0) return null;
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }
    }
}
