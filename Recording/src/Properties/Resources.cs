namespace Recording.Properties
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Pictures of the recording setting screens: the message icons and the legend marks and
    /// timelines that explain the save period (drawn here).
    /// </summary>
    internal static class Resources
    {
        private static readonly Color SaveTargetColor = Color.FromArgb(0x99, 0xCC, 0xFF);
        private static readonly Color SaveExcludeColor = Color.FromArgb(0xDD, 0xDD, 0xDD);
        private static readonly Color TriggerColor = Color.FromArgb(0xE0, 0x40, 0x40);
        private static readonly Color StartColor = Color.FromArgb(0x30, 0xA0, 0x30);

        internal static Bitmap Information => SystemIcons.Information.ToBitmap();

        internal static Bitmap Warning => SystemIcons.Warning.ToBitmap();

        internal static Bitmap Tools => SystemIcons.Application.ToBitmap();

        /// <summary>凡例: the period that is saved.</summary>
        internal static Bitmap SaveTarget => Legend(g => g.FillRectangle(new SolidBrush(SaveTargetColor), 2, 4, 28, 8));

        /// <summary>凡例: the period that is not saved.</summary>
        internal static Bitmap SaveExclude => Legend(g => g.FillRectangle(new SolidBrush(SaveExcludeColor), 2, 4, 28, 8));

        /// <summary>凡例: the save trigger.</summary>
        internal static Bitmap FileSaveTrigger => Legend(g => Arrow(g, TriggerColor, 16));

        /// <summary>凡例: the recording trigger.</summary>
        internal static Bitmap RecordingTrigger => Legend(g => Arrow(g, StartColor, 16));

        /// <summary>凡例: the start of saving.</summary>
        internal static Bitmap SaveStart => Legend(g => g.FillPolygon(new SolidBrush(StartColor), new[] { new Point(10, 2), new Point(22, 8), new Point(10, 14) }));

        /// <summary>凡例: the times before / after the trigger and the delay.</summary>
        internal static Bitmap T1 => Legend(g => Span(g, "T1"));

        internal static Bitmap T2 => Legend(g => Span(g, "T2"));

        internal static Bitmap T3 => Legend(g => Span(g, "T3"));

        /// <summary>保存トリガ: saved before and after each save trigger.</summary>
        internal static Bitmap FileSaveTriggerOnly => Timeline(new[] { 0.3f, 0.7f }, TriggerColor, 0.15f, 0.2f);

        /// <summary>記録トリガ(自動保存あり): recorded from the recording trigger and saved at the end.</summary>
        internal static Bitmap RecordingTriggerAutoSave => Timeline(new[] { 0.25f }, StartColor, 0f, 0.6f);

        /// <summary>記録トリガ(自動保存なし): recorded from the recording trigger until a save trigger.</summary>
        internal static Bitmap RecordingTriggerNotAutoSave => Timeline(new[] { 0.25f, 0.75f }, StartColor, 0f, 0.5f);

        private static Bitmap Legend(System.Action<Graphics> draw)
        {
            var bitmap = new Bitmap(32, 16);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                draw(g);
            }
            return bitmap;
        }

        private static void Arrow(Graphics g, Color color, int x)
        {
            using (var pen = new Pen(color, 2) { EndCap = LineCap.ArrowAnchor })
            {
                g.DrawLine(pen, x, 15, x, 1);
            }
        }

        private static void Span(Graphics g, string text)
        {
            using (var pen = new Pen(Color.Black) { StartCap = LineCap.ArrowAnchor, EndCap = LineCap.ArrowAnchor })
            using (var font = new Font(FontFamily.GenericSansSerif, 6f))
            {
                g.DrawLine(pen, 1, 12, 30, 12);
                g.DrawString(text, font, Brushes.Black, 9, 0);
            }
        }

        /// <summary>A time axis with the saved spans around the given trigger points.</summary>
        private static Bitmap Timeline(float[] triggers, Color triggerColor, float before, float after)
        {
            var bitmap = new Bitmap(240, 60);
            using (var g = Graphics.FromImage(bitmap))
            using (var axis = new Pen(Color.Black))
            using (var saved = new SolidBrush(SaveTargetColor))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (var t in triggers)
                {
                    float x0 = (t - before) * 240, x1 = (t + after) * 240;
                    g.FillRectangle(saved, x0, 28, x1 - x0, 12);
                    Arrow(g, triggerColor, (int)(t * 240));
                }
                g.DrawLine(axis, 0, 45, 239, 45);
            }
            return bitmap;
        }
    }

    /// <summary>Icons of the recording setting screens.</summary>
    internal static class Icons
    {
        /// <summary>The folder icon of the recording setting tree.</summary>
        internal static Bitmap RecordingFolder
        {
            get
            {
                var bitmap = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(bitmap))
                using (var brush = new SolidBrush(Color.FromArgb(0xF0, 0xC8, 0x50)))
                {
                    g.FillRectangle(brush, 1, 3, 6, 3);
                    g.FillRectangle(brush, 1, 5, 14, 9);
                    g.DrawRectangle(Pens.DarkGoldenrod, 1, 5, 13, 8);
                }
                return bitmap;
            }
        }
    }
}
