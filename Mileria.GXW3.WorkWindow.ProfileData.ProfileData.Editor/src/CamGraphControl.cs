/*
 * Draws an editable cam curve graph inside a picture box and turns mouse actions into edits sent
 * to a DataAccessor. Painting builds the scale, graph lines, limit bars and points off-screen
 * through CamGraphRender and then copies the result, while hit testing reads the color of the
 * screen pixel under the cursor to tell points, the stroke line and the two limit bars apart. Left
 * presses select or insert points and drag them or the limit bars, right presses prepare a context
 * menu for adding or deleting a point, and middle drags move externally registered scroll bars.
 * Callers register the data accessor, parent handle and scroll bars, then call Initialize and
 * SetInitFlg, after which painting and resizing take effect; edits are reported to the parent
 * window through posted messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Controller.Managed;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// CAM曲線グラフ描画コントローラクラス
    /// </summary>
    internal partial class CamGraphControl : PictureBox
    {
        // グラフ描画領域の上マージン
        private const int GRAP_MARGIN_TOP = 21;
        // グラフ描画領域の左マージン
        private const int GRAP_MARGIN_LEFT = 5;
        // グラフ描画領域の右マージン
        private const int GRAP_MARGIN_RIGHT = 10;
        // グラフ描画領域の下マージン
        private const int GRAP_MARGIN_BOTTOM = 5;
        // ポイントを描画するサイズ
        private const int GRAP_POINT_SIZE = 5;
        // コンテキストメニューの擬似イベント
        private const int WM_CONTEXTMENU = 0x7B;
        // マウスの擬似イベント
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MBUTTONUP = 0x0208;

        // 表示倍率の基準（％）
        private const int GRAPH_PERCENTAGE = 100;

        // 一周期上下限輪郭線の太さ
        private const int BORDER_LINE_WIDTH = 1;

        /// <summary>
        /// Point and limit-bar colors double as hit-test keys: getCurrectColor reads the screen
        /// pixel under the cursor and compares it with these values, so changing a color here also
        /// changes what a click picks up.
        /// </summary>
        private Color m_clrPoint;
        /// <summary>
        /// Set to blue in the constructor; the pixel hit test compares against Color.Blue directly
        /// rather than reading this field.
        /// </summary>
        private Color m_clrStrokeLine;
        private Color m_clr1CycleMax;
        private Color m_clr1CycleMin;

        /// <summary>
        /// True from a left press in editable mode until the left button is released; while set,
        /// WndProc swallows right and middle button messages and OnMouseMove treats movement as a
        /// drag.
        /// </summary>
        private bool m_bMouseDown;
        /// <summary>
        /// Set by SetInitFlg; until then OnPaint draws nothing and graphResize leaves the
        /// accessor's graph size alone.
        /// </summary>
        private bool m_bInitFlg;
        /// <summary>
        /// Mark which limit bar a left press landed on, so the drag in OnMouseMove knows which of
        /// the two limits to rewrite; both are cleared on left release.
        /// </summary>
        private bool m_is1CycleMaxFocus;
        private bool m_is1CycleMinFocus;

        private DataAccessor m_dataAccessor;
        private CamGraphRender m_graphRender = new CamGraphRender();
        /// <summary>
        /// Bit mask of graphs to draw; drawGraph tests the flags 8, 4, 2 and 1 against it.
        /// </summary>
        private int m_iGraphDisplayFlg;
        private int m_iFocus;
        /// <summary>
        /// The focused graph is drawn last and three times thicker, so it lies on top of the
        /// others.
        /// </summary>
        private int m_iFocusGraph;
        /// <summary>
        /// Result of the last paint's GetGraphData call, or false when the frame is hidden; a false
        /// value makes OnMouseDown return early and makes painting fill the area gray.
        /// </summary>
        private bool m_isValid;
        private bool m_isVisibleLimitBar;
        private int m_iPointMode;
        /// <summary>
        /// CAM profiles load this from the accessor in Initialize; the spline default blocks left
        /// and right editing presses, the context menu and the text box check.
        /// </summary>
        private short m_sInputType;
        private int m_iFreeSplineMode;
        private bool m_isBackColorHightLight;
        /// <summary>
        /// Pixel rows inside the graph area where the extension lines toward the minimum and
        /// maximum limit bars end; GetCycleLimitCrossPoint fills them from the stroke limit values.
        /// </summary>
        private int m_iCycleMinPosStroke;
        private int m_iCycleMaxPosStroke;
        private IStatusBarInfo m_statusBarInfo = null;
        private bool m_isDrawGraph = true;
        private bool m_isDrawFrame = true;
        /// <summary>
        /// Graph-space position of the last right press, used as the insert position when the
        /// context menu's Add item is chosen.
        /// </summary>
        private Point m_rightKeyPoint = new Point();
        /// <summary>
        /// Added to the converted X value in the status bar readout, which wraps once past the
        /// one-cycle value.
        /// </summary>
        private double m_dStartPos = 0;
        private bool m_isReadOnly = false;

        /// <summary>
        /// Client position of the previous middle-button event, so each move scrolls by the
        /// distance since the last one.
        /// </summary>
        private Point m_pMiddleKeyPoint = new Point(0, 0);

        /// <summary>
        /// Posts to the parent window without waiting for it to handle the message.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// GetDC and ReleaseDC bracket the pixel reads in getCurrectColor, so each device context
        /// obtained is given back.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Returns the pixel as a Win32 COLORREF with red in the low byte, a layout ConvColor2Int
        /// reproduces for comparison.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetPixel(IntPtr hdc, Point p);

        /// <summary>
        /// 読み取り専用設定
        /// </summary>
        public void SetReadOnly()
        {
            // Read-only mode still allows selecting sections with a left click and scrolling with
            // the middle button, but blocks context menus, point moves, inserts and deletes.
            m_isReadOnly = true;
        }

        // ポイント移動用
        private List<Point> m_pMouseMoveArray = new List<Point>();
        /// <summary>
        /// Index of the point under the last right press, or -1; ContextMenuDelete_Click deletes
        /// the point at this index.
        /// </summary>
        private int m_iDelPointIdx = -1;

        // 表示倍率
        private int m_iRatioH = 100;
        private int m_iRatioV = 100;

        /// <summary>
        /// Index of the point picked by a left press or insert, or -1; only a valid index lets
        /// getMouseMoveRange build the move range.
        /// </summary>
        private int m_iSelectedPointIdx = -1;
        /// <summary>
        /// 0 highlights the whole graph, n from 1 up highlights the section between point n-1 and
        /// point n, and a number past the last point is reset to -1 while painting.
        /// </summary>
        private int m_iHighlightNo = -1;

        /// <summary>
        /// Upper bound applied to section numbers reported by a left click.
        /// </summary>
        private int m_iMaxLine;

        /// <summary>
        /// Parent window that receives posted notifications and is queried for profile type and
        /// text box state; zero means no parent is registered.
        /// </summary>
        private IntPtr m_parentHandle = IntPtr.Zero;
        /// <summary>
        /// Scroll bars registered from outside; their values give the scroll offset, and middle
        /// drags or point drags move them. A zero handle disables scrolling.
        /// </summary>
        private IntPtr m_VScrBarHandle = IntPtr.Zero;
        private IntPtr m_HScrBarHandle = IntPtr.Zero;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamGraphControl(int iMaxLine)
        {
            // Several field initializers are set again below; m_iHighlightNo starts at 0 here, so
            // the whole graph is highlighted until a section is chosen.
            m_iMaxLine = iMaxLine;

            m_parentHandle = IntPtr.Zero;

            m_iHighlightNo = 0;
            // Keeps the renderer's origin in step with the margins that getMousePosition
            // subtracts, so drawn and clicked coordinates match.
            m_graphRender.SetBasePoint(new Point(GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP));
            m_clrPoint = Color.FromArgb(255, Color.FromArgb(0x00FF7C00));
            m_clr1CycleMax = Color.FromArgb(255, Color.FromArgb(0x0000FFFF));
            m_clr1CycleMin = Color.FromArgb(255, Color.FromArgb(0x00087DC6));
            m_clrStrokeLine = Color.Blue;

            m_parentHandle = (IntPtr)0;
            m_VScrBarHandle = (IntPtr)0;
            m_HScrBarHandle = (IntPtr)0;

            // Initialize later replaces this with a mode based on the input type.
            m_iPointMode = (int)PointModeCategory.POINT_MODE_NONE;

            m_iFocus = -1;

            m_isValid = false;
            m_is1CycleMaxFocus = false;
            m_is1CycleMinFocus = false;
            m_isVisibleLimitBar = false;
            m_iFocusGraph = (int)GraphKindCategory.GRAPH_POSITION;
            m_sInputType = (short)InputTypeCategory.INPUT_TYPE_SPLINE;
            m_iFreeSplineMode = 0;
            m_iGraphDisplayFlg = (int)GraphKindCategory.GRAPH_POSITION;
            m_isBackColorHightLight = false;
            m_isDrawGraph = true;
            m_isDrawFrame = true;

            m_rightKeyPoint = new Point(0, 0);
            m_dStartPos = 0;

            m_pMiddleKeyPoint = new Point(0, 0);
         }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CamGraphControl()
        {
        }

        /// <summary>
        /// 1周期上下位置制限バーVisible
        /// </summary>
        public void SetLimitBarVisible(bool value)
        {
            // Repaints only on an actual change of visibility.
            if (value != m_isVisibleLimitBar) {
                m_isVisibleLimitBar = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// グラフ表示Visibleを設定する
        /// </summary>
        public void IsDrawGraph(bool isDrawGraph)
        {
            // Clears the renderer's section highlight index whenever graph visibility is set.
            m_graphRender.SetHighlight(-1);
            m_isDrawGraph = isDrawGraph;
        }

        /// <summary>
        /// 外枠Visibleを設定する
        /// </summary>
        public void IsDrawFrame(bool isDrawFrame)
        {
            m_isDrawFrame = isDrawFrame;
        }

        /// <summary>
        /// FocusPointを設定する
        /// </summary>
        public void SetFocusPoint(int iFocus)
        {
            m_iFocus = iFocus;
        }

        /// <summary>
        /// FreeSplineModeを設定する
        /// </summary>
        public void SetFreeSplineMode(int iMode)
        {
            m_iFreeSplineMode = iMode;
        }

        /// <summary>
        /// PointModeを設定する
        /// </summary>
        public void SetPointMode(int iPointMode)
        {
            m_iPointMode = iPointMode;
        }

        /// <summary>
        /// Highlight有無を設定する
        /// </summary>
        public void IsBackColorHightLight(bool bValue)
        {
            m_isBackColorHightLight = bValue;
        }

        /// <summary>
        /// StartPosを設定する
        /// </summary>
        public void SetStartPos(double dValue)
        {
            m_dStartPos = dValue;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void SetInitFlg()
        {
            // setGraphSize uses m_dataAccessor, so SetDataAccessor must be called first; the flag
            // then lets painting and resizing proceed.
            setGraphSize();
            m_bInitFlg = true;
            this.Refresh();
        }

        /// <summary>
        /// Converts the control's zoomed size into the inner graph rectangle and hands it to the
        /// accessor.
        /// </summary>
        private void setGraphSize()
        {
            Rectangle rcPicture = new Rectangle();

            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();

            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            m_dataAccessor.SetGraphSize(rcGraph);
        }

        /// <summary>
        /// Same work as setGraphSize, skipped until SetInitFlg so size changes arriving earlier do
        /// not touch the accessor.
        /// </summary>
        private void graphResize()
        {
            if( m_bInitFlg )
            {
                Rectangle rcPicture = new Rectangle();
                GetPictureSize(ref rcPicture);


                Rectangle rcGraph = new Rectangle();
                GetPictureSize2GraphSize(rcPicture, ref rcGraph);

                m_dataAccessor.SetGraphSize(rcGraph);
            }
        }

        /// <summary>
        /// 表示中グラフを変更する
        /// </summary>
        public void SetGraphDisplayType(int iFlag)
        {
            // Focus falls back to GRAPH_POSITION unless the new mask turns on a graph that the old
            // mask lacked.
            m_iFocusGraph = (int)GraphKindCategory.GRAPH_POSITION;
            int iGraph = (int)GraphKindCategory.GRAPH_POSITION;
            // Checks the three flags obtained by doubling GRAPH_POSITION; the first one newly
            // turned on takes the focus. Example: if the old mask held only the first doubled flag
            // and the new one adds the second, the second becomes focused.
            for (int i = 1; i < 4; i++) {
                iGraph = iGraph << 1;
                if ((iGraph & iFlag) != 0 && (iGraph & m_iGraphDisplayFlg) == 0) {
                    m_iFocusGraph = iGraph;
                    break;
                }
            }
            m_iGraphDisplayFlg = iFlag;
            this.Refresh();
        }

        /// <summary>
        /// フォーカスグラフを変更する
        /// </summary>
        public void SetGraphFocusLine(int iGraphType)
        {
            m_iFocusGraph = iGraphType;
            this.Refresh();
        }

        /// <summary>
        /// 親ウィンドウのハンドルを登録する
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            m_parentHandle = handle ;
        }

        /// <summary>
        /// スクロールバーのハンドルを登録する
        /// </summary>
        public void SetScrBarHandle(IntPtr VScrBarHandle, IntPtr HScrBarHandle)
        {
            m_VScrBarHandle = VScrBarHandle;
            m_HScrBarHandle = HScrBarHandle;
        }

        /// <summary>
        /// データアクセスを登録する
        /// </summary>
        public void SetDataAccessor(DataAccessor dataAccessor)
        {
            m_dataAccessor = dataAccessor;
        }

        /// <summary>
        /// ハイライト区間を設定する
        /// </summary>
        public void SetHighlight(int iNo)
        {
            m_iHighlightNo = iNo;
            this.Refresh();
        }

        /// <summary>
        /// 表示倍率を設定する
        /// </summary>
        public void SetDisplayRatio(int x, int y)
        {
            m_iRatioH = x;
            m_iRatioV = y;
            // resize recomputes the accessor's graph size for the new zoom before the repaint.
            resize();
            this.Refresh();
        }

        /// <summary>
        /// グラフサイズの取得
        /// </summary>
        private Point GetGraphSize()
        {
            // Subtracting 15 and 26 equals removing the left plus right margins (5 + 10) and the
            // top plus bottom margins (21 + 5).
            return new Point(this.Width - 15, this.Height - 26);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // The input type is read from the accessor only when a parent is registered, it is a
            // ProfileDataEditor, and its profile type is CAM profile data.
            if( m_parentHandle != (IntPtr)0 )
            {
                //初期化ではグラフの有効フラグは変更しない。
                ProfileDataEditor classMe = Control.FromHandle(m_parentHandle) as
                ProfileDataEditor;
                if(classMe != null){
                    int ProfileType = classMe.GetProfileType();
                    if ((int)ProfileDataType.CAMPROFILEDATATYPE ==ProfileType ){
                        m_sInputType=m_dataAccessor.GetInputType();
                    }
                }
            }

            // Table input shows all points; every other input type shows CAM points.
            m_iPointMode =  (m_sInputType == (int)InputTypeCategory.INPUT_TYPE_TABLE) ?
                (int)PointModeCategory.POINT_MODE_ALL_POINT : (int)PointModeCategory.POINT_MODE_CAM_POINT;

            // Add must stay at index 0 and Delete at index 1, because OnMouseDown enables them by
            // index.
            this.ContextMenuStrip = new ContextMenuStrip();
            this.ContextMenuStrip.Items.Add(m_resourceController.GetString(GXW3StringID.IDS_S_023_0100_0004), null, ContextMenuAdd_Click);
            this.ContextMenuStrip.Items.Add(m_resourceController.GetString(GXW3StringID.IDS_S_023_0100_0005), null, ContextMenuDelete_Click);

            resize();
        }

        #region "Windows API"
        /// <summary>
        /// メッセージを処理する
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Returning without calling base.WndProc suppresses the context menu.
            if (WM_CONTEXTMENU == m.Msg)
            {
                if (m_isReadOnly)
                {
                    return;
                }
                // Free-curve input offers the menu only with a point mode set, and in CAM point
                // mode only with at least three strokes.
                if ((int)InputTypeCategory.INPUT_TYPE_FREE_CURVE == m_sInputType)
                {
                    if ((int)PointModeCategory.POINT_MODE_NONE == m_iPointMode)
                    {
                        return;
                    }
                    else if ((int)PointModeCategory.POINT_MODE_CAM_POINT == m_iPointMode)
                    {
                        int iStrokeCount = (int)m_dataAccessor.GetStrokeCount();
                        if (3 > iStrokeCount)
                        {
                            return;
                        }
                    }
                }
                // Spline input never shows the menu.
                if ((int)InputTypeCategory.INPUT_TYPE_SPLINE == m_sInputType)
                {
                    return;
                }
            }
            else if (WM_RBUTTONDOWN == m.Msg ||
                     WM_RBUTTONUP == m.Msg ||
                     WM_MBUTTONDOWN == m.Msg ||
                     WM_MBUTTONUP == m.Msg)
            {
                // During a left drag the right and middle buttons are swallowed so they cannot
                // start another action or open the menu mid-drag.
                if (m_bMouseDown)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// ContextMenu 追加イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントクラス</param>
        private void ContextMenuAdd_Click(object sender, EventArgs e)
        {
            if (m_isReadOnly) {
                return;
            }
            // The insert position is already in graph coordinates; InsertPoint selects the new
            // point, and the selection is cleared here because no drag follows a menu click.
            InsertPoint(m_rightKeyPoint);
            m_iSelectedPointIdx = -1;
        }

        /// <summary>
        /// ContextMenu 削除イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントクラス</param>
        private void ContextMenuDelete_Click(object sender, EventArgs e)
        {
            if (m_isReadOnly) {
                return;
            }
            if (-1 != m_iDelPointIdx)
            {
                // The point is deleted by its coordinates, taken from the current graph data at
                // the index recorded on the right press.
                CamPoint[] points = m_dataAccessor.m_graphData.point;
                Point p = new Point(points[m_iDelPointIdx].x, points[m_iDelPointIdx].y);
                m_dataAccessor.DeletePoint(p);
                graphDataUpdate();
            }
        }

        /// <summary>
        /// Paint処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting goes first so the buffered graph is copied over it.
            base.OnPaint(e);

            if (m_bInitFlg) {
                try {
                    // Hiding the frame forces the invalid path, which fills the area gray.
                    if (!m_isDrawFrame) {
                        m_isValid = false;
                    } else {
                        // Reloads the graph data on every paint with the current free-spline mode;
                        // its result decides whether the graph is drawn.
                        m_isValid = m_dataAccessor.GetGraphData(m_iFreeSplineMode, true);
                    }
                    drawGraph(e.Graphics);
                } catch (System.Exception) { ;}
            }
        }

        /// <summary>
        /// サイズ変更時にデータを新規にする
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the accessor's graph size in line with the new control size.
            resize();
        }

        private void resize()
        {
            graphResize();
            this.Refresh();
        }

        /// <summary>
        /// マウスポイント取得位置
        /// </summary>
        private Point getMousePosition()
        {
            // Screen cursor to client, minus the graph origin margins, plus the scroll bar values
            // gives graph coordinates in the zoomed drawing. Example: client (105, 121) with a
            // horizontal scroll of 40 becomes (140, 100).
            Point p = Cursor.Position;
            Point pTemp = this.PointToClient(p);
            pTemp.Offset(new Point(-GRAP_MARGIN_LEFT, -GRAP_MARGIN_TOP));

            int x = 0;
            int y = 0;
            GetDrawOffset(ref x, ref y);

            pTemp.Offset(new Point(x, y));
            return pTemp;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken even when the press is ignored because an input text box is active.
            this.Focus();
            // 入力テキストボックスがアクティブなときは処理を抜ける
            if (IsEditorViewMsgBoxShown()) {
                return;
            }
            // マウスの中央（ドラッグ）ボタンの場合の処理
            if (MouseButtons.Middle == e.Button) {
                // A middle press records the start point for scrolling; on a valid graph it
                // continues, but none of the branches below acts on the middle button.
                m_pMiddleKeyPoint.X=e.X;
                m_pMiddleKeyPoint.Y=e.Y;
                if (!m_isValid) {//グラフが無効なときは早く抜ける
                     return;
                }
                Cursor.Current = Cursors.SizeAll;
            } else if ((int)InputTypeCategory.INPUT_TYPE_SPLINE == m_sInputType || !m_isValid) {
                return;
            }
            // マウス右ボタンを押しても編集を不可にする
            if (m_isReadOnly && MouseButtons.Right ==  e.Button ) {
               return;
            }
            base.OnMouseDown(e);


            // Position comes from the live cursor and the color from the screen, so the hit test
            // reflects what was last painted.
            Point pCursorPoint = getMousePosition();
            CamGraphColor curColor = getCurrectColor();
            int iSectionNo = -1;
            // マウスボタンの選択
            if (MouseButtons.Left == e.Button) {
                // マウス左ボタン選択の処理
                m_iFocusGraph = (int)GraphKindCategory.GRAPH_POSITION;
                if (!m_isReadOnly) {
                    // Capture keeps mouse moves and the release coming to this control even if the
                    // cursor leaves it during a drag.
                    this.Capture = true;
                    switch (curColor) {
                        case CamGraphColor.POINT     :
                            // Registers the hit point as the drag target.
                            selectPoint(pCursorPoint, true);
                            Cursor.Current = Cursors.Cross;
                            break;
                        case CamGraphColor.STROKE_LINE:
                            // In free-curve input with no point mode, clicks on the line insert
                            // nothing.
                            if ((int)InputTypeCategory.INPUT_TYPE_FREE_CURVE != m_sInputType ||
                                (int)PointModeCategory.POINT_MODE_NONE != m_iPointMode) {
                                InsertPoint(pCursorPoint);
                                Cursor.Current = Cursors.Cross;
                            }
                            break;
                        case CamGraphColor.CYCLE_MIN:
                            Cursor.Current = Cursors.SizeWE;
                            m_is1CycleMinFocus = true;
                            break;
                        case CamGraphColor.CYCLE_MAX :
                            Cursor.Current = Cursors.SizeWE;
                            m_is1CycleMaxFocus = true;
                            break;
                    }

                    // Seeds the move preview so a point drag shows its range from the press
                    // onward; without a selected point the array is left unchanged.
                    getMouseMoveRange();
                }
                // セクション番号
                iSectionNo = getSectionNo(pCursorPoint);
                iSectionNo = (m_iMaxLine < iSectionNo) ? m_iMaxLine : iSectionNo;
                SetHighlight(iSectionNo);
                PostMessage(m_parentHandle, 1027, (IntPtr)iSectionNo, (IntPtr)0);
                if (!m_isReadOnly) {
                    // Only editable mode enters the drag state, so read-only clicks just select a
                    // section.
                    m_bMouseDown = true;
                }
            } else if (MouseButtons.Right ==  e.Button) {
                // Saved for the Add menu item.
                m_rightKeyPoint.X = pCursorPoint.X;
                m_rightKeyPoint.Y =pCursorPoint.Y;
                if(CamGraphColor.POINT == curColor){
                    // Only Delete is enabled when a point is under the cursor; if the pixel is
                    // point-colored but no point lies within range, both items keep their previous
                    // state.
                    m_iDelPointIdx = selectPoint(pCursorPoint, false);
                    if(-1 != m_iDelPointIdx){
                        this.ContextMenuStrip.Items[0].Enabled = false;//Add
                        this.ContextMenuStrip.Items[1].Enabled = true;//Delete
                        return;
                    }
                } else {
                    // Off a point, only Add is enabled.
                    this.ContextMenuStrip.Items[0].Enabled = true;//Add
                    this.ContextMenuStrip.Items[1].Enabled = false;//Delete
                }
            }
        }

        /// <summary>
        /// 入力ボックスのチェック
        /// </summary>
        private bool IsEditorViewMsgBoxShown()
        {
            // Spline input never queries the parent; other types ask an ICamDataEditor parent
            // whether its input text box is active.
            bool bResult = false;
            ICamDataEditor camDataEditor = null;
            if ((int)InputTypeCategory.INPUT_TYPE_SPLINE != m_sInputType)
            {
                camDataEditor = Control.FromHandle(m_parentHandle) as ICamDataEditor;
                if (camDataEditor != null)
                {
                    bResult = camDataEditor.CheckInputTextBox();
                }
            }
            return bResult;
        }

        /// <summary>
        /// ステータスバーの取得
        /// </summary>
        private IStatusBarInfo GetStatusBarInfo()
        {
            // The first found reference is cached; a null result is not, so the lookup repeats
            // until it succeeds.
            if (m_statusBarInfo != null)
            {
                return m_statusBarInfo;
            }

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("SystemInfo");
                if (root != null)
                {
                    // Takes the first StatusBarInfo found below the SystemInfo root.
                    IElement[] elements = ((IElement)root).FindDescendants(Types.StatusBarInfo);
                    m_statusBarInfo = elements[0] as IStatusBarInfo;
                }
            }

            return m_statusBarInfo;
        }
        #endregion

        #region "カーソル位置"
        /// <summary>
        /// カーソル位置をステータスバーにセットする
        /// </summary>
        /// <param name="e"></param>
        private void SetCursorPosition(MouseEventArgs e)
        {
            // X scales graph pixels into the one-cycle range and Y maps the vertical center to
            // zero stroke, both clamped to the graph range.
            Point pCursorPoint = getMousePosition();

            string sPositionFormat = string.Empty;
            string sStrokeFormat = string.Empty;

            double dStrokeValue = 0;
            double doneCycleValue = 0;
            ushort usStrokeUnit = 0;
            ushort usOneCycleUnit = 0;


            m_dataAccessor.Get1CycleValue(ref doneCycleValue, ref usOneCycleUnit, ref sStrokeFormat);
            m_dataAccessor.GetStrokeValue(ref dStrokeValue, ref usStrokeUnit, ref sPositionFormat, false);

            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            // Example: a one-cycle value of 360 over a 300 pixel wide graph puts X 150 at 180;
            // results below 0 or past 360 are clamped.
            double dOneCyclePos = (doneCycleValue / rcGraph.Width) * pCursorPoint.X;
            if (0 >  dOneCyclePos)
            {
                dOneCyclePos = 0;
            }
            else if (dOneCyclePos > doneCycleValue)
            {
                dOneCyclePos = doneCycleValue;
            }

            // Stroke per pixel over half the graph height. Example: stroke 10 and height 200 give
            // 0.1, so Y 50 reads +5 and Y 150 reads -5, limited to ±10.
            double dStrokeHightTemp = dStrokeValue / (rcGraph.Height / 2.0);
            double dStrokePos = 0;
            if (pCursorPoint.Y > rcGraph.Height / 2.0)
            {
                dStrokePos = (-1 * (pCursorPoint.Y - rcGraph.Height / 2.0)) * dStrokeHightTemp;
                if (dStrokePos < (-1 * dStrokeValue))
                {
                    dStrokePos = (-1 * dStrokeValue);
                }
            }
            else
            {
                dStrokePos = ((rcGraph.Height / 2.0) - pCursorPoint.Y) * dStrokeHightTemp;
                if (dStrokePos > dStrokeValue)
                {
                    dStrokePos = dStrokeValue;
                }
            }

            // Example: a start position of 100 moves 180 to 280, while 300 becomes 400 and wraps
            // to 40 against a one-cycle value of 360.
            dOneCyclePos = dOneCyclePos + m_dStartPos;
            if (doneCycleValue < dOneCyclePos) {
                dOneCyclePos = dOneCyclePos - doneCycleValue;
            }

            // ステータスバーの設定
            try
            {
                IStatusBarInfo statusBarInfo = GetStatusBarInfo();

                if (statusBarInfo != null)
                {
                    string strokneUnit = string.Empty;
                    string oneCycleUnit = string.Empty;

                    ProfileInOutUnit profileInOutUnit = new ProfileInOutUnit();

                    // Each value is formatted with the pattern for its own unit before both are
                    // joined.
                    oneCycleUnit = string.Format(profileInOutUnit.GetFromat(usOneCycleUnit), dOneCyclePos);
                    strokneUnit = string.Format(profileInOutUnit.GetFromat(usStrokeUnit), dStrokePos);

                    string sCursorPosition = string.Format("X:{0},Y:{1}", oneCycleUnit, strokneUnit);
                    statusBarInfo.SetCursorPosition(sCursorPosition);
                }
            }
            catch (System.Exception)
            {
                // ステータスバー設定できなくでも動作継続する。
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // ステータスバーの消去
            try
            {
                // Leaving the control clears the readout with an empty string.
                IStatusBarInfo statusBarInfo = GetStatusBarInfo();
                if (statusBarInfo != null)
                {
                    string sCursorPosition = string.Format("");
                    statusBarInfo.SetCursorPosition(sCursorPosition);
                }
            }
            catch (System.Exception)
            {
                // ステータスバー設定できなくでも動作継続する。
            }
        }

        #endregion

        /// <summary>
        /// マウスのイベントハンドラ
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The readout updates on every move, before any button handling.
            SetCursorPosition(e);

            // オートスクロール処理（マウスの中央（ドラッグ）ボタンの場合、カーソル非依存の処理）
            if (MouseButtons.Middle == e.Button) {


                // PointToClient を使う理由
                // PICTテキストボックスがフォーカスを持っていてもマウスキーで移動した場合
                // e.X,e.Yが更新されない
                // その為, PointToClient を使う事で移動している状態である事が分かる
                Point pMousePoint = this.PointToClient(Cursor.Position);
                // Movement since the last event; when the cursor is outside the control, a fixed
                // step of -10 or +10 (the value of GRAP_MARGIN_RIGHT) keeps scrolling in that
                // direction.
                int iMoveX = e.X - m_pMiddleKeyPoint.X;
                int iMoveY = e.Y - m_pMiddleKeyPoint.Y;
                if (0 > pMousePoint.X) {// 左に出た
                    iMoveX = -10;
                } else if (this.Right < (pMousePoint.X + this.Left)) {// 右に出た
                    iMoveX = GRAP_MARGIN_RIGHT;
                }
                if (0 > pMousePoint.Y) {// 上に出た
                   iMoveY = -10;
                } else if (this.Bottom < (pMousePoint.Y + this.Top)) {// 下に出た
                   iMoveY = GRAP_MARGIN_RIGHT;
                }
                // Scrolls, resets the stored point and repaints with the new offset; the return
                // keeps middle drags from editing anything.
                DragMiddleKey(iMoveX, iMoveY);
                m_pMiddleKeyPoint.X=e.X;
                m_pMiddleKeyPoint.Y=e.Y;
                this.Refresh();
                return;
            }

            // Read-only mode stops here, after middle-button scrolling.
            if (m_isReadOnly) {
                return;
            }

            // Drag editing requires table or curve input, or CAM point mode.
            if ((int)InputTypeCategory.INPUT_TYPE_TABLE != m_sInputType &&
                (int)InputTypeCategory.INPUT_TYPE_CURVE != m_sInputType &&
                (int)PointModeCategory.POINT_MODE_CAM_POINT != m_iPointMode) {
                return;
            }

            Point p;
            CamGraphColor curColor;

            if (!m_bInitFlg) {
                return;
            }

            if (m_bMouseDown) {
                // While dragging, the move range is rebuilt from the current cursor on each move,
                // and the repaint previews it.
                getMouseMoveRange();

                p = getMousePosition();
                if ((int)InputTypeCategory.INPUT_TYPE_TABLE == m_sInputType) {
                    ValueType[] cycleLimit = new ValueType[0];
                    m_dataAccessor.Get1CycleLimitInfo(ref cycleLimit);
                    // Slot 0 holds the maximum and slot 1 the minimum limit, compared against the
                    // cursor's graph X.
                    int p_cycleLimitMax = (int)cycleLimit[0];
                    int p_cycleLimitMin = (int)cycleLimit[1];
                    if (m_is1CycleMaxFocus || m_is1CycleMinFocus) {
                        if (m_is1CycleMaxFocus) {
                            // The slot not being dragged is set to -1; the dragged slot takes the
                            // cursor X, or -2 once the cursor would cross the other limit.
                            cycleLimit[1] = -1;
                            cycleLimit[0] = (p_cycleLimitMin <= p.X) ? (ValueType)p.X : (ValueType)(-2);
                        } else {
                            cycleLimit[0] = -1;
                            cycleLimit[1] = (p_cycleLimitMax >= p.X) ? (ValueType)p.X : (ValueType)(-2);
                        }
                        m_dataAccessor.Set1CycleLimitInfo(ref cycleLimit);

                        graphDataUpdate();
                        // Posts a further notification after a limit change, in addition to the
                        // one sent by graphDataUpdate.
                        PostMessage(m_parentHandle, 1030, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                this.Refresh();

                // Scrolls the view to follow the cursor during a drag.
                SetScroller();
                return;
            }

            // With no button held, the cursor shape shows what a press would hit; empty space
            // matches no case and leaves the shape unchanged.
            if ((int)InputTypeCategory.INPUT_TYPE_SPLINE != m_sInputType) {
                curColor = getCurrectColor();
                switch (curColor) {
                    case CamGraphColor.POINT:
                        Cursor.Current = Cursors.Cross;
                        return;
                    case CamGraphColor.STROKE_LINE:
                        Cursor.Current = Cursors.Cross;
                        return;
                    case CamGraphColor.CYCLE_MIN:
                        Cursor.Current = Cursors.SizeWE;
                        return;
                    case CamGraphColor.CYCLE_MAX:
                        Cursor.Current = Cursors.SizeWE;
                        return;
                }

            }
        }

        /// <summary>
        /// スクロールバーの移動
        /// </summary>
        private void SetScroller()
        {
            // Both handles are needed; with either missing no autoscroll happens.
            if ((IntPtr)0 == m_VScrBarHandle || (IntPtr)0 == m_HScrBarHandle)
            {
                return;
            }

            VScrollBar VScrBar = ((VScrollBar)Control.FromHandle(m_VScrBarHandle));
            HScrollBar HScrBar = ((HScrollBar)Control.FromHandle(m_HScrBarHandle));

            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            Point curPoint = getMousePosition();
            int mouseY = curPoint.Y;
            int mouseX = curPoint.X;

            // 自動スクロール
            if (VScrBar.Visible){
                // Up
                if (mouseY < VScrBar.Value && mouseY >= 0){
                    VScrBar.Value = mouseY;
                }
                        // Down
                if (mouseY > (VScrBar.Value + this.Height) && ((mouseY - this.Height) <= VScrBar.Maximum)){
                    VScrBar.Value = mouseY - this.Height;
                }
            }

            if (HScrBar.Visible){
                // Left
                if (mouseX < HScrBar.Value && mouseX >= 0){
                    HScrBar.Value = mouseX;
                }
                // Right
                if (mouseX > (HScrBar.Value + this.Width) && ((mouseX - this.Width) <= HScrBar.Maximum)){
                    HScrBar.Value = mouseX - this.Width;
                }
            }
        }

        /// <summary>
        /// マウスの移動カバー範囲取得
        /// </summary>
        private void getMouseMoveRange()
        {
            // Neighbouring points bound the drag horizontally; the first and last points use the
            // graph's left and right edges at mid-height instead.
            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            Point p = getMousePosition();
            Point pTemp = new Point();
            Point pTemp2 = new Point();
            CamPoint[] points =  m_dataAccessor.m_graphData.point;
            if(-1 != m_iSelectedPointIdx){
                if(0 < m_iSelectedPointIdx){
                    pTemp.X = points[m_iSelectedPointIdx - 1].x;
                    pTemp.Y = points[m_iSelectedPointIdx - 1].y;
                } else {
                    pTemp.X = 0;
                    pTemp.Y = rcGraph.Height / 2;
                }
                if(m_iSelectedPointIdx < points.Count() - 1){
                    pTemp2.X = points[m_iSelectedPointIdx + 1].x;
                    pTemp2.Y = points[m_iSelectedPointIdx + 1].y;
                } else {
                    pTemp2.X = rcGraph.Width;
                    pTemp2.Y = rcGraph.Height / 2;
                }

                // Example: neighbours at x 40 and 80 clamp a cursor at x 95 to 80, and Y is kept
                // between 0 and the graph height.
                p.X = (p.X >= pTemp.X) ? p.X : pTemp.X;
                p.X = (p.X <= pTemp2.X) ? p.X : pTemp2.X;

                p.Y = (p.Y >= rcGraph.Height) ? rcGraph.Height : p.Y;
                p.Y = (p.Y <= 0) ? 0 : p.Y;

                // Order read by drawGraph and OnMouseUp: left neighbour, clamped cursor, right
                // neighbour.
                m_pMouseMoveArray.Clear();
                m_pMouseMoveArray.Add(pTemp);
                m_pMouseMoveArray.Add(p);
                m_pMouseMoveArray.Add(pTemp2);


            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_isReadOnly) {
                return;
            }

            // Input types that cannot drag still release capture and end the drag state on a left
            // release.
            if ((int)InputTypeCategory.INPUT_TYPE_TABLE != m_sInputType &&
                (int)InputTypeCategory.INPUT_TYPE_CURVE != m_sInputType &&
                (int)PointModeCategory.POINT_MODE_CAM_POINT != m_iPointMode) {
                if (MouseButtons.Left == e.Button) {
                    this.Capture = false;
                    m_bMouseDown = false;
                }
                return;
            }

            if (MouseButtons.Left == e.Button) {
                this.Capture = false;
                // Commits the clamped middle entry as the new position of the selected point and
                // clears the preview.
                if (-1 != m_iSelectedPointIdx && 3 == m_pMouseMoveArray.Count) {
                    m_dataAccessor.MovePoint(m_pMouseMoveArray[1], m_iSelectedPointIdx);
                    m_pMouseMoveArray.Clear();
                    graphDataUpdate();
                }

                // Resets all drag state so the next press starts fresh.
                m_bMouseDown = false;
                m_is1CycleMaxFocus = false;
                m_is1CycleMinFocus = false;
                m_iSelectedPointIdx = -1;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// マウスの色位置情報取得
        /// </summary>
        private CamGraphColor getCurrectColor()
        {
            // Reads the pixel at the cursor on the visible control and matches it against the
            // stroke line, point and limit bar colors.
            Point p = Cursor.Position;
            Point pTemp = this.PointToClient(p);

            IntPtr hdc = GetDC(this.Handle);
            int iColor = GetPixel(hdc, pTemp);

            CamGraphColor colorType = CamGraphColor.NON;
            if (ConvColor2Int(Color.Blue) == iColor) {
                colorType = CamGraphColor.STROKE_LINE;
            } else if (ConvColor2Int(m_clrPoint) == iColor) {
                colorType = CamGraphColor.POINT;
            } else if (ConvColor2Int(m_clr1CycleMax) == iColor) {
                colorType = CamGraphColor.CYCLE_MAX;
            } else if (ConvColor2Int(m_clr1CycleMin) == iColor) {
                colorType = CamGraphColor.CYCLE_MIN;
            }

            if (CamGraphColor.NON == colorType) { // 色味が判別がつかなかったときは捜査範囲を広げる　・・・縦方向3ドット上下までスキャン
                // Alternates one pixel below and one above, out to three pixels, and looks only
                // for the stroke line, widening its clickable band.
                for (int j = 1; j < 4; j++) {
                    // 下
                    p.Y = Cursor.Position.Y + j;
                    pTemp = this.PointToClient(p);
                    iColor = GetPixel(hdc, pTemp);
                    if (ConvColor2Int(Color.Blue) == iColor) {
                        colorType = CamGraphColor.STROKE_LINE;
                        break;
                    }
                    // 上
                    p.Y = Cursor.Position.Y - j;
                    pTemp = this.PointToClient(p);
                    iColor = GetPixel(hdc, pTemp);
                    if (ConvColor2Int(Color.Blue) == iColor) {
                        colorType = CamGraphColor.STROKE_LINE;
                        break;
                    }
                }
            }

            // Released on every path, since the method has no early return.
            ReleaseDC(this.Handle, hdc);
            return colorType;
        }

        /// <summary>
        /// Builds a COLORREF-style value with red in the low byte, green shifted by 8 and blue by
        /// 16, so it can be compared with GetPixel; alpha is ignored. Example: R 0x12, G 0x34, B
        /// 0x56 give 0x563412.
        /// </summary>
        private int ConvColor2Int(Color value1)
        {
            byte R, G, B;
            int iColor;

            R=value1.R;
            G=value1.G;
            B=value1.B;

            iColor = (int)value1.G;
            iColor <<= 8;
            iColor += (int)value1.B << 16;

            return (R + iColor);
        }

        /// <summary>
        /// ポイント一覧から、クリックされた区間の次のポイントのno.を返す
        /// a0 a1 a3 の点が配列の順に並んでいて、たとえばa2の点をクリックすると、
        /// ２（0開始）が返る。（最後が３に相当）
        /// </summary>
        private int getSectionNo(Point p)
        {
            // Counts points until one lies at or right of the click X shifted by the left margin;
            // the result is that point's index, or the point count when the click is past the last
            // point.
            int ret = 0;

            CamPoint[] points = m_dataAccessor.m_graphData.point;
            int iLeftPoint = 0;
            foreach (CamPoint point in points) {
                if ((p.X + GRAP_MARGIN_LEFT >= iLeftPoint) && (p.X + GRAP_MARGIN_LEFT <= point.x)) {
                    break;
                }
                iLeftPoint = point.x;
                ret++;
            }
            return ret;
        }

        /// <summary>
        /// マウスの座標からポイント位置情報取得
        /// </summary>
        /// <param name="p">マウスの座標</param>
        /// <param name="isRegister"></param>
        /// <returns>Point位置</returns>
        private int selectPoint(Point p, bool isRegister)
        {
            // With isRegister false only the index is returned, as for the right-press delete
            // target.
            int iPointIdx = getPointIndex(p);
            if (isRegister) {
                m_iSelectedPointIdx = iPointIdx;
            }
            return iPointIdx;
        }

        /// <summary>
        /// ポイントindex取得
        /// p座標があるインデックス位置を取得する
        /// </summary>
        /// <param name="p">マウスの座標</param>
        private int getPointIndex(Point p)
        {
            // Returns the first point whose ±5 pixel square contains p, or -1, also when the point
            // array is null. Example: a point at (100, 60) matches clicks from x 95 to 105 and y
            // 55 to 65.
            int iPointIdx = -1;
            int i;

            CamPoint[] points = m_dataAccessor.m_graphData.point;
            if (null != points) {
                int iCnt = points.Count();
                Point pTemp = new Point();
                for (i = 0; i < iCnt; i++) {
                    pTemp.X = points[i].x;
                    pTemp.Y = points[i].y;
                    if ((p.X >= pTemp.X - GRAP_POINT_SIZE && p.X <= pTemp.X + GRAP_POINT_SIZE) &&
                        (p.Y >= pTemp.Y - GRAP_POINT_SIZE && p.Y <= pTemp.Y + GRAP_POINT_SIZE)) {
                        iPointIdx = i;
                        break;
                    }
                }
            }
            return iPointIdx;
        }


        /// <summary>
        /// ポイント追加処理
        /// </summary>
        /// <param name="p">マウスの座標</param>
        private void InsertPoint(Point p)
        {
            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            // The graph data is reloaded after inserting, so the new point can be found by hit
            // testing at the same position and selected for a drag.
            m_dataAccessor.InsertPoint(rcGraph, p);
            m_dataAccessor.GetGraphData((int)FreeSplineModeCategory.FREE_SPLINE_CURVE, true);
            selectPoint(p, true);
            graphDataUpdate();
        }

        /// <summary>
        /// グラフ位置データ更新
        /// </summary>
        private void graphDataUpdate()
        {
            // Notifies the parent that graph data changed, when one is registered, then repaints.
            if( (IntPtr)0 != m_parentHandle ) {
                PostMessage(m_parentHandle, 1025, IntPtr.Zero, IntPtr.Zero);
            }

            this.Refresh();
        }

        /// <summary>
        /// グラフ描画
        /// </summary>
        private void drawGraph(Graphics graph)
        {
            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            // Draws into an off-screen bitmap and copies it in one step; both the bitmap and its
            // graphics are disposed afterwards.
            Bitmap bfBitmap = new Bitmap(this.Width, this.Height);
            Graphics bfPaint = Graphics.FromImage(bfBitmap);

            // The graph size is pushed to the accessor on every paint.
            m_dataAccessor.SetGraphSize(rcGraph);

            if(m_isValid) {
                // ドロー用のオフセットを求める
                int iOffsetX = 0;
                int iOffsetY = 0;
                // Scroll offsets shift the drawing so the zoomed graph pans.
                GetDrawOffset(ref iOffsetX, ref iOffsetY);
                m_graphRender.SeSrcollOffset(iOffsetX, iOffsetY );

                int sectionOffset = 0;
                m_graphRender.SetStartPos(sectionOffset);

                m_graphRender.SetSize(new Point(rcGraph.Width, rcGraph.Height));
                m_graphRender.SetBasePoint(new Point(GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP));
                m_graphRender.SetPointMode(m_iPointMode);

                string sStrokeFormat = string.Empty;
                double dStrokeValue = 0;
                ushort usStrokeUnit = 0;

                m_dataAccessor.GetStrokeValue(ref dStrokeValue, ref usStrokeUnit, ref sStrokeFormat, false);
                m_graphRender.SetStrokeBase(dStrokeValue);

                // Highlight priority: an active drag highlights the span between its neighbours;
                // otherwise section n from 1 upwards highlights point n-1 to point n.
                if (3 == m_pMouseMoveArray.Count) {
                    Rectangle rect = new Rectangle(m_pMouseMoveArray[0].X + GRAP_MARGIN_LEFT, GRAP_MARGIN_TOP,
                                                    m_pMouseMoveArray[2].X + GRAP_MARGIN_LEFT - m_pMouseMoveArray[0].X, rcGraph.Height);
                    m_graphRender.SetHighlight(rect);

                } else if (0 < m_iHighlightNo) {
                    CamPoint[] points =  m_dataAccessor.m_graphData.point;
                    if (m_iHighlightNo < points.Count()) {
                        int p1 = points[m_iHighlightNo - 1].x + GRAP_MARGIN_LEFT;
                        int p2 = points[m_iHighlightNo].x + GRAP_MARGIN_LEFT;
                        Rectangle rect = new Rectangle(p1, GRAP_MARGIN_TOP, p2 - p1, rcGraph.Height);
                        m_graphRender.SetHighlight(rect);
                        m_graphRender.SetHighlight(m_iHighlightNo);
                    } else {
                        m_iHighlightNo = -1;
                    }
                }
                // The whole-graph highlight applies when requested or when section 0 is chosen.
                if (m_isBackColorHightLight || 0 == m_iHighlightNo) {
                    m_graphRender.SetHighlight(rcGraph);
                    m_graphRender.SetHighlight(1);
                }

                m_graphRender.DrawScale(bfPaint, true);

                if (m_isDrawFrame && m_isDrawGraph) {
                   // グラフ線の描画
                    int iCheckFlg = 8;

                    for (int i = 4; i >= 1; i--) {
                        if (((iCheckFlg & m_iGraphDisplayFlg) != 0) && (iCheckFlg != m_iFocusGraph)) {
                            m_graphRender.DrawGraphLine(bfPaint, iCheckFlg, BORDER_LINE_WIDTH, ref m_dataAccessor.m_graphData);
                        }
                        iCheckFlg = iCheckFlg >> 1;
                    }
                    m_graphRender.DrawGraphLine(bfPaint, m_iFocusGraph, BORDER_LINE_WIDTH*3, ref m_dataAccessor.m_graphData);
                }

                // 一周期上下制限位置 上下限バー以下
                if ((int)InputTypeCategory.INPUT_TYPE_TABLE == m_sInputType && m_isVisibleLimitBar) {
                    ValueType[] cycleLimit = new ValueType[0];
                    m_dataAccessor.Get1CycleLimitInfo(ref cycleLimit);
                    int cycleLimitUp = (int)cycleLimit[0];
                    int cycleLimitDown = (int)cycleLimit[1];

                    bool isCrossMin = false;
                    bool isCrossMax = false;
                    // Extension lines join the first point to the minimum bar and the last point
                    // to the maximum bar, and only when the computed rows lie within the graph
                    // height.
                    if (GetCycleLimitCrossPoint(out isCrossMin, out isCrossMax)) {
                        if (isCrossMin && (0 <= m_iCycleMinPosStroke && rcGraph.Height >= m_iCycleMinPosStroke)) {
                            Point p1 = new Point(cycleLimitDown, m_iCycleMinPosStroke);
                            Point p2 = new Point(m_dataAccessor.m_graphData.point[0].x,
                                                    m_dataAccessor.m_graphData.point[0].y);
                            m_graphRender.DrawExtensionLine(bfPaint, p1, p2);
                        }
                        if (isCrossMax) {
                            int iCount = m_dataAccessor.m_graphData.point.Count();
                            if (0 <= m_iCycleMaxPosStroke && rcGraph.Height >= m_iCycleMaxPosStroke) {
                                Point p1 = new Point(cycleLimitUp, m_iCycleMaxPosStroke);
                                Point p2 = new Point(m_dataAccessor.m_graphData.point[(iCount - 1)].x,
                                                                m_dataAccessor.m_graphData.point[(iCount - 1)].y);
                                m_graphRender.DrawExtensionLine(bfPaint, p1, p2);
                            }
                        }
                    }
                    // When both limits coincide, each bar is told so and a triangle marker is
                    // added.
                    bool bSame = (cycleLimitUp == cycleLimitDown) ? true : false;
                    m_graphRender.DrawLimitBar(bfPaint, cycleLimitUp, m_clr1CycleMax, bSame);
                    m_graphRender.DrawLimitBar(bfPaint, cycleLimitDown, m_clr1CycleMin, bSame);

                    if (bSame) {
                        m_graphRender.DrawLimitBarTriangle(bfPaint, m_clr1CycleMax, m_clr1CycleMin, cycleLimitUp);
                    }

                }

                // The drag preview is drawn over the lines and bars.
                if (3 == m_pMouseMoveArray.Count) {
                    m_graphRender.DrawMovePoint(bfPaint, ref m_pMouseMoveArray);
                }
                // Points appear for table and curve input and for free-curve input in free mode;
                // other cases show lines only.
                if (((int)InputTypeCategory.INPUT_TYPE_TABLE == m_sInputType) ||
                    ((int)InputTypeCategory.INPUT_TYPE_CURVE == m_sInputType) ||
                    (((int)InputTypeCategory.INPUT_TYPE_FREE_CURVE == m_sInputType) &&
                    ((int)FreeSplineModeCategory.FREE_SPLINE_MODE_FREE == m_iFreeSplineMode ))) {
                    m_graphRender.DrawPoint(bfPaint, ref m_dataAccessor.m_graphData);
                }
            } else { //Invalidなら大きな四角を描画して終了する
                // Invalid data or a hidden frame gives a gray fill over the zoomed area.
                bfPaint.FillRectangle(Brushes.Gray, rcPicture);
            }

            graph.DrawImage(bfBitmap, 0, 0);
            bfPaint.Dispose();
            bfBitmap.Dispose();
        }

        /// <summary>
        /// 描画オフセット取得
        /// </summary>
        private void GetDrawOffset(ref int x, ref int y)
        {
            // Offsets stay zero for any scroll bar that is not registered.
            x = 0;
            y = 0;

            // 水平スクロールバー
            if ((IntPtr)0 != m_HScrBarHandle) {
                HScrollBar HScrBar = ((HScrollBar)Control.FromHandle(m_HScrBarHandle));
                x = HScrBar.Value;
            }

            // 垂直スクロールバー
            if ((IntPtr)0 != m_VScrBarHandle) {
                VScrollBar VScrBar = ((VScrollBar)Control.FromHandle(m_VScrBarHandle));
                y = VScrBar.Value;
            }
        }

        /// <summary>
        /// 一周期上下限値が描画域と交差するかどうかのチェック
        /// </summary>
        private bool GetCycleLimitCrossPoint(out bool bMin, out bool bMax)
        {
            // Converts each stroke limit value into a pixel row with the same stroke per pixel as
            // the status bar. Example: stroke 10 over height 200 gives 0.1 per pixel, so 5 maps to
            // row 50 and -5 to row 150.
            bMin = false;
            bMax = false;

            Rectangle rcPicture = new Rectangle();
            GetPictureSize(ref rcPicture);

            Rectangle rcGraph = new Rectangle();
            GetPictureSize2GraphSize(rcPicture, ref rcGraph);

            ValueType[] cycleLimit = new ValueType[0];
            m_dataAccessor.Get1CycleLimitInfo(ref cycleLimit);
            int cycleLimitMax = (int)cycleLimit[0];
            int cycleLimitMin = (int)cycleLimit[1];
            string sStrokeFormat = string.Empty;
            double dStrokeValue = 0;
            ushort usStrokeUnit = 0;

            m_dataAccessor.GetStrokeValue(ref dStrokeValue, ref usStrokeUnit, ref sStrokeFormat , false);

            double dStrokeCycleValue = 0;
            double dStrokeValue2 = 0;
            ValueType[] strokeLimit = new ValueType[0];
            m_dataAccessor.GetStrokeLimitInfo(ref strokeLimit);
            // Slot 0 feeds the maximum side and slot 1 the minimum side.
            dStrokeValue2 = (double)strokeLimit[0];
            dStrokeCycleValue = (double)strokeLimit[1];

            double dStrokeHightTemp = dStrokeValue / (rcGraph.Height / 2.0);
            int ret;

            // The minimum side needs the value within ±stroke and the first point right of the
            // minimum bar; the int range checks keep the cast defined and rule out infinite or
            // undefined quotients.
            if (Math.Abs(dStrokeCycleValue) <= dStrokeValue &&
                                            m_dataAccessor.m_graphData.point[0].x > cycleLimitMin &&
                                            int.MaxValue > (dStrokeCycleValue/dStrokeHightTemp) &&
                                            int.MinValue < (dStrokeCycleValue/dStrokeHightTemp)) {

                bMin = true;
                ret = (int)(dStrokeCycleValue/dStrokeHightTemp);
                ret = (0 > ret) ? ((int)rcGraph.Height/2) + Math.Abs(ret) : ((int)rcGraph.Height/2) -Math.Abs(ret);
                m_iCycleMinPosStroke = ret;
            }

            int iCount = m_dataAccessor.m_graphData.point.Count();
            // The maximum side mirrors this, with the last point left of the maximum bar.
            if (Math.Abs(dStrokeValue2) <= dStrokeValue &&
                m_dataAccessor.m_graphData.point[iCount - 1].x < cycleLimitMax &&
                int.MaxValue > (dStrokeValue2/dStrokeHightTemp) &&
                int.MinValue < (dStrokeValue2/dStrokeHightTemp)) {

                bMax = true;
                ret = (int)(dStrokeValue2/dStrokeHightTemp);
                ret = (0 > ret) ? ((int)rcGraph.Height/2) + Math.Abs(ret) : ((int)rcGraph.Height/2) - Math.Abs(ret);
                m_iCycleMaxPosStroke = ret;
            }

            // True when either extension line should be drawn.
            return (bMin || bMax);
        }


        /// <summary>
        /// ピクチャdptの領域取得
        /// </summary>
        private void GetPictureSize(ref Rectangle rcPicture)
        {
            // ドローする空間の幅（拡大率１００％が基準で大きさを求める）
            Rectangle rcPic = new Rectangle(0, 0, (this.Width * m_iRatioH / GRAPH_PERCENTAGE), (this.Height * m_iRatioV / GRAPH_PERCENTAGE));
            // Example: a 400 by 300 control at 150 and 100 percent gives 600 by 300; integer
            // division truncates.
            rcPicture = rcPic;
        }


        /// <summary>
        /// Insets the picture by the margins: a 600 by 300 picture gives a graph at (5, 21) of 585
        /// by 274.
        /// </summary>
        private void GetPictureSize2GraphSize(Rectangle rcPicture, ref Rectangle rcGraph)
        {
            Rectangle rcTemp = new Rectangle(rcPicture.Left + GRAP_MARGIN_LEFT, rcPicture.Top + GRAP_MARGIN_TOP,
                                             rcPicture.Width - GRAP_MARGIN_LEFT - GRAP_MARGIN_RIGHT,
                                             rcPicture.Height - GRAP_MARGIN_TOP - GRAP_MARGIN_BOTTOM);
            rcGraph = rcTemp;
        }

        #region "マウスカーソル判定"
        /// <summary>
        /// マウス判定
        /// </summary>
        public bool IsCursorInside()
        {
            // X + Left past Right is the same as X past Width, so a point exactly at Width still
            // counts as inside.
            bool isCursorInside = true;

            Point pMousePoint = this.PointToClient(Cursor.Position);

            if(0 > pMousePoint.X ||
               0 > pMousePoint.Y ||
               this.Right < (pMousePoint.X + this.Left) ||
               this.Bottom < (pMousePoint.Y + this.Top)) {
                isCursorInside = false;
            }

            return isCursorInside;
        }
        #endregion

        // マウス真ん中ボタンドラッグのスクロール
        private void DragMiddleKey(int X, int Y)
        {
            // Needs both scroll bars registered and at least one visible.
            if((IntPtr)0 == m_VScrBarHandle || (IntPtr)0 == m_HScrBarHandle)
            {
                return;
            }

            HScrollBar HScrBar = ((HScrollBar)Control.FromHandle(m_HScrBarHandle));
            VScrollBar VScrBar = ((VScrollBar)Control.FromHandle(m_VScrBarHandle));

            if(!HScrBar.Visible && !VScrBar.Visible) {
                return;
            }

            if (HScrBar.Visible) {
                // The step is multiplied by the whole-percent zoom factor from integer division:
                // 250 percent gives 2, while any zoom below 100 gives 0 and leaves this bar in
                // place. The result is clamped to 0..Maximum.
                int iValue = (int)HScrBar.Value + (X * (m_iRatioH/GRAPH_PERCENTAGE));
                if(HScrBar.Maximum < iValue) {
                   iValue = HScrBar.Maximum;
                } else if( 0 > iValue) {
                    iValue = 0;
                }
                HScrBar.Value = iValue;

            }

            if (VScrBar.Visible) {
                int iValue = (int)VScrBar.Value + (Y * (m_iRatioV/GRAPH_PERCENTAGE));
                if(VScrBar.Maximum < iValue) {
                    iValue = VScrBar.Maximum;
                } else if( 0 > iValue) {
                    iValue = 0;
                }
                VScrBar.Value = iValue;
            }
            Cursor.Current = Cursors.SizeAll;
        }

        /// <summary>
        /// Shared string table supplying the context menu captions.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
    }
}
