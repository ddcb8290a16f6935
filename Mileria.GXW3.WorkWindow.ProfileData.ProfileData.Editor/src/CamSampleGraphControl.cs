/*
 * Draws a small preview of one cam curve section, with the shaded acceleration-allocation sections
 * and draggable triangle markers, and lets the user edit those values with the mouse. The parent
 * supplies its window handle, a DataAccessor and a row. OnPaint then reads that row and the row
 * before it, sets up the CamGraphRender, and draws the shading, scale, curve lines and the markers
 * chosen by m_iFocus. Markers are hit-tested by reading the screen pixel under the cursor and
 * comparing it with the two marker colors. OnMouseDown starts a drag. OnMouseMove turns the cursor
 * X into a 0..1 value, clamps it, writes it back with SetCurveData, posts a message to the parent
 * and repaints. OnMouseUp ends the drag and posts again.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    class CamSampleGraphControl : PictureBox
    {
         #region 定数

        // CAM専用プレビュー座標
        //表示領域のサイズ
        private const int CAM_GRAPH_CRV_SAMPLE_BITMAP_WIDTH = 167;   //サンプル曲線エリアのサイズ(Width)
        private const int CAM_GRAPH_CRV_SAMPLE_BITMAP_HEIGHT = 126;  //サンプル曲線エリアのサイズ(Height)
        /// <summary>
        /// Left edge of the drawing area, in pixels; the renderer base point, the section shading
        /// and the marker X positions all start here.
        /// </summary>
        private const int CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH = 6;     //中マージンの高さ
        /// <summary>
        /// Height of the curve area; markers sit at y 104, just below it (4 top margin plus 100).
        /// </summary>
        private const int CAM_GRAPH_CRV_SAMPLE_HEIGHT = 100;         //表示エリアのサイズ(Height)
        /// <summary>
        /// Subtracted from the control width, along with two side margins, to give the renderer
        /// width used in OnPaint.
        /// </summary>
        private const int CAM_SAMPLE_GRAPH_MARGIN_X = 5;
        /// <summary>
        /// Top offset of the renderer base point.
        /// </summary>
        private const int CAM_SAMPLE_GRAPH_MARGIN_Y = 4;
        private const int CAM_SAMPLE_GRAPH_FIX3D_WIDTH = 5;
        private const int CAM_SAMPLE_GRAPH_FIX3D_HEIGHT = 5;

        // THM3用加速度配分タイプ
        private const int CAM_ACC_ALLOC_TYPE_COEFF1       = 2;
        private const int CAM_ACC_ALLOC_TYPE_COEFF2       = 3;
        /// <summary>
        /// This value and the next are passed as the type argument to GetAccAllocCoeffDefault to
        /// get the upper limits for L1 and L2 while dragging.
        /// </summary>
        private const int CAM_ACC_ALLOC_TYPE_COEFF1_LIMIT = 4;
        private const int CAM_ACC_ALLOC_TYPE_COEFF2_LIMIT = 5;

        /// <summary>
        /// Lower bound for L1 and L2, and also the smallest gap kept between them when dragging.
        /// </summary>
        private const double CAM_ACC_ALLOC_COEFF_MIN = 0.0001;

        //グラフ
        private const int CAM_GRAPH_MARGIN_X = 5;      // サンプルグラフ
        private const int CAM_GRAPH_MARGIN_TOP = 21;   // サンプルグラフ
        private const int CAM_GRAPH_MARGIN_BOTTOM = 5; // サンプルグラフ

        #endregion

        #region メンバー変数

        /// <summary>
        /// Fill colors for the two shaded sections, set in the constructor: section 1 comes from
        /// dAccRange[0] and section 2 from dAccRange[1].
        /// </summary>
        private Color CAM_EDIT_SEC1_COLOR;
        private Color CAM_EDIT_SEC2_COLOR;

        /// <summary>
        /// Which marker is being edited; -1 (the constructor value) matches none of the marker
        /// cases, so no markers are drawn and a drag changes no value.
        /// </summary>
        private int m_iFocus;
        /// <summary>
        /// Row of the curve shown; the row before it (m_iRow - 1) supplies the previous stroke that
        /// decides the drawing direction.
        /// </summary>
        private int m_iRow;
        /// <summary>
        /// Set by OnMouseMove when the pixel under the cursor has the highlighted marker color;
        /// OnMouseDown needs it to start a drag.
        /// </summary>
        private bool m_isOnPoint;
        /// <summary>
        /// Set by OnMouseMove when the pixel under the cursor has the non-highlighted marker color;
        /// OnMouseDown then swaps focus to that marker.
        /// </summary>
        private bool m_isOnNoFocusPoint;
        /// <summary>
        /// True from a mouse-down on a marker until mouse-up; while true, OnMouseMove edits values
        /// instead of hit-testing.
        /// </summary>
        private bool m_isDraged;
        /// <summary>
        /// Receives PostMessage notifications and is resolved with Control.FromHandle on
        /// mouse-down, so it should be set before the user can press on a marker.
        /// </summary>
        private IntPtr m_parentHandle = IntPtr.Zero;
        private CamGraphRender m_graphRender;
        private DataAccessor m_dataAccessor;
        /// <summary>
        /// Static, so it is shared by every instance; used only to look up the font name for marker
        /// labels.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// Both marker colors double as hit-test keys, so any screen pixel of exactly this color or
        /// the next one is treated as a marker.
        /// </summary>
        private Color CAM_GRAPHEDIT_COLOR_NO_FOCUS = Color.FromArgb(0x08, 0x08, 0x08);
        private Color CAM_GRAPHEDIT_COLOR_POINT = Color.FromArgb(0xFF, 0x7D, 0x00);

        #endregion

        #region DLLのインポート
        /// <summary> DLLの宣言 </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool PostMessage(System.IntPtr hWnd, int Msg, System.IntPtr wParam, System.IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern int GetPixel(IntPtr hdc, Point p);
        #endregion

        #region メンバ変数アクセサ

        /// <summary>
        /// 修正Modelのフォーカスを返す。
        /// </summary>
        /// <returns></returns>
        public int GetCurrentFocus()
        {
            return m_iFocus;
        }

        /// <summary>
        /// 描画状態を返す。
        /// </summary>
        /// <returns></returns>
        public bool isNowDraged()
        {
            return m_isDraged;
        }

        /// <summary>
        /// フォーカス座標を設定する。
        /// </summary>
        /// <param name="iFocus"></param>
        public void SetFocusPoint( int iFocus )
        {
            // Callers use this to pick which marker pair appears and which one is highlighted.
            m_iFocus = iFocus;

            // Refresh repaints at once, so the new marker set shows before the next mouse event.
            Refresh();
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コストラクタ。
        /// </summary>
        public CamSampleGraphControl()
        {
            // Start with no focus, no row, and no hover or drag state.
            m_iFocus = -1;
            m_iRow = -1;
            m_isOnPoint = false;
            m_isOnNoFocusPoint = false;
            m_isDraged = false;
            m_graphRender = new CamGraphRender();
            m_graphRender.SetSampleGraph(true);

            // Yellow for section 1 and cyan for section 2.
            CAM_EDIT_SEC1_COLOR = Color.FromArgb(255, 255, 0);
            CAM_EDIT_SEC2_COLOR = Color.FromArgb(0, 255, 255);
        }

        public void SetParentHandle( IntPtr handle )
        {
            m_parentHandle = handle;
        }

        public void SetDataAccessor( DataAccessor dataAccessor )
        {
            m_dataAccessor = dataAccessor;
        }

        /// <summary>
        /// Only stored; the next paint or mouse move reads it.
        /// </summary>
        public void SetSection( int iRow )
        {
            m_iRow = iRow;
        }

        /// <summary>
        /// 描画イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Controller.Managed.ProfileDataCalculator.stCamCurve crv;
            Controller.Managed.ProfileDataCalculator.stCamCurve prev;

            // Nothing is drawn until SetDataAccessor has been called.
            if (m_dataAccessor == null || m_graphRender == null)
            {
                return;
            }

            crv = new Controller.Managed.ProfileDataCalculator.stCamCurve();
            prev = new Controller.Managed.ProfileDataCalculator.stCamCurve();

            // Previous and current curves are both needed because comparing their strokes decides
            // whether shading is anchored left or right.
            m_dataAccessor.GetCurveData(m_iRow - 1, ref prev);
            m_dataAccessor.GetCurveData(m_iRow, ref crv);

            Rectangle rectGraphClient = new Rectangle(0, 0, CAM_GRAPH_CRV_SAMPLE_BITMAP_WIDTH, CAM_GRAPH_CRV_SAMPLE_BITMAP_HEIGHT);

            int iY = 0;
            m_graphRender.SetStartPos(iY);
            // Renderer width is Width minus 17; for example, a 167-pixel control gives 150, the
            // same width the sections and markers use.
            m_graphRender.SetSize(new System.Drawing.Point(Width - CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH * 2 - CAM_SAMPLE_GRAPH_MARGIN_X, CAM_GRAPH_CRV_SAMPLE_HEIGHT));
            m_graphRender.SetBasePoint(new System.Drawing.Point(CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH, CAM_SAMPLE_GRAPH_MARGIN_Y));
            m_graphRender.SetStrokeBase(100.0);

            // Clears the old image before drawing, since each paint redraws everything.
            e.Graphics.FillRectangle(Brushes.White, rectGraphClient);

            UInt16 wFuncNo = crv.wFuncNo;

            //加速度配分
            if ((2 == wFuncNo) ||
                (3 == wFuncNo) ||
                (7 == wFuncNo) ||
                (DataManageAccessor.CAM_ACC_ALLOC_TYPE_BOTTOM == wFuncNo) ||
                (4 == wFuncNo))
            {
                int stLineSize = 0;
                // bBottom is true when the stroke does not go down from the previous row (equal
                // counts as true), and it is inverted for the bottom type; true anchors shading at
                // the left edge, false at the right edge.
                bool bBottom = prev.dStroke <= crv.dStroke ? true : false;

                if (DataManageAccessor.CAM_ACC_ALLOC_TYPE_BOTTOM == wFuncNo)
                {
                    bBottom = !bBottom;
                }

                //加速配分前から下待
                Rectangle DispRect1 = new Rectangle(CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH, 4, 150, CAM_GRAPH_CRV_SAMPLE_HEIGHT);
                int iEditWidth = 150;

                if (4 == wFuncNo)
                {
                    // Section 2 is drawn first so the narrower section 1 paints over it; for
                    // example, dAccRange[1] 0.4 gives 60 pixels.
                    stLineSize = (int)((double)crv.dAccRange[1] * iEditWidth);

                    if (bBottom)
                    {
                        DispRect1.Width = stLineSize;
                    }
                    else
                    {
                        // Right is read before X changes, so the right edge stays at 156; with 60
                        // pixels, X becomes 96.
                        DispRect1.X = DispRect1.Right - stLineSize;
                        DispRect1.Width = stLineSize;
                    }

                    Brush brushDispAccSection2 = new SolidBrush(CAM_EDIT_SEC2_COLOR);
                    e.Graphics.FillRectangle(brushDispAccSection2, DispRect1);
                    brushDispAccSection2.Dispose();
                }

                // Reuses the rectangle: its right edge is still 156, so a right-anchored section 1
                // shares the same anchor; for example, 0.2 gives 30 pixels and X 126.
                stLineSize = (int)((double)crv.dAccRange[0] * iEditWidth);

                if (bBottom)
                {
                    DispRect1.Width = stLineSize;
                }
                else
                {
                    DispRect1.X = DispRect1.Right - stLineSize;
                    DispRect1.Width = stLineSize;
                }

                Brush brushDispAccSection1 = new SolidBrush(CAM_EDIT_SEC1_COLOR);
                e.Graphics.FillRectangle(brushDispAccSection1, DispRect1);
                brushDispAccSection1.Dispose();
            }

            //目盛り
            m_graphRender.DrawScale(e.Graphics, true);

            //加減速曲線
            if (wFuncNo != 0)
            {
                // This extra line is drawn only for a non-zero function number; the line after it
                // is always drawn.
                m_graphRender.DrawGraphLine(e.Graphics, 4, 1, ref m_dataAccessor.m_smapleGraphData);
            }
            m_graphRender.DrawGraphLine(e.Graphics, 1, 1, ref m_dataAccessor.m_smapleGraphData);

            //アクセサ値設定中描画
            switch(m_iFocus)
            {
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1:
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2:
                    _DrawAdaptRange(e.Graphics);
                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1:
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2:
                    _DrawCorrectRange(e.Graphics);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 描画処理。
        /// </summary>
        /// <param name="graph"></param>
        private void _DrawAdaptRange(Graphics graph)
        {
            if (null == graph)
            {
                return;
            }

            bool bBold1 = false;
            bool bBold2 = false;

            // Only the focused marker of the pair is highlighted; the other gets the near-black
            // color.
            switch (m_iFocus)
            {
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1:
                    bBold1 = true;
                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2:
                    bBold2 = true;
                    break;
                default:
                    break;
            }

            Controller.Managed.ProfileDataCalculator.stCamCurve crv;
            crv = new Controller.Managed.ProfileDataCalculator.stCamCurve();

            m_dataAccessor.GetCurveData(m_iRow, ref crv);

            int iP1 = 0;
            int iP2 = 0;

            // Marker tip row, just below the 100-pixel curve area that starts at y 4.
            int iY = 104;
            int csweight = 150;

            // Fraction to pixel: dCurveRange 0.25 gives 0.25 * 150 + 6 = 43, and 0.75 gives 118.
            iP1 = (int)((double)crv.dCurveRange[0] * (double)csweight + CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH);
            iP2 = (int)((double)crv.dCurveRange[1] * (double)csweight + CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH);

            Point pointP1 = new Point(iP1, iY);
            Point pointP2 = new Point(iP2, iY);

            // The focused marker is drawn last, so if the triangles overlap its orange pixels are
            // the ones the hit test finds; with no focus, P1 is drawn last.
            if (bBold2)
            {
                _DrawPoint(graph, pointP1, "P1", bBold1);
                _DrawPoint(graph, pointP2, "P2", bBold2);
            }
            else
            {
                _DrawPoint(graph, pointP2, "P2", bBold2);
                _DrawPoint(graph, pointP1, "P1", bBold1);
            }

            // Moves each end to the inner base corner of its triangle (the triangle spans ±5 at 8
            // below the tip), so the range line runs between the markers at y 112.
            pointP1.Offset(5, 8);
            pointP2.Offset(-5, 8);

            _DrawRange(graph, pointP1, pointP2);
        }
      
        /// <summary>
        /// 描画処理。
        /// </summary>
        /// <param name="graph"></param>
        private void _DrawCorrectRange(Graphics graph)
        {
            if (null == graph)
            {
                return;
            }

            bool bBold1 = false;
            bool bBold2 = false;

            switch (m_iFocus)
            {
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1:
                    bBold1 = true;
                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2:
                    bBold2 = true;
                    break;
                default:
                    break;
            }

            Controller.Managed.ProfileDataCalculator.stCamCurve prev;
            Controller.Managed.ProfileDataCalculator.stCamCurve crv;

            prev = new Controller.Managed.ProfileDataCalculator.stCamCurve();
            crv = new Controller.Managed.ProfileDataCalculator.stCamCurve();

            m_dataAccessor.GetCurveData(m_iRow - 1, ref prev);
            m_dataAccessor.GetCurveData(m_iRow, ref crv);

            // Same direction rule as in OnPaint, so the markers line up with the shading.
            bool bBottom = prev.dStroke <= crv.dStroke ? true : false;

            if (DataManageAccessor.CAM_ACC_ALLOC_TYPE_BOTTOM == crv.wFuncNo)
            {
                bBottom = !bBottom;
            }

            // Horizontal offset to the triangle corner that faces the anchor: left when anchored
            // left, right when anchored right.
            int iHodReverse = bBottom ? -5 : +5;

            // Anchor is the left edge (6) or the right edge (156) of the shaded area.
            int iX = bBottom ? CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH : 6 + 150;
            int iY = 104;

            int csweight = 150;

            Point pointI = new Point(iX, iY);
            Point pointP1 = new Point(iX, iY);
            Point pointL1 = new Point(iX, iY);
            Point pointL2 = new Point(iX, iY);
            
            // pointP1 becomes the anchor tick's lower end at y 112; range arrows run from there to
            // each L marker.
            pointP1.Offset(0, 8);

            graph.DrawLine(Pens.Black, pointI, pointP1);

            //描画は下待基点なので、下待でない場合
            //区間において描画を無効にする為、下待か、上待かの判断を行う
            //どちらが変わらない区間値は負の値

            iX = (int)((double)crv.dAccRange[0] * csweight);

            if (!bBottom)
            {
                // Mirrors for a right anchor, matching the shading: dAccRange[0] 0.2 gives 36 when
                // anchored left and 126 when anchored right.
                iX = csweight - iX;
            }

            pointL1.X = iX + 6;

            //区間２の場合
            //下待時は値を減らし、上待時は値を増やす
            if (4 == crv.wFuncNo)
            {
                iX = (int)((double)crv.dAccRange[1] * csweight);

                if (!bBottom)
                {
                    iX = csweight - iX;
                }

                // Same mapping for L2 from dAccRange[1]; L2 exists only for function 4.
                pointL2.X = iX + 6;

                // Again the focused marker is drawn last so its color wins the hit test.
                if (bBold2)
                {
                    _DrawPoint(graph, pointL1, "L1", bBold1);
                    _DrawPoint(graph, pointL2, "L2", bBold2);

                    pointL2.Offset(iHodReverse, 8);

                    // Draws the arrow only when the marker corner lies past the anchor in the fill
                    // direction; for example, anchored left with 0.01, L is at 7, its corner at 2
                    // is left of 6, and no arrow is drawn.
                    if (bBottom == pointP1.X < pointL2.X)
                    {
                        _DrawRange(graph, pointP1, pointL2);
                    }
                }
                else
                {
                    _DrawPoint(graph, pointL2, "L2", bBold2);
                    pointL2.Offset(iHodReverse, 8);

                    if (bBottom == pointP1.X < pointL2.X)
                    {
                        _DrawRange(graph, pointP1, pointL2);
                    }

                    _DrawPoint(graph, pointL1, "L1", bBold1);
                }
            }
            else
            {
                _DrawPoint(graph, pointL1, "L1", bBold1);
            }

            // L1's arrow comes last in every path, after its marker has been drawn.
            pointL1.Offset(iHodReverse, 8);

            if (bBottom == pointP1.X < pointL1.X)
            {
                _DrawRange(graph, pointP1, pointL1);
            }
        }

        /// <summary>
        /// 幅描画処理。
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        private void _DrawRange(Graphics graph, Point point1, Point point2)
        {
            if (null == graph)
            {
                return;
            }

            Pen pen = new Pen(Color.Black, 1.0f);

            // Puts the left point first so the two arrowheads point outward; if both X values are
            // equal, both ends are point2.
            Point point = point1.X < point2.X ? point1 : point2;
            Point point123 = point1.X > point2.X ? point1 : point2;

            // Direction 1 points left and direction 2 points right; size 3 gives 3-pixel wings.
            _DrawArrow(graph, point, 3, 1);
            _DrawArrow(graph, point123, 3, 2);
            graph.DrawLine(pen, point, point123);

            pen.Dispose();
        }

        /// <summary>
        ///矢印 描画処理。
        /// </summary>
        /// <param name="graph"></param>
        private void _DrawArrow(Graphics graph, Point point, int iSize, int iDirection)
        {
            if (null == graph)
            {
                return;
            }

            Pen pen = new Pen(Color.Blue, 1.0f);
            Point point1 = point;
            Point point2 = point;

            // Each case offsets both wing ends from the tip: 1 opens right, 2 opens left, 3 opens
            // downward and 4 opens upward; any other value leaves the wings at the tip.
            switch (iDirection)
            {
                case 1:
                    point1.Offset(iSize, -iSize);
                    point2.Offset(iSize, iSize);

                    break;
                case 2:
                    point1.Offset(-iSize, -iSize);
                    point2.Offset(-iSize, iSize);

                    break;
                case 3:
                    point1.Offset(-iSize, iSize);
                    point2.Offset(iSize, iSize);

                    break;
                case 4:
                    point1.Offset(-iSize, -iSize);
                    point2.Offset(iSize, -iSize);

                    break;
                default:
                    break;
            }

            graph.DrawLine(pen, point1, point);
            graph.DrawLine(pen, point, point2);

            pen.Dispose();
        }

        /// <summary>
        /// ポイント 描画処理。
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pntBase"></param>
        /// <param name="szPointName"></param>
        /// <param name="isHiLight"></param>
        private void _DrawPoint(Graphics graph, Point pntBase, string szPointName, bool isHiLight)
        {
            if( null == graph )
            {
                return;
            }

            // This color choice is what the hover test reads back, so highlighted and plain
            // markers are told apart only by it.
            Color pntColor = CAM_GRAPHEDIT_COLOR_NO_FOCUS;
            //ポイントフォーカスを選択して、色を変更する
            if (isHiLight)
            {
                pntColor = CAM_GRAPHEDIT_COLOR_POINT;
            }

            _DrawTriangle(graph, pntBase, pntColor);

            Pen pen = new Pen(pntColor, 1.0f);
            // The label starts 4 pixels left of the tip and 9 below it, just under the triangle's
            // base at 8.
            Point pntLegend = new Point(-4, 9);

            pntLegend.Offset(pntBase);

            // The font family name comes from the string table, at 6 points.
            using (Font fontPntName = new Font(m_resourceController.GetString((GXW3StringID)EditorStringID.ACCELERATION_ALLOCATION_EDIT_STATIC_05), 6.0f, FontStyle.Regular))
            {
                StringFormat strForm = new StringFormat();

                strForm.Alignment = StringAlignment.Near;

                graph.DrawString(szPointName, fontPntName, Brushes.Black, pntLegend.X, pntLegend.Y);
                strForm.Dispose();
            }

            pen.Dispose();
        }

        /// <summary>
        /// 三角 描画処理。
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pntBase"></param>
        /// <param name="color"></param>
        private void _DrawTriangle(Graphics graph, Point pntBase, Color color)
        {
            if (null == graph)
            {
                return;
            }

            Pen pen = new Pen(color, 1.0f);
            SolidBrush wasbush = new SolidBrush(color);
            // An upward-pointing triangle: the tip at the base point and a 10-pixel-wide base 8
            // pixels below.
            Point[] pntTriangle = new Point[3] 
            { 
                new Point(0, 0), 
                new Point(5, 8), 
                new Point(-5, 8) 
            };

            pntTriangle[0].Offset(pntBase);
            pntTriangle[1].Offset(pntBase);
            pntTriangle[2].Offset(pntBase);

            graph.FillPolygon(wasbush, pntTriangle);

            pen.Dispose();
            wasbush.Dispose();
        }

        /// <summary>
        /// マウスダウンイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Presses during a drag are ignored until mouse-up clears the flag.
            if (isNowDraged())
            {
                return;
            }

            //1レベルの座標をクリックした場合、座標を有効に遷移する。
            if (m_isOnNoFocusPoint)
            {
                m_isOnNoFocusPoint = false;
                m_isOnPoint = true;
                switch (m_iFocus)
                {
                    case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1:
                        m_iFocus = DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2;
                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2:
                        m_iFocus = DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1;
                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1:
                        m_iFocus = DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2;
                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2:
                        m_iFocus = DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1;
                        break;
                    default:
                        break;
                }
            }

            // A drag starts only over a marker; the parent is then told which value is now being
            // edited.
            if (m_isOnPoint)
            {
                m_isDraged = true;
                ((Editor.CamSectionInterpolationEditor)Control.FromHandle(m_parentHandle)).SetSmapleGraphTextBox(m_iFocus);
            }
        }

        /// <summary>
        /// マウスムーブイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Screen coordinates, which match the whole-screen device context taken from a zero
            // handle on the next line.
            Point pointMouse = new Point(Cursor.Position.X, Cursor.Position.Y);

            IntPtr hdc = GetDC(new System.IntPtr(0));
            // Read on every move because the hit test below and the cursor shape both depend on
            // it.
            int color = GetPixel(hdc, pointMouse);

            if (m_isDraged)
            {
                double dAccAllocMax = 0d;
                Controller.Managed.ProfileDataCalculator.stCamCurve crv = new Controller.Managed.ProfileDataCalculator.stCamCurve();
                Controller.Managed.ProfileDataCalculator.stCamCurve prev = new Controller.Managed.ProfileDataCalculator.stCamCurve(); 

                // カム曲線情報取得
                m_dataAccessor.GetCurveData(m_iRow, ref crv);
                m_dataAccessor.GetCurveData(m_iRow - 1, ref prev);

                // Direction is recomputed from the current data each move, using the same rule as
                // in OnPaint.
                bool bBottom = prev.dStroke <= crv.dStroke ? true : false;

                if ( DataManageAccessor.CAM_ACC_ALLOC_TYPE_BOTTOM == crv.wFuncNo )
                {
                    bBottom = !bBottom;
                }

                int iMouseX = e.X;

                //区文の場合は下待、上待が変わるので、見やすいように反転させる
                if (DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1 == m_iFocus ||
                    DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2 == m_iFocus)
                {
                    iMouseX = bBottom ? e.X : Width - e.X;
                }


                // Maps X onto the renderer width; for example, with Width 167 and X 81, (81 - 6) /
                // 150 = 0.5; values outside the area clamp to 0 or 1.
                double dX = ( iMouseX - CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH ) / (double)( Width - CAM_GRAPH_CRV_SAMPLE_MARGIN_WIDTH * 2 - CAM_GRAPH_MARGIN_X );

                if( 0 > dX )
                {
                    dX = 0;
                }

                if (1 < dX)
                {
                    dX = 1;
                }

                switch (m_iFocus)
                {
                    case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1:

                        // P values are truncated to two decimals (0.537 becomes 0.53) and kept at
                        // least 0.01 below P2; for example, with P2 at 0.5, 0.53 becomes 0.49.
                        dX = (int)(dX * 100) / 100.0;

                        if ( (double)crv.dCurveRange[1] <= dX )
                        {
                            dX = (double)crv.dCurveRange[1] - 0.01;
                        }

                        crv.dCurveRange[0] = dX;

                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2:

                        // Keeps P2 at least 0.01 above P1 after truncating.
                        dX = (int)(dX * 100) / 100.0;

                        if( (double)crv.dCurveRange[0] >= dX )
                        {
                            dX = (double)crv.dCurveRange[0] + 0.01;
                        }

                        crv.dCurveRange[1] = dX;

                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1:

                        // L values keep four decimals and are bounded by the limit from
                        // GetAccAllocCoeffDefault and by the 0.0001 floor.
                        dX = (int)(dX * 10000) / 10000.0;

                        dAccAllocMax = m_dataAccessor.GetAccAllocCoeffDefault(crv.wFuncNo, CAM_ACC_ALLOC_TYPE_COEFF1_LIMIT);

                        if (dAccAllocMax < dX)
                        {
                            dX = dAccAllocMax;
                        }
                        else if (CAM_ACC_ALLOC_COEFF_MIN > dX)
                        {
                            dX = CAM_ACC_ALLOC_COEFF_MIN;
                        }

                        // With two sections (function 4), L1 is kept 0.0001 below L2.
                        if (4 == crv.wFuncNo && (double)crv.dAccRange[1] <= dX)
                        {
                            dX = (double)crv.dAccRange[1] - CAM_ACC_ALLOC_COEFF_MIN;
                        }

                        crv.dAccRange[0] = dX;

                        break;
                    case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2:

                        dX = (int)(dX * 10000 ) / 10000.0;

                        dAccAllocMax = m_dataAccessor.GetAccAllocCoeffDefault(crv.wFuncNo, CAM_ACC_ALLOC_TYPE_COEFF2_LIMIT);

                        if (dAccAllocMax < dX)
                        {
                            dX = dAccAllocMax;
                        }

                        // L2 is capped first, then forced at least 0.0001 above L1; the floor
                        // applies only when L2 is already above L1.
                        if ((double)crv.dAccRange[0] >= dX)
                        {
                            dX = (double)crv.dAccRange[0] + CAM_ACC_ALLOC_COEFF_MIN;
                        }
                        else if (CAM_ACC_ALLOC_COEFF_MIN > dX)
                        {
                            dX = CAM_ACC_ALLOC_COEFF_MIN;
                        }

                        crv.dAccRange[1] = dX;

                        break;
                    default:
                        break;
                }

                // The clamped value is written back on every move, so the data changes live during
                // the drag.
                m_dataAccessor.SetCurveData(m_iRow, ref crv, true, false);

                if (IntPtr.Zero != m_parentHandle)
                {
                    // Posted on each move, the same message as at mouse-up, so the parent can
                    // follow the drag.
                    PostMessage(m_parentHandle, 1029, new IntPtr(0), new IntPtr(0));
                }

                Refresh();
            }
            else
            {
                // Hover flags are rebuilt from the pixel each move, so they go false once the
                // cursor leaves a marker.
                m_isOnPoint = false;
                m_isOnNoFocusPoint = false;

                if ( ConvColor2Int(CAM_GRAPHEDIT_COLOR_NO_FOCUS) == color)
                {
                    m_isOnNoFocusPoint = true;
                }
                else if ( ConvColor2Int(CAM_GRAPHEDIT_COLOR_POINT) == color)
                {
                    m_isOnPoint = true;
                }
            }

            // Shows the horizontal-resize cursor over either marker color, whether dragging or
            // not.
            if (ConvColor2Int(CAM_GRAPHEDIT_COLOR_NO_FOCUS) == color || ConvColor2Int(CAM_GRAPHEDIT_COLOR_POINT) == color)
            {
                Cursor.Current = Cursors.SizeWE;
            }

            ReleaseDC(new IntPtr(0), hdc);
        }

        /// <summary>
        /// マウスアップイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Mouse-up only matters after a drag; a plain click leaves everything unchanged.
            if (!m_isDraged)
            {
                return;
            }

            m_isDraged = false;

            int iEvt = 0;

            // iEvt is non-zero only for the four marker focuses and only gates the final
            // notification.
            switch (m_iFocus)
            {
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P1:
                    iEvt = 1;

                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_ADAPT_P2:
                    iEvt = 2;

                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L1:
                    iEvt = 3;

                    break;
                case DataManageAccessor.CAM_ACC_ALLOC_CORRECT_L2:
                    iEvt = 4;

                    break;
                default:
                    break;
            }

            if (0 != iEvt)
            {
                if (IntPtr.Zero != m_parentHandle)
                {
                    PostMessage(m_parentHandle, 1029, new IntPtr(0), new IntPtr(0));
                }
            }
        }

        #endregion //公開メソッド

        /// <summary>
        /// Same color classification as the hover test, but in client coordinates with this
        /// control's own device context: near-black maps to STROKE_LINE, orange to POINT, anything
        /// else to NON.
        /// </summary>
        private CamGraphColor getCurrectColor() 
        {
            Point pointMouse = new Point(Cursor.Position.X, Cursor.Position.Y);
            Point point = this.PointToClient(pointMouse);
            IntPtr hdc = GetDC(this.Handle);
            int color = GetPixel(hdc, point);
 
            CamGraphColor rtnVal = CamGraphColor.NON;

            if( ConvColor2Int(CAM_GRAPHEDIT_COLOR_NO_FOCUS) == color)
            {
                 rtnVal =  CamGraphColor.STROKE_LINE;
            }else if(ConvColor2Int(CAM_GRAPHEDIT_COLOR_POINT) == color)
            {
                rtnVal = CamGraphColor.POINT;
            }
           
            ReleaseDC(this.Handle, hdc);

            return rtnVal;
        }

        /// <summary>
        /// Packs the color into COLORREF order so it compares directly with GetPixel; alpha is
        /// dropped, and orange (255, 125, 0) gives 255 + 125 * 256 = 32255.
        /// </summary>
        int ConvColor2Int( Color value  )
        {
            int r = value.R;
            int g = value.G << 8;
            int b = value.B << 16;

            return ( r + g + b );
        }
    }
}
