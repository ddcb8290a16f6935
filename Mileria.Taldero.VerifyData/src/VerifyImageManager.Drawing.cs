/*
 * Turns drawing requests given in content coordinates into GDI+ calls on the bitmap of one view.
 * CreateViewRect must run first for each view, because it stores the origin that ToView subtracts
 * from every point. Rectangles get their position shifted and only their size scaled by BaseScale.
 * Pens and fonts grow with both the diff manager's zoom (Scale) and BaseScale, so callers give
 * line widths and text sizes at 100 %. All text placement goes through DrawTextInRect, which
 * measures the text, shrinks the font to fit a band and aligns the text inside the target
 * rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// Drawing of the image views (ladder, FBD, SFC): the parts draw in content coordinates (positions
    /// already zoomed by the diff manager's Scale); these members place them in the bitmap of the
    /// view being drawn. A view's bitmap shows the page from its scroll origin (drawArea.X/Y, page
    /// pixels); the page holds DrawOffset, the view margin and the fixed header before the content,
    /// so a content point p lands at p * BaseScale - viewOrigin, viewOrigin being what
    /// CreateViewRect returns (the hit tests of the image managers invert the same sum).
    /// </summary>
    public abstract partial class VerifyImageManager
    {
        /// <summary>文字の縦位置（領域の上端、3/8、中央、5/8、下端）</summary>
        public enum DirectionVertical
        {
            /// <summary>
            /// Top and Bottom keep the whole area as the band and pin the text to that edge. Middle
            /// and the eighths use a band one text line high, centred on that fraction of the
            /// area's height.
            /// </summary>
            Top,
            TopThreeEight,
            Middle,
            TopFiveEight,
            Bottom,
        }

        /// <summary>文字の横位置</summary>
        public enum DirectionHorizontal
        {
            /// <summary>
            /// Sets the string alignment inside the band and, when the band is narrower than the
            /// area, where the band itself sits.
            /// </summary>
            Left,
            Middle,
            Right,
        }

        /// <summary>Font size of the drawn texts at 100 %, in pixels.</summary>
        private const float BaseFontPixel = 9f;

        /// <summary>Content coordinate of the top-left pixel of the view being drawn (CreateViewRect).</summary>
        private PointF viewOrigin;

        /// <summary>上側（照合元）の表示範囲（ページ上の位置と大きさ）</summary>
        public RectangleF SrcViewRect { get; set; }

        /// <summary>下側（照合先）の表示範囲</summary>
        public RectangleF DstViewRect { get; set; }

        /// <summary>表示倍率（差分管理の Scale ％を 1.0 = 100 % にしたもの）</summary>
        public float Scale
        {
            // A null diff manager means 100 %; otherwise a percentage such as 150 gives 1.5.
            get { return this.DiffManager == null ? 1f : this.DiffManager.Scale / 100f; }
        }

        /// <summary>ページ上の描画開始位置</summary>
        public PointF DrawOffset
        {
            // Built from the frame position fixed in the constructor, so it does not follow
            // scrolling or zoom.
            get { return new PointF(this.FrameLeftPoint, this.FrameTopPoint); }
        }

        /// <summary>固定ヘッダー（スクロールしない列見出しなど）の 100 % の大きさ。無い種類は 0。</summary>
        protected virtual Size BaseFixedHeaderSize
        {
            // Kinds without a fixed header keep zero, so CreateViewRect and CreateImageRect add
            // nothing for it.
            get { return Size.Empty; }
        }

        /// <summary>固定ヘッダーの幅（表示倍率込み）</summary>
        public float FixedHeaderWidth
        {
            get { return this.BaseFixedHeaderSize.Width * this.Scale; }
        }

        /// <summary>固定ヘッダーの高さ（表示倍率込み）</summary>
        public float FixedHeaderHeight
        {
            // Multiplied by Scale but not by BaseScale: the ladder's 20 becomes 30 at 150 %.
            get { return this.BaseFixedHeaderSize.Height * this.Scale; }
        }

        /// <summary>フォーカス枠がはみ出す分の余白</summary>
        protected float FocusFrameAdjustmentSize
        {
            get { return 2f; }
        }

        /// <summary>描画ページ全体（内容の座標）</summary>
        public RectangleF DrawFrame
        {
            // Divides the page by BaseScale to match ToView's multiplication; an 800x600 page at
            // BaseScale 2 gives 400x300.
            get { return new RectangleF(0, 0, this.PageSize.Width / this.BaseScale, this.PageSize.Height / this.BaseScale); }
        }

        /// <summary>現在の表示範囲</summary>
        public virtual void GetViewRect(out RectangleF srcView, out RectangleF dstView)
        {
            srcView = this.SrcViewRect;
            dstView = this.DstViewRect;
        }

        /// <summary>
        /// 描画範囲 drawArea のビットマップが示す内容の範囲（左上がビットマップの原点）を返し、以降の描画の
        /// 基準にする。
        /// </summary>
        public RectangleF CreateViewRect(RectangleF drawArea)
        {
            // Stores the origin used by every later ToView call until the next call, so drawing
            // the other view needs its own call first. Example: drawArea.X 100, DrawOffset.X 10,
            // margin 5 and no header give origin 85, so content x 100 at BaseScale 1 lands at
            // bitmap x 15.
            this.viewOrigin = new PointF(drawArea.X - this.DrawOffset.X - this.ViewMargin.Width - this.FixedHeaderWidth,
                drawArea.Y - this.DrawOffset.Y - this.ViewMargin.Height - this.FixedHeaderHeight);
            return new RectangleF(this.viewOrigin, drawArea.Size);
        }

        /// <summary>内容を描くビットマップ上の範囲（余白と固定ヘッダーを除く）</summary>
        public RectangleF CreateImageRect(RectangleF drawArea)
        {
            // The same sum as the origin in CreateViewRect but without the scroll position, so the
            // content starts at a fixed bitmap offset.
            float left = this.DrawOffset.X + this.ViewMargin.Width + this.FixedHeaderWidth;
            float top = this.DrawOffset.Y + this.ViewMargin.Height + this.FixedHeaderHeight;
            // Width and height are clamped at zero when the margins and header exceed the area; a
            // 10-wide area with left 15 gives width 0.
            return new RectangleF(left, top, Math.Max(0, drawArea.Width - left), Math.Max(0, drawArea.Height - top));
        }

        /// <summary>矩形（fill を塗ってから frame で縁取る。Empty / Transparent は描かない）</summary>
        public void DrawRect(Graphics graphics, RectangleF rect, Color frameColor, Color fillColor, float lineWidth)
        {
            // Both position and size go through ToView, so rect is in content coordinates.
            RectangleF view = this.ToView(rect);
            // The fill comes first so the frame drawn afterwards is not covered by it.
            if (IsVisible(fillColor))
            {
                using (var brush = new SolidBrush(fillColor))
                {
                    graphics.FillRectangle(brush, view);
                }
            }
            if (IsVisible(frameColor))
            {
                using (var pen = this.CreatePen(frameColor, lineWidth))
                {
                    // Passed as four floats to keep the sub-pixel position.
                    graphics.DrawRectangle(pen, view.X, view.Y, view.Width, view.Height);
                }
            }
        }

        /// <summary>半透明の矩形（alpha 0..255 で塗る）</summary>
        public void DrawTranslucentRect(Graphics graphics, RectangleF rect, Color frameColor, Color fillColor, int alpha, float lineWidth)
        {
            // FromArgb replaces only the alpha: alpha 0 hides both parts through IsVisible, and
            // 255 draws them opaque. Values outside 0..255 make FromArgb throw.
            this.DrawRect(graphics, rect, Color.FromArgb(alpha, frameColor), Color.FromArgb(alpha, fillColor), lineWidth);
        }

        /// <summary>角の丸い矩形</summary>
        public void DrawRoundedRect(Graphics graphics, RectangleF rect, Color frameColor, Color fillColor, float lineWidth)
        {
            RectangleF view = this.ToView(rect);
            // The corner radius is a quarter of the shorter side, at least 1 pixel; a 40x20 view
            // gets radius 5 and corner arcs 10 pixels across.
            float radius = Math.Max(1f, Math.Min(view.Width, view.Height) / 4);
            using (var path = new GraphicsPath())
            {
                // The arcs go clockwise from the top-left corner, and GraphicsPath joins
                // consecutive arcs with straight edges.
                path.AddArc(view.X, view.Y, radius * 2, radius * 2, 180, 90);
                path.AddArc(view.Right - radius * 2, view.Y, radius * 2, radius * 2, 270, 90);
                path.AddArc(view.Right - radius * 2, view.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
                path.AddArc(view.X, view.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
                // Joins the last arc back to the first, which adds the left edge.
                path.CloseFigure();
                if (IsVisible(fillColor))
                {
                    using (var brush = new SolidBrush(fillColor))
                    {
                        graphics.FillPath(brush, path);
                    }
                }
                if (IsVisible(frameColor))
                {
                    using (var pen = this.CreatePen(frameColor, lineWidth))
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
            }
        }

        /// <summary>直線</summary>
        public void DrawLine(Graphics graphics, PointF start, PointF end, Color color, float lineWidth)
        {
            using (var pen = this.CreatePen(color, lineWidth))
            {
                graphics.DrawLine(pen, this.ToView(start), this.ToView(end));
            }
        }

        /// <summary>破線（dashPattern が null なら dashStyle の既定の間隔）</summary>
        public void DrawDashedLine(Graphics graphics, PointF start, PointF end, Color color, DashStyle dashStyle, float[] dashPattern)
        {
            // Dashed lines always use the thin 0.1 width.
            using (var pen = this.CreatePen(color, 0.1f))
            {
                pen.DashStyle = dashStyle;
                if (dashPattern != null)
                {
                    // Setting a pattern switches the pen to a custom dash style, so dashStyle
                    // applies only when dashPattern is null. Pattern lengths are multiples of the
                    // pen width.
                    pen.DashPattern = dashPattern;
                }
                graphics.DrawLine(pen, this.ToView(start), this.ToView(end));
            }
        }

        /// <summary>楕円（rect に内接、輪郭のみ）</summary>
        public void DrawEllipse(Graphics graphics, RectangleF rect, Color color)
        {
            RectangleF view = this.ToView(rect);
            // Draws the outline only, at a fixed 0.1 width.
            using (var pen = this.CreatePen(color, 0.1f))
            {
                graphics.DrawEllipse(pen, view);
            }
        }

        /// <summary>中心と半径の円（輪郭のみ）</summary>
        public void DrawEllipse(Graphics graphics, PointF center, float radius, Color color)
        {
            // Converts the centre and radius to a bounding square; centre (10,10) with radius 3
            // gives (7,7,6,6).
            this.DrawEllipse(graphics, new RectangleF(center.X - radius, center.Y - radius, radius * 2, radius * 2), color);
        }

        /// <summary>中心と半径の円弧（角度は度、0 が右、時計回り）</summary>
        public void DrawArc(Graphics graphics, PointF center, float radius, float startAngle, float sweepAngle, Color color)
        {
            RectangleF view = this.ToView(new RectangleF(center.X - radius, center.Y - radius, radius * 2, radius * 2));
            // A zero or negative radius gives an empty box after scaling, and that is skipped
            // before DrawArc.
            if (view.Width <= 0 || view.Height <= 0)
            {
                return;
            }
            using (var pen = this.CreatePen(color, 0.2f))
            {
                graphics.DrawArc(pen, view, startAngle, sweepAngle);
            }
        }

        /// <summary>
        /// 矢印の三角形：底辺の中点が point、高さ size、toRight なら右向き（頂点が右）、でなければ左向き。
        /// </summary>
        public void DrawTriangle(Graphics graphics, PointF point, float size, bool toRight)
        {
            // The tip lies size away along x, and the base spans size above and below point. Point
            // (10,5), size 3 and toRight give (10,2), (13,5), (10,8).
            float tip = toRight ? point.X + size : point.X - size;
            var points = new[]
            {
                this.ToView(new PointF(point.X, point.Y - size)),
                this.ToView(new PointF(tip, point.Y)),
                this.ToView(new PointF(point.X, point.Y + size)),
            };
            using (var pen = this.CreatePen(Color.Black, 0.1f))
            {
                // The white fill hides whatever lies under the arrow before the black outline is
                // drawn. Brushes.White is a shared brush, so it is not disposed here.
                graphics.FillPolygon(Brushes.White, points);
                graphics.DrawPolygon(pen, points);
            }
        }

        /// <summary>「/」（中心 center、大きさ size）</summary>
        public void DrawSlash(Graphics graphics, PointF center, float size, Color color)
        {
            // Runs from the upper right to the lower left across a square of side 2*size, with
            // width 0.2.
            this.DrawLine(graphics, new PointF(center.X + size, center.Y - size), new PointF(center.X - size, center.Y + size), color, 0.2f);
        }

        /// <summary>「S」（セット）</summary>
        public void DrawS(Graphics graphics, PointF center, float size, Color color)
        {
            this.DrawSymbol(graphics, "S", center, size, color);
        }

        /// <summary>「R」（リセット）</summary>
        public void DrawR(Graphics graphics, PointF center, float size, Color color)
        {
            this.DrawSymbol(graphics, "R", center, size, color);
        }

        /// <summary>文字の高さ（内容の座標）</summary>
        public float GetFontHeight(Graphics graphics)
        {
            using (Font font = this.CreateFont(FontStyle.Regular, 1f))
            {
                // Divides the font height in pixels by BaseScale. Scale stays in the value, so the
                // height grows with zoom.
                return font.GetHeight(graphics) / this.BaseScale;
            }
        }

        /// <summary>文字列の大きさ（ビットマップの座標）</summary>
        public SizeF GetSize(Graphics graphics, string text)
        {
            using (Font font = this.CreateFont(FontStyle.Regular, 1f))
            {
                // Unlike GetFontHeight, the result is not divided by BaseScale; null text is
                // measured as empty.
                return graphics.MeasureString(text ?? string.Empty, font);
            }
        }

        /// <summary>rect の中に文字列を置く（収まらなければ文字を縮める）</summary>
        public void DrawText(Graphics graphics, string text, RectangleF rect, DirectionVertical vertical, DirectionHorizontal horizontal, Color color, FontStyle style = FontStyle.Regular)
        {
            this.DrawTextInRect(graphics, text, rect, vertical, horizontal, null, color, style, false);
        }

        /// <summary>rect の中の、縦位置 vertical にある大きさ size の帯に文字列を置く（収まらなければ縮める）</summary>
        public void DrawText(Graphics graphics, string text, RectangleF rect, DirectionVertical vertical, DirectionHorizontal horizontal, SizeF size, Color color, FontStyle style = FontStyle.Regular)
        {
            this.DrawTextInRect(graphics, text, rect, vertical, horizontal, size, color, style, false);
        }

        /// <summary>point を左上にして文字列を書く（scaleFont なら表示倍率で文字も拡大縮小する）</summary>
        public void DrawText(Graphics graphics, string text, PointF point, bool scaleFont, Color color, FontStyle style)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // The factor 1/Scale cancels the zoom in CreateFont, so the text stays 9*BaseScale
            // pixels: at Scale 2 the factor is 0.5, and 9*2*0.5 = 9. The position still moves with
            // zoom.
            using (Font font = this.CreateFont(style, scaleFont ? 1f : 1f / this.Scale))
            using (var brush = new SolidBrush(color))
            {
                graphics.DrawString(text, font, brush, this.ToView(point));
            }
        }

        /// <summary>rect の中で折り返して文字列を置く</summary>
        public void DrawTextWrap(Graphics graphics, string text, RectangleF rect, DirectionVertical vertical, DirectionHorizontal horizontal, Color color, FontStyle style)
        {
            this.DrawTextInRect(graphics, text, rect, vertical, horizontal, null, color, style, true);
        }

        /// <summary>
        /// rect の左右に二つの文字列を置く（inputLeft なら first を左、second を右。でなければ逆）。
        /// </summary>
        public void DrawTextPair(Graphics graphics, string first, string second, RectangleF rect, bool inputLeft, Color color, FontStyle style)
        {
            // Each text is fitted against the whole rect on its own, not against half of it.
            this.DrawText(graphics, inputLeft ? first : second, rect, DirectionVertical.Middle, DirectionHorizontal.Left, color, style);
            this.DrawText(graphics, inputLeft ? second : first, rect, DirectionVertical.Middle, DirectionHorizontal.Right, color, style);
        }

        /// <summary>
        /// Shared text placement: converts rect to the bitmap, measures the text, shrinks the font
        /// to fit a band, then places the band in the area and draws the text aligned within it.
        /// size, when given, sets the band in content coordinates; wrap allows line breaks at the
        /// band width.
        /// </summary>
        private void DrawTextInRect(Graphics graphics, string text, RectangleF rect, DirectionVertical vertical, DirectionHorizontal horizontal, SizeF? size, Color color, FontStyle style, bool wrap)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            RectangleF view = this.ToView(rect);
            // A rect that scales to no area draws nothing.
            if (view.Width <= 0 || view.Height <= 0)
            {
                return;
            }
            using (var format = new StringFormat())
            {
                format.Alignment = horizontal == DirectionHorizontal.Left ? StringAlignment.Near
                    : horizontal == DirectionHorizontal.Right ? StringAlignment.Far : StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                if (!wrap)
                {
                    // Without wrapping, the text is kept on one line even when it is wider than
                    // the band.
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                float fontScale = 1f;
                // An explicit size is in content coordinates, so it is scaled by BaseScale like
                // the rect; otherwise the band is the whole area.
                SizeF band = size.HasValue ? new SizeF(size.Value.Width * this.BaseScale, size.Value.Height * this.BaseScale) : view.Size;
                SizeF measured;
                using (Font font = this.CreateFont(style, fontScale))
                {
                    // Measured once at full size: wrapped text within the band width, single-line
                    // text with no limit.
                    measured = wrap ? graphics.MeasureString(text, font, (int)Math.Max(1, band.Width), format) : graphics.MeasureString(text, font);
                }
                // A text wider or taller than its band is drawn smaller until it fits (wrapped text
                // shrinks only in height).
                float fit = Math.Min(wrap ? 1f : band.Width / Math.Max(1f, measured.Width), band.Height / Math.Max(1f, measured.Height));
                // Example: a 60x20 band with text measuring 90x12 gives fit = min(0.67, 1.67) =
                // 0.67. The font drops to about 6 pixels at 100 %, and the measured size becomes
                // 60x8. Max(1, ...) above keeps an empty measurement from dividing by zero.
                if (fit < 1f)
                {
                    // Never below a tenth of full size; the measured size is scaled in proportion
                    // rather than measured again.
                    fontScale = Math.Max(0.1f, fit);
                    measured = new SizeF(measured.Width * fontScale, measured.Height * fontScale);
                }
                if (!size.HasValue && vertical != DirectionVertical.Top && vertical != DirectionVertical.Bottom)
                {
                    // For Middle and the eighths the band shrinks to the text height, so the
                    // position below centres the text line itself. An area at y 0 with height 80
                    // and text height 8 gives y = 30 - 4 = 26 for TopThreeEight.
                    band = new SizeF(band.Width, Math.Min(band.Height, measured.Height));
                }
                float y;
                switch (vertical)
                {
                    case DirectionVertical.Top:
                        y = view.Y;
                        break;
                    case DirectionVertical.TopThreeEight:
                        y = view.Y + view.Height * 3 / 8 - band.Height / 2;
                        break;
                    case DirectionVertical.TopFiveEight:
                        y = view.Y + view.Height * 5 / 8 - band.Height / 2;
                        break;
                    case DirectionVertical.Bottom:
                        y = view.Bottom - band.Height;
                        break;
                    default:
                        y = view.Y + (view.Height - band.Height) / 2;
                        break;
                }
                // Top and Bottom keep the full-height band, so the line alignment pins the text to
                // that edge instead. With an explicit size the text stays centred in its band.
                if (!size.HasValue && vertical == DirectionVertical.Top)
                {
                    format.LineAlignment = StringAlignment.Near;
                }
                else if (!size.HasValue && vertical == DirectionVertical.Bottom)
                {
                    format.LineAlignment = StringAlignment.Far;
                }
                // When the band is as wide as the area, all three cases give view.X and the string
                // alignment alone moves the text. A narrower explicit band is itself placed left,
                // right or centred.
                float x = horizontal == DirectionHorizontal.Left ? view.X
                    : horizontal == DirectionHorizontal.Right ? view.Right - band.Width : view.X + (view.Width - band.Width) / 2;
                // Draws again with the reduced font, inside the band rectangle.
                using (Font font = this.CreateFont(style, fontScale))
                using (var brush = new SolidBrush(color))
                {
                    graphics.DrawString(text, font, brush, new RectangleF(x, y, band.Width, band.Height), format);
                }
            }
        }

        private void DrawSymbol(Graphics graphics, string symbol, PointF center, float size, Color color)
        {
            // Uses a square of side 2*size around center, with the text centred both ways.
            this.DrawText(graphics, symbol, new RectangleF(center.X - size, center.Y - size, size * 2, size * 2),
                DirectionVertical.Middle, DirectionHorizontal.Middle, color, FontStyle.Regular);
        }

        private PointF ToView(PointF point)
        {
            // Scales the point by BaseScale, then shifts it by the origin stored by
            // CreateViewRect.
            return new PointF(point.X * this.BaseScale - this.viewOrigin.X, point.Y * this.BaseScale - this.viewOrigin.Y);
        }

        private RectangleF ToView(RectangleF rect)
        {
            // Only the position is shifted; width and height are scaled, never offset.
            return new RectangleF(this.ToView(rect.Location), new SizeF(rect.Width * this.BaseScale, rect.Height * this.BaseScale));
        }

        /// <summary>Pen of lineWidth at the current zoom (a width under one pixel draws one pixel).</summary>
        private Pen CreatePen(Color color, float lineWidth)
        {
            // For example, lineWidth 0.2 at Scale 1.5 and BaseScale 1 gives a 0.3-pixel pen.
            return new Pen(color, lineWidth * this.Scale * this.BaseScale);
        }

        private Font CreateFont(FontStyle style, float factor)
        {
            // The size is 9 * Scale * BaseScale * factor pixels, at least 1: at Scale 0.1 and
            // BaseScale 1 that is 0.9, raised to 1. GraphicsUnit.Pixel keeps it independent of
            // screen DPI.
            return new Font(SystemFonts.DefaultFont.FontFamily, Math.Max(1f, BaseFontPixel * this.Scale * this.BaseScale * factor), style, GraphicsUnit.Pixel);
        }

        private static bool IsVisible(Color color)
        {
            // Zero alpha, Color.Empty included, means the part is skipped, so callers can leave
            // out the fill or the frame.
            return color != Color.Empty && color.A != 0;
        }
    }
}
