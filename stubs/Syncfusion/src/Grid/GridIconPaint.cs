// Stand-in for Syncfusion.Windows.Forms.Grid.GridIconPaint (Syncfusion Essential Grid): paints a small
// bitmap icon centred in a button, recoloured to the given colour. Only the members called.
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridIconPaint
    {
        public GridIconPaint(string resourceNamespace, Assembly assembly) { ResourceNamespace = resourceNamespace; Assembly = assembly; }

        public string ResourceNamespace { get; }
        public Assembly Assembly { get; }

        /// <summary>Draws the icon centred in bounds, moved by offset, its black pixels in textColor.</summary>
        public void PaintIcon(Graphics g, Rectangle bounds, Point offset, Bitmap icon, Color textColor)
        {
            if (icon == null) return;
            int x = bounds.X + (bounds.Width - icon.Width) / 2 + offset.X;
            int y = bounds.Y + (bounds.Height - icon.Height) / 2 + offset.Y;
            using (var attr = new ImageAttributes())
            {
                attr.SetRemapTable(new[] { new ColorMap { OldColor = Color.Black, NewColor = textColor } });
                g.DrawImage(icon, new Rectangle(x, y, icon.Width, icon.Height), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, attr);
            }
        }
    }
}
