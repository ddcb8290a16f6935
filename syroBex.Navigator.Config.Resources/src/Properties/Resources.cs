using System.Collections.Generic;
using System.Drawing;

namespace syroBex.Navigator.Config.Resources.Properties
{
    /// <summary>
    /// Images of the network navigator's unit configuration: the project-assign marks drawn on a
    /// unit (odd numbers: a project can be assigned; even numbers: it cannot). Each image is made
    /// once and shared.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<int, Bitmap> s_Images = new Dictionary<int, Bitmap>();

        public static Bitmap ID_0001 { get { return GetImage(1); } }
        public static Bitmap ID_0002 { get { return GetImage(2); } }
        public static Bitmap ID_0003 { get { return GetImage(3); } }
        public static Bitmap ID_0004 { get { return GetImage(4); } }
        public static Bitmap ID_0005 { get { return GetImage(5); } }
        public static Bitmap ID_0006 { get { return GetImage(6); } }
        public static Bitmap ID_0007 { get { return GetImage(7); } }
        public static Bitmap ID_0008 { get { return GetImage(8); } }
        public static Bitmap ID_0009 { get { return GetImage(9); } }
        public static Bitmap ID_0010 { get { return GetImage(10); } }

        private static Bitmap GetImage(int id)
        {
            lock (s_Images)
            {
                Bitmap image;
                if (!s_Images.TryGetValue(id, out image))
                {
                    // Sizes grow with the pair number so that each series' mark differs.
                    int size = 12 + ((id - 1) / 2) * 2;
                    image = new Bitmap(size, size);
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.Transparent);
                        bool assignable = (id % 2) == 1;
                        g.FillRectangle(assignable ? Brushes.SteelBlue : Brushes.LightGray, 1, 1, size - 3, size - 3);
                        g.DrawRectangle(Pens.Black, 1, 1, size - 3, size - 3);
                        if (!assignable)
                        {
                            g.DrawLine(Pens.Red, 2, 2, size - 3, size - 3);
                            g.DrawLine(Pens.Red, size - 3, 2, 2, size - 3);
                        }
                    }
                    s_Images[id] = image;
                }
                return image;
            }
        }
    }
}
