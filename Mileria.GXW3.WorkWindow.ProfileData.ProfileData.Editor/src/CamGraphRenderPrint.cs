/*
 * Draws the printed parts of a cam graph onto a print Graphics: the framed graph area, axis
 * titles, one curve series per call, a three-row list header table, and the labelled Y and X pitch
 * grids. Methods take coordinates in layout units, and getScaleValue, getScaleRect and
 * getScalePoint multiply them by m_dblScale before adding the print-area offsets, so positions,
 * line widths and the font size all follow one scale. Initialize must run before any drawing
 * method because it sets the Graphics, the scale, the offsets and the print font. UnInitialize
 * disposes that font afterwards. Series and background colours come from fields of CamGraphRender.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>印刷用カムグラフ描画クラス</summary>
	public class CamGraphRenderPrint : CamGraphRender
	{
		/// <summary>印刷用倍率</summary>
		protected double m_dblScale = 1.0f;
		/// <summary>描画用グラフィックス</summary>
		protected Graphics m_graph;
		/// <summary>印刷用フォント</summary>
		protected System.Drawing.Font m_fontPrint;
		/// <summary>印刷エリア左</summary>
		protected float m_fPrintAreaLeft;
		/// <summary>印刷エリア上</summary>
		protected float m_fPrintAreaTop;
		/// <summary>リストフォントサイズ</summary>
		private const int FONT_SIZE = 8;
		/// <summary>リストヘッダ１行目高さ</summary>
		private const int LISTHEADER_ROW1_HEIGHT = 30;
		/// <summary>リストヘッダ２行目高さ</summary>
		private const int LISTHEADER_ROW2_HEIGHT = 2;
		/// <summary>リストヘッダ３行目高さ</summary>
		private const int LISTHEADER_ROW3_HEIGHT = 40;
		/// <summary>リストヘッダ２行目テーブル開始位置</summary>
		private const int LISTHEADER_2ND_LIST_TOP = 82;

		// 表示用最小限界値

		/// <summary>表示用最小限界値</summary>
		private const double MIN_VIEWED_NUMBER = 0.00001;
		/// <summary>表示用最大限界値</summary>
		private const long MAX_VIEWED_NUMBER = 10000000000;

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="graph"></param>
		/// <param name="dblScale"></param>
		/// <param name="fAreaTop"></param>
		/// <param name="fAreaLeft"></param>
		public void Initialize(Graphics graph, double dblScale, float fAreaTop, float fAreaLeft)
		{
			// The scale multiplies every later coordinate, pen width and the font size, so it must
			// be set before the font is created below.
			m_dblScale = dblScale;
			
			this.m_graph = graph;
			
			// The print-area offsets are added after scaling, so they are in printer units rather
			// than layout units.
			m_fPrintAreaTop = fAreaTop;
			m_fPrintAreaLeft = fAreaLeft;

			// Only the face name of the control default font is kept; the size comes from
			// FONT_SIZE.
			Font ct = Control.DefaultFont;

			// The point size is FONT_SIZE times the scale, e.g. 8 × 1.5 = 12 pt at a scale of 1.5.
			m_fontPrint = new Font(ct.Name, this.getScaleValue(FONT_SIZE), FontStyle.Regular, GraphicsUnit.Point);

		}

		/// <summary>
		/// 解放
		/// </summary>
		public void UnInitialize()
		{
			// The field is set to null after disposal, so a second call does nothing.
			if (m_fontPrint != null)
			{
				m_fontPrint.Dispose();
				m_fontPrint = null;
			}
		}

		/// <summary>
		/// 倍率を乗じた値に変換
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private float getScaleValue(int value)
		{
			// Example: the layout constant 30 at a scale of 1.5 gives 45.0f.
			return (float)(value * m_dblScale);
		}

		/// <summary>
		/// 倍率を乗じた値に変換
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected float getScaleValue(float value)
		{
			return (float)(value * m_dblScale);
		}

		/// <summary>
		/// 倍率を乗じたRectangleを返す
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		private System.Drawing.Rectangle getScaleRect(Rectangle rect)
		{
			// Each part is scaled and truncated to int on its own, and the truncated offsets are
			// added to the position only. For example, Left 10 at scale 2 with a left offset of
			// 50.7 gives 20 + 50 = 70, while Width gets no offset.
			return new Rectangle((int)getScaleValue(rect.Left) + (int)m_fPrintAreaLeft, (int)getScaleValue(rect.Top) + (int)m_fPrintAreaTop, (int)getScaleValue(rect.Width), (int)getScaleValue(rect.Height));
		}

		/// <summary>
		/// 倍率を乗じたPointを返す
		/// </summary>
		/// <param name="ptr"></param>
		/// <returns></returns>
		protected System.Drawing.Point getScalePoint(System.Drawing.Point ptr)
		{
			// Uses the same truncation as getScaleRect, so results can differ by a unit from the
			// PointF overload.
			return new Point((int)getScaleValue(ptr.X) + (int)m_fPrintAreaLeft, (int)getScaleValue(ptr.Y) + (int)m_fPrintAreaTop);
		}

		/// <summary>
		/// 倍率を乗じた値に変換
		/// </summary>
		/// <param name="ptrF"></param>
		/// <returns></returns>
		protected System.Drawing.PointF getScalePoint(System.Drawing.PointF ptrF)
		{
			// Keeps fractions: neither the scaled value nor the offsets are truncated.
			return new PointF(getScaleValue(ptrF.X) + m_fPrintAreaLeft, getScaleValue(ptrF.Y) + m_fPrintAreaTop);
		}

		/// <summary>
		/// 枠線の出力
		/// </summary>
		/// <param name="rectFrame"></param>
		/// <param name="rectGraph"></param>
		/// <returns></returns>
		public Rectangle PrintBorderLine(System.Drawing.Rectangle rectFrame, System.Drawing.Rectangle rectGraph)
		{
			Rectangle rect;

			// A one-unit line becomes as wide as the scale, keeping borders in proportion.
			Single fLineWidth = getScaleValue(1);
			Pen borderPen = new Pen(m_colorDefaultBorder, fLineWidth);
			Pen srLine = new Pen(m_colorDefaultLine, fLineWidth);
			SolidBrush solidBrsBackColor = new SolidBrush(m_colorBackground); // Backgroundの色設定

			// 背景を塗りつぶし
			rect = getScaleRect(rectGraph);
			// The graph area is filled first so that its border and the outer frame are drawn on
			// top of the background.
			m_graph.FillRectangle(solidBrsBackColor, rect);
			m_graph.DrawRectangle(borderPen, rect);
			// 囲み線
			rect = getScaleRect(rectFrame);
			m_graph.DrawRectangle(borderPen, rect);

			// The pens and brush are GDI+ objects created on each call and disposed here.
			borderPen.Dispose();
			srLine.Dispose();
			solidBrsBackColor.Dispose();

			// Returns the graph rectangle in printer coordinates, computed the same way as the one
			// used for the fill.
			return getScaleRect(rectGraph);
		}

		/// <summary>
		/// グラフタイトルの印刷
		/// </summary>
		/// <param name="rectFrame"></param>
		/// <param name="szHori"></param>
		/// <param name="szVert"></param>
		/// <param name="sz1Cycle"></param>
		public virtual void DrawPrintGraphTitle(Rectangle rectFrame, string szHori, string szVert, string sz1Cycle)
		{
			StringFormat sf = new StringFormat();
			Rectangle rect;

			// ターンテーブル角度
			rect = getScaleRect(rectFrame);
			// The frame is scaled first and the band height LISTHEADER_ROW3_HEIGHT is scaled
			// separately, giving a top strip as wide as the frame for the horizontal title.
			rect = new Rectangle(rect.Left, rect.Top, rect.Width, (int)getScaleValue(LISTHEADER_ROW3_HEIGHT));
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			sf.FormatFlags = 0;
			m_graph.DrawString(szHori, m_fontPrint, Brushes.Black, rect, sf);

			// 1サイクル
			rect = getScaleRect(rectFrame);
			// The one-cycle text sits in a 20-unit strip along the bottom edge of the scaled frame
			// and reuses the centred format.
			rect = new Rectangle(rect.Left, rect.Bottom - (int)getScaleValue(20), rect.Width, (int)getScaleValue(20));
			m_graph.DrawString(sz1Cycle, m_fontPrint, Brushes.Black, rect, sf);

			// ストローク
			rect = getScaleRect(rectFrame);
			// The vertical title uses a 30-unit strip down the left side, and DirectionVertical
			// turns the text to run along that strip.
			rect = new Rectangle(rect.Left, rect.Top, (int)getScaleValue(30), rect.Height);
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			sf.FormatFlags = StringFormatFlags.DirectionVertical;
			m_graph.DrawString(szVert, m_fontPrint, Brushes.Black, rect, sf);
		}

		/// <summary>
		/// グラフの印刷
		/// </summary>
		/// <param name="type"></param>
		/// <param name="rectGraph"></param>
		/// <param name="dHeight"></param>
		/// <param name="dVertOffset"></param>
		/// <param name="graphData"></param>
		public void PrintGraph(int type, Rectangle rectGraph, double dHeight, double dVertOffset, ref CamGraphData graphData)
		{
			Color graphColor = Color.Black;
			CamPoint[] CamPoints = null;

			// Each known series flag picks its points and colour. FLAG_ACCUMRUNNING and any other
			// value leave the colour Black and the points null, so nothing is drawn.
			switch (type)
			{
				case ((int)DisplayGraphFlag.FLAG_STROKE):
					graphColor = m_colorStroke;
					CamPoints = graphData.stroke;
					break;
				case (int)DisplayGraphFlag.FLAG_VELOCITY:
					graphColor = m_colorVel;
					CamPoints = graphData.vel;
					break;
				case (int)DisplayGraphFlag.FLAG_ACCELERATION:
					CamPoints = graphData.acce;
					graphColor = m_colorAcc;
					break;
				case (int)DisplayGraphFlag.FLAG_JERK:
					CamPoints = graphData.jerk;
					graphColor = m_colorJerk;
					break;
				case ((int)DisplayGraphFlag.FLAG_ACCUMRUNNING):
				default:
					break;
			}

			// A series whose colour compares equal to Color.Black is skipped as well, because
			// Black serves here as the "no series" marker.
			if (Color.Black != graphColor && CamPoints != null)
			{
				Single graphWidth = getScaleValue(1);
				Pen drawPen = new Pen(graphColor, graphWidth);
				// 各高さの倍率
				double yScaleFactor = dHeight / rectGraph.Height;

				// The loop starts at 1 because each segment joins the previous point to the
				// current one, so fewer than two points draws nothing.
				int nPointCount = CamPoints.Count();
				for (int index = 1; index < nPointCount; ++index)
				{
					PointF p0 = new PointF((float)CamPoints[index - 1].x, (float)CamPoints[index - 1].y);
					PointF p1 = new PointF((float)CamPoints[index].x, (float)CamPoints[index].y);

					// 表示データの値が異常の場合対応。生成じゃないので。。。
					if (p1.X == 0 && p1.Y == 0) continue;

					// Point X values are used directly as layout units, measured from the graph's
					// left edge minus one.
					p0.X = p0.X + rectGraph.Left - 1;
					p1.X = p1.X + rectGraph.Left - 1;

					double dp1Y;
					// Y is rescaled by dHeight / rectGraph.Height, shifted up by dVertOffset and
					// placed from the graph top. For example, a factor of 200/400 = 0.5 with y
					// 100, offset 10 and top 50 gives 0.5·100 − 10 + 50 = 90.
					dp1Y = p0.Y * yScaleFactor - dVertOffset + rectGraph.Top;
					p0.Y = (float)dp1Y;
					dp1Y = p1.Y * yScaleFactor - dVertOffset + rectGraph.Top;
					p1.Y = (float)dp1Y;

					// Equal end points get a one-unit horizontal length so the segment is not zero
					// length.
					if (p0 == p1)
					{
						p1.X = p1.X + 1;
					}

					// Scaling happens last, after all layout-unit adjustments, so the left shift
					// and the nudge are scaled too.
					p0 = getScalePoint(p0);
					p1 = getScalePoint(p1);

					m_graph.DrawLine(drawPen, p0, p1);

				}
				drawPen.Dispose();
			}
		}

		/// <summary>
		/// 一覧表ヘッダ描画
		/// </summary>
		/// <param name="stHeader"></param>
		/// <param name="is2ndList"></param>
		public void PrintListHeader(CAM_LISTHEADER_ITEM[] stHeader, bool is2ndList = false)
		{
			// Same width as getScaleValue(1).
			Pen drawPen = new Pen(Color.Black, (float)(1 * m_dblScale));
			StringFormat sf = new StringFormat(); 

			sf.FormatFlags = 0;
			sf.Alignment =  StringAlignment.Center;// 横方向に中央に文字列を配置 
			sf.LineAlignment =  StringAlignment.Center;// 縦方向に中央に文字列を配置 
			// Text that does not fit is cut with an ellipsis.
			sf.Trimming = StringTrimming.EllipsisCharacter;

			int iTop;
			// Row tops are 0, 30 and 32 (ending at 72) for the first list, and 82, 112 and 114
			// (ending at 154) for the second, leaving a 10-unit gap between the tables.
			iTop = (is2ndList) ? LISTHEADER_2ND_LIST_TOP : 0; // 複数書式の場合、2つ目の一覧表は下に表示する

			// pStart and pEnd are reused, but every use sets both X and Y in layout units before
			// getScalePoint, so scaled values are never scaled a second time.
			PointF pStart = new Point();
			PointF pEnd = new Point();
			for (int rowIndex = 0; rowIndex < 3; ++rowIndex)
			{
				int iLeft = 0;
				// Row 0 holds column names, row 1 is a 2-unit divider strip with no text, and row
				// 2 holds values.
				int rowHeight = (rowIndex == 0 ? LISTHEADER_ROW1_HEIGHT : 1 == rowIndex ? LISTHEADER_ROW2_HEIGHT : 2 == rowIndex ? LISTHEADER_ROW3_HEIGHT : 0);

				pStart.X = iLeft;
				pStart.Y = iTop;
				pEnd.X = iLeft;
				pEnd.Y = iTop + rowHeight;

				pStart = getScalePoint(pStart);
				pEnd = getScalePoint(pEnd);

				// Draws the left edge of the row; each column then adds its own right edge.
				m_graph.DrawLine(drawPen, pStart, pEnd);

				// With an empty header array, only the left edge of each row is drawn.
				int iStrokeCount = stHeader.Count();

				for (int index = 0; index < iStrokeCount; ++index)
				{
					// The text box is inset 2 units at top and bottom, e.g. row 0 gives y 2 and
					// height 26.
					Rectangle rect = new Rectangle(iLeft, iTop + 2, stHeader[index].iWidth, rowHeight - 4);
					rect = getScaleRect(rect);

					if (1 != rowIndex)
					{
						String szText = (0 == rowIndex) ? stHeader[index].szColName : stHeader[index].szValue;

						SizeF sizeText = m_graph.MeasureString(szText, m_fontPrint);
						// Text wider than its cell is left-aligned so its start stays visible
						// before the ellipsis; otherwise it is centred.
						sf.Alignment = (sizeText.Width > rect.Width ? StringAlignment.Near : StringAlignment.Center);

						m_graph.DrawString(szText, m_fontPrint, Brushes.Black, rect, sf);
					}

					// Top edge of the cell.
					pStart.X = iLeft;
					pStart.Y = iTop;
					pEnd.X = iLeft + stHeader[index].iWidth;
					pEnd.Y = iTop;

					pStart = getScalePoint(pStart);
					pEnd = getScalePoint(pEnd);

					m_graph.DrawLine(drawPen, pStart, pEnd);

					// Bottom edge of the cell, which the next row's top edge draws over again.
					pStart.X = iLeft;
					pStart.Y = iTop + rowHeight;
					pEnd.X = iLeft + stHeader[index].iWidth;
					pEnd.Y = iTop + rowHeight;

					pStart = getScalePoint(pStart);
					pEnd = getScalePoint(pEnd);

					m_graph.DrawLine(drawPen, pStart, pEnd);

					// iLeft advances by the column width, so columns abut and the next right edge
					// falls here.
					iLeft += stHeader[index].iWidth;

					pStart.X = iLeft;
					pStart.Y = iTop;
					pEnd.X = iLeft;
					pEnd.Y = iTop + rowHeight;

					pStart = getScalePoint(pStart);
					pEnd = getScalePoint(pEnd);

					m_graph.DrawLine(drawPen, pStart, pEnd);
				}
				// Rows stack directly, each starting where the previous one ended.
				iTop += rowHeight;
			}
			drawPen.Dispose();
			sf.Dispose();
		}

		/// <summary>
		/// Y軸ピッチ表示
		/// </summary>
		/// <param name="rectGraph"></param>
		/// <param name="szFormat"></param>
		/// <param name="dMin"></param>
		/// <param name="dMax"></param>
		/// <param name="dPitch"></param>
		/// <returns></returns>
		public double PrintGraphYPitch(Rectangle rectGraph, string szFormat, double dMin, double dMax, double dPitch)
		{
			double dHeight = 0.0;
			// The number of gaps is truncated. For example, min 0, max 100 and pitch 30 give 3, so
			// the labels 0, 30, 60 and 90 are printed.
			int iLineCount = (int)((dMax - dMin) / dPitch);

			// 罫線のペン生成
			Single fLineWidth = getScaleValue(1);
			Pen linePen = new Pen(Color.Black, fLineWidth);

			// 文字列の書式生成
			StringFormat sf = new StringFormat();
			String szText = "";
			PointF pStart = new PointF();
			PointF pEnd = new PointF();

			sf.FormatFlags = 0;
			sf.Alignment = StringAlignment.Far;
			sf.LineAlignment = StringAlignment.Center;

			// With a zero count, dHeight stays 0 and the loop prints a single label at the bottom
			// in a zero-height box.
			if (0 != iLineCount)
			{
				dHeight = (double)(rectGraph.Height) / (double)(iLineCount);
			}

			double dYaxis = 0.0;
			double dValue = 0.0;
			
			for (int index = 0; index <= iLineCount; ++index)
			{
				// Lines are spaced evenly from the bottom up; rectGraph here is in layout units
				// and is scaled element by element.
				dYaxis = (double)(rectGraph.Bottom - (dHeight * index));
				// The label box is 100 units wide, placed directly left of the graph and centred
				// vertically on the line; Far alignment puts the text against the graph.
				Rectangle rect = new Rectangle(rectGraph.Left - 100, (int)(dYaxis - (dHeight / 2.0)), 100, (int)(dHeight));
				Rectangle rectPrint = getScaleRect(rect);

				dValue = (double)(dMin + (dPitch * index));
				//有効桁数チェック
				szText = String.Format((MIN_VIEWED_NUMBER < Math.Abs(dValue) && MAX_VIEWED_NUMBER > Math.Abs(dValue)) || 0 == dValue ? szFormat : "{0:E2}", (double)(dMin + (dPitch * index)));
				m_graph.DrawString(szText, m_fontPrint, Brushes.Black, rectPrint, sf);

				// 上罫線は描画しません。⇒GXW3上線だけは印刷できないため記述しました
				// 下罫線は描画しません。
				if (Math.Abs(rectGraph.Top - dYaxis) < (dHeight / 10) || Math.Abs(rectGraph.Bottom - dYaxis) < (dHeight / 10))
				{
					// Lines within a tenth of the spacing from the top or bottom edge are skipped,
					// so no grid line is drawn over either edge.
					continue;
				}

				// The grid line runs from the left edge to one unit short of the right edge.
				pStart.X = rectGraph.Left;
				pStart.Y = (float)(dYaxis);
				pEnd.X = rectGraph.Right - 1;
				pEnd.Y = (float)(dYaxis);

				pStart = getScalePoint(pStart);
				pEnd = getScalePoint(pEnd);

				m_graph.DrawLine(linePen, pStart, pEnd);

			}

			// Gives the last line's position relative to the top. With a nonzero count, dHeight ×
			// count equals the height, so the result is about 0; with a zero count it is the full
			// height.
			double dOffset = dYaxis - rectGraph.Top;

			linePen.Dispose();
			sf.Dispose();

			return dOffset;
		}

		/// <summary>
		/// X軸ピッチ表示
		/// </summary>
		/// <param name="rectGraph"></param>
		/// <param name="aryszPitch"></param>
		/// <param name="isDrawSacle"></param>
		public void PrintGraphXPitch(Rectangle rectGraph, string[] aryszPitch, bool isDrawSacle)
		{
			int index;
			// Labels mark both ends, so there is one gap fewer than there are labels.
			int iLineCount = aryszPitch.Count() - 1;
			Point p = new Point();
			Point p2 = new Point();

			// 罫線のペン生成
			// 縦罫線の線の太さ
			Single fLineWidth = getScaleValue(1);
			Pen linePen = new Pen(Color.Black, fLineWidth);

			// 文字列の書式生成
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			for (index = 0; index <= iLineCount; ++index)
			{
				// Uses integer division. Width 360 with 5 labels gives a step of 90 and labels at
				// Left + 0, 90, 180, 270 and 360. With a single label the count is 0 and the
				// division throws DivideByZeroException.
				int iValue = rectGraph.Left + (rectGraph.Width / iLineCount) * index;

				// Each label box is one step wide and centred on its line.
				int iSX = iValue - (rectGraph.Width / iLineCount) / 2;
				if (iLineCount == index)
				{
					// The last label box is moved to end getScaleValue(20) past the right edge and
					// is right-aligned; the alignment stays Far after this because it is the final
					// pass.
					iSX = rectGraph.Right - (rectGraph.Width / iLineCount) + (int)getScaleValue(20);
					sf.Alignment = StringAlignment.Far;
				}
				// Labels sit in a LISTHEADER_ROW1_HEIGHT band below the graph bottom.
				Rectangle rect = new Rectangle(iSX, rectGraph.Bottom, rectGraph.Width / iLineCount, LISTHEADER_ROW1_HEIGHT);
				Rectangle rectDraw = getScaleRect(rect);

				m_graph.DrawString(aryszPitch[index], m_fontPrint, Brushes.Black, rectDraw, sf);

				// 右罫線は描画しません。⇒GXW3上線だけは印刷できないため記述しました
				// 左罫線は描画しません。
				if (0 == index || iLineCount == index)
				{
					// Only interior positions get a tick mark.
					continue;
				}

				p.X = iValue;
				p.Y = rectGraph.Bottom;
				p2.X = iValue;
				p2.Y = rectGraph.Bottom;

				p = getScalePoint(p);
				p2 = getScalePoint(p2);
				rectDraw = getScaleRect(rectGraph);
				// The tick ends are taken from the scaled graph bottom, giving a mark
				// getScaleValue(5) printer units high that rises from the bottom edge.
				p.Y = rectDraw.Bottom;
				p2.Y = rectDraw.Bottom - (int)getScaleValue(5);

				m_graph.DrawLine(linePen, p, p2);
			}

			linePen.Dispose();
			sf.Dispose();
		}
	}
}
