/*
 * Paints a waveform chart onto a Graphics: a grid scale with an optional highlighted band, then a
 * thick polyline through stored points. Callers set the frame with SetSize and SetBasePoint,
 * optionally call SetHighlight, and pass the points with SetGraphPointAry. They then call
 * DrawScale and DrawPositionGraph; painting the scale first leaves the curve on top. Highlight X
 * and the point coordinates are offsets from the frame's top-left corner. SetGraphPointAry must
 * come before DrawPositionGraph, which reads the list without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// グラフ描画を行うクラス   
    /// </summary>
    public class MakeWaveformGraphRender
    {
        Size m_graphSize;       // グラフ描画枠のサイズ
        Point m_graphBase;      // グラフ描画枠の左上座標
        double m_strokeBase;      // 単点描画を表示する際のグラフの基準値
        bool m_setHighlight;      // ハイライト操作フラグ(True = ON)
        /// <summary>
        /// Only X and Width are read when drawing, and the unmasked band always spans the full
        /// frame height.
        /// </summary>
        Rectangle m_highlightRect;  //ハイライト座標
        List<Point> m_graphPointAry;    // グラフを描く座標群
 
        /// <summary>
        /// 描画サイズの設定
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetSize(int width, int height)
        {
            m_graphSize.Width = width;
            m_graphSize.Height = height;
        }

        /// <summary>
        /// 描画位置の設定
        /// </summary>
        /// <param name="xPos"></param>
        /// <param name="yPos"></param>
        public void SetBasePoint(int xPos, int yPos)
        {
            m_graphBase.X = xPos;
            m_graphBase.Y = yPos;
        }

        /// <summary>
        /// 書き込み単点値の基準値を設定
        /// </summary>
        /// <param name="baseValue"></param>
        public void SetStrokeBase(double baseValue)
        {
            m_strokeBase = baseValue;
        }

        /// <summary>
        /// 目盛をビットマップ上に描く
        /// </summary>
        /// <param name="drawToBitmap"></param>
        public void DrawScale(Graphics drawToBitmap)
        {
            Pen drawPenBlackNarrow = new Pen(Color.Black, 1.0f);
            Pen drawPenGrayNarrow = new Pen(MakeWaveformCommon.LINE_SCALE_COLOR);


            // Masks everything to the left and right of the highlight band. Example: with width
            // 360 and a highlight of X 90, Width 90, x 0 to 90 and x 180 to 360 are filled
            // relative to the base, leaving 90 to 180 unmasked.
            if (m_setHighlight)
            {
                // ハイライト外を塗りつぶす
                Brush gBrush = new SolidBrush(MakeWaveformCommon.NO_HIGHLIGHT_COLOR);//背景と同じ色
                drawToBitmap.FillRectangle(gBrush, m_graphBase.X, m_graphBase.Y, m_graphBase.X + m_highlightRect.X - m_graphBase.X, m_graphSize.Height);//ハイライト外の幅
                drawToBitmap.FillRectangle(gBrush, m_graphBase.X + m_highlightRect.X + m_highlightRect.Width, m_graphBase.Y , m_graphSize.Width - m_highlightRect.X - m_highlightRect.Width, m_graphSize.Height);//ハイライト外の幅
            }

            // 細目盛上側
            for (int wave = 1; wave < 36; wave++)
            {
                // lineY is an x position. The 35 thin lines split the width into 36 using integer
                // division: a width of 360 gives one line every 10 px. The thick lines at 90, 180
                // and 270 are drawn over these afterward.
                int lineY = m_graphSize.Width * wave / 36 + m_graphBase.X;
                drawToBitmap.DrawLine(drawPenGrayNarrow, lineY, m_graphBase.Y, lineY, m_graphSize.Height + m_graphBase.Y - 1);
            }
            // 太目盛
            for (int index = 1; index < 0x4; index++)
            {
                int lineY = m_graphSize.Width * index / 0x4 + m_graphBase.X;
                drawToBitmap.DrawLine(drawPenBlackNarrow, lineY, m_graphBase.Y, lineY, m_graphSize.Height + m_graphBase.Y - 1);
            }

            // 枠線
            drawToBitmap.DrawRectangle(drawPenBlackNarrow, m_graphBase.X, m_graphBase.Y, m_graphSize.Width-1, m_graphSize.Height-1);
            // 中心線
            drawToBitmap.DrawLine(drawPenBlackNarrow, m_graphBase.X, m_graphSize.Height / 2 + m_graphBase.Y, m_graphSize.Width + m_graphBase.X, m_graphSize.Height / 2 + m_graphBase.Y);
        }

        /// <summary>
        /// グラフ(ポジション波形)を描く座標群を設定する
        /// </summary>
        /// <param name="pointAry"></param>
        public void SetGraphPointAry(List<Point> pointAry)
        {
            // A copy is stored, so later changes to the caller's list do not affect drawing until
            // this method is called again.
            m_graphPointAry = new List<Point>(pointAry);
        }

        /// <summary>
        /// ポジション波形グラフをビットマップ上に描く
        /// </summary>
        /// <param name="drawToBitmap"></param>
        public void DrawPositionGraph(Graphics drawToBitmap)
        {
            // 座標が2ポイント未満の場合は描かない
            if (m_graphPointAry.Count <= 1)
            {
                return;
            }
            // The round caps on the 3 px pen cover the joints between consecutive segments.
            Pen drawPen = new Pen(MakeWaveformCommon.LINE_GRAPH_COLOR, 3.0f);
            drawPen.StartCap = LineCap.Round;
            drawPen.EndCap = LineCap.Round;
            // 0番目には折れ線が引かれないので1番目の点で線を引かないといけない
            int prevX = m_graphPointAry[1].X + m_graphBase.X;
            int prevY = m_graphPointAry[1].Y + m_graphBase.Y;
            // 2番目の点から線引きを始める
            for (int index = 2; index < m_graphPointAry.Count; index++)
            {
                // 現在の座標
                int currX = m_graphPointAry[index].X + m_graphBase.X;
                int currY = m_graphPointAry[index].Y + m_graphBase.Y;
                drawToBitmap.DrawLine(drawPen, prevX, prevY, currX, currY);
                prevX = currX;
                prevY = currY;
            }
        }

        /// <summary>
        /// 描画位置の設定
        /// </summary>
        /// <param name="basePoint"></param>
        public void SetBasePoint(Point basePoint)
        {
            m_graphBase = basePoint;
        }

        /// <summary>
        /// ハイライト
        /// </summary>
        public void SetHighlight(Rectangle rect)
        {
            // Copies the rectangle and raises the flag; the mask appears at the next DrawScale,
            // not immediately.
            m_setHighlight = true;
            m_highlightRect.X = rect.X;
            m_highlightRect.Y = rect.Y;
            m_highlightRect.Width = rect.Width;
            m_highlightRect.Height = rect.Height;
        }

        /// <summary>
        ///ハイライト解除
        /// </summary>
        public void UnsetHighlight()
        {
            // Clears only the flag, so the next DrawScale paints no mask. The stored rectangle is
            // kept until the next SetHighlight replaces it.
            m_setHighlight = false;
        }
    }
}
