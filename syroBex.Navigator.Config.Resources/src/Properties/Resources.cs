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

        /// <summary>Culture the texts are read in.</summary>
        public static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>The navigator's text resources (Resources.resx): the unit catalogue tables.</summary>
        public static System.Resources.ResourceManager ResourceManager { get; } =
            new System.Resources.ResourceManager("syroBex.Navigator.Config.Resources.Properties.Resources", typeof(Resources).Assembly);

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

        // Network base images by number of lines (2 to 5 lines): CC-Link (6100x) and CC-Link IE TSN (6200x).
        public static Bitmap ID_61002 { get { return GetLinesImage(61002); } }
        public static Bitmap ID_61003 { get { return GetLinesImage(61003); } }
        public static Bitmap ID_61004 { get { return GetLinesImage(61004); } }
        public static Bitmap ID_61005 { get { return GetLinesImage(61005); } }
        public static Bitmap ID_62002 { get { return GetLinesImage(62002); } }
        public static Bitmap ID_62003 { get { return GetLinesImage(62003); } }
        public static Bitmap ID_62004 { get { return GetLinesImage(62004); } }
        public static Bitmap ID_62005 { get { return GetLinesImage(62005); } }

        /// <summary>The copy cursor shown while nodes are dragged with Ctrl: an arrow with a plus (a .cur file).</summary>
        public static byte[] copy
        {
            get { return MakeCopyCursor(); }
        }

        /// <summary>A bar with as many line stubs as the id's last digit.</summary>
        private static Bitmap GetLinesImage(int id)
        {
            lock (s_Images)
            {
                Bitmap image;
                if (!s_Images.TryGetValue(id, out image))
                {
                    int lines = id % 10;
                    image = new Bitmap(16 * lines, 24);
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.Transparent);
                        Pen pen = id / 1000 == 62 ? Pens.DarkGreen : Pens.DarkOrange;
                        g.DrawLine(pen, 0, 4, image.Width - 1, 4);
                        for (int i = 0; i < lines; i++)
                        {
                            g.DrawLine(pen, 8 + i * 16, 4, 8 + i * 16, 23);
                        }
                    }
                    s_Images[id] = image;
                }
                return image;
            }
        }

        private static byte[] MakeCopyCursor()
        {
            const int size = 32;
            byte[] xor = new byte[size * size / 8];
            byte[] and = new byte[size * size / 8];
            for (int i = 0; i < and.Length; i++)
            {
                and[i] = 0xFF;
            }
            // Rows are stored bottom-up; a set AND bit is transparent, a set XOR bit on a clear AND bit is white.
            System.Action<int, int, bool> set = (x, y, white) =>
            {
                int row = size - 1 - y;
                int index = row * (size / 8) + x / 8;
                byte bit = (byte)(0x80 >> (x % 8));
                and[index] &= (byte)~bit;
                if (white)
                {
                    xor[index] |= bit;
                }
            };
            for (int y = 0; y < 16; y++)
            {
                for (int x = 0; x <= y / 2 + 1 && x < 10; x++)
                {
                    set(x, y, x != 0 && x != y / 2 + 1 && y != 15);
                }
            }
            for (int k = 18; k <= 28; k++)
            {
                set(k, 23, false);
                set(23, k, false);
            }
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(ms);
            int imageSize = 40 + 8 + xor.Length + and.Length;
            w.Write((short)0); w.Write((short)2); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)2); w.Write((byte)0);
            w.Write((short)0); w.Write((short)0); w.Write(imageSize); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)1);
            w.Write(0); w.Write(xor.Length + and.Length); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(0); w.Write(0x00FFFFFF);
            w.Write(xor);
            w.Write(and);
            w.Flush();
            return ms.ToArray();
        }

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
