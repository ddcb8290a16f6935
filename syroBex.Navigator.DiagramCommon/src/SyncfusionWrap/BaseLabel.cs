/*
 * A Syncfusion diagram label that adds seven settings: a bounds flag, a type key, text
 * orientation, offset base, margin, visibility and a fixed size. The copy constructor, Clone and
 * binary serialization all carry these settings, and serialization stores them under fixed entry
 * names. Render draws nothing when the label is hidden. It falls back to the base drawing in the
 * cases it tests for, and otherwise picks a drawing routine by TypeKey. Head labels fill the
 * label's own size. Info labels fill the container minus Margin, optionally rotated, while
 * parameter and redundant labels draw a bordered FixBound box centred on the base offsets.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using System.ComponentModel;
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// テキスト表示を独自にしたLabelクラス
	/// </summary>
	[Serializable()]
	public class BaseLabel : Syncfusion.Windows.Forms.Diagram.Label
	{
		#region メンバ
		/// <summary>
		/// These strings are the SerializationInfo keys, and GetObjectData and the deserializing
		/// constructor must use the same ones. Renaming one makes previously stored data fail to
		/// load, because reading a missing key throws SerializationException.
		/// </summary>
		private const string ENTRY_HASBOUNDS			= "Hasbounds";
		private const string ENTRY_TYPEKEY				= "TypeKey";
		private const string ENTRY_TEXTORIENTATION		= "TextOrientation";
		private const string ENTRY_OFFSETBASE			= "OffsetBase";
		private const string ENTRY_MARGIN				= "Margin";
		private const string ENTRY_VISIBLE				= "Visible";
		private const string ENTRY_FIXBOUND				= "FixBound";
		// バウンド情報を保持しているか否か
		private bool							m_hasbounds;
		// ラベルタイプ
		private string							m_typeKey = string.Empty;
		// ラベルテキストの表示向き
		private Orientation						m_textOrientation;
		// 表示位置の基準を表す
		private OffsetBaseType					m_offsetBase;
		// テキストの表示開始位置を調整する余白部分のサイズ
		private Padding							m_Margin;
		// 表示不表示の設定
		private bool							m_Visible;
		// 文字列表示の固定Bounds
		private SizeF							m_FixBound;
		#endregion

		#region プロパティ
		/// <summary>
		/// バウンド情報を保持しているか返す
		/// </summary>
		/// <returns>バウンド情報を保持している場合は true、それ以外の場合は false</returns>
		[Browsable(false)]
		public bool Hasbounds
		{
			get
			{
				return m_hasbounds;
			}
			set
			{
				m_hasbounds = value;
			}
		}

		/// <summary>
		/// ラベルタイプ（ToolDefine.LABELTYPE_XXX）
		/// </summary>
		[Browsable(false)]
		public string TypeKey
		{
			get
			{
				return m_typeKey;
			}
			set
			{
				m_typeKey = value;
			}
		}

		/// <summary>
		/// ラベルテキスト表示向き
		/// </summary>
		[Browsable(false)]
		public Orientation TextOrientation
		{
			get
			{
				return m_textOrientation;
			}
			set
			{
				m_textOrientation = value;
			}
		}

		/// <summary>
		/// 表示位置の基準
		/// </summary>
		[Browsable(false)]
		public OffsetBaseType OffsetBase
		{
			get
			{
				return m_offsetBase;
			}
			set
			{
				m_offsetBase = value;
			}
		}

		/// <summary>
		/// テキストの表示開始位置を調整する余白部分のサイズ
		/// </summary>
		[Browsable(false)]
		public Padding Margin
		{
			get
			{
				return m_Margin;
			}
			set
			{
				m_Margin = value;
			}
		}

		/// <summary>
		/// 表示不表示の設定
		/// </summary>
		[Browsable(false)]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}

		/// <summary>
		/// 固定Bound値
		/// </summary>
		[Browsable(false)]
		public SizeF FixBound
		{
			get
			{
				return m_FixBound;
			}
			set
			{
				m_FixBound = value;
			}
		}
		#endregion

		#region メソッド

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BaseLabel() : base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container">ラベルを設定するNode</param>
		/// <param name="strText">表示するラベルテキスト</param>
		public BaseLabel(Node container, string strText) : base(container, strText)
		{
			// The base constructor has already run with these arguments before this check, so the
			// exception is raised only after the base has seen a null container or text.
			if (container == null || strText == null)
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public BaseLabel(BaseLabel src) : base(src)
		{
			// As with the other constructor, base(src) runs before this null check.
			if (src == null)
			{
				throw new ArgumentNullException();
			}

			// Every added field is a value type or an immutable string, so the copy and the source
			// can be changed independently for these settings.
			m_hasbounds = src.m_hasbounds;
			m_typeKey = src.m_typeKey;
			m_textOrientation = src.m_textOrientation;
			m_offsetBase= src.m_offsetBase;
			m_Margin = src.m_Margin;
			m_Visible = src.m_Visible;
			m_FixBound = src.m_FixBound;
		}

		/// <summary>
		/// 現在のインスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製した現在のインスタンス</returns>
		public override object Clone()
		{
			// Goes through the copy constructor, so a derived type that does not override Clone
			// gets a plain BaseLabel.
			return new BaseLabel(this);
		}
		/// <summary>
		/// デシリアライズするコンストラクタ
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected BaseLabel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads every entry that GetObjectData writes, and uses the same names.
			m_hasbounds			= info.GetBoolean(ENTRY_HASBOUNDS);
			m_typeKey			= info.GetString(ENTRY_TYPEKEY);
			m_textOrientation	= (Orientation)info.GetValue(ENTRY_TEXTORIENTATION, typeof(Orientation));
			m_offsetBase		= (OffsetBaseType)info.GetValue(ENTRY_OFFSETBASE, typeof(OffsetBaseType));
			m_Margin			= (Padding)info.GetValue(ENTRY_MARGIN, typeof(Padding));
			m_Visible			= info.GetBoolean(ENTRY_VISIBLE);
			m_FixBound			= (SizeF)info.GetValue(ENTRY_FIXBOUND, typeof(SizeF));
		}
		
		/// <summary>
		/// オブジェクトのシリアル化に必要なデータを SerializationInfo クラスのインスタンスに追加
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base data is stored first, then each added field under its entry name, matching
			// what the deserializing constructor reads.
			base.GetObjectData(info, context);
			info.AddValue(ENTRY_HASBOUNDS, m_hasbounds);
			info.AddValue(ENTRY_TYPEKEY, m_typeKey);
			info.AddValue(ENTRY_TEXTORIENTATION, m_textOrientation);
			info.AddValue(ENTRY_OFFSETBASE, m_offsetBase);
			info.AddValue(ENTRY_MARGIN, m_Margin);
			info.AddValue(ENTRY_VISIBLE, m_Visible);
			info.AddValue(ENTRY_FIXBOUND, m_FixBound);
		}

 		/// <summary>
		/// Labelを表示するメソッド
		/// </summary>
		/// <param name="gfx">表示するためのInstance</param>
		protected override void Render(Graphics gfx)
 		{
			// m_Visible starts as false, so a label whose Visible was never set to true draws
			// nothing.
			if (Visible == false)
			{
				return;
			}

			// Labelのバウンド情報と文字表示向きと表示位置の基準が未設定の場合は基底クラスの文字列描画を行う
			// Labelが自分の枠以上に文字を描画する場合基底クラスの文字列描画を行う
			if (Hasbounds == false && TextOrientation == Orientation.Horizontal && OffsetBase == OffsetBaseType.LeftTop ||
				SizeToNode == true || this.Text == string.Empty)
			{
				// && binds tighter than ||, so the base draws when all three of these hold: no
				// bounds, horizontal and LeftTop. It also draws when SizeToNode is set or the text
				// is empty. For example, no bounds with Vertical and LeftTop reaches the typed
				// routines unless SizeToNode is set or the text is empty.
				base.Render(gfx);
				return;
			}
			// 描画開始位置取得
			PointF	ptPrimitivePosition = GetPosition();

			// A new Font is created on each render and disposed once the chosen routine returns.
			using (Font drawFont = FontStyle.CreateFont())
			{
				// Labelテキストを表示
				if (TypeKey == ToolDefine.LABELTYPE_INITIALTEXT)
				{
					// The key is compared by string equality. A TypeKey matching none of these
					// five keys draws nothing, not even through the base.
					DrawHeadString(gfx, drawFont, ptPrimitivePosition);
				}
				else if (TypeKey == ToolDefine.LABELTYPE_INFODISPLAY)
				{
					DrawInfoString(gfx, drawFont, ptPrimitivePosition);
				}
				else if (TypeKey == ToolDefine.LABELTYPE_STATIONNO ||
					TypeKey == ToolDefine.LABELTYPE_CH)
				{
					// Both this branch and the XY branch go to DrawParamString, which picks the
					// text alignment from the TypeKey property.
					DrawParamString(gfx, drawFont, ptPrimitivePosition, TypeKey);
				}
				else if (ToolDefine.LABELTYPE_REDUNDANT == TypeKey)
				{
					DrawRedundantString(gfx, drawFont, ptPrimitivePosition);
				}
				else if (TypeKey == ToolDefine.LABELTYPE_XY)
				{
					DrawParamString(gfx, drawFont, ptPrimitivePosition, TypeKey);
				}
			}
		}

		/// <summary>
		/// 機種番号ラベル描画メソッド
		/// </summary>
		/// <param name="gfx">GraphicsオブジェクトInstance</param>
		/// <param name="font">Fontオブジェクト</param>
		/// <param name="ptPrimitivePosition">描画開始座標</param>
		protected virtual void DrawHeadString(Graphics gfx, Font font, PointF ptPrimitivePosition)
		{
			// With LeftTop the position is treated as the label centre and shifted by half the
			// size. For example, position (100,50) and size 40x20 give a top-left of (80,40).
			// Other offset bases use the position as the top-left directly.
			SizeF	sizeLabelSize = Size;			// Objectの表示領域のサイズ

			// ラベルの表示領域の基準が新規作成時は、左上を基準に表示する
			if(OffsetBase == OffsetBaseType.LeftTop)
			{
				// 表示領域のサイズを半分引分て、左上から表示開始ポイントを求める
				ptPrimitivePosition = new PointF(ptPrimitivePosition.X - sizeLabelSize.Width / 2,
					ptPrimitivePosition.Y - sizeLabelSize.Height / 2);
			}

			// 描画する範囲を設定
			RectangleF	displayArea = new RectangleF(ptPrimitivePosition.X, ptPrimitivePosition.Y,
				sizeLabelSize.Width, sizeLabelSize.Height);

			// 背景を塗りつぶす
			using (Brush drawBkBrush = BackgroundStyle.CreateBrush(gfx, displayArea))
			{
				// The background covers the unshifted area. The 1-pixel shift that follows moves
				// only the text.
				gfx.FillRectangle(drawBkBrush, displayArea);
			}

			// テキスト描画領域を1ピクセル右へずらす
			displayArea = new RectangleF(displayArea.X + 1, displayArea.Y, displayArea.Width, displayArea.Height);

			bool bInAttachedColorDrawing = IsDrawUnAttachedColor();
			
			// ラベルのフォント描画色
			Color drawColor = FontColorStyle.Color;
			// Only the RGB part is swapped; the alpha still comes from FontColorStyle when the
			// brush is built.
			if (bInAttachedColorDrawing == true)
			{
				// 未接続の場合、文字色を反転表示する
				drawColor = ToolDefine.REVERSE_COLOR;
			}

			// ラベルの文字列を表示する
			using (Brush drawTextBrush = new SolidBrush(Color.FromArgb(FontColorStyle.ColorAlphaFactor, drawColor)))
			{
				gfx.DrawString(Text, font, drawTextBrush, displayArea);
			}
		}
		/// <summary>
		/// 追加情報ラベル描画メソッド
		/// </summary>
		/// <param name="gfx">GraphicsオブジェクトInstance</param>
		/// <param name="font">Fontオブジェクト</param>
		/// <param name="ptPrimitivePosition">描画開始座標</param>
		protected virtual void DrawInfoString(Graphics gfx, Font font, PointF ptPrimitivePosition)
		{
			// An info label's area comes entirely from its container, so without one nothing is
			// drawn.
			Node container = this.Container;
			if (container == null)
			{
				return;
			}

			// Containerの各マージン分を引いた描画領域を求める
			SizeF sizeContainer				= container.Size;
			// For example, a 120x40 container with a margin of 4 on every side gives 112x32. Left
			// and right margins of 60 each give a width of 0, and the next check stops drawing.
			SizeF sizeLabelSize = new SizeF(sizeContainer.Width  - (Margin.Left + Margin.Right),
											sizeContainer.Height - (Margin.Top  + Margin.Bottom));

			// 求めた描画領域のサイズが 0 以下の場合は、描画を行わない
			if (sizeLabelSize.Width <= 0 || sizeLabelSize.Height <= 0)
			{
				// This return comes before Save, so no graphics state is left unrestored.
				return;
			}
			// Graphicsのステートを保存
			GraphicsState gfxState = gfx.Save();

            // まだ号機番号/CHが振られていないPKG以外は、左にマージンを入れて、テキストの表示開始位置を開始箇所から等間隔にずらす
            // まだ号機番号/CHが振られていないPKGは、配置した際に枠からはみ出すので余白を入れないで開始位置に表示する
            float	startPosX;
            // A left margin of exactly 0 is replaced by the fixed spacing constant; any other
            // value is used as given. The area's width was already computed from the real
            // Margin.Left.
            if (Margin.Left == 0)
            {
                // Parameterがゼロで指定
                startPosX = Margin.Left + ToolDefine.CH_STATIONNO_CONNECTIONPOINT_SPACE;
            }
            else
            {
                startPosX = Margin.Left;
            }

			// テキストの表示開始位置を指定
			SizeF		sizeDrawBase		= new SizeF(startPosX, Margin.Top);

			// 描画領域を指定
			RectangleF	drawArea			= new RectangleF(0, 0, sizeLabelSize.Width, sizeLabelSize.Height);

			// 文字の向きが縦の場合
			if (TextOrientation == Orientation.Vertical)
			{
				// For vertical text the origin moves to the bottom margin line and the width and
				// height swap. After the -90° rotation, local x runs upward and local y runs
				// right. With a 120x40 container and margins of 4, the origin is (4,36) and the
				// area is 32x112, which covers the same box on screen.
				sizeDrawBase.Height		= (sizeContainer.Height - Margin.Bottom);
				drawArea = new RectangleF(0, 0, sizeLabelSize.Height, sizeLabelSize.Width);
			}
			// テキストを表示する基準点を移動させる
			gfx.TranslateTransform(sizeDrawBase.Width, sizeDrawBase.Height);

			// 文字の向きが縦の場合は文字を反時計回りに90度回転させる
			if (TextOrientation == Orientation.Vertical)
			{
				// The rotation is applied after the translation, so it turns about the moved
				// origin rather than the original one.
				gfx.RotateTransform(-90);
			}

			// 表示する領域を指定された色で塗りつぶす
			using (Brush drawBkBrush = BackgroundStyle.CreateBrush(gfx, drawArea))
			{
				// The brush and the fill use drawArea in the translated, and possibly rotated,
				// space.
				gfx.FillRectangle(drawBkBrush, drawArea);
			}

			// 指定された表示領域に収まるように改行コードを挿入する
			string strInsertReturnStr = string.Empty;
			// The size passed is the local area's, so for vertical text it is already swapped.
			BaseHandleRenderer.InsertReturnCode(gfx, font, new SizeF(drawArea.Width, drawArea.Height), Text, out strInsertReturnStr);

			// 指定されたForeColorで文字列を描画する
			using (Brush drawTextBrush = FontColorStyle.CreateBrush(gfx, drawArea))
			{
				if (TextOrientation == Orientation.Vertical)
				{
					// If the label's own width exceeds the area width, NoClip lets text spill past
					// drawArea and LineLimit lays out only whole lines. Otherwise the plain
					// overload is used.
					if (this.Size.Width > drawArea.Width)
					{
						StringFormat drawTextFormat = new StringFormat();
						drawTextFormat.Alignment = StringAlignment.Near;
						drawTextFormat.LineAlignment = StringAlignment.Near;
						drawTextFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
						gfx.DrawString(strInsertReturnStr, font, drawTextBrush, drawArea, drawTextFormat);
					}
					else
					{
						gfx.DrawString(strInsertReturnStr, font, drawTextBrush, drawArea);
					}
				}
				else
				{
					StringFormat drawTextFormat = new StringFormat();
					// Containers of this bitmap type get left-aligned text; all others are centred
					// horizontally. Both cases are centred vertically.
					if (container is QnXSyncfusionWrap.QnXBaseUnitBitmap)
					{
						// ユニットの場合は左弾き表示
						drawTextFormat.Alignment = StringAlignment.Near;
						drawTextFormat.LineAlignment = StringAlignment.Center;
					}
					else
					{
						drawTextFormat.Alignment = StringAlignment.Center;
						drawTextFormat.LineAlignment = StringAlignment.Center;
					}
					if (this.Size.Width > drawArea.Width)
					{
						drawTextFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
					}
					// Restore after this block undoes the translation and rotation, so later
					// drawing on gfx is unaffected.
					gfx.DrawString(strInsertReturnStr, font, drawTextBrush, drawArea, drawTextFormat);
				}
			}

			// ステートを復元する
			gfx.Restore(gfxState);
		}
		/// <summary>
        /// ParameterラベルRender記述
		/// </summary>
		/// <param name="gfx"></param>
		/// <param name="font"></param>
		/// <param name="ptPrimitivePosition"></param>
		/// <param name="TypeKey"></param>
		protected virtual void DrawParamString(Graphics gfx, Font font, PointF ptPrimitivePosition, string TypeKey)
		{
			// ラベル枠を描画

			// 描画位置中心にして、FixBoundの枠に描画する
			RectangleF	drawArea = new RectangleF(base.OffsetX - FixBound.Width / 2,
												  base.OffsetY - FixBound.Height / 2,
												  FixBound.Width, FixBound.Height);
			// The box is centred on OffsetX/OffsetY. For example, FixBound 30x12 at offset (50,20)
			// gives the rectangle (35,14,30,12).
			using (Brush drawBkBrush = BackgroundStyle.CreateBrush(gfx, drawArea))
			{
				using (Pen drawTextPen = new Pen(Color.Black, 1))
				{
					gfx.FillRectangle(drawBkBrush, drawArea);
					// The border is drawn after the fill so it stays visible on top of the
					// background.
					gfx.DrawRectangle(drawTextPen, drawArea.X, drawArea.Y, drawArea.Width, drawArea.Height);
				}
			}

			// 文字を記述
			using (Brush drawTextBrush = FontColorStyle.CreateBrush(gfx, drawArea))
			{
				// 垂直の中央に記述
				StringFormat drawTextFormat = new StringFormat();
				drawTextFormat.LineAlignment = StringAlignment.Center;
				// Any other key leaves Alignment at its StringFormat default of Near.
				if (this.TypeKey == ToolDefine.LABELTYPE_STATIONNO ||
					this.TypeKey == ToolDefine.LABELTYPE_CH)
				{
					// Parameter System RIO
					drawTextFormat.Alignment = StringAlignment.Center;
				}
				else if (this.TypeKey == ToolDefine.LABELTYPE_XY)
				{
					// XY
					drawTextFormat.Alignment = StringAlignment.Near;
				}
				gfx.DrawString(Text, font, drawTextBrush, drawArea, drawTextFormat);
			}
		}

		/// <summary>
		/// 未接続色描画を行うかを判断する
		/// </summary>
		/// <returns>true:判断する false：判断しない</returns>
		protected virtual bool IsDrawUnAttachedColor()
		{
			// A container that is null or not one of the two bitmap types gives false, because an
			// is-test on null is false.
			bool bResult = false;

			// Containerがユニットでは未使用エリアではない
			if (!(Container is BaseBitmap) && 
				!(Container is QnXSyncfusionWrap.QnXBitmap))
			{
				return bResult;
			}

			if (Container is BaseBitmap)
			{
				// Each of the two bitmap types supplies its own flag, and the label only reports
				// it.
				bResult = ((BaseBitmap)Container).IsUnAttachedColorDrawing;
			}
			else if (Container is QnXSyncfusionWrap.QnXBitmap)
			{
				bResult = ((QnXSyncfusionWrap.QnXBitmap)Container).IsUnAllocateColorDrawing;
			}
			return bResult;
		}

		/// <summary>
		/// 冗長系ラベル描画メソッド
		/// </summary>
		/// <param name="gfx">GraphicsオブジェクトInstance</param>
		/// <param name="font">Fontオブジェクト</param>
		/// <param name="ptPrimitivePosition">描画開始座標</param>
		protected virtual void DrawRedundantString(Graphics gfx, Font font, PointF ptPrimitivePosition)
		{
			// ラベル枠を描画

			// 描画位置中心にして、FixBoundの枠に描画する

			RectangleF	drawArea = new RectangleF(base.OffsetX - FixBound.Width / 2,
												  base.OffsetY - FixBound.Height / 2,
												  FixBound.Width, FixBound.Height);
			using (Brush drawBkBrush = BackgroundStyle.CreateBrush(gfx, drawArea))
			{
				// This is the same centred FixBound box as DrawParamString, but the text is always
				// centred in both directions.
				using (Pen drawTextPen = new Pen(Color.FromArgb(0, 0, 0), 1))
				{
					gfx.FillRectangle(drawBkBrush, drawArea);
					gfx.DrawRectangle(drawTextPen, drawArea.X, drawArea.Y, 
						drawArea.Width, drawArea.Height);
				}
			}

			// 文字を記述
			using (Brush drawTextBrush = FontColorStyle.CreateBrush(gfx, drawArea))
			{
				// 垂直の中央に記述
				StringFormat drawTextFormat = new StringFormat();
				drawTextFormat.Alignment = StringAlignment.Center;
				drawTextFormat.LineAlignment = StringAlignment.Center;
				gfx.DrawString(Text, font, drawTextBrush, drawArea, drawTextFormat);
			}
		}
 		#endregion
   }
}
