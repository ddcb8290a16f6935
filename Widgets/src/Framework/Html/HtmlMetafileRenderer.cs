/*
 * Builds an HtmlRenderer from an HTML string, font, brush and width, lays it out once, and draws
 * vertical slices of it into EMF metafiles. SetContent must run before ContentHeight, ContentWidth
 * or RenderToImage, since they all read the cached box. Sizes arrive in points and become 96-DPI
 * pixels by multiplying by 96/72. RenderToImage uses GetMinTop to raise each slice's bottom so
 * that leaf boxes crossing the cut are not split.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Widgets.Framework;

namespace Framework.Html
{
    internal class HtmlMetafileRenderer
    {
        #region fields
        private string m_text;
        private Font m_font;
        private Brush m_brush;
        private float m_width;
        private HtmlRenderer m_box;
        #endregion

        #region members
        /// <summary>
        /// Read only when SetContent rebuilds the box, so changing it alone does not affect content
        /// already built.
        /// </summary>
        internal bool LayoutPending
        {
            set { m_layoutPending = value; }
            get { return m_layoutPending; }
        }
        private bool m_layoutPending;

		public void SetContent(string html, Font font, Brush brush, float width)
		{
            bool renew = m_box == null 
                || html != m_text 
                || font != m_font 
                || width != m_width;
            // Brushes are compared by reference, and a null brush never forces a rebuild on its
            // own, so passing null keeps the earlier colors when nothing else changed.
            renew |= brush != null && !Object.ReferenceEquals(brush, m_brush);

			if (renew)
			{
				m_text = html;
                m_brush = brush;
                this.m_font = font;
				this.m_width = width;

                CellStyle parentStyle = GetStyle(font, brush);

                m_box = new HtmlRenderer(parentStyle, html, m_layoutPending);
                // Points to pixels, rounded: a width of 72 becomes 96 and 100 becomes 133.
                if (width > 0)
                    m_box.SetWidth((int)(width * 96f / 72f + 0.5f));
                // run one layout pass for measure and fit
                using (Bitmap bitmap = new Bitmap(5, 5))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    ((LayoutBox)m_box).LayoutPass(graphics);
			}
		}

        /// <summary>
        /// ContentHeight returns the box Height and ContentWidth returns the box Width.
        /// </summary>
        public float ContentHeight { get { return m_box.Height; } }
        public float ContentWidth { get { return m_box.Width; } }

        public Image RenderToImage(RectangleF rect, int top, out int maxTop)
        {
            Size preferredSize = new Size((int)(rect.Width * 96f / 72 + 0.5f), (int)(rect.Height * 96f / 72 + 0.5f));
            Metafile metafile = null;

            Rectangle matrix = new Rectangle(0, 0, preferredSize.Width, preferredSize.Height);

            using (Bitmap bitmap = new Bitmap(5, 5))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                maxTop = top + preferredSize.Height;
                int test = GetMinTop(this.m_box, maxTop);
                // A higher cut is accepted only while it stays below top, since otherwise the
                // slice would be empty. Example: top 0 and a 225-point rect give maxTop 300; a
                // text box spanning 290 to 310 pulls maxTop and the height down to 290.
                if (test > top)
                {
                    maxTop = test;
                    preferredSize.Height = maxTop - top;
                }

                matrix.Height = maxTop - matrix.Top - top;
                // The device context must be released, which happens only after drawing into the
                // metafile has finished.
                IntPtr hdc = graphics.GetHdc();
                metafile = new Metafile(hdc, matrix, MetafileFrameUnit.Pixel, EmfType.EmfOnly);
                using (Graphics g = Graphics.FromImage(metafile))
                {
                    g.IntersectClip(matrix);
                    // Offsetting the origin by -top shifts the content up so the part starting at
                    // top lands at zero.
                    Rectangle renderRect = new Rectangle(0, -top, preferredSize.Width, preferredSize.Height + top);
                    m_box.Draw(g, renderRect);
                }

                graphics.ReleaseHdc(hdc);
            }
            return metafile;
        }
        // minimum top that vertially centers any TextBoxes when we split image
        private int GetMinTop(LayoutBox box, int minTop)
        {
            if (box != null)
            {
                if (box.IsContainer)
                {
                    foreach (LayoutBox child in box.Children)
                        minTop = System.Math.Min(minTop, GetMinTop(child, minTop));
                }
                else
                {
                    Rectangle paddedBox = box.GetPaddedBox(null);
                    // Only a leaf whose padded box straddles the cut moves it up to that box's
                    // top; boxes wholly above or below leave it alone.
                    if (paddedBox.Top < minTop && paddedBox.Bottom > minTop)
	                    minTop = System.Math.Min(minTop, paddedBox.Top);
                }
            }

            return minTop;
        }

        private CellStyle GetStyle(Font font, Brush brush)
        {
            CellStyle style = new CellStyle();

            style.Font = font;
            style.Color = brush;
            style.TextDecoration = false;
            return style;
        }

        #endregion
    }
}
