/*
 * Diagram label that measures its wrapped text with GDI+ and draws it at a fixed position. The
 * constructor fixes the font family, size, width and height. It then computes the wrapped line
 * count by dividing the measured text height by the height of one line. That one-line height is
 * measured once per font family and size and cached in a dictionary shared by all instances.
 * Measuring also records how far the visible text bounds sit from the layout rectangle's corner,
 * and Render subtracts that offset so the visible text starts at DrawPosition. Rotated or
 * non-centred labels fall back to the base rendering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    class GuideFlowLabel : Label
    {
        private int m_lineNumber;               //描画に折り返しが発生する行数
        /// <summary>
        /// Overwritten by every GetStringHeight call, so it reflects the latest measurement: after
        /// construction that is the full text at drawWidth, and CalculateLineNumber replaces it
        /// with the measurement at its own width.
        /// </summary>
        private PointF m_leftSpace;             //描画を行った際の左と上の余白（サイズではないので注意）
        private readonly float m_drawWidth;     //描画の幅

        /// <summary>
        /// Static cache keyed by (font family, font size) and shared by every label; entries are
        /// only added, never removed.
        /// </summary>
        private static Dictionary<Tuple<string, float>, float> m_oneStrHeight = new Dictionary<Tuple<string, float>, float>();

        /// <summary>エンティティのテキストの表示位置</summary>
        /// <value>エンティティのテキストの表示位置。</value>
        public new Position Position
        {
            // These getter-only new properties hide the base setters from code typed as
            // GuideFlowLabel; the constructor still sets the base values through base.
            get { return base.Position; }
        }
        /// <summary>このラベルのX座標オフセット</summary>
        /// <value>このラベルのX座標オフセットを取得します。</value>
        public new float OffsetX
        {
            get { return base.OffsetX; }
        }
        /// <summary>このラベルのY座標オフセット</summary>
        /// <value>このラベルのY座標オフセットを取得します。</value>
        public new float OffsetY
        {
            get { return base.OffsetY; }
        }

        /// <summary>テキストをノードの回転角度に合わせるか</summary>
        /// <value>テキストをノードの回転角度に合わせるかどうか</value>
        public new bool AdjustRotateAngle
        {
            get { return base.AdjustRotateAngle; }
        }

        /// <summary>テキストの表示位置</summary>
        /// <value>テキストの表示位置を取得および設定します。</value>
        public PointF DrawPosition
        {
            get;
            set;
        }

        /// <summary>折り返しの行数</summary>
        /// <value>折り返しの行数を取得</value>
        public int LineNumber
        {
            get { return this.m_lineNumber; }
        }

        /// <summary>一行あたりの高さ</summary>
        /// <value>一行あたりの高さ</value>
        public float OneStrHeight
        {
            get { return this.GetOneStrHeight(); }
        }

        #region publicメソッド
        /// <summary>指定された幅で折り返した場合の行数を求める</summary>
        /// <param name="width">テスト描画の幅</param>
        /// <returns>折り返し行数</returns>
        public int CalculateLineNumber(float width)
        {
            // Overwrites m_leftSpace with the measurement at this width but leaves LineNumber as
            // computed in the constructor.
            return GetLineNumber(Text, width);
        }
        #endregion

        /// <summary>コンストラクタ</summary>
        /// <param name="node">ノードデータ</param>
        /// <param name="text">表示文字列</param>
        /// <param name="drawWidth">文字列を表示する枠の幅</param>
        /// <param name="drawPosition">文字列を表示する位置</param>
        /// <param name="fontName">フォント名</param>
        /// <param name="fontSize">フォントサイズ</param>
        public GuideFlowLabel(Node node, string text, float drawWidth, PointF drawPosition, string fontName, float fontSize)
            : base(node, text)
        {
            this.m_leftSpace = PointF.Empty;
            this.m_drawWidth = drawWidth;

            // 基底クラスプロパティのデフォルト値を上書き
            base.Position = Position.Center;

            this.DrawPosition = drawPosition;
            // Width is the wrap width, and height comes from the node, so the layout box spans the
            // node vertically.
            base.Size = new SizeF(drawWidth, node.Size.Height);
            base.NoClip = false;
            base.FontStyle.Family = fontName;
            base.FontStyle.Size = fontSize;

            // Must follow the font settings above, since both measurements use FontStyle.
            // OneStrHeight is evaluated before the text itself is measured, so m_leftSpace ends up
            // holding the full text's offset.
            this.m_lineNumber = GetLineNumber(text, drawWidth);
        }

        /// <summary>指定された幅で描画した場合の文字列の高さを求める</summary>
        /// <returns>文字列の高さ</returns>
        private float GetStringHeight(string text, float drawWidth)
        {
            // Measures on a screen Graphics (FromHwnd with a zero handle), using the same
            // alignment and format flags as Render, so the measured wrap matches the drawn one.
            using (Font font =  this.FontStyle.CreateFont())
            {
                using (StringFormat format = new StringFormat())
                {
                    using (Graphics grfx = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        format.Alignment = HorizontalAlignment;
                        format.LineAlignment = VerticalAlignment;
                        format.FormatFlags = FormatFlags;

                        // 描画テキストのサイズを求める
                        SizeF size = grfx.MeasureString(text, font, (int)Math.Truncate(drawWidth), format);
                        // MeasureString gives the wrapped layout size at the width truncated to
                        // whole units (199.7 becomes 199). MeasureCharacterRanges over the whole
                        // text inside that box then returns the tighter bounds of the glyphs
                        // actually laid out.
                        RectangleF rect = new RectangleF(new PointF(0f, 0f), size);
                        CharacterRange[] characterRanges = { new CharacterRange(0, text.Length) };
                        format.SetMeasurableCharacterRanges(characterRanges);
                        RectangleF resultRect = grfx.MeasureCharacterRanges(text, font, rect, format)[0].GetBounds(grfx);

                        // The box starts at (0, 0), so the offset is simply the location of the
                        // glyph bounds.
                        this.m_leftSpace.X = resultRect.Location.X - rect.Location.X;
                        this.m_leftSpace.Y = resultRect.Location.Y - rect.Location.Y;

                        return resultRect.Height;
                    }
                }
            }
        }

        private float GetOneStrHeight()
        {
            // Example: two labels in the same family at size 10 share one measurement, while a
            // label at size 8 adds a second entry.
            Tuple<string, float> key = new Tuple<string,float>(this.FontStyle.Family, this.FontStyle.Size);

            float OneStrHeight = 0;
            if (m_oneStrHeight.TryGetValue(key, out OneStrHeight))
            {
                return OneStrHeight;
            }
            // A single capital M gives the height of one line in this font.
            OneStrHeight = this.GetStringHeight("M", this.FontStyle.Size);
            m_oneStrHeight.Add(key, OneStrHeight);
            return OneStrHeight;
        }

        /// <summary>High quality text rendering of this label using the supplied graphics context</summary>
        /// <param name="gfx">The graphics context to use for text drawing</param>
        protected override void Render(Graphics gfx)
        {
            // Rotated text, or any position other than Center, keeps the library's own rendering;
            // only the centred, unrotated case is drawn here.
            if ((AdjustRotateAngle)
                || (Position.Center != Position))
            {
                base.Render(gfx);
                return;
            }

            if (!Visible)
                return;

            // The layout box starts at DrawPosition shifted back by the measured offset. For
            // example, DrawPosition (10, 30) with offset (2, 3) lays out at (8, 27), so the
            // visible glyphs begin at (10, 30). Its size is the Size set in the constructor.
            RectangleF rect = RectangleF.Empty;

            // 描画位置の調整
            rect = new RectangleF(
                new PointF()
                {
                    X = this.DrawPosition.X - this.m_leftSpace.X,
                    Y = this.DrawPosition.Y - this.m_leftSpace.Y,
                },
                this.Size
                );

            // Same alignment and flags as GetStringHeight, so the drawn wrap agrees with
            // LineNumber.
            using (StringFormat format = new StringFormat())
            {
                // Angleは無視して、Text描画
                format.Alignment = HorizontalAlignment;
                format.LineAlignment = VerticalAlignment;
                format.FormatFlags = FormatFlags;

                using (Font font = FontStyle.CreateFont())
                {
                    using (Brush textBrush = FontColorStyle.CreateBrush(gfx, rect))
                    {
                        font.GetHeight(gfx.DpiY);
                        gfx.DrawString(Text, font, textBrush, rect, format);
                    }
                }
            }
        }

        #region privateメソッド
        /// <summary>
        /// 指定された幅で文字列を折り返した場合の行数を求める
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="drawWidth">折り返しを行う幅</param>
        /// <returns>折り返しが発生する行数</returns>
        private int GetLineNumber(string text, float drawWidth)
        {
            // Empty text counts as zero lines and skips measuring.
            if (string.Empty == text)
            {
                return 0;
            }

            // Example: text 46 high with a line height of 15 gives ceil(3.07) = 4 lines, while a
            // height of exactly 45 gives 3.
            float oneStrHeight = this.OneStrHeight;
            return (int)Math.Ceiling(GetStringHeight(text, drawWidth) / oneStrHeight);
        }
        #endregion privateメソッド
    }   //end of class
}       //end of namespace
