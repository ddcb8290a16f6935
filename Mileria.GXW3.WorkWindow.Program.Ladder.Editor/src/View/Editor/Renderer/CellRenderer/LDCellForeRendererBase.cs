using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using ProjectType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using MonitorDispMode = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Line_Value;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 梯子の前景描画クラス(左上を描画するレンダラー)
    /// </summary>
    internal class LDCellForeRendererBase : LDCellRendererBase
    {
        #region　定数定義
        /// <summary>縦線のX座標オフセット</summary>
        protected readonly float VLineOffsetX = 0.5f;
        /// <summary>
        /// Unscaled vertical offset from the horizontal line to the symbol's top and bottom edges,
        /// as the text helpers use it; ScaleUtility.CalculateSize scales it by m_ldBodyData.Scale,
        /// and auto-scaled labels are stacked above hLineY minus the result while comments start
        /// below hLineY plus it.
        /// </summary>
        private const int DEFAULT_SYMBOL_HEIGHT = 7;

        /// <summary>
        /// Callback that yields the device name on demand; DrawLabelDevice and
        /// DrawLabelDeviceForArgment invoke it only on the branches that draw the device name, and
        /// the two provider classes below bind it to a particular cell.
        /// </summary>
        protected delegate string GetDeviceName();
        /// <summary>
        /// SingleCell向けデバイス名取得プロバイダクラス
        /// </summary>
        internal class SingleCellDeviceNameProvider
        {
            /// <summary>SingleCellセル</summary>
            private SingleCellElementViewCell m_viewCell;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="viewCell">SingleCellセル</param>
            internal SingleCellDeviceNameProvider(SingleCellElementViewCell viewCell)
            {
                // The cell reference is kept rather than its name, so GetDeviceName returns
                // DeviceName as it is at the moment the delegate is invoked during drawing, not as
                // it was at construction.
                this.m_viewCell = viewCell;
            }
            /// <summary>
            /// デバイス名の取得
            /// </summary>
            /// <returns>デバイス名</returns>
            internal string GetDeviceName()
            {
                // ※修正が必要な場合は、全ての参照メソッドで表示できるかチェックすること
                return m_viewCell.DeviceName;
            }
        }
        /// <summary>
        /// Argment用デバイス名取得プロバイダクラス
        /// </summary>
        internal class ArgumentCellDeviceNameProvider
        {
            /// <summary>Argmentセル</summary>
            private ArgumentViewCell m_viewCell;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="viewCell">Argmentセル</param>
            internal ArgumentCellDeviceNameProvider(ArgumentViewCell viewCell)
            {
                // Same as the single-cell provider but bound to an argument cell; its
                // GetDeviceName matches the GetDeviceName delegate signature, so the label helpers
                // can fetch the name without knowing the cell type.
                this.m_viewCell = viewCell;
            }
            /// <summary>
            /// デバイス名の取得
            /// </summary>
            /// <returns>デバイス名</returns>
            internal string GetDeviceName()
            {
                // ※修正が必要な場合は、全ての参照メソッドで表示できるかチェックすること
                return m_viewCell.DeviceName;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォント色情報</param>
        /// <param name="optionData">オプション情報</param>
        /// <param name="ldBodyData">梯子本体情報</param>
        /// <param name="stateColor">状態色</param>
        internal LDCellForeRendererBase(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// 前景描画メソッド
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="rowIndex">クリックされたCellのRow番号</param>
        /// <param name="colIndex">クリックされたCellのCol番号</param>
        /// <param name="style">GridStyleInfo</param>
        /// <param name="currentcell">GridCurrentCell</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentcell)
        {
            // Only OutOfMemoryException is translated here, into LDSystemException with
            // OUT_OF_MEMORY_ERROR; any other exception from DrawVLine, including the
            // PROGRAMMING_ERROR it raises for a non-ViewCell value, reaches the caller unchanged.
            try
            {
                DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentcell);
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 縦線を描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="rowIndex">Row番号</param>
        /// <param name="colIndex">Col番号</param>
        /// <param name="style">GridStyleInfo</param>
        /// <param name="currentcell">カレントCell</param>
        protected void DrawVLine(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentcell)
        {
            // The fold state is asked of the next row (rowIndex + 1), not of this one, and decides
            // which offset GetHLineHeight returns; the cast requires the current cell's grid to be
            // an LDEditorGridControl and throws InvalidCastException otherwise.
            bool canDisplayFold = ((LDEditorGridControl)currentcell.Grid).EditorGridModel.IsCloseRow(rowIndex + 1);

            // centerY splits the left connection line into an upper and a lower half. Example: Top
            // 100 and an offset of 20 from GetHLineHeight give centerY 120, so the upper segment
            // runs from 100 to 120 and the lower one from 120 to Bottom.
            int centerY = clientRectangle.Top + GetHLineHeight(canDisplayFold); // Symbolの中心位置を計算

            // A cell value that is not a ViewCell, null included, is treated as a coding error and
            // aborts the draw before any pen is created.
            if (!(style.CellValue is ViewCell))
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ViewCell viewCell = style.CellValue as ViewCell;

            // 縦線の描画
            using (Pen vlinePen = new Pen(this.m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
            {
                // The pen uses m_fontcolor.LineColor as filtered by m_stateColor for this row,
                // column and current cell, at m_fontcolor.LineWidth, and is disposed when the
                // using block ends. The upper half-line is drawn only for cells connected to the
                // left top.
                if (viewCell.IsConnectedToLeftTop)
                {
                    // Both left segments sit at Left + VLineOffsetX, half a pixel inside the cell,
                    // and use PointF so the fractional X is kept.
                    g.DrawLine(
                        vlinePen,
                        new PointF(clientRectangle.Left + VLineOffsetX, clientRectangle.Top),
                        new PointF(clientRectangle.Left + VLineOffsetX, centerY));
                }

                // The lower half-line needs a left-bottom connection and is suppressed on IsMCRRow
                // rows even when that connection flag is set.
                if (viewCell.IsConnectedToLeftBottom && !viewCell.IsMCRRow)
                {
                    g.DrawLine(
                        vlinePen,
                        new PointF(clientRectangle.Left + VLineOffsetX, centerY),
                        new PointF(clientRectangle.Left + VLineOffsetX, clientRectangle.Bottom));
                }

                // In the grid's last column (colIndex equal to ColCount) a full-height line closes
                // the right side as well, independently of the connection flags.
                if (colIndex == currentcell.Grid.Model.ColCount)
                {
                    // Right - 1 is used because Rectangle.Right is one past the last pixel column,
                    // so the line lands on the cell's own rightmost column; integer Points are
                    // used here, unlike the left segments.
                    g.DrawLine(
                        vlinePen,
                        new Point(clientRectangle.Right - 1, clientRectangle.Top),
                        new Point(clientRectangle.Right - 1, clientRectangle.Bottom));
                }
            }
        }

        /// <summary>
        /// 接点横線を描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="linePen">描画に使用するPen</param>
        /// <param name="centerX">centerX</param>
        /// <param name="hLineY">HLineを描くY座標</param>
        /// <param name="symbolWidth">symbolWidth</param>
        /// <param name="symbolHeight">symbolHeight</param>
        /// <param name="iShadowMargin">影分のマージン値</param>
        protected static void DrawLDLine(Graphics g, Pen linePen, int centerX, int hLineY, int symbolWidth, int symbolHeight, int iShadowMargin)
        {
            // Draws only the two vertical strokes of a contact symbol, centerX ± symbolWidth apart
            // and hLineY ± symbolHeight tall; the horizontal line itself is not drawn here.
            // Example: centerX 50, hLineY 30, symbolWidth 6, symbolHeight 7 give strokes
            // (44,23)-(44,37) and (56,23)-(56,37).
            try
            {
                // Each corner is built with iShadowMargin added to both X and Y.
                Point topLeft = new Point(centerX - symbolWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point bottomLeft = new Point(centerX - symbolWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);
                Point topRight = new Point(centerX + symbolWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point bottomRight = new Point(centerX + symbolWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);

                // Subtracting the same margin again returns every corner to its unshifted
                // position, so the strokes land on the same coordinates whatever iShadowMargin is
                // passed.
                topLeft.X -= iShadowMargin;
                topLeft.Y -= iShadowMargin;
                bottomLeft.X -= iShadowMargin;
                bottomLeft.Y -= iShadowMargin;
                topRight.X -= iShadowMargin;
                topRight.Y -= iShadowMargin;
                bottomRight.X -= iShadowMargin;
                bottomRight.Y -= iShadowMargin;

                // Left stroke from top-left down to bottom-left, then the right stroke from
                // top-right down to bottom-right, both with the caller's pen.
                g.DrawLine(linePen, topLeft, bottomLeft);
                g.DrawLine(linePen, topRight, bottomRight);
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                // Any other failure, such as the ArgumentNullException Graphics.DrawLine raises
                // for a null pen, becomes PROGRAMMING_ERROR; the original exception is not
                // attached to the new one.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// iLineを描画する
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="linePen">描画に使用するPen</param>
        /// <param name="centerX">中心X座標</param>
        /// <param name="hLineY">hLineの中心位置</param>
        /// <param name="symbolHeight">接点の高さ</param>
        /// <param name="invWidth">invの幅</param>
        /// <param name="iShadowMargin">影分のマージン値</param>
        /// <param name="b_MonOnOff">モニタON・OFF判定</param>
        /// <param name="monOnLinePen">モニタONライン用ペン</param>
        /// <param name="monRect">モニタ領域</param>
        protected static void DrawILine(Graphics g, Pen linePen, int centerX, int hLineY, int symbolHeight, int invWidth, int iShadowMargin,
                                        bool b_MonOnOff, Pen monOnLinePen, RectangleF monRect)
        {
            // Draws the slash of an inverted symbol from up (centerX + invWidth, hLineY -
            // symbolHeight) to low (centerX - invWidth, hLineY + symbolHeight), so it rises to the
            // right. Example: centerX 50, hLineY 30, invWidth 4, symbolHeight 7 give up (54,23)
            // and low (46,37).
            try
            {
                Point up = new Point(centerX + invWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point low = new Point(centerX - invWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);
                
                // As in DrawLDLine, the margin added above is taken off again, leaving both ends
                // at their unshifted positions.
                up.X -= iShadowMargin;
                up.Y -= iShadowMargin;
                low.X -= iShadowMargin;
                low.Y -= iShadowMargin;

                g.DrawLine(linePen, up, low);

                // When monitoring shows the ON state, the stretch of the slash lying across
                // monRect is drawn again with monOnLinePen on top of the normal stroke.
                if (b_MonOnOff)
                {
                    // The ends are copied as PointF so the clamped X values and interpolated Y
                    // values below can be fractional.
                    PointF upMon = (PointF)up;
                    PointF lowMon = (PointF)low;

                    // モニタ右端のIBit時にモニタラインがはみ出る対策
                    if (upMon.X > monRect.Right)
                    {
                        // The upper end can lie right of the monitor area; its X is pulled back to
                        // monRect.Right.
                        upMon.X = monRect.Right;
                    }

                    // モニタ左端のIBit時にモニタラインがはみ出る対策
                    if (lowMon.X < monRect.Left)
                    {
                        // The lower end can lie left of the monitor area; its X is pushed to
                        // monRect.Left.
                        lowMon.X = monRect.Left;
                    }

                    // Both Y values are taken on the original slash, y = up.Y + (low.Y - up.Y)(x -
                    // up.X)/(low.X - up.X), at x = monRect.Right and x = monRect.Left; the float
                    // edges make the division floating point. Example: up (54,23), low (46,37),
                    // monRect from 48 to 52: at 52, y = 23 + 14·(-2)/(-8) = 26.5; at 48, y = 23 +
                    // 14·(-6)/(-8) = 33.5.
                    upMon.Y = (((low.Y - up.Y) * (monRect.Right - up.X)) / (low.X - up.X)) + up.Y;
                    lowMon.Y = (((low.Y - up.Y) * (monRect.Left - up.X)) / (low.X - up.X)) + up.Y;
                    // With the example values the overlay runs from (52,26.5) to (48,33.5), the
                    // stretch of the slash between the monitor rectangle's right and left edges.
                    g.DrawLine(monOnLinePen, upMon, lowMon);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 矢印を描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="linePen">描画に使用するPen</param>
        /// <param name="centerX">中心X座標</param>
        /// <param name="hLineY">hLineの中心位置</param>
        /// <param name="symbolHeight">接点の高さ</param>
        /// <param name="arrowHalfWidth">矢印の幅の半分</param>
        /// <param name="arrowHeight">矢印の高さ</param>
        /// <param name="arrowApexToBowl">矢印の溝の部分の高さ</param>
        /// <param name="isDown">矢印の方向が下か否かのフラグ。trueなら下向き。それ以外は上向き</param>
        /// <param name="iShadowMargin">影分のマージン値</param>
        /// <param name="shadowColor">影色</param>
        /// <param name="lineColor">矢印の色</param>
        /// <param name="b_MonOnOff">モニタON・OFF判定</param>
        /// <param name="monOnLinePen">モニタONライン用ペン</param>
        /// <param name="monRect">モニタ領域</param>
        protected static void DrawArrow(Graphics g, Pen linePen, int centerX, int hLineY, int symbolHeight, int arrowHalfWidth,
                                        int arrowHeight, int arrowApexToBowl, bool isDown, int iShadowMargin, Color shadowColor, Color lineColor,
                                        bool b_MonOnOff, Pen monOnLinePen, RectangleF monRect)
        {
            // Draws a vertical shaft from hLineY - symbolHeight to hLineY + symbolHeight at
            // centerX and a filled four-point arrowhead at its lower or upper end, plus an
            // optional monitor-on overlay clipped to monRect.
            try
            {
                // The brushes, and later the monitor brush, are disposed by their using blocks
                // when control leaves them, also when an exception is thrown.
                using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
                {
                    using (SolidBrush brush = new SolidBrush(lineColor))
                    {
                        // 縦線の始点、終点
                        Point start = new Point(centerX + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                        // Shaft endpoints; like the arrowhead vertices they carry iShadowMargin
                        // now and have it removed below, so only their unshifted values reach the
                        // screen.
                        Point end = new Point(centerX + iShadowMargin, hLineY + symbolHeight + iShadowMargin);
                        // For an upward arrow the vertices are the apex one pixel above the shaft
                        // top, the left barb at hLineY, the notch at hLineY - arrowHeight +
                        // arrowApexToBowl - 1 and the right barb. Example: centerX 50, hLineY 30,
                        // symbolHeight 7, arrowHalfWidth 4, arrowHeight 7, arrowApexToBowl 3 give
                        // (50,22), (46,30), (50,25), (54,30).
                        Point[] points = null;

                        // A downward arrow uses the apex one pixel below the shaft bottom, barbs
                        // at hLineY + 1 and the notch at hLineY + arrowHeight - arrowApexToBowl +
                        // 1. With the same numbers that is (50,38), (46,31), (50,35), (54,31);
                        // ordering apex, barb, notch, barb makes the back of the head concave.
                        if (isDown)
                        {
                            // 矢印の先端-溝-先端の順で座標を指定
                            points = new Point[]
                            {
                                new Point(centerX + iShadowMargin, (hLineY + symbolHeight + iShadowMargin) + 1),
                                new Point(centerX + iShadowMargin - arrowHalfWidth, hLineY + iShadowMargin + 1),
                                new Point(centerX + iShadowMargin, hLineY + arrowHeight - arrowApexToBowl + iShadowMargin + 1),
                                new Point(centerX + iShadowMargin + arrowHalfWidth, hLineY + iShadowMargin + 1),
                            };
                        }
                        else
                        {
                            // 矢印の先端-溝-先端の順で座標を指定
                            points = new Point[]
                            {
                                new Point(centerX + iShadowMargin, (hLineY - symbolHeight + iShadowMargin) -1),
                                new Point(centerX + iShadowMargin - arrowHalfWidth, hLineY + iShadowMargin),
                                new Point(centerX + iShadowMargin, hLineY - arrowHeight + arrowApexToBowl + iShadowMargin - 1),
                                new Point(centerX + iShadowMargin + arrowHalfWidth, hLineY + iShadowMargin)
                            };
                        }

                        // Removing the margin from the shaft endpoints cancels the amount added
                        // when they were built.
                        start.X -= iShadowMargin;
                        start.Y -= iShadowMargin;
                        end.X -= iShadowMargin;
                        end.Y -= iShadowMargin;

                        // The same correction for each of the four arrowhead vertices.
                        for (int i = 0; i < points.Length; ++i)
                        {
                            points[i].X -= iShadowMargin;
                            points[i].Y -= iShadowMargin;
                        }

                        // The shaft is stroked first and the head filled afterwards, so the filled
                        // head covers the shaft's end where the two meet.
                        g.DrawLine(linePen, start, end);
                        g.FillPolygon(brush, points);

                        // For the monitor ON state, the arrowhead's overlap with monRect is filled
                        // and the shaft is redrawn clamped to monRect, both in the monitor-on
                        // pen's colour.
                        if (b_MonOnOff)
                        {
                            using (SolidBrush monOnBrush = new SolidBrush(monOnLinePen.Color))
                            {
                                // The arrowhead polygon is turned into a region and intersected
                                // with monRect, so FillRegion paints only the part of the head
                                // inside the monitor area, and nothing when they do not overlap.
                                Region monRegion = new Region(monRect);
                                System.Drawing.Drawing2D.GraphicsPath path =
                                    new System.Drawing.Drawing2D.GraphicsPath();
                                path.AddPolygon(points);
                                Region region = new Region(path);
                                region.Intersect(monRegion);
                                g.FillRegion(monOnBrush, region);


                                // Shaft endpoints as PointF so they can be clamped to monRect's
                                // float edges.
                                PointF topPoint = (PointF)start;
                                PointF bottomPoint = (PointF)end;

                                // モニタ上端でモニタラインがはみ出る対策
                                if (topPoint.Y < monRect.Top)
                                {
                                    topPoint.Y = monRect.Top;
                                }

                                // モニタ下端でモニタラインがはみ出る対策
                                if (bottomPoint.Y > monRect.Bottom - 1.0f)
                                {
                                    // monRect.Bottom is one past the area, so the lower end is
                                    // held at Bottom - 1. Example: monRect from 25 to 35 clamps a
                                    // shaft running from 23 to 37 to the stretch 25 through 34.
                                    bottomPoint.Y = monRect.Bottom - 1.0f;
                                }
                                g.DrawLine(monOnLinePen, topPoint, bottomPoint);
                            }
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// src-dst箱を描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="linePen">描画に使用するPen</param>
        /// <param name="hLineY">hLineを描くY座標</param>
        /// <param name="centerX">中心線を表すX座標</param>
        /// <param name="arrowHeight">箱の線を書く時に先端に描く矢印の縦幅</param>
        /// <param name="arrowWidth">箱の線を書く時に先端に描く矢印の横幅</param>
        /// <param name="gapWidth">中心線とsrcを描く直線の間のギャップ幅</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        protected void DrawSrcDst(Graphics g, Pen linePen, int hLineY, int centerX, int arrowHeight, int arrowWidth, int gapWidth, Rectangle clientRectangle)
        {
            // Draws a horizontal line at hLineY across the cell with a gap of gapWidth either side
            // of centerX, and an open arrowhead of two strokes at the right edge. Example: Left 0,
            // Right 100, centerX 50, gapWidth 5, arrowWidth 6, arrowHeight 3 give segments 0 to 45
            // and 55 to 100, with barbs from (100,y) back to (94,y-3) and (94,y+3).
            try
            {
                g.DrawLine(linePen, new Point(clientRectangle.Left, hLineY), new Point(centerX - gapWidth, hLineY));
                g.DrawLine(linePen, new Point(centerX + gapWidth, hLineY), new Point(clientRectangle.Right, hLineY));
                // Both barbs start at clientRectangle.Right, the end of the right segment, so the
                // arrow points right.
                g.DrawLine(linePen, new Point(clientRectangle.Right, hLineY), new Point(clientRectangle.Right - arrowWidth, hLineY - arrowHeight));
                g.DrawLine(linePen, new Point(clientRectangle.Right, hLineY), new Point(clientRectangle.Right - arrowWidth, hLineY + arrowHeight));
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベル、デバイスの描画
        /// </summary>
        /// <param name="g">Graphics</param> 
        /// <param name="labelName">ラベル名</param> 
        /// <param name="labelColor">ラベル色</param> 
        /// <param name="getDeviceNameMethod">デバイス名取得メソッド</param>
        /// <param name="deviceColor">デバイスの色</param> 
        /// <param name="deviceBackColor">デバイスの背景色</param> 
        /// <param name="colorbrush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="isFolded">折り曲げされているか</param>
        /// <returns>ラベル描画で使用した高さ(デバイスの描画に使用)</returns>
        protected virtual int DrawLabelDevice(Graphics g, string labelName, Color labelColor, GetDeviceName getDeviceNameMethod, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isFolded)
        {
            // Draws a label and device name and returns the height they take, which callers use to
            // place the following text. With a label, the device name goes directly below it; the
            // pair is stacked upward from the symbol when device names are visible and fonts
            // auto-scale, or downward from the cell top otherwise. Without a label, the device
            // name is drawn alone in a block as tall as the configured label lines.
            try
            {
                int iLabelDeviceHeight = 0;
                // Ellipsis trimming is set on the caller's StringFormat and stays set after
                // return.
                stringformat.Trimming = StringTrimming.EllipsisCharacter;
                if (!string.IsNullOrEmpty(labelName))
                {
                    colorbrush.Color = labelColor;
                    // The height is measured from a CommentUtility sample string laid out for the
                    // configured number of label lines, so it depends on the font and line count
                    // rather than on the actual label text.
                    string strMeasureString = CommentUtility.GetCommentString(CommentUtility.szSixstring, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                    SizeF MeaSizeF = g.MeasureString(strMeasureString, stringFont, 0, stringformat);
                    // The float height is rounded up to whole pixels: 13.2 truncates to 13 and the
                    // check below makes it 14, while 13.0 stays 13.
                    iLabelDeviceHeight = (int)MeaSizeF.Height;
                    if (MeaSizeF.Height > iLabelDeviceHeight)
                    {
                        ++iLabelDeviceHeight;
                    }

                    // The label box starts as the full cell width by the measured height;
                    // GetDisplayLabelStringFromOption may rewrite the text, this size and sfTemp
                    // through their ref parameters.
                    SizeF sizeForRect = new SizeF(clientRectangle.Width, MeaSizeF.Height);
                    // A copy, so label-specific format changes made by LabelUtility do not leak
                    // into the caller's StringFormat.
                    StringFormat sfTemp = new StringFormat(stringformat);
                    uint aChangeSymtol = 3;
                    labelName = LabelUtility.GetDisplayLabelStringFromOption(labelName, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),ref sizeForRect, 
                        m_optionData.LabelNameDisplayValue,aChangeSymtol,g, stringFont, ref sfTemp);

                    // With device names shown and auto-scaled fonts, text is stacked upward from
                    // the top of the symbol: the device name just above it, the label above that.
                    if (m_optionData.IsDeviceVisible
                        && m_optionData.IsAutoScaleFontSize)
                    {
                        float drawY = 0.0f;
                        // hLineY minus the scaled DEFAULT_SYMBOL_HEIGHT gives the symbol's top
                        // edge, which becomes the starting drawY.
                        int hLineY = clientRectangle.Top + GetHLineHeight(isFolded);
                        int symbolHeight = ScaleUtility.CalculateSize(DEFAULT_SYMBOL_HEIGHT, m_ldBodyData.Scale);
                        drawY = hLineY - symbolHeight;
                        // A folded cell draws no device name, so the label goes straight above the
                        // symbol.
                        if (!isFolded)
                        {
                            // Center alignment is written into the caller's StringFormat and
                            // remains after return.
                            stringformat.Alignment = StringAlignment.Center;
                            colorbrush.Color = deviceColor;
                            // Example: Top 100, a horizontal-line offset of 40 and scaled symbol
                            // height 7 put drawY at 133; a font height of 12 places the device
                            // line from 121 to 133, and a measured label height of 26 then places
                            // the label from 95 to 121.
                            drawY -= stringFont.GetHeight();
                            RectangleF rect = new RectangleF(clientRectangle.Left, drawY, clientRectangle.Width, stringFont.GetHeight());

                            // The name is fetched only here; a name containing ':' is replaced
                            // with an empty string, so nothing is drawn but the line's height is
                            // still counted.
                            var deviceName = getDeviceNameMethod();
                            // コメント参照の場合コメントを表示しない
                            if (deviceName.Contains(":"))
                            {
                                deviceName = "";
                            }
                            g.DrawString(deviceName, stringFont, colorbrush, rect, stringformat);
                            // The truncated font height is added to the label height so the caller
                            // gets the height of both lines.
                            iLabelDeviceHeight += (int)stringFont.GetHeight();
                        }
                        // The brush goes back to the label colour because the device-name draw
                        // switched it.
                        colorbrush.Color = labelColor;
                        drawY -= MeaSizeF.Height;
                        RectangleF rectLabel = new RectangleF(clientRectangle.Left, drawY, sizeForRect.Width, sizeForRect.Height);
                        g.DrawString(labelName, stringFont, colorbrush, rectLabel, sfTemp);
                    }
                    else
                    {
                        // Without auto-scaling, or with device names hidden, the label is drawn
                        // downward from one pixel below the cell top.
                        RectangleF rectLabel = new RectangleF(clientRectangle.Left, clientRectangle.Top + 1, sizeForRect.Width, sizeForRect.Height);
                        g.DrawString(labelName, stringFont, colorbrush, rectLabel, sfTemp);
                        // The device name follows directly under the label height unless device
                        // names are hidden or the cell is folded; in those cases the returned
                        // height covers the label alone.
                        if (m_optionData.IsDeviceVisible
                            && !isFolded)
                        {
                            stringformat.Alignment = StringAlignment.Center;
                            colorbrush.Color = deviceColor;
                            // Example: Top 100, a label height of 26 and a font height of 12 place
                            // the device line from 126 to 138 and make the returned height 38.
                            RectangleF rect = new RectangleF(clientRectangle.Left, clientRectangle.Top + iLabelDeviceHeight, clientRectangle.Width, stringFont.GetHeight());

                            var deviceName = getDeviceNameMethod();
                            // コメント参照の場合コメントを表示しない
                            if (deviceName.Contains(":"))
                            {
                                deviceName = "";
                            }
                            g.DrawString(deviceName, stringFont, colorbrush, rect, stringformat);
                            iLabelDeviceHeight += (int)stringFont.GetHeight();
                        }
                    }
                }
                else
                {
                    // Without a label the delegate is called whatever IsDeviceVisible says, and
                    // the device name is drawn alone.
                    var deviceName = getDeviceNameMethod();
                    colorbrush.Color = deviceColor;

                    // With auto-scaling the box starts one pixel below the top and is the measured
                    // name height times the label line count tall; otherwise it starts at the top
                    // and uses the font height instead.
                    if (m_optionData.IsAutoScaleFontSize)
                    {
                        SizeF MeaSizeF = g.MeasureString(deviceName, stringFont, 0, stringformat);
                        iLabelDeviceHeight = (int)MeaSizeF.Height;
                        if (MeaSizeF.Height > iLabelDeviceHeight)
                        {
                            ++iLabelDeviceHeight;
                        }
                        g.DrawString(deviceName, stringFont, colorbrush
                                   , new RectangleF(clientRectangle.Left, clientRectangle.Top + 1, clientRectangle.Width, MeaSizeF.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay))
                                   , stringformat);
                    }
                    else
                    {
                        g.DrawString(deviceName, stringFont, colorbrush
                                , new RectangleF(clientRectangle.Left, clientRectangle.Top, clientRectangle.Width, stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay))
                                , stringformat);
                    }
                    // In this branch the returned height is the font height times the label line
                    // count, truncated; for example 12.5 and two lines give 25.
                    iLabelDeviceHeight = (int)(stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                }
                return iLabelDeviceHeight;
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Argment用ラベル、デバイスの描画
        /// </summary>
        /// <param name="g">Graphics</param> 
        /// <param name="labelName">ラベル名</param> 
        /// <param name="labelColor">ラベル色</param> 
        /// <param name="getDeviceNameMethod">デバイス名取得メソッド</param>
        /// <param name="deviceColor">デバイスの色</param> 
        /// <param name="deviceBackColor">デバイスの背景色</param> 
        /// <param name="colorbrush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="isFolded">折り曲げされているか</param>
        /// <returns>ラベル描画で使用した高さ(デバイスの描画に使用)</returns>
        protected virtual int DrawLabelDeviceForArgment(Graphics g, string labelName, Color labelColor, GetDeviceName getDeviceNameMethod, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isFolded)
        {
            // Argument-cell variant of DrawLabelDevice: a label, when present, is always drawn
            // downward from one pixel below the cell top with the device name under it, whatever
            // the auto-scale setting; the no-label path matches DrawLabelDevice.
            try
            {
                int iLabelDeviceHeight = 0;
                // As in DrawLabelDevice, the caller's StringFormat keeps the ellipsis trimming
                // after return.
                stringformat.Trimming = StringTrimming.EllipsisCharacter;
                if (!string.IsNullOrEmpty(labelName))
                {
                    colorbrush.Color = labelColor;
                    string strMeasureString = CommentUtility.GetCommentString(CommentUtility.szSixstring, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                    SizeF MeaSizeF = g.MeasureString(strMeasureString, stringFont, 0, stringformat);
                    // Measured label height, rounded up to a whole pixel; it also sets the Y of
                    // the device line below.
                    iLabelDeviceHeight = (int)MeaSizeF.Height;
                    if (MeaSizeF.Height > iLabelDeviceHeight)
                    {
                        ++iLabelDeviceHeight;
                    }

                    SizeF sizeForRect = new SizeF(clientRectangle.Width, MeaSizeF.Height);
                    StringFormat sfTemp = new StringFormat(stringformat);
                    uint aChangeSymtol = 3;
                    labelName = LabelUtility.GetDisplayLabelStringFromOption(labelName, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),ref sizeForRect, 
                        m_optionData.LabelNameDisplayValue,aChangeSymtol,g, stringFont, ref sfTemp);

                    RectangleF rectLabel = new RectangleF(clientRectangle.Left, clientRectangle.Top + 1, sizeForRect.Width, sizeForRect.Height);
                    g.DrawString(labelName, stringFont, colorbrush, rectLabel, sfTemp);
                    // Folded cells or hidden device names leave the returned height at the label
                    // height alone.
                    if (m_optionData.IsDeviceVisible
                        && !isFolded)
                    {
                        stringformat.Alignment = StringAlignment.Center;
                        colorbrush.Color = deviceColor;
                        RectangleF rect = new RectangleF(clientRectangle.Left, clientRectangle.Top + iLabelDeviceHeight, clientRectangle.Width, stringFont.GetHeight());

                        // A name containing ':' is blanked, yet the font height is still added to
                        // the returned height.
                        var deviceName = getDeviceNameMethod();
                        // コメント参照の場合コメントを表示しない
                        if (deviceName.Contains(":"))
                        {
                            deviceName = "";
                        }
                        g.DrawString(deviceName, stringFont, colorbrush, rect, stringformat);
                        iLabelDeviceHeight += (int)stringFont.GetHeight();
                    }
                }
                else
                {
                    var deviceName = getDeviceNameMethod();
                    colorbrush.Color = deviceColor;

                    if (m_optionData.IsAutoScaleFontSize)
                    {
                        SizeF MeaSizeF = g.MeasureString(deviceName, stringFont, 0, stringformat);
                        iLabelDeviceHeight = (int)MeaSizeF.Height;
                        if (MeaSizeF.Height > iLabelDeviceHeight)
                        {
                            ++iLabelDeviceHeight;
                        }
                        g.DrawString(deviceName, stringFont, colorbrush
                                   , new RectangleF(clientRectangle.Left, clientRectangle.Top + 1, clientRectangle.Width, MeaSizeF.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay))
                                   , stringformat);
                    }
                    else
                    {
                        g.DrawString(deviceName, stringFont, colorbrush
                                   , new RectangleF(clientRectangle.Left, clientRectangle.Top, clientRectangle.Width, stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay))
                                   , stringformat);
                    }

                    // Returned height: font height times label line count, truncated, independent
                    // of the measured name height.
                    iLabelDeviceHeight = (int)(stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                }
                return iLabelDeviceHeight;
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Top座標の計算
        /// </summary>
        /// <returns>表示内容からデバイス箇所座標までの距離</returns>
        internal virtual int GetTopCordinate()
        {
            // The base class reports no offset; derived renderers can override this virtual to
            // return the distance from their drawn content to the device position.
            return 0;
        }

        /// <summary>
        /// Bottom座標の計算
        /// </summary>
        /// <param name="clientRectangle">rect</param>
        /// <returns>表示内容からデバイス箇所座標までの距離</returns>
        internal virtual int GetBottomCordinate(Rectangle clientRectangle)
        {
            // The base version ignores clientRectangle and returns 0.
            return 0;
        }

        /// <summary>
        /// デバイスコメントの色を取得します
        /// </summary>
        /// <param name="type">プロジェクト種別</param>
        /// <param name="rowIndex">Cellの行Index</param>
        /// <param name="colIndex">Cellの列Index</param>
        /// <param name="currentCell">カレントCell</param>
        protected Color GetDeviceCommentColor(uint type, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentCell)
        {
            Color deviceColor;

            // GlobalLabel and GlobalDeviceComment projects use the global comment colour; any
            // other type value uses the local one. Either colour is passed through m_stateColor
            // for this cell before it is returned.
            if (type == ProjectType.GlobalLabel || type == ProjectType.GlobalDeviceComment)
            {
                deviceColor = m_stateColor.GetStateColor(m_fontcolor.GlobalDeviceCommentColor, rowIndex, colIndex, currentCell);
            }
            else
            {
                deviceColor = m_stateColor.GetStateColor(m_fontcolor.LocalDeviceCommentColor, rowIndex, colIndex, currentCell);
            }

            return deviceColor;
        }

        /// <summary>
        /// デバイスコメントを描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="brush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        protected void DrawDeviceComment(Graphics g, string deviceComment, SolidBrush brush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat)
        {
            // Convenience overload that draws the comment left-aligned.
            DrawDeviceComment(g, deviceComment, brush, clientRectangle, stringFont, stringformat, false);
        }

        /// <summary>
        /// デバイスコメントを描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="brush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="isRightAlignment">右詰めで描画する場合はtrue</param>
        protected void DrawDeviceComment(Graphics g, string deviceComment, SolidBrush brush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isRightAlignment)
        {
            // Lays out a device comment and draws it just below the symbol when fonts auto-scale
            // and the box fits, otherwise anchored to the cell bottom.
            try
            {
                // The comment is first cut to ShowDeviceCommmentNum characters; a limit of 8 keeps
                // the first 8 characters of a 17-character comment. A null comment fails here and
                // surfaces as PROGRAMMING_ERROR.
                if (m_optionData.ShowDeviceCommmentNum < deviceComment.Length)
                {
                    deviceComment = deviceComment.Substring(0, m_optionData.ShowDeviceCommmentNum);
                }

                // 右詰めの場合はStringAlignment.Farにする
                if (isRightAlignment)
                {
                    // Horizontal and vertical alignment are written into the caller's StringFormat
                    // and stay set after return.
                    stringformat.Alignment = StringAlignment.Far;
                }
                else
                {
                    stringformat.Alignment = StringAlignment.Near;
                }
                stringformat.LineAlignment = StringAlignment.Near;

                SizeF sizeForRect = TextRenderer.MeasureText(
                    g, deviceComment, stringFont, Size.Empty, TextFormatFlags.SingleLine);
                float width = clientRectangle.Width;
                // A DeviceCommentNumberOfRow of 0 leaves the comment text as is; the box is the
                // cell width and as tall as a CommentUtility sample string spread over
                // DeviceCommentLines lines.
                if (0 == m_optionData.DeviceCommentNumberOfRow)
                {
                    sizeForRect.Width = clientRectangle.Width;
                    string measureComment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);
                    sizeForRect.Height = g.MeasureString(measureComment, stringFont, clientRectangle.Width, stringformat).Height;
                }
                else
                {
                    // Otherwise CommentUtility rebuilds the comment for DeviceCommentLines and
                    // DeviceCommentNumberOfRow; the rebuilt text is used only if its measured
                    // width stays below the cell width, otherwise the truncated original is drawn.
                    string comment = CommentUtility.GetCommentString(deviceComment, m_optionData.DeviceCommentLines, m_optionData.DeviceCommentNumberOfRow);
                    sizeForRect.Width = clientRectangle.Width;
                    SizeF strOverCheck = g.MeasureString(comment, stringFont, 0, stringformat);
                    if (width > strOverCheck.Width)// リアルタイムでのコメント設定箇所数の再取得の結果、5行以上である可能性をチェック
                    {
                        deviceComment = comment; // 設定可能な場合は、取得したコメントを設定する
                    }
                    // The box height again comes from the sample string, so it depends on the line
                    // count and font, not on the comment text.
                    comment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);  // 取得したコメント箇所数から、Rectの余白行数計算
                    sizeForRect.Height = g.MeasureString(comment, stringFont, clientRectangle.Width, stringformat).Height;
                }

                // Auto-scaled fonts place the comment one pixel below the scaled symbol if the
                // whole box ends above the cell bottom; otherwise control falls through to the
                // bottom-anchored draw.
                if (m_optionData.IsAutoScaleFontSize)
                {
                    int hLineY = clientRectangle.Top + GetHLineHeight(false);
                    int symbolHeight = ScaleUtility.CalculateSize(DEFAULT_SYMBOL_HEIGHT, m_ldBodyData.Scale);
                    // １ドットのマージンを取る
                    float FirstY = hLineY + symbolHeight + 1;
                    // Example: Top 100, a horizontal-line offset of 40 and scaled symbol height 7
                    // give FirstY 148; a box height of 30 gives SecondY 178, which fits a cell
                    // whose Bottom is 200.
                    float SecondY = FirstY + sizeForRect.Height;

                    // コメントを表示できるだけの余裕がある場合は表示する。
                    if (clientRectangle.Bottom > SecondY)
                    {
                        g.DrawString(deviceComment, stringFont, brush
                                   , new RectangleF(clientRectangle.Left, FirstY, sizeForRect.Width, sizeForRect.Height)
                                   , stringformat);
                        // Returning here skips the bottom-anchored draw below.
                        return;
                    }
                }
                // Bottom-anchored draw: the box ends one pixel above the cell bottom, with its
                // height truncated for the offset. Example: Bottom 170 and height 30.4 give Y =
                // 170 - 31 = 139.
                g.DrawString(deviceComment, stringFont, brush
                           , new RectangleF(clientRectangle.Left, clientRectangle.Bottom - ((int)sizeForRect.Height + 1), sizeForRect.Width, sizeForRect.Height)
                           , stringformat);
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Argment用デバイスコメントを描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="brush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="iLabelDeviceHeight">ラベル+デバイスの高さ</param>
        protected void DrawDeviceCommentForArgment(Graphics g, string deviceComment, SolidBrush brush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, int iLabelDeviceHeight)
        {
            // Argument-cell variant: the same truncation and sizing as DrawDeviceComment, always
            // left-aligned; with auto-scaling the comment starts right below the label and device
            // height passed in, with no check that it fits in the cell.
            try
            {
                if (m_optionData.ShowDeviceCommmentNum < deviceComment.Length)
                {
                    deviceComment = deviceComment.Substring(0, m_optionData.ShowDeviceCommmentNum);
                }

                stringformat.Alignment = StringAlignment.Near;
                stringformat.LineAlignment = StringAlignment.Near;

                SizeF sizeForRect = TextRenderer.MeasureText(
                    g, deviceComment, stringFont, Size.Empty, TextFormatFlags.SingleLine);
                float width = clientRectangle.Width;
                if (0 == m_optionData.DeviceCommentNumberOfRow)
                {
                    sizeForRect.Width = clientRectangle.Width;
                    string measureComment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);
                    sizeForRect.Height = g.MeasureString(measureComment, stringFont, clientRectangle.Width, stringformat).Height;
                }
                else
                {
                    string comment = CommentUtility.GetCommentString(deviceComment, m_optionData.DeviceCommentLines, m_optionData.DeviceCommentNumberOfRow);
                    sizeForRect.Width = clientRectangle.Width;
                    SizeF strOverCheck = g.MeasureString(comment, stringFont, 0, stringformat);
                    if (width > strOverCheck.Width)// リアルタイムでのコメント設定箇所数の再取得の結果、5行以上である可能性をチェック
                    {
                        deviceComment = comment; // 設定可能な場合は、取得したコメントを設定する
                    }
                    comment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);  // 取得したコメント箇所数から、Rectの余白行数計算
                    sizeForRect.Height = g.MeasureString(comment, stringFont, clientRectangle.Width, stringformat).Height;
                }

                if (m_optionData.IsAutoScaleFontSize)
                {
                    // Example: cell Y 100 and iLabelDeviceHeight 38 start the comment at 138.
                    float drawY = clientRectangle.Y + iLabelDeviceHeight;

                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, drawY, sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
                else
                {
                    // Without auto-scaling the comment is anchored one pixel above the cell
                    // bottom, as in DrawDeviceComment.
                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, clientRectangle.Bottom - ((int)sizeForRect.Height + 1), sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Argment用デバイスコメントをモニタ値高さ対応で描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="brush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="iLabelDeviceHeight">ラベル+デバイスの高さ</param>
        /// <param name="iMonValueHeight">モニタ値の高さ</param>
        protected void DrawDeviceCommentForMonArgment(Graphics g, string deviceComment, SolidBrush brush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, int iLabelDeviceHeight, int iMonValueHeight)
        {
            // Argument-cell variant whose auto-scaled comment position also depends on
            // iMonValueHeight.
            try
            {
                if (m_optionData.ShowDeviceCommmentNum < deviceComment.Length)
                {
                    deviceComment = deviceComment.Substring(0, m_optionData.ShowDeviceCommmentNum);
                }

                stringformat.Alignment = StringAlignment.Near;
                stringformat.LineAlignment = StringAlignment.Near;

                SizeF sizeForRect = TextRenderer.MeasureText(
                    g, deviceComment, stringFont, Size.Empty, TextFormatFlags.SingleLine);
                float width = clientRectangle.Width;
                if (0 == m_optionData.DeviceCommentNumberOfRow)
                {
                    sizeForRect.Width = clientRectangle.Width;
                    string measureComment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);
                    sizeForRect.Height = g.MeasureString(measureComment, stringFont, clientRectangle.Width, stringformat).Height;
                }
                else
                {
                    string comment = CommentUtility.GetCommentString(deviceComment, m_optionData.DeviceCommentLines, m_optionData.DeviceCommentNumberOfRow);
                    sizeForRect.Width = clientRectangle.Width;
                    SizeF strOverCheck = g.MeasureString(comment, stringFont, 0, stringformat);
                    if (width > strOverCheck.Width)// リアルタイムでのコメント設定箇所数の再取得の結果、5行以上である可能性をチェック
                    {
                        deviceComment = comment; // 設定可能な場合は、取得したコメントを設定する
                    }
                    comment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);  // 取得したコメント箇所数から、Rectの余白行数計算
                    sizeForRect.Height = g.MeasureString(comment, stringFont, clientRectangle.Width, stringformat).Height;
                }

                if (m_optionData.IsAutoScaleFontSize)
                {
                    int iDispHeight = 0;
                    // With iMonValueHeight 0, one font line is skipped; with any other value, no
                    // extra space is added. Example: Y 100, label height 38 and font height 12
                    // start the comment at 150 when iMonValueHeight is 0 and at 138 otherwise.
                    if (0 == iMonValueHeight)
                    {
                        iDispHeight = (int)(stringFont.GetHeight());
                    }
                    else
                    {
                        iDispHeight = 0;
                    }
                    float drawY = clientRectangle.Y + iLabelDeviceHeight + iDispHeight;

                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, drawY, sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
                else
                {
                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, clientRectangle.Bottom - ((int)sizeForRect.Height + 1), sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// VariableCell用デバイスコメントを描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="deviceComment">デバイスコメント</param>
        /// <param name="brush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="iMonValueHeight">モニタ値の高さ</param>
        protected void DrawDeviceCommentForVariable(Graphics g, string deviceComment, SolidBrush brush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, int iMonValueHeight)
        {
            // VariableCell variant: with auto-scaling the comment goes below the scaled symbol,
            // past either one font line or the monitor value height, plus a one-pixel margin.
            try
            {
                if (m_optionData.ShowDeviceCommmentNum < deviceComment.Length)
                {
                    deviceComment = deviceComment.Substring(0, m_optionData.ShowDeviceCommmentNum);
                }

                stringformat.Alignment = StringAlignment.Near;
                stringformat.LineAlignment = StringAlignment.Near;

                SizeF sizeForRect = TextRenderer.MeasureText(
                    g, deviceComment, stringFont, Size.Empty, TextFormatFlags.SingleLine);
                float width = clientRectangle.Width;
                if (0 == m_optionData.DeviceCommentNumberOfRow)
                {
                    sizeForRect.Width = clientRectangle.Width;
                    string measureComment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);
                    sizeForRect.Height = g.MeasureString(measureComment, stringFont, clientRectangle.Width, stringformat).Height;
                }
                else
                {
                    string comment = CommentUtility.GetCommentString(deviceComment, m_optionData.DeviceCommentLines, m_optionData.DeviceCommentNumberOfRow);
                    sizeForRect.Width = clientRectangle.Width;
                    SizeF strOverCheck = g.MeasureString(comment, stringFont, 0, stringformat);
                    if (width > strOverCheck.Width)// リアルタイムでのコメント設定箇所数の再取得の結果、5行以上である可能性をチェック
                    {
                        deviceComment = comment; // 設定可能な場合は、取得したコメントを設定する
                    }
                    comment = CommentUtility.GetCommentString(CommentUtility.szFourstring, m_optionData.DeviceCommentLines, 1);  // 取得したコメント箇所数から、Rectの余白行数計算
                    sizeForRect.Height = g.MeasureString(comment, stringFont, clientRectangle.Width, stringformat).Height;
                }

                // The auto-scaled position is used without a check that the box fits above the
                // cell bottom, unlike DrawDeviceComment.
                if (m_optionData.IsAutoScaleFontSize)
                {
                    int hLineY = clientRectangle.Top + GetHLineHeight(false);
                    int symbolHeight = ScaleUtility.CalculateSize(DEFAULT_SYMBOL_HEIGHT, m_ldBodyData.Scale);
                    int iDispHeight = 0;
                    // Example: hLineY 140, scaled symbol 7 and font height 12 give FirstY 160 with
                    // iMonValueHeight 0; a monitor height of 18 gives 166.
                    if (0 == iMonValueHeight)
                    {
                        iDispHeight = (int)(stringFont.GetHeight());
                    }
                    else
                    {
                        iDispHeight = iMonValueHeight;
                    }
                    // １ドットのマージンを取る
                    float FirstY = hLineY + symbolHeight + iDispHeight + 1;

                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, FirstY, sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
                else
                {
                    g.DrawString(deviceComment, stringFont, brush
                               , new RectangleF(clientRectangle.Left, clientRectangle.Bottom - ((int)sizeForRect.Height + 1), sizeForRect.Width, sizeForRect.Height)
                               , stringformat);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 反転判定.
        /// </summary>
        /// <param name="viewCell">セル表示情報</param>
        /// <returns>trueならば反転あり</returns>
        private bool NeedDeviceReversalDraw(SingleCellElementViewCell viewCell)
        {
            // The bit is read only after IsDrawMonitorValue confirms a non-null, showable monitor
            // value; the unboxing cast requires the bit data to be a bool.
            bool devVal = (IsDrawMonitorValue(viewCell)) ? (bool)viewCell.MonitorValue.DeviceData.AsBit().Data : false;
            // Reversal therefore needs both a drawable monitor value and an ON bit.
            return IsDrawMonitorValue(viewCell) && devVal;
        }

        /// <summary>
        /// デバイス+ラベルの背景反転処理.
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="viewCell">セル表示情報</param>
        /// <param name="strDrawText">反転を描画する文字列</param>
        /// <param name="colorbrush">描画ブラシ</param>
        /// <param name="fillBrush">反転用ブラシ</param>
        /// <param name="drawRect">描画領域(強制背景反転範囲計算前のもの)</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringFormat">使用するStringFormat</param>
        /// <returns>新しいブラシ色</returns>
        private Color FillLabelReversal(Graphics g, SingleCellElementViewCell viewCell, string strDrawText, SolidBrush colorbrush, Brush fillBrush, RectangleF drawRect, Font stringFont, StringFormat stringFormat)
        {
            // When reversal applies, fills a band behind the text and returns the GetXORColor
            // result for the brush colour; otherwise paints nothing and returns the brush colour
            // unchanged.
            if (NeedDeviceReversalDraw(viewCell))
            {
                SizeF sizeStr = g.MeasureString(strDrawText, stringFont, (int)drawRect.Width, stringFormat);
                // The band is the measured text height, capped at the rectangle's height.
                float fillHeight = Math.Min(sizeStr.Height, drawRect.Height); // 文字の高さより大きい場合文字全体が背景反転される様補正
                float fillYPos = drawRect.Y + (drawRect.Height / 2);
                // Centering the band in drawRect keeps it aligned with text drawn there. Example:
                // drawRect Y 100 and height 26 with text 14 tall give a band from 106 to 120.
                fillYPos -= fillHeight / 2; // 文字列描画と背景反転描画のregion表示位置を一致されるため位置補正
                RectangleF drawFillRect = new RectangleF(drawRect.X, fillYPos, drawRect.Width, fillHeight);
                g.FillRectangle(fillBrush, drawFillRect);

                // 通常背景色と文字が同じ色ならば背景も文字色も黒を使用するため、
                // ブラシの色を補色に変更する
                return m_stateColor.GetXORColor(colorbrush.Color);
            }
            return colorbrush.Color;
        }

        /// <summary>
        /// デバイスの反転表示を描画
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="viewCell">一要素(ラベル無し：スロットセル)または梯子１段です。デバイス常連用</param>
        /// <param name="labelColor">ラベルの色</param>
        /// <param name="deviceColor">デバイスの色 通常はこの色</param>
        /// <param name="deviceBackColor">デバイスの背景色</param>
        /// <param name="colorbrush">ラベル・デバイスの描画に使われるブラシ</param>
        /// <param name="clientRectangle">Objectの描画領域</param>
        /// <param name="stringFont">文字描画に使用するフォント</param>
        /// <param name="stringformat">文字の描画位置など決定</param>
        /// <returns>ラベル描画位置から計算した高さ(デバイスの描画に使用)</returns>
        private int DrawDeviceReversal(Graphics g, SingleCellElementViewCell viewCell, Color labelColor, Color deviceColor, Color deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat)
        {
            // Reversal layout for a single cell: label and device name are each centered
            // horizontally at their measured width, capped at the cell width, and get a reversal
            // band when the monitored bit is ON.
            try
            {
                int iLabelDeviceHeight = 0;
                // Names are read straight from the cell rather than through a delegate.
                string label = viewCell.LabelName;
                string deviceName = viewCell.DeviceName;
                // The background brush for the reversal bands is disposed when the using block
                // ends.
                using (Brush deviceBackground = new SolidBrush(deviceBackColor))
                {
                    // Ellipsis trimming stays on the caller's StringFormat after return.
                    stringformat.Trimming = StringTrimming.EllipsisCharacter;
                    if (!string.IsNullOrEmpty(label))
                    {
                        colorbrush.Color = labelColor;
                        string measureString =CommentUtility.GetCommentString( CommentUtility.szSixstring, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                        // The label height comes from the sample string for the label line count,
                        // as in DrawLabelDevice, but is kept as a float here.
                        SizeF MeaSizeF = g.MeasureString(measureString, stringFont, 0, stringformat);
                        float labelHeight = MeaSizeF.Height;

                        // Measure widths to set rectangle width. Otherwise hundled specially
                        int lWidth = TextRenderer.MeasureText(label, stringFont).Width;
                        if (clientRectangle.Width < lWidth) { lWidth = clientRectangle.Width; }
                        // Centering offset. Example: cell width 100 and label width 60 give 20, so
                        // the label box spans 20 to 80 from the cell's left; a label wider than
                        // the cell gets offset 0.
                        int lDiff = (clientRectangle.Width - lWidth) / 2;
                        RectangleF labelRectF = new RectangleF(clientRectangle.Left + lDiff, clientRectangle.Top, lWidth, labelHeight);
                        SizeF sizeForRect = new SizeF(lWidth, labelHeight);
                        StringFormat sfTemp = new StringFormat(stringformat);
                        uint aChangeSymtol = 3;
                        // LabelUtility may rewrite the label text, sizeForRect and sfTemp; the box
                        // used for filling and drawing is labelRectF as computed above.
                        label = LabelUtility.GetDisplayLabelStringFromOption(label, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), ref sizeForRect,
                            m_optionData.LabelNameDisplayValue, aChangeSymtol, g, stringFont, ref sfTemp);

                        // The band is painted before the text, and the brush colour is replaced
                        // with the value FillLabelReversal returns, so the text is drawn over the
                        // band in that colour.
                        colorbrush.Color = FillLabelReversal(g, viewCell, label, colorbrush, deviceBackground, labelRectF, stringFont, sfTemp);
                        g.DrawString(label, stringFont, colorbrush, labelRectF, sfTemp);
                        iLabelDeviceHeight = (int)labelRectF.Height;
                        // Unlike DrawLabelDevice, a device name containing ':' is skipped entirely
                        // here, so its line is not added to the returned height.
                        if (m_optionData.IsDeviceVisible && !deviceName.Contains(":"))
                        {
                            // Center alignment is written into the caller's StringFormat.
                            stringformat.Alignment = StringAlignment.Center;
                            colorbrush.Color = deviceColor;

                            // Measure widths to set rectangle width. Otherwise hundled specially
                            int dWidth = TextRenderer.MeasureText(deviceName, stringFont).Width;
                            if (clientRectangle.Width < dWidth) { dWidth = clientRectangle.Width; }
                            int dDiff = (clientRectangle.Width - dWidth) / 2;
                            // The device box starts at the untruncated label height and is one
                            // font line tall.
                            labelRectF = new RectangleF(clientRectangle.Left + dDiff, clientRectangle.Top + labelHeight, dWidth, stringFont.GetHeight());
                            colorbrush.Color = FillLabelReversal(g, viewCell, deviceName, colorbrush, deviceBackground, labelRectF, stringFont, stringformat);
                            g.DrawString(deviceName, stringFont, colorbrush, labelRectF, stringformat);
                            // Returned height: the truncated label height plus the truncated
                            // device line height.
                            iLabelDeviceHeight += (int)labelRectF.Height;
                        }
                    }
                    else
                    {
                        // No label: the device name alone, centered, in a box as tall as the font
                        // height times the label line count; neither the ':' check nor
                        // IsDeviceVisible is consulted here.
                        colorbrush.Color = deviceColor;

                        // Measure widths to set rectangle width. Otherwise hundled specially
                        int dWidth = TextRenderer.MeasureText(deviceName, stringFont).Width;
                        if (clientRectangle.Width < dWidth) { dWidth = clientRectangle.Width; }
                        int dDiff = (clientRectangle.Width - dWidth) / 2;
                        RectangleF deviceRect = new RectangleF(clientRectangle.Left + dDiff,
                            clientRectangle.Top,
                            dWidth,
                            stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                        colorbrush.Color = FillLabelReversal(g, viewCell, deviceName, colorbrush, deviceBackground, deviceRect, stringFont, stringformat);
                        g.DrawString(deviceName, stringFont, colorbrush, deviceRect, stringformat);
                        iLabelDeviceHeight = (int)deviceRect.Height;
                    }
                }
                return iLabelDeviceHeight;
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベル、デバイスの描画
        /// </summary>
        /// <param name="g">Graphics</param> 
        /// <param name="viewCell">一要素(ラベル無し：スロットセル)または梯子１段です。デバイス常連用</param>
        /// <param name="labelColor">ラベルの色</param> 
        /// <param name="deviceColor">デバイスの色</param> 
        /// <param name="deviceBackColor">デバイスの背景色</param> 
        /// <param name="colorbrush">描画ブラシ</param>
        /// <param name="clientRectangle">Cell描画領域</param>
        /// <param name="stringFont">使用フォント</param>
        /// <param name="stringformat">使用するStringFormat</param>
        /// <param name="isFolded">折り曲げされているか</param>
        /// <returns>ラベル描画で使用した高さ(デバイスの描画に使用)</returns>
        protected int DrawLabelDeviceReverse(Graphics g, SingleCellElementViewCell viewCell, Color labelColor, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isFolded)
        {
            // 通常の表示
            if (false == m_optionData.MonitorOption.DeviceNameReverseCheck)
            {
                // With the reverse option off, the ordinary layout is used, with a delegate bound
                // to this cell's DeviceName.
                return DrawLabelDevice(g,
                    viewCell.LabelName,
                    labelColor,
                    new GetDeviceName(new SingleCellDeviceNameProvider(viewCell).GetDeviceName),
                    deviceColor,
                    deviceBackColor,
                    colorbrush,
                    clientRectangle,
                    stringFont,
                    stringformat,
                    isFolded);
            }

            // デバイス＋ラベルの反転表示
            else if (m_optionData.MonitorOption.DeviceNameReverseCheck)
            {
                // With the reverse option on, deviceBackColor must have a value; .Value on a null
                // colour throws InvalidOperationException, which this method does not catch.
                return DrawDeviceReversal(
                    g,
                    viewCell,
                    labelColor,
                    deviceColor,
                    deviceBackColor.Value,
                    colorbrush,
                    clientRectangle,
                    stringFont,
                    stringformat);
            }
            throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// デバイスの反転表示を描画
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="str">描画する文字列</param>
        /// <param name="rect">描画する領域の格納された矩形</param>
        /// <param name="strColor">文字列の色</param>
        /// <param name="deviceBackColor">デバイスの背景色</param>
        /// <param name="font">ラベル・デバイスの描画に使われるフォント</param>
        /// <param name="stringFormat">文字の描画位置など決定</param>
        protected void DrawReverceString(Graphics g, string str, RectangleF rect, Color strColor, Color? deviceBackColor, Font font, StringFormat stringFormat)
        {
            // Draws str in the colour GetXORColor gives for strColor over a background band
            // starting at the top of rect; deviceBackColor must have a value or .Value throws
            // InvalidOperationException.
            using (Brush textBrush = new SolidBrush(this.m_stateColor.GetXORColor(strColor)))
            {
                using (Brush backBrush = new SolidBrush(deviceBackColor.Value))
                {
                    SizeF sizeStr = g.MeasureString(str, font, (int)rect.Width, stringFormat); // 文字列の始端～終端までが収まるために必要最小限の矩形を計算
                    // The band height is the measured text height capped at rect.Height; unlike
                    // FillLabelReversal the band starts at rect.Y instead of being centered.
                    // Example: rect 30 tall and text 14 tall give a band from rect.Y to rect.Y +
                    // 14.
                    float fillHeight = Math.Min(sizeStr.Height, rect.Height); // 文字の高さより大きい場合文字全体が背景反転される様補正
                    RectangleF backRect = new RectangleF(rect.X, rect.Y, rect.Width, fillHeight);
                    g.FillRectangle(backBrush, backRect);
                    g.DrawString(str, font, textBrush, rect, stringFormat);
                }
            }
        }

        /// <summary>
        /// モニタ値を描画するか判定
        /// </summary>
        /// <param name="viewCell">判定を行うCell</param>
        /// <returns>描画する場合はtrue</returns>
        protected bool IsDrawMonitorValue(ViewCell viewCell)
        {
            // A value is drawn only for cells implementing IMonitorViewCell that are not folded
            // and have a non-null MonitorValue whose Showable flag is set; a null cell fails this
            // first test.
            if (!(viewCell is IMonitorViewCell))
            {
                return false;
            }

            if (viewCell.IsFolding)
            {
                return false;
            }

            IMonitorViewCell monitorViewCell = viewCell as IMonitorViewCell;

            if (null == monitorViewCell.MonitorValue || !monitorViewCell.MonitorValue.Showable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// モニタ値の下地を描画します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="viewCell">ViewCell</param>
        /// <param name="drawRect">Cell描画領域</param>
        /// <param name="font">使用するFont</param>
        /// <param name="rowIndex">Cellの行Index</param>
        /// <param name="colIndex">Cellの列Index</param>
        /// <param name="currentcell">カレントCell</param>
        /// <param name="symbolMargin">シンボルの上下マージン</param>
        /// <returns>描画したモニタ値の下地の高さ</returns>
        protected virtual int DrawMonitorValue(Graphics g, ViewCell viewCell, Rectangle drawRect, Font font, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentcell, int symbolMargin)
        {
            // Returns 0 and draws nothing when the monitor line mode is Allways_UnShow or the cell
            // has nothing to show; otherwise it returns the height of what it drew.
            if (MonitorDispMode.Allways_UnShow == m_optionData.MonitorOption.MonitorLineDispMode)
            {
                return 0;
            }

            if (!IsDrawMonitorValue(viewCell))
            {
                return 0;
            }
            int hLineHeight = 0;
            try
            {
                IMonitorViewCell monCell = viewCell as IMonitorViewCell;
                if (IsDrawMonitorValue(viewCell))
                {
                    Color monitorColor = m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentcell);
                    // MULTIBIT and DOUBLE values are drawn as a square bit symbol through
                    // MonitorValueUtility.DrawSqueaBit, centered in drawRect and sized by its
                    // height minus symbolMargin; the full rectangle height is returned.
                    if (VariableType.MULTIBIT == monCell.MonitorValue.VisualVariableType
                        || VariableType.DOUBLE == monCell.MonitorValue.VisualVariableType)
                    {
                        int drawHeight = drawRect.Y + (drawRect.Height / 2);
                        // Example: drawRect X 0, width 100, Y 40, height 20 and symbolMargin 6
                        // give centre (50,50), square size 14 and a returned height of 20.
                        int centerX = (drawRect.Left + drawRect.Right) / 2;
                        MonitorValueUtility.DrawSqueaBit(g, (bool)monCell.MonitorValue.DeviceData.AsBit().Data, monitorColor, centerX, drawHeight, drawRect.Height - symbolMargin, drawRect.Height - symbolMargin);
                        hLineHeight = drawRect.Height;
                    }
                    else
                    {
                        // Other value types are formatted using the configured monitor-value
                        // display mode.
                        string monValDisp = monCell.MonitorValue.ToDisplayString(m_optionData.MonitorOption.MonValueDispMode);

                        // If the assigned device contains "TMP:", the formatted value is replaced
                        // by the resource string ID_TEMPLATE_NOT_ASSIGN.
                        if (-1 != monCell.MonitorValue.AssignedDevice.IndexOf("TMP:"))
                        {
                            monValDisp = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.ID_TEMPLATE_NOT_ASSIGN);
                        }

                        Rectangle monValRect = new Rectangle(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                        // The text is drawn only when IsMonitoringBody is set, and its height
                        // comes from MonitorValueUtility.DrawMonValue; otherwise 0 is returned
                        // even though the value was formatted.
                        if (m_optionData.MonitorOption.IsMonitoringBody)
                        {
                            using (SolidBrush monBrush = new SolidBrush(monitorColor))
                            {
                                hLineHeight = MonitorValueUtility.DrawMonValue(g, monValDisp, monBrush, monValRect, font);
                            }
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Only out-of-memory is translated here; other exceptions pass through unchanged.
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            return hLineHeight;
        }

        /// <summary>
        /// ラベル、デバイスの描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="labelName">ラベル</param>
        /// <param name="labelColor">ラベルの色</param>
        /// <param name="deviceName">デバイス</param>
        /// <param name="deviceColor">デバイスの色</param>
        /// <param name="deviceBackColor">デバイスの背景色</param>
        /// <param name="colorbrush">色情報</param>
        /// <param name="rect">描画領域</param>
        /// <param name="stringFont">文字描画用フォント</param>
        /// <param name="stringformat">文字列描画位置情報</param>
        protected virtual void DrawLabelDevice(Graphics g, string labelName, System.Drawing.Color labelColor, string deviceName, System.Drawing.Color deviceColor, Color? deviceBackColor, System.Drawing.SolidBrush colorbrush, Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            // Lays out text in whole font-height steps from rect.Y: one Font.Height gap, then a
            // label block of Font.Height times the label line count, then the device name.
            try
            {
                if (!string.IsNullOrEmpty(labelName))
                {
                    // Font.Height is the integer line spacing, so this layout moves in whole
                    // pixels. Example: Font.Height 12 and two label lines give a 24-pixel label
                    // box at rect.Y + 12.
                    SizeF sizeForRect = new SizeF(rect.Width, stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                    StringFormat sfTemp = new StringFormat(stringformat);
                    uint aChangeSymtol = 3;
                    labelName = LabelUtility.GetDisplayLabelStringFromOption(labelName, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),ref sizeForRect, 
                        m_optionData.LabelNameDisplayValue,aChangeSymtol,g, stringFont, ref sfTemp);

                    colorbrush.Color = labelColor;
                    if (m_optionData.IsDeviceVisible)
                    {
                        g.DrawString(labelName, stringFont, colorbrush
                                   , new RectangleF(rect.X, rect.Y + stringFont.Height, sizeForRect.Width, sizeForRect.Height)
                                   , sfTemp);
                        // コメント参照の場合はコメントを表示しない
                        if (!deviceName.Contains(":"))
                        {
                            {
                                // Device box below the label block: with the same numbers it
                                // starts at rect.Y + 36 and is 24 tall; names containing ':' are
                                // not drawn.
                                Rectangle rectangle = new Rectangle(rect.X, rect.Y + stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay) + stringFont.Height, rect.Width, stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                                colorbrush.Color = deviceColor;
                                g.DrawString(deviceName, stringFont, colorbrush
                                           , rectangle
                                           , stringformat);
                            }
                        }
                    }
                    else
                    {
                        // With device names hidden the label is drawn at the same place; the
                        // caller's LineAlignment is set to Far around the draw and restored right
                        // after, while the label itself is drawn with sfTemp.
                        StringAlignment oldStringAlignment = stringformat.LineAlignment;
                        stringformat.LineAlignment = StringAlignment.Far;
                        g.DrawString(labelName, stringFont, colorbrush
                                   , new RectangleF(rect.X, rect.Y + stringFont.Height, sizeForRect.Width, sizeForRect.Height)
                                   , sfTemp);
                        stringformat.LineAlignment = oldStringAlignment;
                    }
                }
                else
                {
                    colorbrush.Color = deviceColor;
                    // No label: the device box starts after the label block's height and moves one
                    // Font.Height lower when device names are shown; the name is drawn in either
                    // case. Example: Font.Height 12 and two lines give rect.Y + 24, or rect.Y + 36
                    // when shown.
                    Rectangle rectangle = new Rectangle(rect.X, rect.Y + stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), rect.Width, stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                    if (m_optionData.IsDeviceVisible)
                    {
                        rectangle.Y += stringFont.Height;
                    }
                    g.DrawString(deviceName, stringFont, colorbrush, rectangle, stringformat);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベル、デバイスの描画
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="labelName">ラベル</param>
        /// <param name="labelColor">ラベルの色</param>
        /// <param name="deviceName">デバイス</param>
        /// <param name="deviceColor">デバイスの色</param>
        /// <param name="deviceBackColor">デバイスの背景色</param>
        /// <param name="colorbrush">色情報</param>
        /// <param name="rect">描画領域</param>
        /// <param name="stringFont">文字描画用フォント</param>
        /// <param name="stringformat">文字列描画位置情報</param>
        protected virtual void DrawLabelDeviceReverse(Graphics g, string labelName, Color labelColor, string deviceName, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            // Same font-height layout as the string-based DrawLabelDevice, but each string goes
            // through DrawReverceString, so deviceBackColor must have a value.
            try
            {
                if (!string.IsNullOrEmpty(labelName))
                {
                    colorbrush.Color = labelColor;

                    // The label box is the cell width by Font.Height times the label line count;
                    // LabelUtility may rewrite the text, this size and sfTemp.
                    SizeF sizeForRect = new SizeF(rect.Width, stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                    StringFormat sfTemp = new StringFormat(stringformat);
                    uint aChangeSymtol = 3;
                    labelName = LabelUtility.GetDisplayLabelStringFromOption(labelName, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),ref sizeForRect, 
                        m_optionData.LabelNameDisplayValue,aChangeSymtol,g, stringFont, ref sfTemp);

                    RectangleF labelRectF = new RectangleF(rect.X, rect.Y + stringFont.Height, sizeForRect.Width, sizeForRect.Height);

                    // The label colour is passed to DrawReverceString, which draws the text in the
                    // GetXORColor result over the background band.
                    DrawReverceString(g, labelName, labelRectF, colorbrush.Color, deviceBackColor, stringFont, sfTemp);

                    // コメント参照の場合はコメントを表示しない
                    if (m_optionData.IsDeviceVisible && !deviceName.Contains(":"))
                    {
                        colorbrush.Color = deviceColor;
                        // The device box height is measured from the CommentUtility sample for the
                        // label line count rather than taken as Font.Height times lines.
                        string measureString = CommentUtility.GetCommentString(CommentUtility.szSixstring, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                        SizeF MeaSizeF = g.MeasureString(measureString, stringFont, 0, stringformat);
                        RectangleF deviceRectF = new RectangleF(rect.X,
                                                                rect.Y + stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay) + stringFont.Height,
                                                                rect.Width,
                                                                MeaSizeF.Height);
                        DrawReverceString(g, deviceName, deviceRectF, colorbrush.Color, deviceBackColor, stringFont, stringformat);
                    }
                }
                else
                {
                    colorbrush.Color = deviceColor;
                    string measureString = CommentUtility.GetCommentString(CommentUtility.szSixstring, m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                    SizeF MeaSizeF = g.MeasureString(measureString, stringFont, 0, stringformat);
                    RectangleF deviceRectF = new RectangleF(rect.X,
                                                            rect.Y + stringFont.Height * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),
                                                            rect.Width,
                                                            MeaSizeF.Height);
                    // Without a label the device box moves down one Font.Height when device names
                    // are shown; the ':' check is not applied in this branch.
                    if (m_optionData.IsDeviceVisible)
                    {
                        deviceRectF.Y += stringFont.Height;
                    }
                    DrawReverceString(g, deviceName, deviceRectF, colorbrush.Color, deviceBackColor, stringFont, stringformat);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion
    }
}
