/*
 * Draws a translation table graph into a caller-supplied Graphics. DrawScale paints the optional
 * highlight shading and the grid lines, and DrawPositionGraph draws a polyline through the stored
 * points. Size, base point, highlight and points are only stored by the setters and read at draw
 * time, so they must be set before drawing. DrawPositionGraph needs SetGraphPointAry to have been
 * called first. All drawing is offset by the base point, which is the top-left of the graph area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// グラフレンダラクラス
    /// </summary>
    public class TranslationTableGraphRender
    {
        private Size m_graphSize;           // グラフサイズ
        private Point m_graphBase;         // グラフベースポイント
        private bool m_setHighlight;        // ハイライト表示フラグ
        private Rectangle m_highlightRect;     // ハイライトさせる四角形
        /// <summary>
        /// Coordinates relative to the base point; a private copy of the list passed to
        /// SetGraphPointAry, null until that is called.
        /// </summary>
        private List<Point> m_graphPointAry;

        /// <summary>
        /// グラフサイズの設定
        /// </summary>
        /// <param name="width">描画エリアの幅</param>
        /// <param name="height">描画エリアの高さ</param>
        public void SetSize(int width, int height)
        {
            this.m_graphSize.Width = width;
            this.m_graphSize.Height = height;
        }
        /// <summary>
        /// 左上のセンターポイント座標の設定
        /// </summary>
        /// <param name="xPos">原点のx座標</param>
        /// <param name="yPos">原点のy座標</param>
        public void SetBasePoint(int xPos, int yPos)
        {
            this.m_graphBase.X = xPos;
            this.m_graphBase.Y = yPos;
        }
        /// <summary>
        /// 描画対象のBitmapにハイライト、罫線を描画する
        /// </summary>
        /// <param name="drawToBitmap">描画対象のBitmap</param>
        public void DrawScale(Graphics drawToBitmap)
        {
            if (drawToBitmap == null) { return; }

            //1. ハイライトする場合は対象の範囲に塗る
            if (m_setHighlight)
            {
                using (Brush brush = new SolidBrush(TranslationTableCommon.NO_HIGHLIGHT_COLOR))
                {
                    // The highlight X is taken relative to the base point. The first fill covers
                    // the left edge up to the band's start, and the second covers the band's end
                    // to the right edge, both at full height. With width 360, X 90 and band width
                    // 90, columns 0–90 and 180–360 are shaded, while 90–180 keeps its background.
                    drawToBitmap.FillRectangle(brush, m_graphBase.X, m_graphBase.Y,
                        m_graphBase.X + (m_highlightRect.X - m_graphBase.X),
                        m_graphSize.Height);
                    drawToBitmap.FillRectangle(brush, m_graphBase.X + (m_highlightRect.X + m_highlightRect.Width), m_graphBase.Y,
                        m_graphSize.Width - m_highlightRect.X - m_highlightRect.Width,
                        m_graphSize.Height);
                }
            }

            //2. 縦罫線を描く
            for (int i = 1; i < 36; i++)
            {
                // 35 thin lines split the width into 36 steps using integer division; a width of
                // 360 puts them every 10 pixels, from 10 through 350.
                int idPosX = m_graphSize.Width * i / 36 + m_graphBase.X;
                using (Pen pen1 = new Pen(TranslationTableCommon.LINE_SCALE_COLOR))
                {
                    drawToBitmap.DrawLine(pen1, idPosX, m_graphBase.Y,
                        idPosX, m_graphSize.Height + m_graphBase.Y - 1);
                }
            }

            // The black lines at the quarters redraw the thin lines at i = 9, 18 and 27, since
            // both give floor(width/4) multiples. The border uses width-1 and height-1 so its
            // right and bottom edges stay inside the area, and the centre line sits at Height/2.
            using (Pen pen2 = new Pen(Color.Black, 1f))
            {
                // 4等分の枠線
                for (int i = 1; i < 4; i++)
                {
                    int idPosX = m_graphSize.Width * i / 4 + m_graphBase.X;
                    drawToBitmap.DrawLine(pen2, idPosX, m_graphBase.Y,
                       idPosX, m_graphSize.Height + m_graphBase.Y - 1);
                }

                //3. 横罫線を描く
                //枠線
                drawToBitmap.DrawRectangle(pen2, m_graphBase.X, m_graphBase.Y,
                    m_graphSize.Width - 1, m_graphSize.Height - 1);

                //中央線
                drawToBitmap.DrawLine(pen2,
                    0 + m_graphBase.X, m_graphSize.Height / 2 + m_graphBase.Y,
                    m_graphSize.Width + m_graphBase.X, m_graphSize.Height / 2 + m_graphBase.Y);
            }
        }
        /// <summary>
        /// グラフ点のペアの配列を設定する
        /// </summary>
        /// <param name="pointAry">グラフ点のペアの配列</param>
        public void SetGraphPointAry(List<Point> pointAry)
        {
            // Copies the list so later changes to the caller's list do not alter the graph; a null
            // argument throws here.
            this.m_graphPointAry = new List<Point>(pointAry);
        }
        /// <summary>
        /// 描画対象のBitmapにグラフを描画する
        /// </summary>
        /// <param name="drawToBitmap">描画対象のBitmap</param>
        public void DrawPositionGraph(Graphics drawToBitmap)
        {
            if (drawToBitmap == null) { return; }
            // With fewer than two points there is nothing to join, so nothing is drawn.
            if (2 > m_graphPointAry.Count) { return; }

            using (Pen pen = new Pen(TranslationTableCommon.LINE_GRAPH_COLOR, 3f))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;

                // Each point is shifted by the base point; the round caps on the 3-pixel pen cover
                // the joints between consecutive segments.
                int strPosX = m_graphPointAry[0].X + m_graphBase.X;
                int strPosY = m_graphPointAry[0].Y + m_graphBase.Y;

                //ポジションデータの数だけ線を描画する
                for (int i = 1; i < m_graphPointAry.Count; i++)
                {
                    int endPosX = m_graphPointAry[i].X + m_graphBase.X;
                    int endPosY = m_graphPointAry[i].Y + m_graphBase.Y;

                    // N points give N-1 segments, and each end point becomes the next start.
                    drawToBitmap.DrawLine(pen, strPosX, strPosY, endPosX, endPosY);

                    //始点位置を次のデータ位置に更新
                    strPosX = endPosX;
                    strPosY = endPosY;
                }
            }
        }
	    /// <summary>
        /// 左上のセンターポイント座標の設定
        /// </summary>
        /// <param name="basePoint">左上のセンターポイント座標</param>
        public void SetBasePoint(Point basePoint)
        {
            this.m_graphBase = basePoint;
        }
        /// <summary>
        /// ハイライト設定
        /// </summary>
        /// <param name="rect">ハイライトさせる四角形</param>
        public void SetHighlight(Rectangle rect)
        {
            // Copies the rectangle, though DrawScale uses only its X and Width.
            this.m_setHighlight = true;
            m_highlightRect.X = rect.X;
            m_highlightRect.Y = rect.Y;
            m_highlightRect.Width = rect.Width;
            m_highlightRect.Height = rect.Height;
        }
        /// <summary>
        /// ハイライト解除
        /// </summary>
        public void UnsetHighlight()
        {
            // Turns the shading off but keeps the last rectangle, so SetHighlight must be called
            // again to show it.
            this.m_setHighlight = false;
        }
    }
}
