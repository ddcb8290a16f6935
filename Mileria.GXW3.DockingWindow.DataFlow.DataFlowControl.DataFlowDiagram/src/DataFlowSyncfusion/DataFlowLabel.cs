/*
 * Draws word-wrapped text labels on diagram nodes and counts how many lines the text takes at a
 * fixed draw width; only unrotated, left-positioned labels are drawn by this class itself. The
 * constructor sets font and size before counting lines, and SetText and UpdateLineNumber recount
 * through GetLineNumber, which divides the GDI+ measured text height by a cached one-line height.
 * Each measurement also records in m_leftSpace the inset between the layout box and the measured
 * glyph bounds, which Render subtracts from DrawPosition. One-line heights sit in a static cache
 * shared by every label, keyed by font family and size, and emptied only by ClearCache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// ラベルの描画情報
    /// </summary>
    class DataFlowLabel : Label
    {
        #region メンバ変数
        /// <summary>テキスト行数</summary>
        int m_lineNumber = 0;

        /// <summary>文字列前のスペース</summary>
        PointF m_leftSpace = PointF.Empty;

        /// <summary>描画幅</summary>
        private readonly float m_drawWidth;
        #endregion

        #region プロパティ
        #region 親クラス(Label)にあるが情報取得用に再定義
        
        /// <summary>
        /// Get the position of the Label
        /// </summary>
        public new Position Position 
        {
            // These hiding members re-expose the base Label values as get-only, so code holding a
            // DataFlowLabel can read them but not assign them through this type; the constructor
            // still writes base.Position directly.
            get 
            { 
                return base.Position; 
            }
        }

        /// <summary>
        /// Gets the X offset of the label
        /// </summary>
        public new float OffsetX
        {
            get { return base.OffsetX;}
        }
        
        /// <summary>
        /// Gets the Y offset of the label
        /// </summary>
        public new float OffsetY
        {
           get { return base.OffsetY; }
        }

        /// <summary>
        /// Gets the bool value which determines in which the angle the label needs to be adjusted
        /// </summary>
        public new bool AdjustRotateAngle
        {
           get { return base.AdjustRotateAngle; }
        }
        #endregion

        /// <summary>
        /// Graphics上での描画位置
        /// </summary>
        public PointF DrawPosition { get; set; }

        /// <summary>
        /// テキスト行数
        /// </summary>
        public int LineNumber { get { return m_lineNumber; } }
        
        /// <summary>
        /// 1行分の高さ
        /// </summary>
        public float OneStrHeight { get { return GetOneStrHeight(); } }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="node">Node上に配置したとき</param>
        /// <param name="text">テキスト</param>
        /// <param name="drawWidth">描画幅</param>
        /// <param name="drawPosition">Graphics上の描画位置</param>
        /// <param name="fontName">フォント名</param>
        /// <param name="fontSize">フォントサイズ</param>
        public DataFlowLabel(Node node, string text, float drawWidth, PointF drawPosition, string fontName, float fontSize)
            : base(node, text)
        {
            // The width is kept because every later recount in SetText and UpdateLineNumber
            // measures against this same width.
            m_drawWidth = drawWidth;

            base.Position = Position.Left;
            DrawPosition = drawPosition;
            // The label box is as wide as the draw width and as tall as the node, and Render draws
            // into a rectangle of exactly this size.
            Size = new SizeF(drawWidth, node.Size.Height);

            NoClip = false;

            // Family and size must be set before GetLineNumber runs, because measuring builds its
            // Font from FontStyle and the one-line cache is keyed on these two values.
            base.FontStyle.Family = fontName;
            base.FontStyle.Size = fontSize;
            m_lineNumber = GetLineNumber(text, drawWidth);

        }
        #endregion

        #region メソッド

        /// <summary>
        /// テキストのセットとテキスト行数の再計算
        /// </summary>
        /// <param name="text">テキスト</param>
        public void SetText(string text)
        {
            // Identical text skips a GDI+ measurement; any different text, including the empty
            // string, replaces Text and recomputes the line count.
            if (Text == text)
            {
                return;
            }
            Text = text;
            m_lineNumber = GetLineNumber(text,m_drawWidth);

        }
        /// <summary>
        /// 置かれているNode上でのテキスト行数更新
        /// </summary>
        public void UpdateLineNumber()
        {
            // Only the count is refreshed, from the current Text, font and format flags against
            // the stored width.
            m_lineNumber = GetLineNumber(Text, m_drawWidth);
        }

        /// <summary>
        /// キャッシュクリア
        /// </summary>
        public static void ClearCache()
        {
            // Static, so this clears the heights for every label at once; the next OneStrHeight
            // read per font measures again.
            m_oneStrHeight.Clear();
        }

        #region 非公開メソッド
        /// <summary>
        /// ラベルの高さ取得
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>高さ</returns>
        private float GetStringHeight(string text, float drawWidth)
        {
            // Measures on a screen Graphics obtained from a null window handle, so results follow
            // the screen's DPI rather than the surface later drawn on.
            using (Font font = FontStyle.CreateFont())
            {
                using (StringFormat stringFormat = new StringFormat())
                {
                    // グラフィックを取得
                    using (Graphics canvas = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        stringFormat.Alignment = HorizontalAlignment;
                        stringFormat.LineAlignment = VerticalAlignment;
                        stringFormat.FormatFlags = this.FormatFlags;
                        // First pass wraps the text at the truncated width (112.9 becomes 112) and
                        // yields the box the text needs.
                        SizeF size = canvas.MeasureString(text, font, (int)Math.Truncate(drawWidth), stringFormat);
                        RectangleF rect = new RectangleF(new PointF(0, 0), size);
                        CharacterRange[] ranges = 
                        {
                            new CharacterRange(0, text.Length),
                        };
                        stringFormat.SetMeasurableCharacterRanges(ranges);
                        // Second pass measures the whole string as one character range inside that
                        // box; its bounds give the real text height and where the glyphs start
                        // relative to the box corner.
                        Region[] regions = canvas.MeasureCharacterRanges(text, font, rect, stringFormat);
                        var bounds = regions[0].GetBounds(canvas);
                        // m_leftSpace is overwritten by every measurement, so it reflects the most
                        // recent call, whatever text that call measured.
                        m_leftSpace.X = bounds.Location.X - rect.Location.X;
                        m_leftSpace.Y = bounds.Location.Y - rect.Location.Y;
                        // Only the height is returned; the range's width is discarded.
                        return bounds.Height;
                    }
                }
            }
        }

        /// <summary>
        /// 1行分の高さ取得
        /// </summary>
        /// <returns>１行分の高さ</returns>
        private float GetOneStrHeight()
        {
            // Labels sharing the same family and size pair share one measured value; the key does
            // not include format flags or alignment.
            var key = new Tuple<string, float>(FontStyle.Family, FontStyle.Size);
            float height = 0;
            if (m_oneStrHeight.TryGetValue(key, out height))
            {
                return height;
            }

            // A single "M" is measured once per key and stored; later reads return the stored
            // value without measuring.
            height = GetStringHeight("M", FontStyle.Size);
            m_oneStrHeight.Add(key, height);
            return height;
        }

        /// <summary>
        /// Renders the Label
        /// </summary>
        /// <param name="gfx">Graphics object used for Rendering</param>
        protected override void Render(Graphics gfx)
        {
            // A rotation adjustment or any position other than Left goes to the base renderer, so
            // DrawPosition and m_leftSpace only matter for unrotated left labels.
            if (AdjustRotateAngle || Position.Left != Position)
            {
                // 左寄せ以外は基底クラスのRenderで描画する
                base.Render(gfx);
                return;
            }

            // Hidden left-positioned labels draw nothing.
            if (!Visible)
                return;
            RectangleF r = RectangleF.Empty;
            // Shifting by m_leftSpace moves the layout box up and left by the measured inset so
            // the glyphs, not the box, begin at DrawPosition: DrawPosition (20, 40) with inset (2,
            // 1) gives a box at (18, 39).
            r = new RectangleF(new PointF() { X = DrawPosition.X - m_leftSpace.X, Y = DrawPosition.Y - m_leftSpace.Y }, Size);
           
            using (StringFormat strFormat = new StringFormat())
            {
                strFormat.Alignment = HorizontalAlignment;
                strFormat.LineAlignment = VerticalAlignment;
                strFormat.FormatFlags = this.FormatFlags;
                // Text that does not fit the box is cut at a character and ended with an ellipsis.
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                using (Font labelFont = FontStyle.CreateFont())
                {
                    using (Brush labelFCBrush = FontColorStyle.CreateBrush(gfx, r))
                    {
                        float offSet = labelFont.GetHeight(gfx.DpiY);
                        gfx.DrawString(Text, labelFont, labelFCBrush, r, strFormat);
                    }
                }
            }
        }

        /// <summary>
        /// ラベルの行数取得
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <param name="drawWidth">描画幅</param>
        /// <returns></returns>
        private int GetLineNumber(string text, float drawWidth)
        {
            // テキストが無いときは0行
            if (string.Empty == text)
            {
                // Only the exact empty string counts as zero lines; whitespace-only text is
                // measured like any other.
                return 0;
            }
            
            // Rounds measured height over one-line height up: 37 px of text with a 16 px line
            // gives ceil(2.31) = 3, while exactly 32 px gives 2.
            return (int)Math.Ceiling(GetStringHeight(text, drawWidth) / OneStrHeight);
        }
        #endregion

        /// <summary>
        /// Key:フォント名+フォントサイズ, Value:高さ
        /// </summary>
        private static Dictionary<Tuple<string, float>, float> m_oneStrHeight = new Dictionary<Tuple<string, float>, float>();

        #endregion
    }
}
