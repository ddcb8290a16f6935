// The dialog's pictures (machine layouts, gear types, the arrow) are not in the first commit:
// each is a plain drawing of its name, made once.
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog.Properties
{
    /// <summary>
    /// Each property returns a bitmap drawn on first request and kept by name, so every later call
    /// gets the same Bitmap object; disposing it would break later callers.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Keyed by name only, so the size given on the first request for a name is the one every
        /// later request gets.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> s_images = new Dictionary<string, Bitmap>();

        private static Bitmap Picture(string name, int width = 160, int height = 90)
        {
            // The lookup and the Add run under one lock, so two threads cannot both draw a name
            // and then fail on a duplicate Add.
            lock (s_images)
            {
                Bitmap bmp;
                if (!s_images.TryGetValue(name, out bmp))
                {
                    bmp = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                    {
                        g.Clear(Color.White);
                        // The border ends at Width-1 and Height-1 so it stays inside the bitmap;
                        // at 160 by 90 it spans pixels 0 to 159 and 0 to 89.
                        g.DrawRectangle(Pens.Gray, 0, 0, bmp.Width - 1, bmp.Height - 1);
                        // Long names are clipped at the bitmap edge.
                        g.DrawString(name, font, Brushes.Black, 6f, 6f);
                    }
                    s_images.Add(name, bmp);
                }
                return bmp;
            }
        }

        internal static Bitmap ARROW { get { return Picture("ARROW", 32, 43); } }  // the size the dialog lays it out at
        /// <summary>
        /// This and every property below use the default 160 by 90 size.
        /// </summary>
        internal static Bitmap CART { get { return Picture("CART"); } }
        internal static Bitmap CONVEYOR { get { return Picture("CONVEYOR"); } }
        internal static Bitmap GENSOKU_DIAM { get { return Picture("GENSOKU_DIAM"); } }
        internal static Bitmap GENSOKU_GEAR { get { return Picture("GENSOKU_GEAR"); } }
        internal static Bitmap LIFT { get { return Picture("LIFT"); } }
        internal static Bitmap LINEAR_SERVO { get { return Picture("LINEAR_SERVO"); } }
        internal static Bitmap OTHER_S { get { return Picture("OTHER_S"); } }
        internal static Bitmap RACK_PINION { get { return Picture("RACK_PINION"); } }
        internal static Bitmap ROLLFEED { get { return Picture("ROLLFEED"); } }
        internal static Bitmap R_TABLE { get { return Picture("R_TABLE"); } }
        internal static Bitmap SCREW_H { get { return Picture("SCREW_H"); } }
        internal static Bitmap SCREW_V { get { return Picture("SCREW_V"); } }
    }
}
