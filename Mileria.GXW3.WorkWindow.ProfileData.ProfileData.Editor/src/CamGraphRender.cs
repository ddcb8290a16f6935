/*
 * Draws a cam profile graph with GDI+: DrawScale paints the background, highlight band, grid,
 * frame, center line and base-stroke lines. DrawGraphLine, DrawPoint, DrawMovePoint, DrawLimitBar,
 * DrawLimitBarTriangle and DrawExtensionLine then overlay curves, sample points, drag guides,
 * limit markers and extension lines. The setters store size, base point, stroke scale, highlight
 * and scroll state in fields that the draw methods read, so the setters must run before drawing.
 * DrawScale and DrawGraphLine position by m_pntBase, while the other draw methods add the fixed
 * left and top margins to graph-relative coordinates. Every drawn point is shifted by the stored
 * scroll offset, and each method disposes the pens and brushes it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public class CamGraphRender
    {
        /// <summary>
        /// Top and left margins are added to caller-supplied graph-relative coordinates by the
        /// point, drag, limit-bar and extension-line methods, placing the plot origin at (5, 21)
        /// before scrolling.
        /// </summary>
        protected const int GRAP_MARGIN_TOP = 21;
        protected const int GRAP_MARGIN_LEFT = 5;
        protected const int GRAP_MARGIN_RIGHT = 10;
        protected const int GRAP_MARGIN_BOTTOM = 5;
        /// <summary>
        /// Side length in pixels of each square sample point; DrawPoint centers the square by
        /// shifting it back by half this size (5 / 2 = 2 in integer division).
        /// </summary>
        protected const int GRAP_POINT_SIZE = 5;

        protected Color m_colorStroke = Color.FromArgb(0, 0, 255);
        protected Color m_colorVel = Color.FromArgb(0, 122, 0);
        protected Color m_colorAcc = Color.FromArgb(255, 0, 0);
        protected Color m_colorJerk = Color.FromArgb(255, 0, 255);
        protected Color m_colorDrag = Color.FromArgb(255, 0, 0);
        protected Color m_colorDefaultBorder = Color.Black;
        protected Color m_colorDefaultLine = Color.FromArgb(204, 204, 204);
        protected Color m_colorBackground = Color.FromArgb(200, 200, 200);
        protected Color m_colorHighlight = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Alpha is forced to fully opaque on top of the base color built from the integer.
        /// </summary>
        protected Color m_colorPoint = Color.FromArgb(255, Color.FromArgb(16743680));

        /// <summary>
        /// When true, DrawScale skips the background fill and the highlight band and only draws
        /// lines.
        /// </summary>
        protected bool m_isSampleGraph = false;
        /// <summary>
        /// Holds width in X and height in Y rather than a position; all grid and clipping
        /// arithmetic divides or adds these values.
        /// </summary>
        protected Point m_GraphSize = new Point(0, 0);
        protected Point m_pntBase = new Point(0, 0);

        /// <summary>
        /// Together with m_dStrokeBase this scales the two base lines in DrawScale: the base value
        /// is placed as a fraction of half the graph height away from the center.
        /// </summary>
        protected double m_dStrokeMax;
        protected double m_dStrokeBase;
        protected int m_nStartPos = 0;
        /// <summary>
        /// DrawScale fills the highlight rectangle only when this is greater than zero, so both the
        /// default -1 and 0 disable it.
        /// </summary>
        protected int m_iHighlightNo = -1;
        /// <summary>
        /// Stores the negated scroll position, so adding it with Offset moves drawn content
        /// opposite to the scroll direction.
        /// </summary>
        protected Point m_pSrcollOffset = new Point(0, 0);
        /// <summary>
        /// Given in unscrolled graph coordinates; DrawScale applies the scroll offset when filling
        /// it.
        /// </summary>
        protected Rectangle m_rcHightLight;
        /// <summary>
        /// A value of 2 makes DrawPoint include the first sample point (index 0); any other value
        /// skips it.
        /// </summary>
        protected int m_iPointMode = 1;

        public void SetSampleGraph(bool isSampleGraph)
        {
            m_isSampleGraph = isSampleGraph;
        }

        public void SetHighlight(Rectangle rect)
        {
            m_rcHightLight = rect;
        }

        public void SetHighlight(int iNo)
        {
            m_iHighlightNo = iNo;
        }

        public void SetPointMode(int iPointMode)
        {
            m_iPointMode = iPointMode;
        }

        public void SetSize(Point size)
        {
            m_GraphSize = size;
        }

        public void SetBasePoint(Point pntBase)
        {
            m_pntBase = pntBase;
        }

        public void SetStrokeMax(double dStrokeMax)
        {
            m_dStrokeMax = dStrokeMax;
        }

        public void SetStrokeBase(double dStrokeBase)
        {
            m_dStrokeBase = dStrokeBase;
        }

        public void SetStartPos(int nPos)
        {
            m_nStartPos = nPos;
        }

        /// <summary>
        /// Example: scrolling to (30, 10) stores (-30, -10), so a point at (100, 50) is drawn at
        /// (70, 40).
        /// </summary>
        public void SeSrcollOffset(int x, int y)
        {
            m_pSrcollOffset.X = -1 * x;
            m_pSrcollOffset.Y = -1 * y;
        }

        /// <summary>
        /// Layers are painted in order: background fill first, then highlight, thin grid, thick
        /// quarter lines, frame, center line and base lines, so each later layer is drawn over the
        /// earlier ones.
        /// </summary>
        public void DrawScale(Graphics graph, bool isDrawCenterLine = true)
        {
            // ペンの生成
            Pen penBorder = new Pen(m_colorDefaultBorder);
            Pen penLine = new Pen(m_colorDefaultLine);
            // ブラシを生成
            SolidBrush grayBrush = new SolidBrush(m_colorDefaultBorder);

            Point ptStart = new Point();
            Point ptEnd = new Point();

            //疎通確認向けはハイライト非表示タグのため、スライドバー位置を非表示。
            if (!m_isSampleGraph)
            {
                SolidBrush BackBrush = new SolidBrush(m_colorBackground);
                Rectangle rect = new Rectangle(m_pntBase.X, m_pntBase.Y,
                        m_GraphSize.X, m_GraphSize.Y);
                rect.Offset(m_pSrcollOffset);
                graph.FillRectangle(BackBrush, rect);
                BackBrush.Dispose();

                if (0 < m_iHighlightNo)
                {
                    SolidBrush HightLightBrush = new SolidBrush(m_colorHighlight);
                    Rectangle highlight = new Rectangle();
                    highlight = m_rcHightLight;
                    highlight.Offset(m_pSrcollOffset);
                    graph.FillRectangle(HightLightBrush, highlight);
                    HightLightBrush.Dispose();
                }
            }

            // Draws 35 thin vertical lines that split the width into 36 parts using integer
            // arithmetic; with width 720 they fall every 20 pixels, and with width 100 the first
            // lands at 100 * 1 / 36 = 2.
            for (int h = 1; h < 36; h++)
            {
                int x = (m_GraphSize.X * h / 36) + m_pntBase.X; ;
                ptStart.X = x;
                ptStart.Y = m_pntBase.Y;
                ptEnd.X = x;
                ptEnd.Y = m_GraphSize.Y + m_pntBase.Y;
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);
                graph.DrawLine(penLine, ptStart, ptEnd);
            }

            // Draws the three dark quarter lines after the thin grid, so where they coincide with
            // thin lines (h = 9, 18, 27 of 36) the dark line covers the thin one.
            for (int h = 1; h < 4; h++)
            {
                int x = (m_GraphSize.X * h / 4) + m_pntBase.X;
                ptStart.X = x;
                ptStart.Y = m_pntBase.Y;
                ptEnd.X = x;
                ptEnd.Y = m_GraphSize.Y + m_pntBase.Y;
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);
                graph.DrawLine(penBorder, ptStart, ptEnd);
            }

            Rectangle rcAll = new Rectangle(m_pntBase.X, m_pntBase.Y,
                m_GraphSize.X, m_GraphSize.Y);
            rcAll.Offset(m_pSrcollOffset);
            graph.DrawRectangle(penBorder, rcAll);

            //中心線の描画
            if(isDrawCenterLine)
            {
                ptStart.X = m_pntBase.X;
                ptStart.Y = m_GraphSize.Y / 2 + m_pntBase.Y;
                ptEnd.X = m_GraphSize.X + m_pntBase.X;
                ptEnd.Y = m_GraphSize.Y / 2 + m_pntBase.Y;
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);
                graph.DrawLine(penBorder, ptStart, ptEnd);
            }


            // 基準値が最大値の場合は描画しない
            if (m_dStrokeBase != m_dStrokeMax && 0.0 != m_dStrokeMax)
            {
                int iPos = 0;
                double dCenter = m_GraphSize.Y * 0.5;
                double dWidth = (m_GraphSize.Y * 0.5) * m_dStrokeBase / m_dStrokeMax;

                // 基準値の上の線描画
                iPos = (int)(dCenter - dWidth + m_pntBase.Y);

                ptStart.X = m_pntBase.X;
                ptStart.Y = iPos;
                ptEnd.X = m_GraphSize.X + m_pntBase.X;
                ptEnd.Y = iPos;
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);
                graph.DrawLine(penBorder, ptStart, ptEnd);


                // 基準値の下の線描画
                iPos = (int)(dCenter + dWidth + m_pntBase.Y);

                ptStart.X = m_pntBase.X;
                ptStart.Y = iPos;
                ptEnd.X = m_GraphSize.X + m_pntBase.X;
                ptEnd.Y = iPos;
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);
                graph.DrawLine(penBorder, ptStart, ptEnd);
            }

            penBorder.Dispose();
            penLine.Dispose();
            grayBrush.Dispose();
        }

        /// <summary>
        /// Draw Graph
        /// </summary>
        /// <param name="graph">Graph</param>
        /// <param name="type">Create Grap Type</param>
        /// <param name="lineWidth">Draw Line Width</param>
        public void DrawGraphLine(Graphics graph, int type, int lineWidth,
            ref CamGraphData graphData)
        {
            // Black serves as the "nothing selected" marker: only types 1, 2, 4 and 8 choose a
            // series and color, so type 3 or any other value leaves Black and draws nothing.
            Color color = Color.Black;
            CamPoint[] data = null;

            switch (type)
            {
                case 1:
                    color = m_colorStroke;
                    data = graphData.stroke;
                    break;

                case 2:
                    color = m_colorVel;
                    data = graphData.vel;
                    break;

                case 4:
                    data = graphData.acce;
                    color = m_colorAcc;
                    break;

                case 8:
                    data = graphData.jerk;
                    color = m_colorJerk;
                    break;

                case 3:
                    break;
            }


            if ((Color.Black != color) && (null != data) && (0 != lineWidth))
            {
                Pen pen = new Pen(color, lineWidth);
                // Points are compared directly with m_pntBase.Y and the graph height, so the data
                // must already be in base-point pixel coordinates; consecutive points are joined
                // as segments.
                int iCnt = data.Count<CamPoint>();
                for (int i = 1; i < iCnt; i++)
                {
                    Point pt1 = new Point(data[i - 1].x, data[i - 1].y);
                    Point pt2 = new Point(data[i].x, data[i].y);

                    //draw line outside GraphSize
                    if (pt1.Y < m_pntBase.Y && pt2.Y >= m_pntBase.Y)
                    {
                        pt1.Y = m_pntBase.Y;
                    }
                    if (pt2.Y < m_pntBase.Y && pt1.Y >= m_pntBase.Y)
                    {
                        pt2.Y = m_pntBase.Y;
                    }
                    // A segment is kept only if at least one end lies above the bottom edge, and
                    // any end below it is clamped. Example: base Y 21 and height 200 give a bottom
                    // edge of 221, so pt1.Y = 250 becomes 221 while pt2.Y = 200 stays.
                    if ((pt1.Y < m_pntBase.Y + m_GraphSize.Y) || (pt2.Y < m_pntBase.Y + m_GraphSize.Y))
                    {
                        if (pt1.Y >= m_pntBase.Y + m_GraphSize.Y)
                        {
                            pt1.Y = m_pntBase.Y + m_GraphSize.Y;
                        }
                        if (pt2.Y >= m_pntBase.Y + m_GraphSize.Y)
                        {
                            pt2.Y = m_pntBase.Y + m_GraphSize.Y;
                        }

                        // Segments with an end at X = 0 are skipped. Segments lying entirely above
                        // the top are also dropped, because the top clamp leaves them there; a
                        // tolerance of 2 pixels above the edge is still drawn.
                        if (pt1.X != 0 && pt2.X != 0 && pt1.Y >= m_pntBase.Y - 2 && pt2.Y >= m_pntBase.Y - 2)
                        {
                            pt1.Offset(m_pSrcollOffset);
                            pt2.Offset(m_pSrcollOffset);
                            graph.DrawLine(pen, pt1, pt2);
                        }
                    }
                }
                pen.Dispose();
            }
        }

        /// <summary>
        /// Draw Sample Curve Point
        /// </summary>
        /// <param name="graph">Graph</param>
        public void DrawPoint(Graphics graph, ref CamGraphData graphData)
        {
            // Points are graph-relative; the shift of (5 - 2, 21 - 2) centers the 5-pixel square
            // on the plotted position. Example: point (100, 50) fills 103..107 by 69..73, which is
            // centered at (105, 71).
            CamPoint[] data = graphData.point;

            // ブラシを生成
            SolidBrush pointBRush = new SolidBrush(m_colorPoint);
            Point ptStart = new Point();

            int iCnt = data.Count<CamPoint>();
            for (int i = 2 == m_iPointMode ? 0 : 1;
                i < iCnt; i++)
            {
                ptStart.X = data[i].x;
                ptStart.Y = data[i].y;

                ptStart.Offset(GRAP_MARGIN_LEFT - 2, 21 - GRAP_POINT_SIZE / 2);
                ptStart.Offset(m_pSrcollOffset);

                graph.FillRectangle(pointBRush,
                    ptStart.X, ptStart.Y, GRAP_POINT_SIZE, GRAP_POINT_SIZE);
            }

            pointBRush.Dispose();
        }

        /// <summary>
        /// Draw Sample Curve Trap Line
        /// </summary>
        /// <param name="graph">Graph</param>
        public void DrawMovePoint(Graphics graph, ref List<Point> Lst)
        {
            // Exactly three points are required and any other count draws nothing; two dotted
            // lines run from the middle point Lst[1] to each end, forming an open two-segment
            // guide.
            if (3 == Lst.Count<Point>())
            {
                Point[] pt = new Point[3];
                pt[0] = Lst[0];
                pt[1] = Lst[1];
                pt[2] = Lst[2];

                Point ptOffSet = new Point(GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP);
                Pen pen = new Pen(m_colorDrag);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                //Original position
                pt[0].Offset(ptOffSet);
                pt[1].Offset(ptOffSet);
                pt[2].Offset(ptOffSet);
                pt[0].Offset(m_pSrcollOffset);
                pt[1].Offset(m_pSrcollOffset);
                pt[2].Offset(m_pSrcollOffset);

                graph.DrawLine(pen, pt[0], pt[1]);
                graph.DrawLine(pen, pt[2], pt[1]);

                pen.Dispose();
            }
        }

        /// <summary>
        /// Draw Limit baricon
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pos"></param>
        public void DrawLimitBar(Graphics graph, int pos, Color color, bool isOverlap = false)
        {
            // Draws a 2-pixel vertical bar over the full graph height starting at the top margin.
            // Unless isOverlap is set, a filled down-pointing triangle is added above it; with
            // thick 5 its vertices are (iPos - 5, 16), (iPos + 5, 16) and (iPos, 21), with the tip
            // on the graph's top edge.
            Pen pen = new Pen(color, 2);
            SolidBrush brush = new SolidBrush(color);

            Point ptStart = new Point();
            Point ptEnd = new Point();

            int thick = 5;
            int iY = GRAP_MARGIN_TOP - thick;
            int iPos = pos + GRAP_MARGIN_LEFT;

            if (isOverlap)
            {
                thick = 3;
                iY = GRAP_MARGIN_TOP - thick;
            }

            ptStart.X = iPos;
            ptStart.Y = GRAP_MARGIN_TOP;
            ptEnd.X = iPos;
            // The vertical span uses the fixed top margin and m_GraphSize.Y, not m_pntBase, so it
            // matches the graph only when the base point sits at the margins.
            ptEnd.Y = m_GraphSize.Y + GRAP_MARGIN_TOP;

            ptStart.Offset(m_pSrcollOffset);
            ptEnd.Offset(m_pSrcollOffset);

            graph.DrawLine(pen, ptStart, ptEnd);
            if (!isOverlap)
            {
                Point[] markPt = {
                    new Point(iPos - thick + m_pSrcollOffset.X, iY + m_pSrcollOffset.Y),
                    new Point(iPos - thick + thick * 2 + m_pSrcollOffset.X, iY + m_pSrcollOffset.Y),
                    new Point(iPos - thick + thick + m_pSrcollOffset.X, iY + thick + m_pSrcollOffset.Y)
                    };
                graph.FillPolygon(brush, markPt);
            }
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Draw Limit baricon
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pos"></param>
        public void DrawLimitBarTriangle(Graphics graph, Color colorOutside, Color colorInside, int pos)
        {
            // 指定の色はARGB形式
            var pOutside = new Pen(colorOutside, 1);
            var pInside = new Pen(colorInside, 1);

            // Each entry is the half-width of one horizontal row, with row i drawn at
            // GRAP_MARGIN_TOP - i and spanning pos ± value. The 9 rows widen upward into an
            // inverted triangle whose tip rests just above the graph's top edge.
            int[] markPtxOutside =
            {
                 2,2,3,4,4,5,5,6,7
            };

            // The 6 inner rows use the same row positions and are drawn after the outer rows, so
            // they recolor the lower part of the triangle and leave an outer outline.
            int[] markPtxInside =
            {
                 0,1,1,2,2,3
            };

            Point ptStart = new Point();
            Point ptEnd = new Point();

            int iY = GRAP_MARGIN_TOP;
            int iPos = pos + GRAP_MARGIN_LEFT;

            for (int i = 1; i <= markPtxOutside.Count(); i++)
            {
                ptStart.X = iPos - markPtxOutside[i - 1];
                ptStart.Y = iY - i;
                ptEnd.X = iPos + markPtxOutside[i - 1];
                ptEnd.Y = iY - i;

                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);

                graph.DrawLine(pOutside, ptStart, ptEnd);
            }

            for (int i = 1; i <= markPtxInside.Count(); i++)
            {
                ptStart.X = iPos - markPtxInside[i - 1];
                ptStart.Y = iY - i;
                ptEnd.X = iPos + markPtxInside[i - 1];
                ptEnd.Y = iY - i;

                // A zero half-width would make a zero-length line. Extending the end one pixel
                // upward turns the tip row into a short vertical segment so it is still painted.
                if (ptEnd.X == ptStart.X)
                {
                    ptEnd.Y = ptEnd.Y -1;
                }

                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);

                graph.DrawLine(pInside, ptStart, ptEnd);
            }

            pOutside.Dispose();
            pInside.Dispose();
        }

        /// <summary>
        /// Draw ExtensionLine
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        public void DrawExtensionLine(Graphics graph, Point pt1, Point pt2)
        {
            // The dotted 2-pixel blue is fixed here rather than taken from a color field; both
            // points are graph-relative and get the margins and scroll offset before drawing.
            Pen pen = new Pen(Color.FromArgb(0, 0, 254), 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            pt1.Offset(GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP);
            pt2.Offset(GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP);
            pt1.Offset(m_pSrcollOffset);
            pt2.Offset(m_pSrcollOffset);

            graph.DrawLine(pen, pt1, pt2);
            pen.Dispose();
        }
    }
}
