// The monitor registration dialog's button images (add: right arrow, remove: left arrow), which the
// first commit names but does not ship: drawn here as plain arrows.
using System.Drawing;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning.Impl.Properties
{
    internal static class Resources
    {
        internal static Bitmap Left { get { return Arrow(false); } }

        internal static Bitmap Right { get { return Arrow(true); } }

        private static Bitmap Arrow(bool right)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Point[] pts = right
                    ? new[] { new Point(4, 2), new Point(12, 8), new Point(4, 14) }
                    : new[] { new Point(12, 2), new Point(4, 8), new Point(12, 14) };
                g.FillPolygon(Brushes.Black, pts);
            }
            return bmp;
        }
    }
}
