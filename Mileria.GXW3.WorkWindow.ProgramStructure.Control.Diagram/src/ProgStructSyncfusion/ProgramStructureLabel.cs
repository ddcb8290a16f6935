/*
 * Draws a node's text at an explicit DrawPosition when placed BottomLeft without rotation, and
 * leaves every other placement to the base Label. Each time the text or wrap width changes it
 * measures the text with GDI+ and recomputes how many wrapped lines it takes. Measuring also
 * records how far the drawn glyphs start from the layout box, and Render subtracts that offset so
 * the glyphs land on DrawPosition. One-line heights are cached per font family and size in a
 * dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
    /// ProgramStructure用のラベルです。
	/// </summary>
    /// <remarks>
    ///		ProgramStructureに必要な拡張を行った独自ノードです。
    ///		・サイズプロパティをセットにすることで、垂直アラインをセットできる
    ///		・表示位置を設定することで、左端、上端のユーザーの設定値を表示できる
    /// </remarks>
    internal class ProgramStructureLabel : Label
	{
		#region メンバ変数
		/// <summary>
		/// Number of lines the text wraps to at m_drawWidth, recomputed by the constructor,
		/// SetWidth and SetText, and 0 for an empty string.
		/// </summary>
		private int m_lineNumber;

		/// <summary>
		/// Offset of the measured glyph bounds from the layout box origin, overwritten by every
		/// GetStringHeight call and subtracted from DrawPosition in Render.
		/// </summary>
		private PointF m_leftSpace;

		private float m_drawWidth;

		/// <summary>
		/// Shared by all labels and never cleared: the one-line height for each font family and
		/// size, filled on first request.
		/// </summary>
		static Dictionary<System.Tuple<string, float>, float> m_oneStrHeight = 
			new Dictionary<Tuple<string, float>, float>();
		#endregion

		#region プロパティ
		/// <summary>
		/// 表示位置を取得します。
		/// </summary>
        public new Position Position
		{
			// These placement properties are redeclared with only a getter, so code holding this
			// type can read but not set them; the constructor sets base.Position directly.
			get
			{
				return base.Position;
			}
		}

		/// <summary>
		/// 横方向位置調整を取得します。
		/// </summary>
        public new float OffsetX
		{
			get
			{
                return base.OffsetX;
			}
		}

		/// <summary>
		/// 縦方向位置調整を取得します。
		/// </summary>
        public new float OffsetY
		{
			get
			{
                return base.OffsetY;
			}
		}

		/// <summary>
		/// 角度調整フラグを取得します。
		/// </summary>
        public new bool AdjustRotateAngle
		{
			get
			{
                return base.AdjustRotateAngle;
			}
		}

		/// <summary>
		/// 描画位置を取得設定を行います。
		/// </summary>
		public PointF DrawPosition
		{
			get;
			set;
		}

		/// <summary>
		/// 改行回数
		/// </summary>
		public int LineNumber
		{
			get
			{
				return m_lineNumber;
			}
		}

		/// <summary>
		/// 1行分の高さを取得します。
		/// </summary>
		public float OneStrHeight
		{
			get
			{
				return GetOneStrHeight();
			}
		}
		#endregion

		#region コンストラクタ

		/// <summary>
        /// ProgramStructureLabelクラスのインスタンスを初期化します。
		/// </summary>
        /// <param name="node">ラベルを保持するノードへの参照</param>
        /// <param name="text">ラベルの文字列</param>
		/// <param name="drawWidth">描画する文字幅</param>
		/// <param name="drawPosition">描画座標</param>
		/// <param name="fontName">フォント名</param>
		/// <param name="fontSize">フォントサイズ</param>
        public ProgramStructureLabel(
            Node node, 
            string text,
			float drawWidth,
			PointF drawPosition,
			string fontName,
			float fontSize) : base(node, text)
		{
			m_leftSpace = PointF.Empty;

			m_drawWidth = drawWidth;

			// 表示位置設定以外の設定（）
			base.Position = Position.BottomLeft;
			this.DrawPosition = drawPosition;

			// The height follows the owning node, while the width is the wrap width that SetWidth
			// later changes.
			this.Size = new SizeF(drawWidth, node.Size.Height);
			this.NoClip = false;

			// フォント
			this.FontStyle.Family = fontName;
			// The font family and size must be set before GetLineNumber runs, because measuring
			// builds its font from FontStyle.
			this.FontStyle.Size = fontSize;

			m_lineNumber = GetLineNumber(text, drawWidth);
		}
		#endregion

		#region 公開メソッド

		/// <summary>
		/// 文字描画の横幅を設定します。
		/// </summary>
		/// <param name="drawWidth">横幅</param>
		public void SetWidth(float drawWidth)
		{
			m_drawWidth = drawWidth;
			this.Size = new SizeF(drawWidth, this.Size.Height);
			m_lineNumber = GetLineNumber(this.Text, drawWidth);
		}

		/// <summary>
		/// 文字列を設定します。
		/// </summary>
		public void SetText(string text)
		{
			// Unchanged text returns early and skips the remeasurement.
			if (this.Text == text)
			{
				return;
			}
			this.Text = text;
			m_lineNumber = GetLineNumber(text, m_drawWidth);
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 文字列の全体高さを取得します。
		/// </summary>
		private float GetStringHeight(string text, float drawWidth)
		{
			using (Font font = FontStyle.CreateFont())
			{

				using (StringFormat format = new StringFormat())
				{
					using (Graphics gfx = Graphics.FromHwnd(IntPtr.Zero))
					{
						// 水平垂直位置の設定
						format.Alignment = HorizontalAlignment;
						format.LineAlignment = VerticalAlignment;

						// フォーマットフラグの設定
						format.FormatFlags = FormatFlags;

						// MeasureString wraps at the width truncated to an int, so 120.7 wraps at
						// 120; the result is the layout box for the text.
						SizeF textSize = gfx.MeasureString(text, font, (int)(drawWidth), format);

						RectangleF textRectangle = new RectangleF(new PointF(0, 0), textSize);
						CharacterRange[] ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };

						format.SetMeasurableCharacterRanges(ranges);
						// Measuring the whole text as one character range inside that box yields
						// the tight bounds of the drawn glyphs, which can start inside the box.
						Region[] arrayRect = gfx.MeasureCharacterRanges(text, font, textRectangle, format);

						// Only one range was set, so the single region holds the glyph bounds;
						// their position relative to the box becomes m_leftSpace.
						RectangleF stringBound = arrayRect[0].GetBounds(gfx);

						//左側のスペースを保存
						m_leftSpace.X = stringBound.Location.X - textRectangle.Location.X;
						m_leftSpace.Y = stringBound.Location.Y - textRectangle.Location.Y;

						return stringBound.Height;
					}
				}
			}
		}

		/// <summary>
		/// 1行分の高さを取得します。
		/// </summary>
		/// <returns>1行分の高さ</returns>
		private float GetOneStrHeight()
		{
			// 格納されている場合はそちらを使用する
			System.Tuple<string, float> tuple = new System.Tuple<string, float>(this.FontStyle.Family, this.FontStyle.Size);
			float height = 0;
			// A cache hit returns at once; on a miss the height of "M" is measured and stored,
			// which also overwrites m_leftSpace with that string's offset.
			if (m_oneStrHeight.TryGetValue(	tuple, out height))
			{
				return height;
			}

			// 格納されていない場合は計算する
			height = GetStringHeight("M", this.FontStyle.Size);

			// 計算結果を格納する
			m_oneStrHeight.Add(tuple, height);

			return height;
		}


		/// <summary>
		/// <see cref="Label.Render"/>を参照してください。
		/// </summary>
		protected override void Render(Graphics gfx)
		{
            // Only the BottomLeft, non-rotated case uses the drawing below; every other placement
            // goes to the base Label.
            if ((Position.BottomLeft != this.Position) || ((this.AdjustRotateAngle)))
			{
				base.Render(gfx);
				return;
			}
			// Syncfusionから持ってきたロジックはここから

			if (!this.Visible) 
                return;

			// the bounding rectangle
			RectangleF textRectangle = RectangleF.Empty;

            // Shifting by m_leftSpace puts the glyph bounds, not the layout box, at DrawPosition:
            // with DrawPosition (100, 50) and m_leftSpace (2, 1) the box starts at (98, 49).
            PointF textPoint = new PointF()
            {
                X = DrawPosition.X - m_leftSpace.X,
                Y = DrawPosition.Y - m_leftSpace.Y
            };

			textRectangle = new RectangleF(textPoint, this.Size);

			using (StringFormat format = new StringFormat())
			{
				// ラベルの配置です
				format.Alignment = HorizontalAlignment;
				format.LineAlignment = VerticalAlignment;

				// 水平軸または垂直軸で文字列がペイント画面からクリップされるのを防ぎます
				format.FormatFlags = FormatFlags;

				// Text that does not fit inside Size is cut off with an ellipsis instead of
				// overflowing.
				format.Trimming = StringTrimming.EllipsisCharacter;

				using (Font font = FontStyle.CreateFont())
				{
					using (Brush brush = FontColorStyle.CreateBrush(gfx, textRectangle))
					{
						

						float fontHeight = font.GetHeight(gfx.DpiY);

						// drawing the string
						gfx.DrawString(Text, font, brush, textRectangle, format);
					}
				}
			}
		}

		/// <summary>
		/// 改行回数を取得
		/// </summary>
		/// <param name="text">出力文字</param>
		/// <param name="drawWidth">文字描画領域幅</param>
		/// <returns>改行回数</returns>
		private int GetLineNumber(string text, float drawWidth)
		{
			if (string.Empty == text)
			{
				return 0;
			}

			// Total height divided by one-line height, rounded up: 45 over 15 gives 3 lines, and
			// 46 over 15 gives 4.
			return (int)Math.Ceiling(GetStringHeight(text, drawWidth) / OneStrHeight);
		}


		#endregion
	}
}
