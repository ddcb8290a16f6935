/*
 * Draws a stroke-based waveform into a large off-screen bitmap, shows a scrolled window of it in a
 * PictureBox, and lets the user drag stroke points or insert new ones with the mouse. Initialize
 * wires the controls and buffers, and then SetMagnify sizes the visible area and scroll ranges and
 * calls DrawGraph. DrawGraph renders the scale, the waveform and orange point markers from data
 * fetched through the dialog-control interface. Mouse move detects markers by pixel colour, mouse
 * down picks a target stroke, saves a snapshot of the bitmap and computes drag limits, and each
 * later move redraws dashed rubber-band lines over the restored snapshot. Mouse up reports the
 * move or insertion back to the dialog control. Every position passes through the scroll origin
 * and the graph rectangle, and ConvertCoordToValue maps pixels to waveform values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    using Exception = System.Exception;

    /// <summary>Definition class of waveform draw area</summary>
    public class MakeWaveformCanvas
    {
/*******************************************************************************

 private definition

*******************************************************************************/
        /// <summary>Dialog control identification number</summary>
        private IMakeWaveformPtDlgCtrl m_ptDlgCtrl;

        /// <summary>Fixed value for digital output range</summary>
        private readonly int DIGITAL_MIN = MakeWaveformCommon.WF_DIGITAL_MIN;

        /// <summary>Fixed value for digital output range</summary>
        private readonly int DIGITAL_MAX = MakeWaveformCommon.WF_DIGITAL_MAX;

        /// <summary>Canvas size of graph draw area (width)</summary>
        private readonly int GRAPH_CANVAS_WIDTH = 860;

        /// <summary>Canvas size of graph draw area (height)</summary>
        private readonly int GRAPH_CANVAS_HEIGHT = 250;

        /// <summary>Waveform highlight number</summary>
        private int m_highlightNo = -1;

        /// <summary>PictureBox of waveform draw area</summary>
        private PictureBox m_pictBox=null;

        /// <summary>Grab state</summary>
        private bool m_onPoint;

        /// <summary>Drop state</summary>
        private bool m_nowDragged;

        /// <summary>Left drag point</summary>
        private Point m_leftPoint;

        /// <summary>Right drag point</summary>
        private Point m_rightPoint;

        /// <summary>Bitmap of waveform draw area</summary>
        private Bitmap m_graphBitmap=null;

        /// <summary>Bitmap of waveform draw area saved at the time of drag start</summary>
        private Bitmap m_graphWhenDragStart=null;

        /// <summary>GDI definition</summary>
        private Bitmap m_graphPictBox=null;

        /// <summary>Graph definition</summary>
        private Graphics m_drawToGraph=null;

        /// <summary>Graph definition</summary>
        private Graphics m_drawToDragStart=null;

        /// <summary>Graph definition</summary>
        private Graphics m_drawToPictBox=null;

        /// <summary>Control number</summary>
        private int m_targetNo;

        /// <summary>X minimum value</summary>
        private int m_xCoordMin;

        /// <summary>Y minimum value</summary>
        private int m_yCoordMin;

        /// <summary>X maximum value</summary>
        private int m_xCoordMax;

        /// <summary>Y maximum value</summary>
        private int m_yCoordMax;

        /// <summary>Horizontal expansion rate</summary>
        private int m_magnifyH;

        /// <summary>Vertical expansion rate</summary>
        private int m_magnifyV;

        /// <summary>Horizontal offset</summary>
        private int m_horizOrg;

        /// <summary>Vertical offset</summary>
        private int m_vertOrg;

        /// <summary>Width when not enlarged</summary>
        private int m_widthNoMagnify;

        /// <summary>Height when not enlarged</summary>
        private int m_heightNoMagnify;

        /// <summary>Graph rectangle</summary>
        private Rectangle m_graphRect;

        /// <summary>Horizontal scroll bar</summary>
        private HScrollBar m_horizScrollBar;

        /// <summary>Vertical scroll bar</summary>
        private VScrollBar m_vertScrollBar;

        /// <summary>Horizontal scale panel</summary>
        private Panel m_panelHscale;

        /// <summary>Vertical scale panel</summary>
        private Panel m_panelVscale;

        /// <summary>Graph display enable flag</summary>
        private bool m_graphEnable = true;

        /// <summary>Control immediately before click</summary>
        private Control m_activeControl = null;

/*******************************************************************************

 public definition

*******************************************************************************/
        /// <summary>Constructor</summary>
        /// <remarks>Do not use this method.</remarks>
        public MakeWaveformCanvas()
        {
        }

        /// <summary>Constructor</summary>
        /// <param name="ptDlgCtrl">Dialog control identification number</param>
        public MakeWaveformCanvas(IMakeWaveformPtDlgCtrl ptDlgCtrl)
        {
            // Only this constructor sets the dialog-control interface, which DrawGraph, the
            // coordinate conversions and every mouse handler call through, so it must be set
            // before any of them runs.
            m_ptDlgCtrl = ptDlgCtrl;
        }

        /// <summary>Initialize</summary>
        /// <param name="pictBox">PictureBox of waveform draw area</param>
        /// <param name="hScrollBar">Horizontal scroll bar</param>
        /// <param name="vScrollBar">Vertical scroll bar</param>
        /// <param name="panelHscale">Horizontal scale panel</param>
        /// <param name="panelVscale">Vertical scale panel</param>
        /// <param name="graphEnable">Graph display enable flag</param>
        public void Initialize(PictureBox pictBox, HScrollBar hScrollBar, VScrollBar vScrollBar
                               , Panel panelHscale, Panel panelVscale, Boolean graphEnable)
        {
            // Must run before any other member. The enable flag is stored first because it decides
            // which handlers are attached: MouseMove and MouseWheel are always attached, while
            // press, release, enter and leave are attached only for an enabled graph and are later
            // toggled by SetPictBoxEvent.
            m_graphEnable = graphEnable;

            m_pictBox = pictBox;
            pictBox.MouseMove += new MouseEventHandler(canvasMouseMove);
            if (m_graphEnable)
            {
                pictBox.MouseDown += new MouseEventHandler(canvasMouseDown);
                pictBox.MouseUp += new MouseEventHandler(canvasMouseUp);
                pictBox.MouseEnter += new EventHandler(canvasEnter);
                pictBox.MouseLeave += new EventHandler(canvasLeave);
            }
            pictBox.MouseWheel += new MouseEventHandler(canvasMouseWheel);

            // The backing bitmap and the drag snapshot are ten times the fixed canvas in each
            // direction (8600 by 2500 pixels), so the magnified picture is drawn whole and the
            // scroll origin only selects which part is copied to the screen.
            m_graphBitmap = new Bitmap(GRAPH_CANVAS_WIDTH * 10, GRAPH_CANVAS_HEIGHT * 10
                                        , System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_drawToGraph = Graphics.FromImage(m_graphBitmap);
            m_graphWhenDragStart = new Bitmap(GRAPH_CANVAS_WIDTH * 10, GRAPH_CANVAS_HEIGHT * 10
                                        , System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_drawToDragStart = Graphics.FromImage(m_graphWhenDragStart);

            // Only this canvas-sized bitmap is shown in the PictureBox; UpdatePictureBox copies
            // the visible window of the backing bitmap into it.
            m_graphPictBox = new Bitmap(GRAPH_CANVAS_WIDTH, GRAPH_CANVAS_HEIGHT
                                        , System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_drawToPictBox = Graphics.FromImage(m_graphPictBox);
            pictBox.Image = m_graphPictBox;
            // The unmagnified size is captured before SetMagnify shrinks the box, and all later
            // picture, scroll and clamp arithmetic is based on it.
            m_widthNoMagnify = pictBox.Width;
            m_heightNoMagnify = pictBox.Height;

            m_graphRect = new Rectangle();
            // The magnify fields are still zero here, so this rectangle is provisional; the
            // SetMagnify call below recomputes it with factor 1.
            GetGraphSize(ref m_graphRect);

            m_horizScrollBar = hScrollBar;
            m_vertScrollBar = vScrollBar;
            m_panelHscale = panelHscale;
            m_panelVscale = panelVscale;
            m_horizOrg = 0;
            m_vertOrg = 0;

            // SetMagnify needs the scroll bars and scale panels stored above, because it sets
            // their ranges and label positions and then draws the graph.
            SetMagnify(1, 1);

            // Scroll handlers are attached last, after the first SetMagnify has set the ranges and
            // the origin.
            m_horizScrollBar.Scroll += new ScrollEventHandler(horizScrollBar_Scroll);
            m_vertScrollBar.Scroll += new ScrollEventHandler(vertScrollBar_Scroll);
        }

        /// <summary>Set expansion rate</summary>
        /// <param name="magnifyH">Horizontal expansion rate</param>
        /// <param name="magnifyV">Vertical expansion rate</param>
        public void SetMagnify(int magnifyH, int magnifyV)
        {
            // Example with an 860 by 250 box and factors 2 and 1: the box height becomes 234, the
            // horizontal bar shows, the picture is 1720 by 234, the graph rectangle is
            // 5,5,1705,220, and the horizontal bar gets Maximum 1720 and LargeChange 860.
            m_magnifyH = magnifyH;
            m_magnifyV = magnifyV;

            // A horizontal magnification takes 16 pixels of height from the box and a vertical one
            // takes 16 pixels of width; GetPictureSize and CorrectScrollPos subtract the same 16
            // pixels.
            if (1 < m_magnifyH)
            {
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

            // The graph rectangle is refreshed after the box resize, so that DrawGraph and the
            // coordinate conversions use the new size.
            GetGraphSize(ref m_graphRect);

            // WinForms lets a user scroll up to Maximum - LargeChange + 1, one pixel past the last
            // full view (861 in the example above), so the scroll handlers clamp the origin
            // through CorrectScrollPos.
            m_horizScrollBar.Minimum = 0;
            m_horizScrollBar.Maximum = m_widthNoMagnify * m_magnifyH;
            m_horizScrollBar.LargeChange = m_widthNoMagnify;
            m_vertScrollBar.Minimum = 0;
            m_vertScrollBar.Maximum = m_heightNoMagnify * m_magnifyV;
            m_vertScrollBar.LargeChange = m_heightNoMagnify;

            // The origin is clamped before it is written to the bars, because a Value outside
            // Minimum..Maximum throws. After zooming back to factor 1, the clamp brings the origin
            // back to 0.
            CorrectScrollPos();
            UpdateScrollBar();

            DrawGraph();    // Graph draw
        }

        /// <summary>Resource release</summary>
        public void ReleaseResource()
        {
            // PictureBox image release
            if ((m_pictBox != null) && (m_pictBox.Image != null))
            {
                // The shown image is the same bitmap as m_graphPictBox, so it is detached from the
                // box here before that field is handled below.
                m_pictBox.Image.Dispose();
                m_pictBox.Image = null;
            }

            // Graph release
            if (m_drawToGraph != null)
            {
                // Graphics objects are disposed before the bitmaps they draw on.
                m_drawToGraph.Dispose();
                m_drawToGraph = null;
            }

            // Zoom point drag start time graph release
            if (m_drawToDragStart != null)
            {
                m_drawToDragStart.Dispose();
                m_drawToDragStart = null;
            }

            // Graph for PictureBox release
            if (m_drawToPictBox != null)
            {
                m_drawToPictBox.Dispose();
                m_drawToPictBox = null;
            }

            // Bitmap of waveform draw area release
            if (m_graphBitmap != null)
            {
                m_graphBitmap.Dispose();
                m_graphBitmap = null;
            }

            // Bitmap of waveform draw area when drag is started release
            if (m_graphWhenDragStart != null)
            {
                m_graphWhenDragStart.Dispose();
                m_graphWhenDragStart = null;
            }

            // GDI for PictureBox release
            if (m_graphPictBox != null)
            {
                m_graphPictBox.Dispose();
                m_graphPictBox = null;
            }

            // After this call the instance holds no controls, buffers or dialog interface.
            m_ptDlgCtrl = null;
            m_pictBox = null;
            m_graphBitmap = null;
            m_graphWhenDragStart = null;
            m_drawToPictBox = null;
            m_horizScrollBar = null;
            m_vertScrollBar = null;
            m_panelHscale = null;
            m_panelVscale = null;
            m_activeControl = null;
        }
/*******************************************************************************

 method group (private)

*******************************************************************************/
        /// <summary>Waveform drawing</summary>
        /// <param name="compressedGraphPointAry">Waveform reduced drawing data</param>
        /// <param name="graphArea">Graph area</param>
        /// <param name="drawToBitmap">Drawing boundary</param>
        public void CreateWaveGraphData(List<Point> compressedGraphPointAry, Rectangle graphArea, Graphics drawToBitmap)
        {
            // Renders the given points into any Graphics at base 0,0 from its arguments alone,
            // with no instance state. The area is cleared white, then the scale and the waveform
            // are drawn in that order, so the curve lies over the scale.
            MakeWaveformGraphRender redrawnGraph = new MakeWaveformGraphRender();

            redrawnGraph.SetSize(graphArea.Width, graphArea.Height);
            redrawnGraph.SetBasePoint(0, 0);                    // Graph base point
            redrawnGraph.SetStrokeBase(0d);                     // Stroke frame
            drawToBitmap.FillRectangle(Brushes.White, graphArea);
            redrawnGraph.DrawScale(drawToBitmap);               // Scale draw
            redrawnGraph.SetGraphPointAry(compressedGraphPointAry);
            redrawnGraph.DrawPositionGraph(drawToBitmap);       // Waveform draw
        }

        /// <summary>Set highlight</summary>
        /// <param name="no">Highlight number</param>
        public void SetHighlight(int no)
        {
            // Any value other than -1 asks DrawGraph for a highlight. The number is 1-based: value
            // n spans the markers at list indexes n-1 and n.
            m_highlightNo = no;     // -1 delete highlight number
            DrawGraph();
        }

        /// <summary>Graph drawing</summary>
        public void DrawGraph()
        {
            // Redraws the whole backing bitmap from the dialog's current waveform data, then
            // pushes the visible window to the screen. The graph rectangle is reported to the
            // dialog control first, so the compressed points and stroke markers fetched below are
            // scaled to that same rectangle.
            MakeWaveformCommon.WaveInfEx stWaveData = m_ptDlgCtrl.GetWaveData();     // Definition of all waveform information structures
            Rectangle pictRect = new Rectangle();

            GetPictureSize(ref pictRect);
            m_ptDlgCtrl.SetGraphSize(m_graphRect);

            // A disabled graph is filled with the mask brush instead of white; the scale, waveform
            // and markers are still drawn over it.
            if (m_graphEnable)
            {
                // Draw picture box to white
                m_drawToGraph.FillRectangle(Brushes.White, pictRect);
            }
            else
            {
                // Draw picture box to mask
                m_drawToGraph.FillRectangle(MakeWaveformCommon.GRAPH_MASK_BRUSH, pictRect);
            }

            // Graph class instance creation
            MakeWaveformGraphRender renderedGraph = new MakeWaveformGraphRender();
            // The renderer works in graph-rectangle space offset by this base point, which is
            // where the 5-pixel margins from GetPictureSize2GraphSize take effect.
            renderedGraph.SetSize(m_graphRect.Width, m_graphRect.Height);
            Point graphBasePoint = new Point();
            graphBasePoint.X = m_graphRect.X;
            graphBasePoint.Y = m_graphRect.Y;
            renderedGraph.SetBasePoint(graphBasePoint);     // Graph base point
            renderedGraph.SetStrokeBase(0d);                // Stroke frame

            // Highlight setting
            if (-1 != m_highlightNo)
            {
                List<Point> wfMarkPoints1 = new List<Point>();
                m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref wfMarkPoints1);
                Rectangle rect1 = new Rectangle();
                // Example: highlight 3 with five markers gives i1 = 2 and a rectangle from marker
                // 2 to marker 3 in X, with only X and Width set. A number past the last pair of
                // markers unsets the highlight.
                int i1 = m_highlightNo - 1;
                if (i1 + 1 < wfMarkPoints1.Count)
                {
                    rect1.X = wfMarkPoints1[i1].X;
                    rect1.Y = 0;
                    rect1.Width = wfMarkPoints1[i1 + 1].X - wfMarkPoints1[i1].X;
                    rect1.Height = 0;
                    renderedGraph.SetHighlight(rect1);
                }
                else
                {
                    renderedGraph.UnsetHighlight();
                }
            }

            // ScaleDraw
            renderedGraph.DrawScale(m_drawToGraph);     // グラフ描画枠・スケールタイトルを描画する

            // WaveformDraw
            List<Point> graphPointAry = new List<Point>();
            // The points arrive already compressed to the graph rectangle and are drawn without
            // further scaling.
            m_ptDlgCtrl.GetCompressedGraphPointData(stWaveData, m_graphRect, ref graphPointAry);
            renderedGraph.SetGraphPointAry(graphPointAry);
            renderedGraph.DrawPositionGraph(m_drawToGraph);     // グラフ描画処理

            // Stroke Point Draw
            List<Point> wfMarkPoints = new List<Point>();
            m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref wfMarkPoints);
            // Markers use exactly RGB 255,125,0 because canvasMouseMove finds points by reading
            // this colour from the shown image. The 24-bit bitmaps keep the value exact, so any
            // other drawing in this colour would also count as a point.
            SolidBrush orange = new SolidBrush(Color.FromArgb(255, 125, 0));
            // Index 0 gets no marker, so it can't be grabbed. Each marker is a 5 by 5 square
            // centred on its point (offset -2), the same plus-or-minus 2 pixel box that
            // canvasMouseDown tests for a hit.
            for (int i = 1; i < wfMarkPoints.Count; i++)
            {
                m_drawToGraph.FillRectangle(orange, ((Point)wfMarkPoints[i]).X - 2 + m_graphRect.X,
                                                       ((Point)wfMarkPoints[i]).Y - 2 + m_graphRect.Y, 5, 5);
            }

            // Copied to the screen last, after all drawing into the backing bitmap is done.
            UpdatePictureBox();
        }

        /// <summary>Get the picture range</summary>
        /// <param name="pictRect">Rectangle of picture range</param>
        public void GetPictureSize(ref Rectangle pictRect)
        {
            // Gives the full magnified picture in bitmap pixels, minus 16 pixels on the axis
            // opposite each magnified one. Example: width 860, height 250 and factors 1 and 2 give
            // 844 by 500.
            pictRect.X = 0;
            pictRect.Y = 0;
            pictRect.Width = m_widthNoMagnify * m_magnifyH;
            pictRect.Height = m_heightNoMagnify * m_magnifyV;

            if (1 < m_magnifyH)
            {
                pictRect.Height -= 16;
            }
            if (1 < m_magnifyV)
            {
                pictRect.Width -= 16;
            }
        }

        /// <summary>Convert picture range to graph range</summary>
        /// <param name="pictRect">Rectangle of picture range</param>
        /// <param name="graphRect">Rectangle of graph range</param>
        public void GetPictureSize2GraphSize(Rectangle pictRect, ref Rectangle graphRect)
        {
            // Insets the graph by 5 pixels at left and top, 10 at right and 9 at bottom; a picture
            // of 860 by 250 becomes 5,5,845,236.
            graphRect.X = pictRect.X + 5;
            graphRect.Y = pictRect.Y + 5;
            graphRect.Width = pictRect.Width - 15;
            graphRect.Height = pictRect.Height - 14;
        }

/*******************************************************************************

 Common control event

*******************************************************************************/
        /// <summary>Mouse enter event</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasEnter(object sender, EventArgs e)
        {
            // Takes the PictureBox's grandparent to be the Form. The control that was active on
            // entry is kept, so canvasLeave can hand focus back after the box takes it.
            Form dlg = (Form)m_pictBox.Parent.Parent;
            m_activeControl = dlg.ActiveControl;
            m_pictBox.Focus();
        }

        /// <summary>Mouse leave event</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasLeave(object sender, EventArgs e)
        {
            // Returns focus to the control saved by canvasEnter.
            Form dlg = (Form)m_pictBox.Parent.Parent;
            dlg.ActiveControl = m_activeControl;
        }

        /// <summary>Mouse Wheel event</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasMouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel scrolls only vertically, upward for a positive delta; the origin is
            // clamped before it is written to the bar.
            m_vertOrg -= e.Delta / 5;    // 120 / 5 = 24
            CorrectScrollPos();
            UpdateScrollBar();
            // During a drag, the snapshot from mouse down is copied into the newly visible window
            // of the backing bitmap, at the same position, so that area shows the drag-start
            // image.
            if (m_nowDragged)
            {
                Rectangle pictRect = new Rectangle();
                pictRect.X = m_horizOrg;
                pictRect.Y = m_vertOrg;
                pictRect.Width = m_pictBox.Width;
                pictRect.Height = m_pictBox.Height;
                m_drawToGraph.DrawImage(m_graphWhenDragStart, m_horizOrg, m_vertOrg, pictRect, GraphicsUnit.Pixel);
            }
            UpdatePictureBox();
        }

        /// <summary>SCroll event</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void horizScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar's new value becomes the origin directly and is then clamped; the bar itself
            // is not written back.
            m_horizOrg = e.NewValue;
            CorrectScrollPos();
            UpdatePictureBox();
            UpdateLabelPosition();
        }

        /// <summary>SCroll event</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void vertScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            m_vertOrg = e.NewValue;
            CorrectScrollPos();
            UpdatePictureBox();
            UpdateLabelPosition();
        }

        /// <summary>Update picture box</summary>
        private void UpdatePictureBox()
        {
            // Drawing to picture box
            Rectangle pictRect = new Rectangle();
            // The source window starts at the scroll origin in the backing bitmap and is as large
            // as the box; it lands at 0,0 in the shown bitmap, and Refresh repaints the box with
            // it.
            pictRect.X = m_horizOrg;
            pictRect.Y = m_vertOrg;
            pictRect.Width = m_pictBox.Width;
            pictRect.Height = m_pictBox.Height;
            m_drawToPictBox.DrawImage(m_graphBitmap, 0, 0, pictRect, GraphicsUnit.Pixel);
            m_pictBox.Refresh();
        }

        /// <summary>Mouse move</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasMouseMove(object sender, MouseEventArgs e)
        {
            // Cursor position in backing-bitmap pixels: box coordinates plus the scroll origin.
            int xGCoord = m_horizOrg + e.X;
            int yGCoord = m_vertOrg + e.Y;

            // Drag
            if (m_nowDragged)
            {
                // Correct the autoscroll
                Boolean update = false;
                // While dragging, coordinates can lie outside the box, and the origin moves by the
                // overshoot: e.X = -10 scrolls 10 pixels left, and e.X = width + 5 scrolls 5
                // pixels right. The clamp then keeps the origin in range.
                if (0 > e.X)
                {
                    m_horizOrg += e.X;
                    update = true;
                }
                if (m_pictBox.Width <= e.X)
                {
                    m_horizOrg += e.X - m_pictBox.Width;
                    update = true;
                }
                if (0 > e.Y)
                {
                    m_vertOrg += e.Y;
                    update = true;
                }
                if (m_pictBox.Height <= e.Y)
                {
                    m_vertOrg += e.Y - m_pictBox.Height;
                    update = true;
                }
                if (update)
                {
                    CorrectScrollPos();
                    UpdatePictureBox();
                    UpdateScrollBar();
                }

                // The cursor is clamped to the limits canvasMouseDown computed, so the rubber band
                // stays within the neighbouring points and the value range.
                CorrectMouseCoord(ref xGCoord, ref yGCoord);

                // Only the visible window is restored from the snapshot, which erases the previous
                // rubber band there before the new lines are drawn.
                Rectangle pictRect = new Rectangle();
                pictRect.X = m_horizOrg;
                pictRect.Y = m_vertOrg;
                pictRect.Width = m_pictBox.Width;
                pictRect.Height = m_pictBox.Height;

                // On a drawing failure the Graphics is disposed, two garbage collections run
                // around a wait for finalizers, and a new Graphics is made on the same bitmap
                // before the next try. After three failed tries the loop ends and the lines are
                // drawn regardless.
                for (int i = 0; i < 3; i++)    // Retry up to 3 times
                {
                    try
                    {
                        m_drawToGraph.DrawImage(m_graphWhenDragStart, m_horizOrg, m_vertOrg, pictRect, GraphicsUnit.Pixel);
                    }
                    catch (Exception)
                    {
                        m_drawToGraph.Dispose();
                        m_drawToGraph = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();
                        m_drawToGraph = Graphics.FromImage(m_graphBitmap);
                        continue;
                    }
                    break;
                }
                // Two dashed red lines join the left anchor, the cursor and the right anchor,
                // previewing the resulting segments; for an end point both anchors are the point
                // itself.
                Pen blackRedDash = new Pen(Color.Red);
                blackRedDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                m_drawToGraph.DrawLine(blackRedDash, m_leftPoint.X, m_leftPoint.Y, xGCoord, yGCoord);
                m_drawToGraph.DrawLine(blackRedDash, xGCoord, yGCoord, m_rightPoint.X, m_rightPoint.Y);

                UpdatePictureBox();
            }
            else
            {
                // Color picking Mouse pointer to Cross
                Color color = ((Bitmap)m_pictBox.Image).GetPixel(e.X, e.Y);
                // Outside a drag, the pixel under the cursor in the shown image decides whether a
                // point is grabbed. Only the exact marker colour from DrawGraph sets m_onPoint,
                // which canvasMouseDown then uses to choose between moving a point and inserting
                // one.
                if((color.R == 255) && (color.G == 125) && (color.B == 0))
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

            // Mouse coordinate conversion
            int xPos=0;
            // Runs in every state, so the dialog's term parameters follow the cursor as a waveform
            // position and value, together with the current target number.
            int yPos=0;
            ConvertCoordToValue(xGCoord - m_graphRect.X, yGCoord - m_graphRect.Y, ref xPos, ref yPos);
            m_ptDlgCtrl.StoreTermParam(xPos, yPos, m_targetNo);
        }

        /// <summary>Correct the position scroll bar and mouse coordinate</summary>
        private void CorrectScrollPos()
        {
            // Keeps the window inside the picture: picture width 1720 and box width 860 allow
            // origins 0 to 860, so 900 is pulled back to 860. The 16 pixels follow the same rule
            // as GetPictureSize, so a box narrowed for a vertical bar still ends at the picture
            // edge.
            if (0 > m_horizOrg)
            {
                m_horizOrg = 0;
            }
            int maxH = m_magnifyH * m_widthNoMagnify;
            if (1 < m_magnifyV)
            {
                maxH -= 16;
            }
            if ((m_horizOrg + m_pictBox.Width) > maxH)
            {
                m_horizOrg = maxH - m_pictBox.Width;
            }

            if (0 > m_vertOrg)
            {
                m_vertOrg = 0;
            }
            int maxV = m_magnifyV * m_heightNoMagnify;
            if(1 < m_magnifyH)
            {
                maxV -= 16;
            }
            if ((m_vertOrg + m_pictBox.Height) > maxV)
            {
                m_vertOrg = maxV - m_pictBox.Height;
            }
        }

        /// <summary>Mouse down</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasMouseDown(object sender, MouseEventArgs e)
        {
            // If everything is ignored, discard it when dragging
            if (m_nowDragged)
            {
                // Presses during a drag, such as a second button, are ignored, so the drag state
                // and limits stay as set.
                return;
            }

            int xGCoord = m_horizOrg + e.X;     // Mouse position is considered to be GDI origin
            int yGCoord = m_vertOrg + e.Y;

            // With m_onPoint, the target is the first marker whose plus-or-minus 2 pixel box holds
            // the cursor. Otherwise it is the first marker to the right of the cursor, so a new
            // point goes into the segment that ends there. If nothing matches, i ends at the last
            // index.
            m_targetNo = -1;
            MakeWaveformCommon.WaveInfEx stWaveData = m_ptDlgCtrl.GetWaveData(); // Definition of all waveform information structures
            List<Point> wfMarkPoints = new List<Point>();

            m_ptDlgCtrl.GetStWaveStrokeDataOnGraph(m_graphRect, ref wfMarkPoints);

            Point xyGCoord = new Point();   // Coordinate taken off the graph from the position of the mouse cursor
            // Converted to graph-rectangle space, the space in which GetStWaveStrokeDataOnGraph
            // returns the markers.
            xyGCoord.X = xGCoord - m_graphRect.X;
            xyGCoord.Y = yGCoord - m_graphRect.Y;

            int i = 0;
            for (int pointNo = 1; pointNo < wfMarkPoints.Count; pointNo++)
            {
                i = pointNo;
                if (m_onPoint)
                {
                    if ((wfMarkPoints[pointNo].X - 2 <= xyGCoord.X) && (wfMarkPoints[pointNo].X + 2 >= xyGCoord.X)
                    && (wfMarkPoints[pointNo].Y - 2 <= xyGCoord.Y) && (wfMarkPoints[pointNo].Y + 2 >= xyGCoord.Y))
                    {
                        break;
                    }
                }
                else
                {
                    if (wfMarkPoints[pointNo].X > xyGCoord.X)
                    {
                        break;
                    }
                }
            }
            // This index is kept for the whole drag; it indexes strokePositionAry below and is
            // passed to StoreTermParam and MoveTerm.
            m_targetNo = i;

            // Drag area setting
            if (m_onPoint)
            {
                // Anchors are stored in backing-bitmap pixels. An interior point is anchored to
                // both neighbours, while the first and last grabbable points (indexes 1 and
                // Count-1) are anchored to themselves. An insertion is anchored to the two ends of
                // its segment.
                if ((1 == i) || (i == wfMarkPoints.Count - 1))
                {
                    m_leftPoint.X = wfMarkPoints[i].X + m_graphRect.X;
                    m_leftPoint.Y = wfMarkPoints[i].Y + m_graphRect.Y;
                    m_rightPoint.X = wfMarkPoints[i].X + m_graphRect.X;
                    m_rightPoint.Y = wfMarkPoints[i].Y + m_graphRect.Y;
                }
                else
                {
                    m_leftPoint.X = wfMarkPoints[i - 1].X + m_graphRect.X;
                    m_leftPoint.Y = wfMarkPoints[i - 1].Y + m_graphRect.Y;
                    m_rightPoint.X = wfMarkPoints[i + 1].X + m_graphRect.X;
                    m_rightPoint.Y = wfMarkPoints[i + 1].Y + m_graphRect.Y;
                }
            }
            else
            {
                m_leftPoint.X = wfMarkPoints[i - 1].X + m_graphRect.X;
                m_leftPoint.Y = wfMarkPoints[i - 1].Y + m_graphRect.Y;
                m_rightPoint.X = wfMarkPoints[i].X + m_graphRect.X;
                m_rightPoint.Y = wfMarkPoints[i].Y + m_graphRect.Y;
            }

            // Left Click
            if (MouseButtons.Left == e.Button)
            {
                // A drag starts only on a left press, and the whole current bitmap is saved first
                // so that moves and the release can restore it; the retry loop works as in
                // canvasMouseMove.
                m_nowDragged = true;
                for (int i2 = 0; i2 < 3; i2++)    // Retry up to 3 times
                {
                    try
                    {
                        m_drawToDragStart.DrawImage(m_graphBitmap, 0, 0);
                    }
                    catch (Exception)
                    {
                        m_drawToDragStart.Dispose();
                        m_drawToDragStart = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();
                        m_drawToDragStart = Graphics.FromImage(m_graphWhenDragStart);
                        continue;
                    }
                    break;
                }

                int xPos;
                int yPos;
                int xCoord;
                int yCoord;
                int xCrdTemp;
                xPos = 0;
                yPos = 0;
                xCoord = 0;
                yCoord = 0;
                xCrdTemp = 0;

                if (m_onPoint)
                {
                    if ((1 == i) || (i == wfMarkPoints.Count - 1))
                    {
                        // For the first or last point, the X range is built from its own marker
                        // and its own xPos: it starts one pixel right of the marker and ends one
                        // pixel before the first pixel whose position exceeds xPos, leaving only
                        // the pixels next to the marker.
                        xCoord = wfMarkPoints[m_targetNo].X;
                        m_xCoordMin = xCoord + m_graphRect.X + 1;
                        for (; xCoord <= m_graphBitmap.Width; xCoord++)
                        {
                            ConvertCoordToValue(xCoord, 0, ref xCrdTemp, ref yPos);
                            if (xCrdTemp > stWaveData.strokePositionAry[m_targetNo].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMax = xCoord + m_graphRect.X - 1;
                    }
                    else
                    {
                        // For an interior point, the scan goes right from the previous marker to
                        // the first pixel past the previous stroke's xPos (minimum), then left
                        // from the next marker to the first pixel below the next stroke's xPos
                        // (maximum). This keeps the point strictly between its neighbours.
                        xCoord = wfMarkPoints[m_targetNo - 1].X;
                        for (; xCoord <= m_graphBitmap.Width; xCoord++)
                        {
                            ConvertCoordToValue(xCoord, 0, ref xCrdTemp, ref yPos);
                            if (xCrdTemp > stWaveData.strokePositionAry[m_targetNo - 1].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMin = xCoord + m_graphRect.X;

                        xCoord = wfMarkPoints[m_targetNo + 1].X;
                        for (; xCoord >= 0; xCoord--)
                        {
                            ConvertCoordToValue(xCoord, 0, ref xCrdTemp, ref yPos);
                            if (xCrdTemp < stWaveData.strokePositionAry[m_targetNo + 1].xPos)
                            {
                                break;
                            }
                        }
                        m_xCoordMax = xCoord + m_graphRect.X;
                    }
                }
                else
                {
                    // An insertion uses the same two scans with the segment's ends, markers i-1
                    // and i, so the new point falls strictly inside that segment.
                    xCoord = wfMarkPoints[m_targetNo - 1].X;
                    for (; xCoord <= m_graphBitmap.Width; xCoord++)
                    {
                        ConvertCoordToValue(xCoord, 0, ref xCrdTemp, ref yPos);
                        if (xCrdTemp > stWaveData.strokePositionAry[m_targetNo - 1].xPos)
                        {
                            break;
                        }
                    }
                    m_xCoordMin = xCoord + m_graphRect.X;

                    xCoord = wfMarkPoints[m_targetNo].X;
                    for (; xCoord >= 0; xCoord--)
                    {
                        ConvertCoordToValue(xCoord, 0, ref xCrdTemp, ref yPos);
                        if (xCrdTemp < stWaveData.strokePositionAry[m_targetNo].xPos)
                        {
                            break;
                        }
                    }
                    m_xCoordMax = xCoord + m_graphRect.X;
                }

                // Y is locked to the marker's own height when the grabbed stroke, or the one after
                // it, has pattern id 5 or 6; this check applies only to moving a point.
                Boolean fixedPoint = false;
                if (m_onPoint)
                {
                    if ((5 == stWaveData.strokePositionAry[m_targetNo].wavePtnId)
                     || (6 == stWaveData.strokePositionAry[m_targetNo].wavePtnId))
                    {
                        fixedPoint = true;
                    }
                    // The following stroke is checked only when one exists.
                    if (m_targetNo < (stWaveData.strokePositionAry.Count - 1))
                    {
                        if ((5 == stWaveData.strokePositionAry[m_targetNo + 1].wavePtnId)
                         || (6 == stWaveData.strokePositionAry[m_targetNo + 1].wavePtnId))
                        {
                            fixedPoint = true;
                        }
                    }
                }

                if (fixedPoint)
                {
                    m_yCoordMin = wfMarkPoints[i].Y + m_graphRect.Y;
                    m_yCoordMax = wfMarkPoints[i].Y + m_graphRect.Y;
                }
                else
                {
                    // Otherwise Y may span from the pixel of DIGITAL_MAX at the top down to the
                    // pixel of 0 for range number 1, or of DIGITAL_MIN for other ranges, so the
                    // dragged value stays in the digital output range.
                    ConvertValueToCoord(0, DIGITAL_MAX, ref xPos, ref yCoord);
                    m_yCoordMin = yCoord + m_graphRect.Y;

                    if (1 == stWaveData.wavePtnInfo.digitalValueRangeNo)
                    {
                        ConvertValueToCoord(0, 0, ref xPos, ref yPos);
                    }
                    else
                    {
                        ConvertValueToCoord(0, DIGITAL_MIN, ref xPos, ref yPos);
                    }
                    m_yCoordMax = yPos + m_graphRect.Y;
                }
            }

            // Mouse coordinate conversion
            int ptXPos = 0;
            int ptYPos = 0;
            // The press position is reported for both buttons; the drag limits above are not
            // applied to it.
            ConvertCoordToValue(xGCoord - m_graphRect.X, yGCoord - m_graphRect.Y, ref ptXPos, ref ptYPos);
            m_ptDlgCtrl.StoreTermParam(ptXPos, ptYPos, m_targetNo);

            // Right Click
            if (MouseButtons.Right == e.Button)
            {
                // Right-click menu (general context menu)
                if (m_onPoint)
                {
                    // The menu depends on m_onPoint from the last mouse move: a point menu over a
                    // marker, otherwise the general one.
                    m_ptDlgCtrl.ShowContextMenuOnTerm(m_pictBox, e.X, e.Y);
                }
                else
                {
                    m_ptDlgCtrl.ShowContextMenuNoTerm(m_pictBox, e.X, e.Y);
                }
            }
        }

        /// <summary>Mouse up</summary>
        /// <param name="sender">The control that had the event</param>
        /// <param name="e">Event argument</param>
        private void canvasMouseUp(object sender, MouseEventArgs e)
        {
            // Only a left release ends a drag. The release position is clamped to the limits set
            // at mouse down, so a point lands inside its allowed range even when the mouse is
            // released beyond it.
            if (MouseButtons.Left != e.Button)
            {
                return;
            }
            int xGCoord = m_horizOrg + e.X;     // Mouse position is considered to be GDI origin
            int yGCoord = m_vertOrg + e.Y;
            // if dialog drag, discard mouse position to min/max
            CorrectMouseCoord(ref xGCoord, ref yGCoord);

            if (m_nowDragged)
            {
                m_nowDragged = false;

                // Restoring the full snapshot removes the rubber band before the dialog is told
                // about the change.
                for (int i = 0; i < 3; i++)    // Retry up to 3 times
                {
                    try
                    {
                        m_drawToGraph.DrawImage(m_graphWhenDragStart, 0, 0);
                    }
                    catch(Exception)
                    {
                        m_drawToGraph.Dispose();
                        m_drawToGraph = null;
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();
                        m_drawToGraph = Graphics.FromImage(m_graphBitmap);
                        continue;
                    }
                    break;
                }
                UpdatePictureBox();

                int ptXPos = 0;
                int ptYPos = 0;
                ConvertCoordToValue(xGCoord - m_graphRect.X, yGCoord - m_graphRect.Y, ref ptXPos, ref ptYPos);
                m_ptDlgCtrl.StoreTermParam(ptXPos, ptYPos, m_targetNo);

                // A grabbed point is moved to the clamped position. AddTermNoParam gets no
                // arguments, so the StoreTermParam call just before is where this release position
                // is handed over for an insertion. Both paths then reload the dialog's info area
                // and detail grid.
                if (m_onPoint)
                {
                    m_ptDlgCtrl.MoveTerm(m_targetNo, ptXPos, ptYPos);
                }
                else
                {
                    m_ptDlgCtrl.AddTermNoParam();
                }
                m_ptDlgCtrl.ReloadGraphInfoArea();
                m_ptDlgCtrl.UpdateDetailGrid();
            }
        }

        /// <summary>Get graph range</summary>
        /// <param name="graphRect">Rectangle of graph range</param>
        private void GetGraphSize(ref Rectangle graphRect)
        {
            // The graph rectangle always derives from the picture size at the current
            // magnification, so it must be recomputed whenever the factors change.
            Rectangle pictRect = new Rectangle();

            GetPictureSize(ref pictRect);
            GetPictureSize2GraphSize(pictRect, ref graphRect);
        }

        /// <summary>Convert coordinates to position </summary>
        /// <param name="xCoord">x coordinate of GDI</param>
        /// <param name="yCoord">y coordinate of GDI</param>
        /// <param name="xPos">Position x</param>
        /// <param name="yPos">Position y</param>
        private void ConvertCoordToValue(int xCoord, int yCoord, ref int xPos, ref int yPos)
        {
            // Maps graph-rectangle pixels to a waveform position and a digital value. Example:
            // wfDataSize 1000, width 845 and xCoord 422 give 422000 / 845 = 499 after integer
            // division.
            int yMin = 0;
            MakeWaveformCommon.WaveInfEx stWaveData = m_ptDlgCtrl.GetWaveData();     // Definition of all waveform information structures

            xPos = xCoord * stWaveData.wavePtnInfo.wfDataSize / m_graphRect.Width;
            // Range number 1 is one-sided: the bottom row is 0 and the top row is DIGITAL_MAX.
            // Other ranges are centred: the middle row is 0, the top row gives (DIGITAL_MAX -
            // DIGITAL_MIN) / 2, and rows below the middle go negative.
            if (1 == stWaveData.wavePtnInfo.digitalValueRangeNo)
            {
                yPos = DIGITAL_MAX * (m_graphRect.Height - yCoord) / (m_graphRect.Height);
            }
            else
            {
                yPos = (DIGITAL_MAX - DIGITAL_MIN) * ((m_graphRect.Height / 2) - yCoord) / (m_graphRect.Height);
                yMin = DIGITAL_MIN;
            }

            // Correct value
            if (0 > xPos)
            {
                // Pixels left of the graph give position 0, and pixels past its right edge give
                // wfDataSize.
                xPos = 0;
            }
            else if (stWaveData.wavePtnInfo.wfDataSize < xPos)
            {
                xPos = stWaveData.wavePtnInfo.wfDataSize;
            }

            // Y is clamped below to 0 for range 1, where yMin stays 0, or to DIGITAL_MIN
            // otherwise, and above to DIGITAL_MAX.
            if (yMin > yPos)
            {
                yPos = yMin;
            }
            else if (DIGITAL_MAX < yPos)
            {
                yPos = DIGITAL_MAX;
            }
        }

        /// <summary>Convert the position to coordinates </summary>
        /// <param name="xPos">Position x</param>
        /// <param name="yPos">Position y</param>
        /// <param name="xCoord">x coordinate of GDI</param>
        /// <param name="yCoord">y coordinate of GDI</param>
        private void ConvertValueToCoord(int xPos, int yPos, ref int xCoord, ref int yCoord)
        {
            // Inverse of ConvertCoordToValue, also using integer division. For range 1, value 0
            // maps to the bottom row and DIGITAL_MAX to row 0; for other ranges, value 0 maps to
            // Height / 2. Example: wfDataSize 1000, width 845 and position 499 give 421, one pixel
            // below the 422 that produced it.
            MakeWaveformCommon.WaveInfEx stWaveData = m_ptDlgCtrl.GetWaveData();     // Definition of all waveform information structures

            xCoord = m_graphRect.Width * xPos / stWaveData.wavePtnInfo.wfDataSize;
            if(1 == stWaveData.wavePtnInfo.digitalValueRangeNo)
            {
                yCoord = m_graphRect.Height - yPos * m_graphRect.Height / DIGITAL_MAX;
            }
            else
            {
                yCoord = -(yPos * m_graphRect.Height / (DIGITAL_MAX - DIGITAL_MIN) - m_graphRect.Height / 2);
            }
        }

        /// <summary>Correct mouse coordinate</summary>
        /// <param name="xCoord">x coordinate of GDI</param>
        /// <param name="yCoord">y coordinate of GDI</param>
        private void CorrectMouseCoord(ref int xCoord, ref int yCoord)
        {
            // Clamps to the drag limits stored by the last left press. The maximum checks run
            // last, so when a pair of limits crosses, the maximum wins.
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

        /// <summary>Update ScrollBar</summary>
        private void UpdateScrollBar()
        {
            // The origins must already be clamped, since the bars reject values outside their
            // range; the scale labels are moved along with the bars.
            m_horizScrollBar.Value = m_horizOrg;
            m_vertScrollBar.Value = m_vertOrg;
            UpdateLabelPosition();
        }

        /// <summary>Update label position</summary>
        /// <remarks>Called when picture box move, scroll and expand / contract.</remarks> 
        private void UpdateLabelPosition()
        {
            // The scale labels are found by control name in their panels and placed over the full
            // magnified picture at 0, 1/4, 1/2, 3/4 and its end, shifted by the scroll origin so
            // they move with the graph. Example: picture width 1720 and origin 860 put the middle
            // label's centre at 0, the left edge of the view.
            Rectangle pictRect = new Rectangle();
            GetPictureSize(ref pictRect);

            Label labelHscaleMin = (Label)m_panelHscale.Controls["labelHscaleMin"];
            labelHscaleMin.Left = 0 - m_horizOrg;
            Label labelHscale1q = (Label)m_panelHscale.Controls["labelHscale1q"];
            labelHscale1q.Left = pictRect.Width / 4 - labelHscale1q.Width / 2 + 4 - m_horizOrg;
            Label labelHscaleMid = (Label)m_panelHscale.Controls["labelHscaleMid"];
            labelHscaleMid.Left = (2 * pictRect.Width / 4) - labelHscaleMid.Width / 2 - m_horizOrg;
            Label labelHscale3q = (Label)m_panelHscale.Controls["labelHscale3q"];
            labelHscale3q.Left = (3 * pictRect.Width / 4) - labelHscale3q.Width / 2 - 4 - m_horizOrg;
            Label labelHscaleMax = (Label)m_panelHscale.Controls["labelHscaleMax"];
            labelHscaleMax.Left = pictRect.Width - labelHscaleMax.Width - m_horizOrg;

            // Vertical labels run from maximum at the top to minimum at the bottom, matching the
            // value mapping in which row 0 holds the highest value.
            Label labelVscaleMax = (Label)m_panelVscale.Controls["labelVscaleMax"];
            labelVscaleMax.Top = 0 - m_vertOrg;
            Label labelVscaleMid = (Label)m_panelVscale.Controls["labelVscaleMid"];
            labelVscaleMid.Top = (pictRect.Height / 2) - labelVscaleMid.Height / 2 - m_vertOrg;
            Label labelVscaleMin = (Label)m_panelVscale.Controls["labelVscaleMin"];
            labelVscaleMin.Top = pictRect.Height - labelVscaleMin.Height - m_vertOrg;
        }

        /// <summary>Switch event</summary>
        /// <param name="enable">True: Display graph,False: Do not display graph</param>
        public void SetPictBoxEvent(Boolean enable)
        {
            // The early return keeps a handler from being attached twice. Removal works with new
            // delegates because delegates for the same method and target compare equal. MouseMove
            // and MouseWheel stay attached in both states, and the redraw makes the white or mask
            // background match the new flag.
            if (enable == m_graphEnable)
            {
                // If there is no change, exit immediately
                return;
            }

            m_graphEnable = enable;

            if (enable)
            {
                m_pictBox.MouseDown += new MouseEventHandler(canvasMouseDown);
                m_pictBox.MouseUp += new MouseEventHandler(canvasMouseUp);
                m_pictBox.MouseEnter += new EventHandler(canvasEnter);
                m_pictBox.MouseLeave += new EventHandler(canvasLeave);
            }
            else
            {
                m_pictBox.MouseDown -= new MouseEventHandler(canvasMouseDown);
                m_pictBox.MouseUp -= new MouseEventHandler(canvasMouseUp);
                m_pictBox.MouseEnter -= new EventHandler(canvasEnter);
                m_pictBox.MouseLeave -= new EventHandler(canvasLeave);
            }
            DrawGraph();
        }
    }
}
