/*
 * Draws a polyline graph of the table returned by the controller into an off-screen bitmap, copies
 * the scrolled window of it into the picture box, and lets the user drag a division point or add
 * one on an empty segment. Three bitmaps are used: the full graph, a snapshot taken when a drag
 * starts, and the bitmap the picture box displays. m_horizOrg and m_vertOrg hold the scroll offset
 * into the full graph, and the scroll bars, wheel, drag auto-scroll and scale labels all share it.
 * Initialize has to run first, because it hooks the mouse and scroll events, creates the Graphics
 * objects and performs the first draw through SetMagnify.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using static Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL.TranslationTableCommon;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// パーセプションテーブルグラフキャンバスクラス
    /// </summary>
    public class TranslationTableCanvas
    {
        /// <summary>
        /// パーセプションテーブルグラフ制御用の定義
        /// </summary>
        private TranslationTablePtDlgCtrl m_ptDlgCtrl;

        /// <summary>
        /// パーセプションテーブルグラフ用のピクチャーボックスコントロール
        /// </summary>
        private PictureBox m_pictBox;

        /// <summary>
        /// 折れ線グラフ折れ線上のフラグ
        /// </summary>
        private bool m_onPoint;

        /// <summary>
        /// 折れ線グラフドラッグ中のフラグ
        /// </summary>
        private bool m_nowDragged;

        /// <summary>
        /// マウス掴みXY座標（折れ線左端点）
        /// </summary>
        private Point m_leftPoint;

        /// <summary>
        /// マウス掴みXY座標（折れ線右端点）
        /// </summary>
        private Point m_rightPoint;

        /// <summary>
        /// グラフ用ビットマップ
        /// </summary>
        private Bitmap m_graphBitmap;

        /// <summary>
        /// 折れ線移動中用ビットマップ
        /// </summary>
        private Bitmap m_graphWhenDragStart;

        /// <summary>
        /// ピクチャーボックス用ビットマップ
        /// </summary>
        private Bitmap m_graphPictBox;

        /// <summary>
        /// グラフ用ビットマップ描画オブジェクト
        /// </summary>
        private Graphics m_drawToGraph;

        /// <summary>
        /// 移動起点グラフ描画オブジェクト
        /// </summary>
        private Graphics m_drawToDragStart;

        /// <summary>
        /// ピクチャーボックス用ビットマップ描画オブジェクト
        /// </summary>
        private Graphics m_drawToPictBox;

        /// <summary>
        /// 自動生成折れ線番号
        /// </summary>
        private int m_targetNo;

        /// <summary>
        /// 折れ線点掴み移動時のX座標の下限
        /// </summary>
        private int m_xCoordMin;

        /// <summary>
        /// 折れ線点掴み移動時のY座標の下限
        /// </summary>
        private int m_yCoordMin;

        /// <summary>
        /// 折れ線点掴み移動時のX座標の上限
        /// </summary>
        private int m_xCoordMax;

        /// <summary>
        /// 折れ線点掴み移動時のY座標の上限
        /// </summary>
        private int m_yCoordMax;

        /// <summary>
        /// 横倍率
        /// </summary>
        private int m_magnifyH;

        /// <summary>
        /// 縦倍率
        /// </summary>
        private int m_magnifyV;

        /// <summary>
        /// 横原点座標
        /// </summary>
        private int m_horizOrg;

        /// <summary>
        /// 縦原点座標
        /// </summary>
        private int m_vertOrg;

        /// <summary>
        /// 拡大なしピクチャボックス横幅
        /// </summary>
        private int m_widthNoMagnify;

        /// <summary>
        /// 拡大なしピクチャボックス縦幅
        /// </summary>
        private int m_heightNoMagnify;

        /// <summary>
        /// グラフのxywh
        /// </summary>
        private Rectangle m_graphRect;

        /// <summary>
        /// 水平スクロールバー
        /// </summary>
        private HScrollBar m_horizScrollBar;

        /// <summary>
        /// 垂直スクロールバー
        /// </summary>
        private VScrollBar m_vertScrollBar;

        /// <summary>
        /// 水平スケールパネル
        /// </summary>
        private Panel m_panelHscale;

        /// <summary>
        /// 垂直スケールパネル
        /// </summary>
        private Panel m_panelVscale;

        /// <summary>
        /// アクティブコントロール
        /// </summary>
        private Control m_activeControl;

        /// <summary>
        /// ハイライト折れ線ストロークID
        /// </summary>
        private int m_highlightNo = -1;

        /// <summary>
        /// パーセプションテーブルグラフキャンバス初期生成
        /// </summary>
        public TranslationTableCanvas()
        {
        }

        /// <summary>
        /// パーセプションテーブルグラフキャンバス生成
        /// </summary>
        /// <param name="ptDlgCtrl">パーセプションテーブルグラフ制御</param>
        public TranslationTableCanvas(TranslationTablePtDlgCtrl ptDlgCtrl)
        {
            // Every draw, hit test and coordinate conversion calls back into this controller, so
            // it must be supplied before Initialize reaches DrawGraph through SetMagnify.
            m_ptDlgCtrl = ptDlgCtrl;
        }

        /// <summary>
        /// コントロールを設定 + 初回描画実施
        /// </summary>
        /// <param name="pictBox">ピクチャーボックスコントロール</param>
        /// <param name="hScrollBar">水平スクロールバー</param>
        /// <param name="vScrollBar">垂直スクロールバー</param>
        /// <param name="panelHscale">水平スケール</param>
        /// <param name="panelVscale">垂直スケール</param>
        /// <param name="graphBitmap">グラフ用ビットマップ</param>
        /// <param name="graphWhenDragStart">移動起点用ビットマップ</param>
        /// <param name="graphPictBox">ピクチャーボックス用ビットマップ</param>
        public void Initialize(PictureBox pictBox, HScrollBar hScrollBar, VScrollBar vScrollBar, Panel panelHscale, Panel panelVscale,
            Bitmap graphBitmap, Bitmap graphWhenDragStart, Bitmap graphPictBox)
        {
            // nullなら何もしない
            if (null == pictBox)
            {
                // With no picture box, no events are hooked and no bitmap or Graphics object is
                // created.
                return;
            }

            // コントロール設定
            m_pictBox = pictBox;
            // Move handles hover detection and the drag preview, down picks the target and starts
            // a drag, and up commits it. Enter and leave move focus so that wheel events reach the
            // picture box.
            m_pictBox.MouseMove += new MouseEventHandler(this.canvasMouseMove);
            m_pictBox.MouseDown += new MouseEventHandler(this.canvasMouseDown);
            m_pictBox.MouseUp += new MouseEventHandler(this.canvasMouseUp);
            m_pictBox.MouseEnter += new EventHandler(this.canvasEnter);
            m_pictBox.MouseLeave += new EventHandler(this.canvasLeave);
            m_pictBox.MouseWheel += new MouseEventHandler(this.canvasMouseWheel);

            // ビットマップ設定
            m_graphBitmap = graphBitmap;
            // Each Graphics object is created once here and reused for every later drawing step.
            // The caller supplies the bitmaps, so their pixel size bounds what drawing at higher
            // magnification can reach.
            m_drawToGraph = Graphics.FromImage(m_graphBitmap);
            m_graphWhenDragStart = graphWhenDragStart;
            m_drawToDragStart = Graphics.FromImage(m_graphWhenDragStart);
            m_graphPictBox = graphPictBox;
            m_drawToPictBox = Graphics.FromImage(m_graphPictBox);
            // The picture box keeps showing this one bitmap; UpdatePictureBox paints into it and
            // refreshes instead of swapping the Image.
            m_pictBox.Image = m_graphPictBox;

            // The unmagnified size must be captured before SetMagnify takes 16 pixels off the box
            // for scroll bars, because all later sizing is derived from these two values.
            m_widthNoMagnify = m_pictBox.Width;
            m_heightNoMagnify = m_pictBox.Height;

            m_graphRect = new Rectangle();
            // The magnify fields are still zero at this point, so this rectangle is provisional;
            // SetMagnify recomputes it before anything is drawn.
            GetGraphSize(ref m_graphRect);

            m_horizScrollBar = hScrollBar;
            m_vertScrollBar = vScrollBar;
            m_panelHscale = panelHscale;
            m_panelVscale = panelVscale;

            // 原点を画面左上に
            m_horizOrg = 0;
            m_vertOrg = 0;

            // Sizes the box, sets the scroll ranges and performs the first draw. The scroll
            // handlers are attached only after this.
            SetMagnify(1, 1);
            m_horizScrollBar.Scroll += new ScrollEventHandler(this.horizScrollBar_Scroll);
            m_vertScrollBar.Scroll += new ScrollEventHandler(this.vertScrollBar_Scroll);
        }

        /// <summary>
        /// 拡大倍率をセット
        /// </summary>
        /// <param name="magnifyH">横倍率</param>
        /// <param name="magnifyV">縦倍率</param>
        public void SetMagnify(int magnifyH, int magnifyV)
        {
            m_magnifyH = magnifyH;
            m_magnifyV = magnifyV;

            // スクロールバーの表示とサイズ設定
            if (1 < m_magnifyH)
            {
                // A horizontal scroll bar is shown only when the graph is magnified horizontally,
                // and it takes 16 pixels off the box height; the vertical bar takes 16 off the
                // width in the same way. Example: unmagnified 400x300 with magnify (2,1) gives a
                // box of 400x284.
                m_pictBox.Height = m_heightNoMagnify - 16;
                m_horizScrollBar.Visible = true;
            }
            else
            {
                m_pictBox.Height = m_heightNoMagnify;
                m_horizScrollBar.Visible = false;
            }

            if (1 < m_magnifyV)
            {
                m_pictBox.Width = m_widthNoMagnify - 16;
                m_vertScrollBar.Visible = true;
            }
            else
            {
                m_pictBox.Width = m_widthNoMagnify;
                m_vertScrollBar.Visible = false;
            }

            // The graph rectangle depends on the magnify values through GetPictureSize. Example:
            // 400x300 at (2,2) gives a picture area of 784x584 and a graph rectangle of
            // (5,5,769,570).
            GetGraphSize(ref m_graphRect);

            // Maximum is the full virtual width and LargeChange is one unmagnified view. WinForms
            // lets the user scroll only up to Maximum - LargeChange + 1.
            m_horizScrollBar.Minimum = 0;
            m_horizScrollBar.Maximum = m_widthNoMagnify * m_magnifyH;
            m_horizScrollBar.LargeChange = m_widthNoMagnify;
            m_vertScrollBar.Minimum = 0;
            m_vertScrollBar.Maximum = m_heightNoMagnify * m_magnifyV;
            m_vertScrollBar.LargeChange = m_heightNoMagnify;

            // スクロールバーの位置を調整
            CorrectScrollPos();

            UpdateScrollBar();

            // 描画し直す
            DrawGraph();
        }

        /// <summary>
        /// グラフイメージを生成
        /// </summary>
        /// <param name="compressedGraphPointAry">描画に必要な座標のリスト。ただし情報量を落とすためにコンプレスしておく</param>
        /// <param name="graphArea">グラフの描画領域</param>
        /// <param name="drawToBitmap">ビットマップへのグラフィックスオブジェクト</param>
        public void CreateWaveGraphData(List<Point> compressedGraphPointAry, Rectangle graphArea, Graphics drawToBitmap)
        {
            // null が渡されてきたら何もしない
            if (null == drawToBitmap)
            {
                // This method reads no canvas field, so it can draw into any caller's bitmap, even
                // before Initialize. It uses a fresh renderer with no highlight and no
                // division-point markers.
                return;
            }
            // 描画クラスの初期化(グラフ描画把握情報を算出するのも兼ねて)
            TranslationTableGraphRender graphRender = new TranslationTableGraphRender();
            graphRender.SetSize(graphArea.Width, graphArea.Height);
            // The base point is (0,0) even though the white fill covers graphArea, so the renderer
            // draws relative to the bitmap's top-left corner.
            graphRender.SetBasePoint(0, 0);

            // グラフビットマップの塗り替え
            drawToBitmap.FillRectangle(Brushes.White, graphArea);

            // 折れ線の描画
            graphRender.DrawScale(drawToBitmap);
            graphRender.SetGraphPointAry(compressedGraphPointAry);
            graphRender.DrawPositionGraph(drawToBitmap);
        }

        /// <summary>
        /// ハイライト描画実施
        /// </summary>
        /// <param name="no">ハイライトにする折れ線</param>
        public void SetHighlight(int no)
        {
            // The number is 1-based, and -1 means no highlight. DrawGraph turns it into the span
            // between stroke points no-1 and no.
            m_highlightNo = no;
            DrawGraph();
        }

        /// <summary>
        /// 描画実施
        /// </summary>
        public void DrawGraph()
        {
            // グラフ描画情報取得
            TranslationTableInfEx tableInf = m_ptDlgCtrl.GetWaveData();

            // ピクチャーボックスサイズ取得
            Rectangle pictRect = new Rectangle();
            GetPictureSize(ref pictRect);
            // The controller is given the current graph rectangle before any point data is
            // requested from it.
            m_ptDlgCtrl.SetGraphSize(m_graphRect);

            // 一旦背景を白く塗る
            m_drawToGraph.FillRectangle(Brushes.White, pictRect);

            // 描画クラスの初期化(グラフ描画把握情報を算出するのも兼ねて)
            TranslationTableGraphRender graphRender = new TranslationTableGraphRender();
            graphRender.SetSize(m_graphRect.Width, m_graphRect.Height);
            Point tempPt = new Point();
            tempPt.X = m_graphRect.X;
            tempPt.Y = m_graphRect.Y;
            // The renderer draws offset by the graph margin, so its output lines up with the
            // markers below, which add m_graphRect.X/Y.
            graphRender.SetBasePoint(tempPt);

            //ハイライト情報をセット
            if (-1 != m_highlightNo)
            {
                List<Point> ptAry = new List<Point>();
                m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref ptAry);
                Rectangle highlightRect = new Rectangle();
                int targetNo = m_highlightNo - 1;
                if ((targetNo + 1) < ptAry.Count)
                {
                    highlightRect.X = ptAry[targetNo].X;
                    highlightRect.Y = 0;
                    highlightRect.Width = ptAry[targetNo + 1].X - ptAry[targetNo].X;
                    highlightRect.Height = 0;
                    graphRender.SetHighlight(highlightRect);
                }
                else
                {
                    graphRender.UnsetHighlight();
                }
            }

            // グラフビットマップの塗り替え
            graphRender.DrawScale(m_drawToGraph);

            // 折れ線の描画
            List<Point> compressedGraphPointAry = new List<Point>();
            m_ptDlgCtrl.GetCompressedGraphPointData(tableInf, m_graphRect, ref compressedGraphPointAry);
            graphRender.SetGraphPointAry(compressedGraphPointAry);
            graphRender.DrawPositionGraph(m_drawToGraph);

            // 折れ線ストロークごとの位置リストを取得
            List<Point> ptAry2 = new List<Point>();
            // Stroke points come back relative to the graph rectangle; index 0 is the left start
            // point.
            m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref ptAry2);

            // canvasMouseMove detects division points by reading this exact RGB value from the
            // displayed bitmap, so the two colours must stay identical.
            Color targetColor = Color.FromArgb(255, 125, 0);
            using (SolidBrush brush = new SolidBrush(targetColor))
            {      // 折れ線グラフ分割点座標を描画
                // The loop starts at 1, so the start point at index 0 gets no marker and cannot be
                // grabbed. Each marker is 5x5 and centred (X-2..X+2), which is the same ±2 box
                // canvasMouseDown uses for hit testing.
                for(int i = 1; i < ptAry2.Count; i++)
                {
                    m_drawToGraph.FillRectangle(brush, ptAry2[i].X - 2 + m_graphRect.X, ptAry2[i].Y - 2 + m_graphRect.Y, 5, 5);
                }
            }

            // スクロールバーの値に応じたゾーンをピクチャボックスにDrawImage
            UpdatePictureBox();
        }

        /// <summary>
        /// ピクチャーボックスの表示範囲サイズを取得
        /// </summary>
        /// <param name="pictRect">ピクチャーボックスの表示範囲xywh</param>
        public void GetPictureSize(ref Rectangle pictRect)
        {
            // This returns the full virtual size at the current magnification, not the box's
            // on-screen size.
            pictRect.X = 0;
            pictRect.Y = 0;
            pictRect.Width = m_widthNoMagnify * m_magnifyH;
            pictRect.Height = m_heightNoMagnify * m_magnifyV;

            // スクロールバーの大きさは一定値。横倍率が1のときは横スクロールバーはない。
            // したがってビットマップの表示領域をスクロール用にその分小さくする必要がある。
            if (1 < m_magnifyH)
            {
                // Example: 400x300 at magnify (2,1) gives 800x284. Only the vertical scroll bar's
                // width comes off when magnify V > 1.
                pictRect.Height -= 16;
            }
            if (1 < m_magnifyV)
            {
                pictRect.Width -= 16;
            }
        }

        /// <summary>
        /// ピクチャーボックスからグラフ表示領域に変換
        /// </summary>
        /// <param name="pictRect">ピクチャーボックスの表示範囲xywh</param>
        /// <param name="graphRect">グラフ表示領域xywh</param>
        public void GetPictureSize2GraphSize(Rectangle pictRect, ref Rectangle graphRect)
        {
            // 固定値
            graphRect.X = pictRect.X + 5;
            // The margins are 5 left, 10 right, 5 top and 9 bottom. Example: 400x300 gives
            // (5,5,385,286).
            graphRect.Y = pictRect.Y + 5;
            graphRect.Width = pictRect.Width - 15;
            graphRect.Height = pictRect.Height - 14;
        }

        /// <summary>
        /// マウスが入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasEnter(object sender, EventArgs e)
        {
            // The form is taken as the picture box's grandparent. The form's active control is
            // remembered and then focus is moved to the picture box, which WinForms requires for
            // it to receive MouseWheel.
            Form pictForm = (Form)m_pictBox.Parent.Parent;
            m_activeControl = pictForm.ActiveControl;

            m_pictBox.Focus();
        }

        /// <summary>
        /// マウスが出た時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasLeave(object sender, EventArgs e)
        {
            Form pictForm = (Form)m_pictBox.Parent.Parent;
            // Gives focus back to whichever control was active when the mouse entered.
            pictForm.ActiveControl = m_activeControl;
        }

        /// <summary>
        /// ホイールが回された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasMouseWheel(object sender, MouseEventArgs e)
        {
            // A typical notch has a Delta of ±120, which moves 24 pixels. A positive delta (wheel
            // away from the user) lowers the origin and scrolls up.
            m_vertOrg -= e.Delta / 5;
            CorrectScrollPos();
            UpdateScrollBar();

            // ドラッグ中にスクロールした場合は移動起点のビットマップからGraphBitmapを書き直して
            // PictureBoxは正しく更新できるようにしておく。ドラッグ終了時に全部解決される。
            if (m_nowDragged)
            {
                // DrawImage(Image,原点X,原点Y,表示位置矩形)
                Rectangle pictRect = new Rectangle();
                pictRect.X = m_horizOrg;
                pictRect.Y = m_vertOrg;
                pictRect.Width = m_pictBox.Width;
                pictRect.Height = m_pictBox.Height;
                // This copies the visible window from the drag-start snapshot back into the same
                // place in the graph bitmap. That erases the dashed preview there, and the next
                // mouse move redraws it.
                m_drawToGraph.DrawImage(m_graphWhenDragStart, m_horizOrg, m_vertOrg, pictRect, GraphicsUnit.Pixel);
            }

            UpdatePictureBox();
        }

        /// <summary>
        /// 水平スクロールされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void horizScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the origin is set here, without UpdateScrollBar, because the bar already holds
            // the new value.
            m_horizOrg = e.NewValue;
            CorrectScrollPos();

            UpdatePictureBox();
            UpdateLabelPosition();
        }

        /// <summary>
        /// 垂直スクロールされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vertScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            m_vertOrg = e.NewValue;
            CorrectScrollPos();

            UpdatePictureBox();
            UpdateLabelPosition();
        }

        /// <summary>
        /// ピクチャーボックスを更新(DrawImageする)
        /// </summary>
        private void UpdatePictureBox()
        {
            // DrawImage(Image,原点X,原点Y,表示位置矩形)
            Rectangle pictRect = new Rectangle();
            pictRect.X = m_horizOrg;
            pictRect.Y = m_vertOrg;
            pictRect.Width = m_pictBox.Width;
            pictRect.Height = m_pictBox.Height;
            // Copies the window at the scroll origin, the size of the box, from the full graph
            // bitmap to the top-left of the displayed bitmap. Refresh repaints at once.
            m_drawToPictBox.DrawImage(m_graphBitmap, 0, 0, pictRect, GraphicsUnit.Pixel);

            m_pictBox.Refresh();
        }

        /// <summary>
        /// マウス移動中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasMouseMove(object sender, MouseEventArgs e)
        {
            // ビットマップ座標
            int mouseX = m_horizOrg + e.X;
            // Bitmap coordinates are the pointer position plus the scroll origin, so a hit test
            // works at any scroll position.
            int mouseY = m_vertOrg + e.Y;

            if (m_nowDragged)
            {
                // ドラッグ開始点を捕まえて移動していくとき
                // 折れ線としての左端右端点にいくらでもドラッグしていけるように、
                // ビットマップのサイズを内部的には可変させておいて、
                // PictureBoxを移動させる。

                bool isCorrect = false;

                // X軸の値がピクチャーボックスの大きさより狭いか広い時
                // PictureBoxの原点の値を変える。
                if (0 > e.X)
                {
                    // WinForms captures the mouse while a button is held, so a drag can report
                    // positions outside the box. Example: e.X = -10 moves the origin 10 left, and
                    // e.X = Width + 7 moves it 7 right. CorrectScrollPos then clamps it.
                    m_horizOrg += e.X;
                    isCorrect = true;
                }
                if (m_pictBox.Width <= e.X)
                {
                    m_horizOrg = m_horizOrg + e.X - m_pictBox.Width;
                    isCorrect = true;
                }
                // Y軸の値がピクチャーボックスの大きさより狭いか広い時
                // PictureBoxの原点の値を変える。
                if (0 > e.Y)
                {
                    m_vertOrg += e.Y;
                    isCorrect = true;
                }
                if (m_pictBox.Height <= e.Y)
                {
                    m_vertOrg = m_vertOrg + e.Y - m_pictBox.Height;
                    isCorrect = true;
                }

                if (isCorrect)
                {
                    // 原点の値を変更したので、補正してDrawImageして直して
                    CorrectScrollPos();
                    UpdatePictureBox();
                    UpdateScrollBar();
                }

                // 掴んだ点の移動可能範囲に補正する
                CorrectMouseCoord(ref mouseX, ref mouseY);

                // DrawImage(Image,原点X,原点Y,表示位置矩形)
                Rectangle pictRect = new Rectangle();
                pictRect.X = m_horizOrg;
                pictRect.Y = m_vertOrg;
                pictRect.Width = m_pictBox.Width;
                pictRect.Height = m_pictBox.Height;
                // Restoring the visible window from the snapshot erases the previous dashed lines
                // before the new pair is drawn.
                m_drawToGraph.DrawImage(m_graphWhenDragStart, m_horizOrg, m_vertOrg, pictRect, GraphicsUnit.Pixel);
                // 破線で描画
                using (Pen redPen = new Pen(Color.Red))
                {
                    redPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    // The preview runs from the left anchor through the pointer to the right
                    // anchor. For the first or last point both anchors are the point itself.
                    m_drawToGraph.DrawLine(redPen, m_leftPoint.X, m_leftPoint.Y, mouseX, mouseY);
                    m_drawToGraph.DrawLine(redPen, mouseX, mouseY, m_rightPoint.X, m_rightPoint.Y);
                }

                UpdatePictureBox();
            }
            else
            {
                // ドラッグ前

                // (1)折れ線点の上にいるかどうかの判定
                // 
                // 常時、マウスカーソル位置の色を見れば折れ線点の上にあるかどうか簡単にわかる。
                // m_onPointはドラッグ開始時の判定で使われる。
                Bitmap bmp = m_pictBox.Image as Bitmap;
                // This reads the displayed bitmap at box coordinates and compares RGB only,
                // ignoring alpha. Any orange pixel counts as being on a point, and m_onPoint is
                // what canvasMouseDown relies on.
                Color color = bmp.GetPixel(e.X, e.Y);
                Color targetColor = Color.FromArgb(255, 125, 0);
                if (targetColor.R == color.R && targetColor.G == color.G && targetColor.B == color.B)
                {
                    m_onPoint = true;
                    m_pictBox.Cursor = Cursors.Cross;
                }
                else
                {
                    m_onPoint = false;
                    m_pictBox.Cursor = Cursors.Default;
                }
            }

            // (2)ドラッグしてもしなくても常時、現在のカーソル位置から算出した値を
            // ターム情報の欄に表示するようにする
            int xPos = 0;
            int yPos = 0;
            // Both arguments are made relative to the graph rectangle. m_targetNo is the target
            // from the last press, or 0 before any press.
            ConvertCoordToValue(mouseX - m_graphRect.X, mouseY - m_graphRect.Y, ref xPos, ref yPos);
            m_ptDlgCtrl.StoreTermParam(xPos, yPos, m_targetNo);
        }

        /// <summary>
        /// スクロールバーの位置を調整
        /// </summary>
        private void CorrectScrollPos()
        {
            // 原点座標が左上にはみ出過ぎないように調整
            if (0 > m_horizOrg)
            {
                // The upper limit is the virtual width, less the vertical bar when one is shown.
                // Example: width 400 at magnify (2,2) gives 784, and with a box width of 384 the
                // origin is capped at 400. At (1,2) the limit is 384, so the origin stays 0.
                m_horizOrg = 0;
            }

            int maxWidth = m_magnifyH * m_widthNoMagnify;
            if (1 < m_magnifyV)
            {
                maxWidth -= 16;
            }
            if ((m_horizOrg + m_pictBox.Width) > maxWidth)
            {
                m_horizOrg = maxWidth - m_pictBox.Width;
            }

            if (0 > m_vertOrg)
            {
                m_vertOrg = 0;
            }

            // Same rule for the vertical origin, using the horizontal bar's 16 pixels.
            int maxHeight = m_magnifyV * m_heightNoMagnify;
            if (1 < m_magnifyH)
            {
                maxHeight -= 16;
            }
            if ((m_vertOrg + m_pictBox.Height) > maxHeight)
            {
                m_vertOrg = maxHeight - m_pictBox.Height;
            }
        }

        /// <summary>
        /// マウスボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasMouseDown(object sender, MouseEventArgs e)
        {
            // 既にドラッグしているんだったら処理をしない
            if (m_nowDragged)
            {
                // This ignores a second button press while a left drag is in progress.
                return;
            }

            // ビットマップ座標
            int mouseX = m_horizOrg + e.X;
            int mouseY = m_vertOrg + e.Y;

            // 対象折れ線を捕まえる
            m_targetNo = -1;
            TranslationTableInfEx tableInf = m_ptDlgCtrl.GetWaveData();
            List<Point> ptAry = new List<Point>();
            m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref ptAry);
            Point p = new Point();
            p.X = mouseX - m_graphRect.X;
            p.Y = mouseY - m_graphRect.Y;
            int no = 0;
            // On a point, the loop stops at the first point within ±2 pixels. Otherwise it stops
            // at the first point to the right of the pointer, the right end of the segment
            // clicked. With no break, no is the last index. Example: X values [0,100,250,400] and
            // p.X 180 off any point give no = 2, the segment 100..250.
            for (int i = 1; i < ptAry.Count; i++)
            {
                no = i;
                // 折れ線を掴めるように、判定位置を調整
                if (m_onPoint)
                {
                    if ((ptAry[i].X - 2) <= p.X && (ptAry[i].X + 2) >= p.X && (ptAry[i].Y - 2) <= p.Y && (ptAry[i].Y + 2) >= p.Y)
                    {
                        break;
                    }
                }
                else
                {
                    if (ptAry[i].X > p.X)
                    {
                        break;
                    }
                }
            }
            m_targetNo = no;

            if (m_onPoint)
            {
                // Index 1 and the last index are treated as end points, with both anchors at the
                // point itself. An interior point uses its two neighbours as anchors.
                if ((1 == no) || no == (ptAry.Count - 1))
                {
                    // 最初か最後の折れ線
                    m_leftPoint.X = ptAry[no].X + m_graphRect.X;
                    m_leftPoint.Y = ptAry[no].Y + m_graphRect.Y;
                    m_rightPoint.X = ptAry[no].X + m_graphRect.X;
                    m_rightPoint.Y = ptAry[no].Y + m_graphRect.Y;
                }
                else
                {
                    m_leftPoint.X = ptAry[no - 1].X + m_graphRect.X;
                    m_leftPoint.Y = ptAry[no - 1].Y + m_graphRect.Y;
                    m_rightPoint.X = ptAry[no + 1].X + m_graphRect.X;
                    m_rightPoint.Y = ptAry[no + 1].Y + m_graphRect.Y;
                }
            }
            else
            {
                // データを一点も含んでいない折れ線に新規登録するときの処理
                m_leftPoint.X = ptAry[no - 1].X + m_graphRect.X;
                m_leftPoint.Y = ptAry[no - 1].Y + m_graphRect.Y;
                m_rightPoint.X = ptAry[no].X + m_graphRect.X;
                m_rightPoint.Y = ptAry[no].Y + m_graphRect.Y;
            }

            // 左クリック
            if (MouseButtons.Left == e.Button)
            {
                // 移動スタート
                m_nowDragged = true;

                // 起動起点としてグラフビットマップを保存
                m_drawToDragStart.DrawImage(m_graphBitmap, 0, 0);

                // 折れ線の移動可能範囲を算出
                int downPt = 0;
                int upPt = 0;
                int upPos = 0;
                int upPt2 = 0;
                int forStart = 0;
                if (m_onPoint)
                {
                    if ((1 == no) || no == (ptAry.Count - 1))
                    {
                        // 最初か最後の折れ線
                        // (1)X座標について

                        downPt = ptAry[m_targetNo].X;
                        m_xCoordMin = downPt + m_graphRect.X + 1;
                        forStart = downPt;
                        for (; forStart <= m_graphBitmap.Width; forStart++)
                        {
                            ConvertCoordToValue(forStart, 0, ref upPt, ref upPos);
                            if (upPt > tableInf.strokePositionAry[m_targetNo].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMax = forStart + m_graphRect.X - 1;
                    }
                    else
                    {
                        // X座標について
                        downPt = ptAry[m_targetNo - 1].X;
                        forStart = downPt;
                        for (; forStart <= m_graphBitmap.Width; forStart++)
                        {
                            ConvertCoordToValue(forStart, 0, ref upPt, ref upPos);
                            if (upPt > tableInf.strokePositionAry[m_targetNo - 1].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMin = forStart + m_graphRect.X;

                        upPt2 = ptAry[m_targetNo + 1].X;
                        for (; upPt2 >= 0; upPt2--)
                        {
                            ConvertCoordToValue(upPt2, 0, ref upPt, ref upPos);
                            if (upPt < tableInf.strokePositionAry[m_targetNo + 1].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMax = upPt2 + m_graphRect.X;
                    }
                }
                else
                {
                    // データを一点も含んでいない折れ線に新規登録するときの処理
                    downPt = ptAry[m_targetNo - 1].X;
                    forStart = downPt;
                    for (; forStart <= m_graphBitmap.Width; forStart++)
                    {
                        ConvertCoordToValue(forStart, 0, ref upPt, ref upPos);
                        if (upPt > tableInf.strokePositionAry[m_targetNo - 1].xPos)
                        {
                            break;
                        }
                    }
                    m_xCoordMin = forStart + m_graphRect.X;

                    upPt2 = ptAry[m_targetNo].X;
                    for (; upPt2 >= 0; upPt2--)
                    {
                        ConvertCoordToValue(upPt2, 0, ref upPt, ref upPos);
                        if (upPt < tableInf.strokePositionAry[m_targetNo].xPos)
                        {
                            break;
                        }
                    }
                    m_xCoordMax = upPt2 + m_graphRect.X;
                }

                // (2)Y座標について
                // 固定点はY方向に動かせないようにする。
                bool isRestrictPoint = false;
                // The check runs only when a point was grabbed. It looks at this stroke and, if
                // one exists, the next one; a wavePtnId of 5 or 6 on either locks vertical
                // movement.
                if (m_onPoint)
                {
                    if (5 == tableInf.strokePositionAry[m_targetNo].wavePtnId
                        || 6 == tableInf.strokePositionAry[m_targetNo].wavePtnId)
                    {
                        isRestrictPoint = true;
                    }
                    if (m_targetNo < tableInf.strokePositionAry.Count - 1)
                    {
                        if (5 == tableInf.strokePositionAry[m_targetNo + 1].wavePtnId
                            || 6 == tableInf.strokePositionAry[m_targetNo + 1].wavePtnId)
                        {
                            isRestrictPoint = true;
                        }
                    }
                }

                if (isRestrictPoint)
                {
                    // Y方向に動かせない。
                    m_yCoordMin = ptAry[no].Y + m_graphRect.Y;
                    m_yCoordMax = ptAry[no].Y + m_graphRect.Y;
                }
                else
                {
                    // 通常状態の場合には、グラフ全体をドラッグしていける。
                    ConvertValueToCoord(0, tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos, ref upPt, ref upPos);
                    m_yCoordMin = upPos + m_graphRect.Y;
                    ConvertValueToCoord(0, tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos, ref upPt, ref upPos);
                    m_yCoordMax = upPos + m_graphRect.Y;
                }
            }

            // マウスの制御点から値へ変換した結果を
            // ターム情報の欄に表示する。
            int xPos2 = 0;
            int yPos2 = 0;
            // The value under the pointer is stored for both buttons. The X and Y bounds are
            // recomputed only for a left press.
            ConvertCoordToValue(mouseX - m_graphRect.X, mouseY - m_graphRect.Y, ref xPos2, ref yPos2);
            m_ptDlgCtrl.StoreTermParam(xPos2, yPos2, m_targetNo);

            // 右クリック
            if (MouseButtons.Right == e.Button)
            {
                // A right press never starts a drag. The menu depends on whether the hover test
                // found a point.
                if (m_onPoint)
                {
                    m_ptDlgCtrl.ShowContextMenuOnTerm(m_pictBox, e.X, e.Y);
                }
                else
                {
                    m_ptDlgCtrl.ShowContextMenuNoTerm(m_pictBox, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// マウスボタン離した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvasMouseUp(object sender, MouseEventArgs e)
        {
            // Only a left release can end a drag, matching the press that started it.
            if (MouseButtons.Left != e.Button)
            {
                return;
            }

            // ビットマップ座標
            int mouseX = m_horizOrg + e.X;
            int mouseY = m_vertOrg + e.Y;

            // The clamp uses the bounds from the last left press. It runs even when no drag is
            // active, but the result is used only inside the drag branch.
            CorrectMouseCoord(ref mouseX, ref mouseY);

            // 動かした折れ線をGraphBitmapに追加
            if (m_nowDragged)
            {
                // 終了
                m_nowDragged = false;

                // 起点を更新用ビットマップに書き戻す
                m_drawToGraph.DrawImage(m_graphWhenDragStart, 0, 0);
                UpdatePictureBox();

                // マウスの制御点から値へ変換して下記の2行を実施する
                int xPos = 0;
                int yPos = 0;
                ConvertCoordToValue(mouseX - m_graphRect.X, mouseY - m_graphRect.Y, ref xPos, ref yPos);
                m_ptDlgCtrl.StoreTermParam(xPos, yPos, m_targetNo);

                // 折れ線の位置情報移動処理
                if (m_onPoint)
                {
                    // 折れ線の移動
                    m_ptDlgCtrl.MoveTerm(m_targetNo, xPos, yPos);
                }
                else
                {
                    // データを一点も含んでいない折れ線に新規登録するときの処理
                    m_ptDlgCtrl.AddTermNoParam();
                }

                // その他の付随部分の再セットを行う
                m_ptDlgCtrl.ReloadGraphInfoArea();
                m_ptDlgCtrl.UpdateDetailGrid();
            }

        }

        /// <summary>
        /// グラフ表示領域サイズを取得
        /// </summary>
        /// <param name="graphRect">グラフ表示領域のxywh</param>
        private void GetGraphSize(ref Rectangle graphRect)
        {
            // Combines the magnified picture area with the fixed margins. The result is what
            // m_graphRect holds.
            Rectangle pictRect = new Rectangle();
            GetPictureSize(ref pictRect);
            GetPictureSize2GraphSize(pictRect, ref graphRect);
        }

        /// <summary>
        /// ビットマップグラフ座標値 → パーセプションテーブル値 へ変換
        /// </summary>
        /// <param name="xCoord">ビットマップグラフのX座標値</param>
        /// <param name="yCoord">ビットマップグラフのY座標値</param>
        /// <param name="xPos">パーセプションテーブルのX座標値</param>
        /// <param name="yPos">パーセプションテーブルのY座標値</param>
        private void ConvertCoordToValue(int xCoord, int yCoord, ref int xPos, ref int yPos)
        {
            TranslationTableInfEx tableInf = m_ptDlgCtrl.GetWaveData();

            // This maps linearly from the graph width onto the value range, and integer division
            // truncates. Example: range 0..1000 on a width of 500 maps xCoord 125 to 250. Results
            // outside the range are clamped to it.
            xPos = (xCoord * (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos))
                / m_graphRect.Width + tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            if (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos < xPos)
            {
                xPos = tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos;
            }
            if (tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos > xPos)
            {
                xPos = tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos;
            }

            // Y is inverted, so the top of the graph is the range maximum. Example: height 200 and
            // range 0..100 map yCoord 50 to (150*100)/200 = 75.
            yPos = ((m_graphRect.Height - yCoord) * (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos))
                / m_graphRect.Height + tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
            if (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos < yPos)
            {
                yPos = tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos;
            }
            if (tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos > yPos)
            {
                yPos = tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos;
            }
        }

        /// <summary>
        /// パーセプションテーブル値 → ビットマップグラフ座標値 へ変換
        /// </summary>
        /// <param name="xPos">パーセプションテーブルのX座標値</param>
        /// <param name="yPos">パーセプションテーブルのY座標値</param>
        /// <param name="xCoord">ビットマップグラフのX座標値</param>
        /// <param name="yCoord">ビットマップグラフのY座標値</param>
        private void ConvertValueToCoord(int xPos, int yPos, ref int xCoord, ref int yCoord)
        {
            TranslationTableInfEx tableInf = m_ptDlgCtrl.GetWaveData();

            // This is the inverse of ConvertCoordToValue, with no clamping. Example: height 200
            // and range 0..100 map yPos 75 to 200 - 150 = 50.
            xCoord = ((xPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos)
                * m_graphRect.Width) / (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.xPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.xPos);
            yCoord = m_graphRect.Height
                - ((yPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos) * m_graphRect.Height)
                / (tableInf.translationTableInfo.wfGraphPointRange.ptMaxXY.yPos - tableInf.translationTableInfo.wfGraphPointRange.ptOrigin.yPos);

        }

        /// <summary>
        /// 掴んだ折れ線点の移動先制御
        /// </summary>
        /// <param name="xCoord">ビットマップグラフのX座標値</param>
        /// <param name="yCoord">ビットマップグラフのY座標値</param>
        private void CorrectMouseCoord(ref int xCoord, ref int yCoord)
        {
            // The bounds come from canvasMouseDown, and the max checks run second, so max wins if
            // min exceeds it. Example: X bounds 120..180 turn 200 into 180.
            if (xCoord < m_xCoordMin)
            {
                xCoord = m_xCoordMin;
            }
            if (xCoord > m_xCoordMax)
            {
                xCoord = m_xCoordMax;
            }
            if (yCoord < m_yCoordMin)
            {
                yCoord = m_yCoordMin;
            }
            if (yCoord > m_yCoordMax)
            {
                yCoord = m_yCoordMax;
            }
        }

        /// <summary>
        /// スクロールバーの値の更新
        /// </summary>
        private void UpdateScrollBar()
        {
            // The origin has already been clamped by the caller. Setting Value raises ValueChanged
            // but not Scroll, so the scroll handlers are not re-entered.
            m_horizScrollBar.Value = m_horizOrg;
            m_vertScrollBar.Value = m_vertOrg;
            UpdateLabelPosition();
        }

        /// <summary>
        /// 表示されているスケールラベル左上座標の更新
        /// </summary>
        private void UpdateLabelPosition()
        {
            Rectangle pictRect = new Rectangle();
            GetPictureSize(ref pictRect);

            // 横軸:最小値,1/4,中央,3/4,最大値
            ((Label)m_panelHscale.Controls["labelHscaleMin"]).Left = 0 - m_horizOrg;
            Label labelHscale1q = (Label)m_panelHscale.Controls["labelHscale1q"];
            labelHscale1q.Left = pictRect.Width / 4 - (labelHscale1q.Width / 2) + 4 - m_horizOrg;
            Label labelHscaleMid = (Label)m_panelHscale.Controls["labelHscaleMid"];
            labelHscaleMid.Left = 2 * pictRect.Width / 4 - (labelHscaleMid.Width / 2) - m_horizOrg;
            Label labelHscale3q = (Label)m_panelHscale.Controls["labelHscale3q"];
            labelHscale3q.Left = 3 * pictRect.Width / 4 - (labelHscale3q.Width / 2) - 4 - m_horizOrg;
            Label labelHscaleMax = (Label)m_panelHscale.Controls["labelHscaleMax"];
            labelHscaleMax.Left = pictRect.Width - labelHscaleMax.Width - m_horizOrg;

            // 縦軸:最大値,中央,最小値
            ((Label)m_panelVscale.Controls["labelVscaleMax"]).Top = 0 - m_vertOrg;
            Label labelVscaleMid = (Label)m_panelVscale.Controls["labelVscaleMid"];
            labelVscaleMid.Top = pictRect.Height / 2 - (labelVscaleMid.Height / 2) - m_vertOrg;
            Label labelVscaleMin = (Label)m_panelVscale.Controls["labelVscaleMin"];
            labelVscaleMin.Top = pictRect.Height - labelVscaleMin.Height - m_vertOrg;
        }
    }
}
