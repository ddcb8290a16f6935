/*
 * Draws the trace graph's marks in code with System.Drawing instead of loading images. Each
 * property getter calls one of three private painters, which creates a new Bitmap on every read,
 * so each caller gets its own image. Triangle and Circle paint on 9x9 bitmaps and Guide on a 13x13
 * tab with a centred letter.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// The trace graph's marks (the images are not in the first commit, so they are drawn here):
    /// triangles and circles in the four trace colours, the guide line tabs A to D (plain and
    /// focused), the white scale triangles and the down arrow of the drop-down buttons.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every read of these properties paints a new bitmap, so read once and keep the result if
        /// it is drawn often.
        /// </summary>
        internal static Bitmap IDB_INTELLITRACE_TRI_BLUE => Triangle(Color.Blue, 0);
        internal static Bitmap IDB_INTELLITRACE_TRI_GREEN => Triangle(Color.Green, 0);
        internal static Bitmap IDB_INTELLITRACE_TRI_YELLOW => Triangle(Color.Yellow, 0);
        internal static Bitmap IDB_INTELLITRACE_TRI_RED => Triangle(Color.Red, 0);
        internal static Bitmap IDB_INTELLITRACE_CIR_BLUE => Circle(Color.Blue);
        internal static Bitmap IDB_INTELLITRACE_CIR_GREEN => Circle(Color.Green);
        internal static Bitmap IDB_INTELLITRACE_CIR_RED => Circle(Color.Red);
        internal static Bitmap IDB_INTELLITRACE_CIR_YELLOW => Circle(Color.Yellow);
        internal static Bitmap IDB_INTELLITRACE_GUIDEA => Guide("A", false);
        internal static Bitmap IDB_INTELLITRACE_GUIDEB => Guide("B", false);
        internal static Bitmap IDB_INTELLITRACE_GUIDEC => Guide("C", false);
        internal static Bitmap IDB_INTELLITRACE_GUIDED => Guide("D", false);
        /// <summary>
        /// The focused tabs differ from the plain ones only in the orange background that Guide
        /// paints in place of light gray.
        /// </summary>
        internal static Bitmap IDB_INTELLITRACE_GUIDEA_FOCUSED => Guide("A", true);
        internal static Bitmap IDB_INTELLITRACE_GUIDEB_FOCUSED => Guide("B", true);
        internal static Bitmap IDB_INTELLITRACE_GUIDEC_FOCUSED => Guide("C", true);
        internal static Bitmap IDB_INTELLITRACE_GUIDED_FOCUSED => Guide("D", true);
        internal static Bitmap IDB_INTELLITRACE_TRILEFT_WHITE => Triangle(Color.White, 1);
        /// <summary>
        /// Triangle only tests for kind 1, so kind 2 takes the else branch and gives the same
        /// downward shape as kind 0.
        /// </summary>
        internal static Bitmap IDB_INTELLITRACE_TRITOP_WHITE => Triangle(Color.White, 2);

        internal static Icon INTELLITRACE_DOWN_ARROW
        {
            get
            {
                // The bitmap is disposed before the getter returns, once GetHicon has made a
                // separate icon handle from it.
                using (Bitmap bitmap = Triangle(Color.Black, 2))
                {
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }

        /// <summary>A filled triangle pointing down (0), right (1, at the left edge) or down from the top (2).</summary>
        private static Bitmap Triangle(Color color, int kind)
        {
            Bitmap bitmap = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                // For kind 1 the flat edge runs down x = 0 and the tip is at (8, 4), pointing
                // right. Otherwise the flat edge runs along y = 1 and the tip is at (4, 8),
                // pointing down.
                Point[] points = kind == 1
                    ? new[] { new Point(0, 0), new Point(8, 4), new Point(0, 8) }
                    : new[] { new Point(0, 1), new Point(8, 1), new Point(4, 8) };
                g.FillPolygon(brush, points);
                // The gray outline is drawn after the fill, so it lies over the filled edge
                // pixels.
                g.DrawPolygon(Pens.Gray, points);
            }
            return bitmap;
        }

        private static Bitmap Circle(Color color)
        {
            Bitmap bitmap = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                // Only circles are anti-aliased, so the triangles keep hard edges.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(brush, 0, 0, 8, 8);
            }
            return bitmap;
        }

        private static Bitmap Guide(string name, bool focused)
        {
            Bitmap bitmap = new Bitmap(13, 13);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 6.5f, FontStyle.Bold, GraphicsUnit.Point))
            {
                g.Clear(focused ? Color.Orange : Color.LightGray);
                // A one-pixel pen on a 12-wide rectangle covers pixels 0 to 12, the whole 13-pixel
                // border.
                g.DrawRectangle(Pens.Black, 0, 0, 12, 12);
                StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(name, font, Brushes.Black, new RectangleF(0, 0, 13, 13), format);
            }
            return bitmap;
        }
    }
}
