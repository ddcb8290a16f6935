/*
 * Draws trace lines on a scrollable graph and lets the user drag up to four guide lines across it
 * to read values off each line. AddLine stores a line's X/Y samples and finds their ranges.
 * CalcLineDrawRange and CalcLineInfoAddDel turn the per-line ranges into one combined plot range
 * that is centred on zero. CalcLineInfoNext then measures each line against the guides. DrawInside
 * paints the lines into the inner image, and AdditionalDraw paints guides, labels and markers over
 * the framed view. Mouse, keyboard and a 200 ms timer move the focused guide; each move reruns
 * CalcLineInfoNextALL, syncs the scroll position and calls the parent dialog's UpdateGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using static Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL.TraceDef;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// Values are 64-bit integers and screen positions come from multiplying by a pixels-per-unit
    /// rate. Each forward conversion has an inverse beside it, so mouse positions can be turned
    /// back into values. Initialize must run after construction and before lines are added or the
    /// control is disposed, because it creates the guides, the menu and the timer.
    /// </summary>
    public class TraceGraphStatic : TraceDrawStatic
    {
        #region インスタンス変数

        /// <summary>
        /// Guide mode chosen in Initialize. NONE creates no guides. WAVE measures where the two
        /// vertical guides cross each line. LOCUS adds two horizontal guides, draws all four as a
        /// rectangle and centres the X axis on zero as well as Y.
        /// </summary>
        enum INTELLITRACE_GUIDLINE_TYPE
        {
            INTELLITRACE_GUIDLINE_TYPE_NONE = 0,
            /// <summary>
            /// OnSetCursor compares against this value as the literal 1.
            /// </summary>
            INTELLITRACE_GUIDLINE_TYPE_WAVE,
            INTELLITRACE_GUIDLINE_TYPE_LOCUS,
        }

        /// <summary>
        /// Pen position carried between successive DrawLine and DrawLineGrid calls, so a line can
        /// be drawn one point at a time. It is a mutable struct held in a field, so SetPos changes
        /// the field itself.
        /// </summary>
        struct DRAW_LINE_START_POS
        {
            public int X;
            public int Y;

            public void SetPos(int prmx, int prmy)
            {
                this.X = prmx;
                this.Y = prmy;
            }
            /// <summary>
            /// Copies the stored position into the caller's Point through ref, because Point is a
            /// value type.
            /// </summary>
            public void GetPos(ref Point poi)
            {
                poi.X = this.X;
                poi.Y = this.Y;
            }
        }

        /// <summary>
        /// Shared by both point-drawing methods. Any one line goes through only one of them,
        /// because DrawInside picks the method from rates that stay fixed across that line's
        /// points.
        /// </summary>
        private DRAW_LINE_START_POS m_stLineStartPos;

        /// <summary>
        /// True: every line is scaled to the combined range m_stXRange/m_stYRange. False: each line
        /// is stretched over its own draw range, and guide values must be converted into that range
        /// before they are compared with its samples.
        /// </summary>
        protected bool m_bSameAxis;

        protected Cursor m_hCursor;

        /// <summary>
        /// Holds an INTELLITRACE_GUIDLINE_TYPE value as an int; code compares it against casts of
        /// the enum.
        /// </summary>
        protected int m_nGuidLineType;

        /// <summary>
        /// The last guide clicked in each direction. OnLButtonDown clears both before setting one,
        /// so at most one is non-null. That guide is drawn with its focused label bitmap and is the
        /// one the arrow keys move.
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_GUIDELINE m_lpstGuidLineVertical;
        protected TraceStr.ST_INTELLITRACE_GUIDELINE m_lpstGuidLineHorizontal;

        /// <summary>
        /// 1 while m_Timer is running and 0 otherwise. StartMouseTimer and StopMouseTimer read it
        /// to avoid double starts and stops.
        /// </summary>
        private uint m_unTimer;
        /// <summary>
        /// Created in Initialize rather than the constructor, so Dispose depends on Initialize
        /// having run.
        /// </summary>
        private Timer m_Timer;
        private ContextMenuStrip m_Menu;

        /// <summary>
        /// Maps a small palette index to a colour from m_ColorTbl. DrawInside uses 0 for the
        /// background and 1 for the axis lines. An index the constructor didn't add throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        private Color PALETTEINDEX(int index)
        {
            return m_ColorTbl[index];
        }

        private Dictionary<int, Color> m_ColorTbl = new Dictionary<int, Color>();

        /// <summary>
        /// Source images in BMPID order. The constructor stores entry i under key (BMPID)i, so this
        /// array and the enum must list the same images in the same order.
        /// </summary>
        private Bitmap[] BMPTBL = {
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRI_BLUE,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRI_GREEN,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRI_YELLOW,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRI_RED,

                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_CIR_BLUE,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_CIR_GREEN,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_CIR_RED,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_CIR_YELLOW,

                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDED,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEC,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEB,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEA,

                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRILEFT_WHITE,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_TRITOP_WHITE,

                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDED_FOCUSED,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEA_FOCUSED,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEB_FOCUSED,
                                      global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Properties.Resources.IDB_INTELLITRACE_GUIDEC_FOCUSED,
                                  };

        /// <summary>
        /// Keys into m_BitmapTbl. Guides and m_stDrawGuid store them as uint, and DrawBitMap casts
        /// them back. BMPID_MAX is the image count, not an image.
        /// </summary>
        enum BMPID : int
        {
            IDB_INTELLITRACE_TRI_BLUE = 0,
            IDB_INTELLITRACE_TRI_GREEN,
            IDB_INTELLITRACE_TRI_YELLOW,
            IDB_INTELLITRACE_TRI_RED,

            IDB_INTELLITRACE_CIR_BLUE,
            IDB_INTELLITRACE_CIR_GREEN,
            IDB_INTELLITRACE_CIR_RED,
            IDB_INTELLITRACE_CIR_YELLOW,

            IDB_INTELLITRACE_GUIDED,
            IDB_INTELLITRACE_GUIDEC,
            IDB_INTELLITRACE_GUIDEB,
            IDB_INTELLITRACE_GUIDEA,

            IDB_INTELLITRACE_TRILEFT_WHITE,
            IDB_INTELLITRACE_TRITOP_WHITE,

            IDB_INTELLITRACE_GUIDED_FOCUSED,
            IDB_INTELLITRACE_GUIDEA_FOCUSED,
            IDB_INTELLITRACE_GUIDEB_FOCUSED,
            IDB_INTELLITRACE_GUIDEC_FOCUSED,

            BMPID_MAX,
        }

        /// <summary>
        /// Copies of the BMPTBL images with the transparent colour keyed out, made once in the
        /// constructor. Every bitmap this class draws is looked up here by DrawBitMap.
        /// </summary>
        private Dictionary<BMPID, Bitmap> m_BitmapTbl = new Dictionary<BMPID, Bitmap>();

        /// <summary>
        /// A pair of marker bitmap IDs. Slot 0 is the circle drawn where a line crosses guide 0,
        /// and slot 1 is the triangle drawn where it crosses guide 1.
        /// </summary>
        class ST_INTELLITRACE_DRAWGUIDE
        {
            public uint[] unResourceID = new uint[2];
            public ST_INTELLITRACE_DRAWGUIDE(uint p1, uint p2)
            {
                this.unResourceID[0] = p1;
                this.unResourceID[1] = p2;
            }
        }

        /// <summary>
        /// Indexed by a line's nDataID: 0 red, 1 blue, 2 green, 3 yellow. These match the colours
        /// AddLine gives IDs 0-3 when no colour is passed, so each marker has the colour of its
        /// line.
        /// </summary>
        private ST_INTELLITRACE_DRAWGUIDE[] m_stDrawGuid = { new ST_INTELLITRACE_DRAWGUIDE((uint)BMPID.IDB_INTELLITRACE_CIR_RED, (uint)BMPID.IDB_INTELLITRACE_TRI_RED),
                                                    new ST_INTELLITRACE_DRAWGUIDE((uint)BMPID.IDB_INTELLITRACE_CIR_BLUE, (uint)BMPID.IDB_INTELLITRACE_TRI_BLUE),
                                                    new ST_INTELLITRACE_DRAWGUIDE((uint)BMPID.IDB_INTELLITRACE_CIR_GREEN, (uint)BMPID.IDB_INTELLITRACE_TRI_GREEN),
                                                    new ST_INTELLITRACE_DRAWGUIDE((uint)BMPID.IDB_INTELLITRACE_CIR_YELLOW, (uint)BMPID.IDB_INTELLITRACE_TRI_YELLOW)};

        /// <summary>
        /// All lines, visible or hidden, in the order added. Range building and drawing skip lines
        /// whose bVisible is false.
        /// </summary>
        protected List<TraceStr.ST_INTELLITRACE_GRAPH_LINE> m_lpstLineDataAry = new List<TraceStr.ST_INTELLITRACE_GRAPH_LINE>();
        /// <summary>
        /// Empty in NONE mode. Otherwise it holds four guides in this order: A and B (vertical, X
        /// values), then C and D (Y values). Code reads them by index 0-3 and bails out when the
        /// count isn't four.
        /// </summary>
        protected List<TraceStr.ST_INTELLITRACE_GUIDELINE> m_stGuidLine = new List<TraceStr.ST_INTELLITRACE_GUIDELINE>();
        /// <summary>
        /// Set by CalcLineInfoAddDel when the combined range collapsed to 0..0 and was widened to
        /// ±2147483647. GetGuidPosAB and GetGuidPosCD then report zero instead of a position inside
        /// that artificial range.
        /// </summary>
        protected bool m_bZeroPointX;
        protected bool m_bZeroPointY;

        #endregion
        #region コンストラクタ/デストラクタおよびInit/Term

        /// <summary>
        /// The parent must be a TraceAxisDlg; its UpdateGrid becomes the callback fired whenever
        /// guide readings may have changed.
        /// </summary>
        public TraceGraphStatic(Form parent)
            : base(parent)
        {
            this.m_hCursor = null;
            this.m_bSameAxis = true;

            // Type NONE until Initialize stores the requested mode.
            this.m_nGuidLineType = 0;
            this.m_lpstGuidLineVertical = null;
            this.m_lpstGuidLineHorizontal = null;
            this.m_bZeroPointX = false;
            this.m_bZeroPointY = false;
            this.m_unTimer = 0;

            // Palette read by PALETTEINDEX. Only indices 0-7 exist.
            this.m_ColorTbl.Add(0, INTELLITRACE_COLOR_BLACK);
            this.m_ColorTbl.Add(1, INTELLITRACE_COLOR_WHITE);
            this.m_ColorTbl.Add(2, INTELLITRACE_COLOR_GRAY);
            this.m_ColorTbl.Add(3, INTELLITRACE_COLOR_YELLOW);
            this.m_ColorTbl.Add(4, INTELLITRACE_COLOR_RED);
            this.m_ColorTbl.Add(5, INTELLITRACE_COLOR_BLUE);
            this.m_ColorTbl.Add(6, INTELLITRACE_COLOR_GREEN);
            this.m_ColorTbl.Add(7, INTELLITRACE_COLOR_PURPLE);

            // Copies each resource image and makes INTELLITRACE_COLOR_TRANSPARENT see-through, so
            // labels and markers overlay the graph without a box around them.
            for (int i = 0; i < (int)BMPID.BMPID_MAX; ++i)
            {
                Bitmap p = new Bitmap((Image)BMPTBL[i]);
                p.MakeTransparent(INTELLITRACE_COLOR_TRANSPARENT);
                this.m_BitmapTbl.Add((BMPID)i, p);
            }
            // Hooks this object's own Disposed event, so the handler below releases the timer,
            // lines and bitmaps when the control is disposed.
            this.Disposed += new EventHandler(Dispose);

            TraceAxisDlg a = parent as TraceAxisDlg;
            // The callback is bound once, so later calls reach this parent's grid directly.
            this.CallDelegateParentUpdateGrid = new Delegate_UpdateGrid(a.UpdateGrid);
        }

        /// <summary>
        /// Tears down in this order: the timer, so no Tick reaches OnTimer mid-teardown; then the
        /// lines through Clear; then the guides and bitmaps; the base class runs last. m_Timer is
        /// used without a null check, so Initialize must have run.
        /// </summary>
        public override void Dispose(object sender, EventArgs e)
        {
            this.m_Timer.Stop();
            this.m_Timer.Dispose();
            this.m_Timer.Tick -= new EventHandler(OnTimer);
            this.m_Timer = null;

            // Clear disposes every line, and also repaints while the inner drawing surface still
            // exists.
            Clear();
            for (int i = 0; i < this.m_stGuidLine.GetCount(); ++i)
            {
                TraceStr.ST_INTELLITRACE_GUIDELINE p = this.m_stGuidLine.GetAt(i);
                ASSERT(p != null);
                p = null;
            }
            this.m_stGuidLine.RemoveAll();

            // Disposes each bitmap copy. Indexing by i works because keys 0 to BMPID_MAX-1 were
            // added in that order.
            for (int i = 0; i < this.m_BitmapTbl.Count; ++i)
            {
                this.m_BitmapTbl[(BMPID)i].Dispose();
                this.BMPTBL[i] = null;
            }
            this.m_BitmapTbl.Clear();
            this.m_BitmapTbl = null;
            this.BMPTBL = null;
            base.Dispose(sender, e);
        }

        /// <summary>
        /// Sets the guide mode, creates the guides, the right-click menu and the drag timer, and
        /// hands the sizes to the base Initialize, whose result it returns. Guides are appended to
        /// the list, and CalcLineInfoNext and MoveGuideline need exactly four, so this must run
        /// only once per instance.
        /// </summary>
        public uint Initialize(int nXOutSize, int nYOutSize, double dExXInSize, double dExYInSize,
                        int nGuidLineType)
        {

            uint unRet = 0;

            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineA = null;
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineB = null;
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineC = null;
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineD = null;
            // An unknown type value only asserts: no guides are made and m_nGuidLineType keeps its
            // previous value, which is 0 after construction.
            switch ((INTELLITRACE_GUIDLINE_TYPE)nGuidLineType)
            {
                case INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_NONE:
                    this.m_nGuidLineType = nGuidLineType;
                    break;
                case INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_WAVE:
                case INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS:
                    // A and B get IsVertical and become the X guides at indices 0 and 1. C and D
                    // leave IsVertical at its default; CalcLineInfoNext and GetGuidPosCD read them
                    // as the Y guides at indices 2 and 3.
                    guidlineA = new TraceStr.ST_INTELLITRACE_GUIDELINE();
                    guidlineB = new TraceStr.ST_INTELLITRACE_GUIDELINE();
                    guidlineC = new TraceStr.ST_INTELLITRACE_GUIDELINE();
                    guidlineD = new TraceStr.ST_INTELLITRACE_GUIDELINE();

                    // Labels are stored as BMPID values, so AdditionalDraw can hand them straight
                    // to DrawBitMap.
                    guidlineA.unNameID = (uint)BMPID.IDB_INTELLITRACE_GUIDEA;
                    guidlineA.unNameIDFocused = (uint)BMPID.IDB_INTELLITRACE_GUIDEA_FOCUSED;
                    guidlineA.IsVertical = true;
                    guidlineA.rgbLineColor = INTELLITRACE_COLOR_WHITE;

                    guidlineB.unNameID = (uint)BMPID.IDB_INTELLITRACE_GUIDEB;
                    guidlineB.unNameIDFocused = (uint)BMPID.IDB_INTELLITRACE_GUIDEB_FOCUSED;
                    guidlineB.IsVertical = true;
                    guidlineB.rgbLineColor = INTELLITRACE_COLOR_WHITE;

                    guidlineC.unNameID = (uint)BMPID.IDB_INTELLITRACE_GUIDEC;
                    guidlineC.unNameIDFocused = (uint)BMPID.IDB_INTELLITRACE_GUIDEC_FOCUSED;
                    guidlineC.rgbLineColor = INTELLITRACE_COLOR_WHITE;

                    guidlineD.unNameID = (uint)BMPID.IDB_INTELLITRACE_GUIDED;
                    guidlineD.unNameIDFocused = (uint)BMPID.IDB_INTELLITRACE_GUIDED_FOCUSED;
                    guidlineD.rgbLineColor = INTELLITRACE_COLOR_WHITE;

                    // Insertion order fixes the indices every other method relies on: 0=A, 1=B,
                    // 2=C, 3=D.
                    this.m_stGuidLine.Add(guidlineA);
                    this.m_stGuidLine.Add(guidlineB);
                    this.m_stGuidLine.Add(guidlineC);
                    this.m_stGuidLine.Add(guidlineD);

                    this.m_nGuidLineType = nGuidLineType;
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            // No lines exist yet, so GetVisibleDataCount is 0. A zero maximum in either combined
            // range therefore becomes ±2147483647, and the guides start at one and two thirds of
            // that span.
            MoveGuideline(true);

            // m_MainWindow must be a TraceDlg; its LoadString supplies the localised menu texts.
            TraceDlg oTraceDlg = base.m_MainWindow as TraceDlg;
            //右クリックメニュー
            this.m_Menu = new ContextMenuStrip();
            // Four copy commands, two on each side of a separator. Each handler passes its own
            // pair of flags to TransferClipboard.
            ToolStripMenuItem menuItem_CopyGraph = new ToolStripMenuItem();
            menuItem_CopyGraph.Text = oTraceDlg.LoadString(GXW3StringID.TRACE_COPY_GRAPH);
            menuItem_CopyGraph.Click += new EventHandler(OnGraphCopy);
            this.m_Menu.Items.Add(menuItem_CopyGraph);

            ToolStripMenuItem menuItem_CopyGraphAll = new ToolStripMenuItem();
            menuItem_CopyGraphAll.Text = oTraceDlg.LoadString(GXW3StringID.TRACE_COPY_GRAPH_ALL);
            menuItem_CopyGraphAll.Click += new EventHandler(OnGraphCopyAll);
            this.m_Menu.Items.Add(menuItem_CopyGraphAll);

            this.m_Menu.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem menuItem_CopyGraphWithTime = new ToolStripMenuItem();
            menuItem_CopyGraphWithTime.Text = oTraceDlg.LoadString(GXW3StringID.TRACE_COPY_GRAPH_WITH_TIME);
            menuItem_CopyGraphWithTime.Click += new EventHandler(OnGraphCopyWithTime);
            this.m_Menu.Items.Add(menuItem_CopyGraphWithTime);

            ToolStripMenuItem menuItem_CopyGraphAllWithTime = new ToolStripMenuItem();
            menuItem_CopyGraphAllWithTime.Text = oTraceDlg.LoadString(GXW3StringID.TRACE_COPY_GRAPH_ALL_WITH_TIME);
            menuItem_CopyGraphAllWithTime.Click += new EventHandler(OnGraphCopyAllWithTime);
            this.m_Menu.Items.Add(menuItem_CopyGraphAllWithTime);

            // unRet is still 0 at this point, so the base Initialize always runs.
            if (unRet == 0)
            {
                unRet = base.Initialize(nXOutSize, nYOutSize, dExXInSize, dExYInSize);
            }

            // Ticks every 200 ms while a guide is being dragged. OnTimer replays a mouse move, so
            // edge scrolling continues while the mouse stands still.
            this.m_Timer = new Timer();
            this.m_Timer.Enabled = false;
            this.m_Timer.Interval = 200;
            this.m_Timer.Tick += new EventHandler(OnTimer);

            return unRet;
        }

        /// <summary>
        /// Stops the drag timer before the base terminates, so no tick can call OnMouseMove on a
        /// terminated view.
        /// </summary>
        public override uint Terminate()
        {
            StopMouseTimer();
            return base.Terminate();
        }

        #endregion

        /// <summary>
        /// Disposes and removes all lines. If the inner drawing surface doesn't exist yet, it stops
        /// there. Otherwise it rebuilds the ranges, resets the guides to thirds and repaints. With
        /// no lines, CalcLineDrawRange leaves the combined ranges as they were, so the guides
        /// spread over the previous range.
        /// </summary>
        public void Clear()
        {

            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);
                if (p != null)
                {
                    p.Dispose();
                    p = null;
                }
            }
            this.m_lpstLineDataAry.RemoveAll();

            // The surface exists only after the base has set up its image, so a Clear before that
            // skips the repaint.
            if (this.m_mfcDCInside == null)
            {
                return;
            }
            CalcLineDrawRange();
            MoveGuideline(false);
            ReDrawInside();
            return;
        }

        /// <summary>
        /// Finds the smallest and largest sample and stores them as both the full-data range and
        /// the initial draw range. n64Min climbs to the largest value and n64Max falls to the
        /// smallest, and the stores below put each into the matching field. Example: {3, -5, 7}
        /// gives Min -5 and Max 7. Always returns 0.
        /// </summary>
        protected uint CalcLineInfoInit(ref TraceStr.ST_INTELLITRACE_LINEINFO lpstLineInfo)
        {

            ASSERT(lpstLineInfo != null);

            uint unRet = 0;

            long n64Min = Int64.MinValue, n64Max = Int64.MaxValue;
            // On empty data the loop doesn't run, so max receives Int64.MinValue and min receives
            // Int64.MaxValue. AddLine rejects empty input before it gets here.
            for (int i = 0; i < lpstLineInfo.n64Data.GetCount(); i++)
            {
                long n64Value = lpstLineInfo.n64Data.GetAt(i);
                if (n64Min < n64Value)
                {
                    n64Min = n64Value;
                }
                if (n64Max > n64Value)
                {
                    n64Max = n64Value;
                }
            }
            lpstLineInfo.stMinMaxAll.n64Max = n64Min;
            lpstLineInfo.stMinMaxAll.n64Min = n64Max;
            lpstLineInfo.stDrawRange.n64Max = n64Min;
            lpstLineInfo.stDrawRange.n64Min = n64Max;
            return unRet;
        }
        /// <summary>
        /// Rebuilds the ranges, pulls any guide outside the combined range back to the nearest
        /// edge, then remeasures every line against the guides. It runs after every guide move and
        /// from ReDrawInside. The parent grid is refreshed here only when a guide was pulled back
        /// and at least one line exists. Always returns 0.
        /// </summary>
        protected uint CalcLineInfoNextALL()
        {
            uint unRet = 0;

            double dExRateX = 0, dExRateY = 0;
            Point mfcOffset = new Point(0, 0);
            long n64OfsetX = 0;
            long n64OfsetY = 0;
            bool bChanged = false;

            // Rebuilding first means the clamp below uses the range of the lines that are
            // currently visible.
            CalcLineDrawRange();
            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                                m_stYRange.n64Max - m_stYRange.n64Min,
                                ref mfcOffset,
                                ref dExRateX, ref dExRateY);

            // GetCenterOffset always returns a zero offset, so for any nonzero rate these come out
            // as zero and the clamp uses the plain range.
            n64OfsetX = GetValueIn(mfcOffset.X, dExRateX);
            n64OfsetY = GetValueIn(mfcOffset.Y, dExRateY);

            for (int i = 0; i < this.m_stGuidLine.GetCount(); i++)
            {
                TraceStr.ST_INTELLITRACE_GUIDELINE p = this.m_stGuidLine.GetAt(i);

                // Vertical guides hold X values and are clamped to m_stXRange; the others hold Y
                // values and are clamped to m_stYRange. Example: an X range of -1000..1000 moves a
                // guide at 1500 to 1000.
                if (p.IsVertical)
                {
                    if (p.n64Pos > m_stXRange.n64Max + n64OfsetX)
                    {
                        p.n64Pos = m_stXRange.n64Max + n64OfsetX;
                        bChanged = true;
                    }
                    else if (p.n64Pos < m_stXRange.n64Min - n64OfsetX)
                    {
                        p.n64Pos = m_stXRange.n64Min - n64OfsetX;
                        bChanged = true;
                    }
                }
                else
                {
                    if (p.n64Pos > m_stYRange.n64Max + n64OfsetY)
                    {
                        p.n64Pos = m_stYRange.n64Max + n64OfsetY;
                        bChanged = true;
                    }
                    else if (p.n64Pos < m_stYRange.n64Min - n64OfsetY)
                    {
                        p.n64Pos = m_stYRange.n64Min - n64OfsetY;
                        bChanged = true;
                    }
                }
            }

            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);
                ASSERT(p != null);
                // The return value is ignored, so a line that fails keeps its earlier readings.
                CalcLineInfoNext(p);
            }

            // A clamp changes the readings the grid shows, so the grid is told even when the
            // caller refreshes nothing else.
            if (bChanged)
            {
                if (0 < this.m_lpstLineDataAry.GetCount())
                {
                    this.CallDelegateParentUpdateGrid();
                }
            }
            return unRet;
        }
        /// <summary>
        /// Recomputes one line's readings from the four guides. In WAVE mode these are the Y values
        /// where guides 0 and 1 cross the line, stored in nGuidPosValueA and nGuidPosValueB. In
        /// LOCUS mode they are the bounding box of the samples inside the guide rectangle, stored
        /// in stMinMaxGuild. Returns TRACEERR_BADARG unless there are exactly four guides, which is
        /// always the case in NONE mode.
        /// </summary>
        protected uint CalcLineInfoNext(TraceStr.ST_INTELLITRACE_GRAPH_LINE lpstGraphLine)
        {

            ASSERT(lpstGraphLine != null);

            if (4 != m_stGuidLine.GetCount())
            {
                return (uint)TRACE_ERROR.TRACEERR_BADARG;
            }
            uint unRet = 0;

            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineA = m_stGuidLine.GetAt(0);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineB = m_stGuidLine.GetAt(1);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineC = m_stGuidLine.GetAt(2);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineD = m_stGuidLine.GetAt(3);

            // Every reading is rebuilt from scratch: the values loaded here are reset below,
            // before the loop runs.
            long n64MinX = lpstGraphLine.stLineInfoX.stMinMaxGuild.n64Min;
            long n64MaxX = lpstGraphLine.stLineInfoX.stMinMaxGuild.n64Max;
            long n64MinY = lpstGraphLine.stLineInfoY.stMinMaxGuild.n64Min;
            long n64MaxY = lpstGraphLine.stLineInfoY.stMinMaxGuild.n64Max;

            long n64FittingX1 = lpstGraphLine.stLineInfoX.nGuidPosValueA;
            long n64FittingX2 = lpstGraphLine.stLineInfoX.nGuidPosValueB;
            long n64FittingY1 = lpstGraphLine.stLineInfoY.nGuidPosValueA;
            long n64FittingY2 = lpstGraphLine.stLineInfoY.nGuidPosValueB;

            // Guide positions as this line sees them: guides 0 and 1 bound X, and guides 2 and 3
            // bound Y. With a shared axis they are used exactly as stored.
            long n64VertexAX = guidlineA.n64Pos;
            long n64VertexBX = guidlineB.n64Pos;
            long n64VertexAY = guidlineC.n64Pos;
            long n64VertexBY = guidlineD.n64Pos;

            bool bMinXTouch = false;
            bool bMaxXTouch = false;
            bool bMinYTouch = false;
            bool bMaxYTouch = false;

            n64MinX = Int64.MaxValue;
            n64MaxX = Int64.MinValue;
            n64MinY = Int64.MaxValue;
            n64MaxY = Int64.MinValue;
            n64FittingX1 = 0;
            n64FittingX2 = 0;
            n64FittingY1 = 0;
            n64FittingY2 = 0;

            int nPointCount = lpstGraphLine.stLineInfoX.n64Data.GetCount();

            // With separate axes each line is drawn over its own draw range. A guide's value is
            // converted to the value at the same screen fraction of the line's range: (pos −
            // combinedMin) × combinedRate / lineRate + lineMin. Example: combined X −1000..1000,
            // line X −100..100, width 400 give rates 0.2 and 2. A guide at 500 (75% across) maps
            // to 1500 × 0.2 / 2 − 100 = 50, which is 75% across the line's range.
            if (!m_bSameAxis)
            {
                double dExRateXInDraw = 0, dExRateYInDraw = 0;
                GetExRateLenOverRangeWrap(m_stXRange.n64Max - m_stXRange.n64Min, m_stYRange.n64Max - m_stYRange.n64Min, ref dExRateXInDraw, ref dExRateYInDraw);

                long n64OfsetXInDraw = m_stXRange.n64Min;
                long n64OfsetYInDraw = m_stYRange.n64Min;


                double dExRateXInStare = 0, dExRateYInStare = 0;
                GetExRateLenOverRangeWrap(lpstGraphLine.stLineInfoX.stDrawRange.n64Max - lpstGraphLine.stLineInfoX.stDrawRange.n64Min,
                                lpstGraphLine.stLineInfoY.stDrawRange.n64Max - lpstGraphLine.stLineInfoY.stDrawRange.n64Min, ref dExRateXInStare, ref dExRateYInStare);
                long n64OfsetXInStare = lpstGraphLine.stLineInfoX.stDrawRange.n64Min;
                long n64OfsetYInStare = lpstGraphLine.stLineInfoY.stDrawRange.n64Min;

                // Both rates are pixels per unit over the inner image width, so their ratio alone
                // converts between the two ranges.
                n64VertexAX = (long)((guidlineA.n64Pos - n64OfsetXInDraw) / dExRateXInStare * dExRateXInDraw) + n64OfsetXInStare;
                n64VertexBX = (long)((guidlineB.n64Pos - n64OfsetXInDraw) / dExRateXInStare * dExRateXInDraw) + n64OfsetXInStare;
                n64VertexAY = (long)((guidlineC.n64Pos - n64OfsetYInDraw) / dExRateYInStare * dExRateYInDraw) + n64OfsetYInStare;
                n64VertexBY = (long)((guidlineD.n64Pos - n64OfsetYInDraw) / dExRateYInStare * dExRateYInDraw) + n64OfsetYInStare;

                // When the line's largest X sample is 0, a guide that isn't at 0 uses its stored
                // position unconverted; a guide at 0 keeps the converted value.
                if (lpstGraphLine.stLineInfoX.stMinMaxAll.n64Max == 0)
                {
                    if (guidlineA.n64Pos != 0)
                    {
                        n64VertexAX = guidlineA.n64Pos;
                    }
                    if (guidlineB.n64Pos != 0)
                    {
                        n64VertexBX = guidlineB.n64Pos;
                    }
                }

                // Same rule for the Y guides when the line's largest Y sample is 0.
                if (lpstGraphLine.stLineInfoY.stMinMaxAll.n64Max == 0)
                {
                    if (guidlineC.n64Pos != 0)
                    {
                        n64VertexAY = guidlineC.n64Pos;
                    }
                    if (guidlineD.n64Pos != 0)
                    {
                        n64VertexBY = guidlineD.n64Pos;
                    }
                }
            }

            // Walks the samples in order. The X and Y lists have equal length, as AddLine checks.
            for (int i = 0; i < nPointCount; i++)
            {
                long n64X = lpstGraphLine.stLineInfoX.n64Data.GetAt(i);
                long n64Y = lpstGraphLine.stLineInfoY.n64Data.GetAt(i);

                switch (this.m_nGuidLineType)
                {
                    default:
                        ASSERT(false);

                        break;

                    case (int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_WAVE:

                        // A single-sample line has no segment, so both readings are that sample.
                        if (i == 0 && 1 == nPointCount)
                        {
                            n64FittingY1 = n64Y;
                            n64FittingX1 = n64X;
                            n64FittingY2 = n64Y;
                            n64FittingX2 = n64X;
                        }
                        else if (i < nPointCount - 1)
                        {
                            // Each segment from sample i to i+1 is tested, and when a guide's X
                            // lies on it the Y there is interpolated. A later segment overwrites
                            // an earlier hit, so if the line passes a guide more than once the
                            // last crossing is kept. A guide that no segment reaches leaves that
                            // reading at 0.
                            long n64NextX = lpstGraphLine.stLineInfoX.n64Data.GetAt(i + 1);
                            long n64NextY = lpstGraphLine.stLineInfoY.n64Data.GetAt(i + 1);

                            if (GetLineFittingY(n64X, n64Y, n64NextX, n64NextY, n64VertexAX, ref n64FittingY1))
                            {
                                // The X reading is the guide position itself, so X and Y describe
                                // the same crossing point.
                                n64FittingX1 = n64VertexAX;
                            }
                            if (GetLineFittingY(n64X, n64Y, n64NextX, n64NextY, n64VertexBX, ref n64FittingY2))
                            {
                                n64FittingX2 = n64VertexBX;
                            }
                        }
                        break;

                    case (int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS:

                        // A sample counts only if its X lies between guides 0 and 1 and its Y
                        // between guides 2 and 3. Either guide of a pair may hold the smaller
                        // value.
                        if (!(((n64VertexAX <= n64X) && (n64X <= n64VertexBX)) || ((n64VertexBX <= n64X) && (n64X <= n64VertexAX))) ||
                            !(((n64VertexAY <= n64Y) && (n64Y <= n64VertexBY)) || ((n64VertexBY <= n64Y) && (n64Y <= n64VertexAY))))
                        {
                            continue;
                        }

                        // The >= and <= comparisons mean the first sample inside sets all four
                        // bounds and all four touch flags.
                        if (n64MinX >= n64X)
                        {
                            bMinXTouch = true;
                            n64MinX = n64X;
                        }
                        if (n64MaxX <= n64X)
                        {
                            bMaxXTouch = true;
                            n64MaxX = n64X;
                        }
                        if (n64MinY >= n64Y)
                        {
                            bMinYTouch = true;
                            n64MinY = n64Y;
                        }
                        if (n64MaxY <= n64Y)
                        {
                            bMaxYTouch = true;
                            n64MaxY = n64Y;
                        }

                        break;
                }
            }
            // Any bound that no sample set falls back to 0. In WAVE mode the touch flags are never
            // set, so stMinMaxGuild is always all zeros.
            if (false == bMinXTouch)
            {
                n64MinX = 0;
            }
            if (false == bMaxXTouch)
            {
                n64MaxX = 0;
            }
            if (false == bMinYTouch)
            {
                n64MinY = 0;
            }
            if (false == bMaxYTouch)
            {
                n64MaxY = 0;
            }
            // GetVertex and GetLineRangeOfLimited read these results, and AdditionalDraw places
            // the WAVE markers from nGuidPosValueA and nGuidPosValueB.
            lpstGraphLine.stLineInfoX.stMinMaxGuild.n64Min = n64MinX;
            lpstGraphLine.stLineInfoX.stMinMaxGuild.n64Max = n64MaxX;
            lpstGraphLine.stLineInfoY.stMinMaxGuild.n64Min = n64MinY;
            lpstGraphLine.stLineInfoY.stMinMaxGuild.n64Max = n64MaxY;
            lpstGraphLine.stLineInfoX.nGuidPosValueA = n64FittingX1;
            lpstGraphLine.stLineInfoX.nGuidPosValueB = n64FittingX2;
            lpstGraphLine.stLineInfoY.nGuidPosValueA = n64FittingY1;
            lpstGraphLine.stLineInfoY.nGuidPosValueB = n64FittingY2;
            return unRet;
        }
        /// <summary>
        /// Builds the combined plot range m_stXRange/m_stYRange as the union of the visible lines'
        /// draw ranges, then makes it symmetric about zero: Y in every mode, X only in LOCUS.
        /// Hidden lines don't count. CalcLineDrawRange calls it only when at least one line exists.
        /// Always returns 0.
        /// </summary>
        protected uint CalcLineInfoAddDel()
        {

            uint unRet = 0;

            // Starts from inverted extremes so the first visible line sets every bound.
            m_stXRange.n64Max = Int64.MinValue;
            m_stXRange.n64Min = Int64.MaxValue;

            m_stYRange.n64Max = Int64.MinValue;
            m_stYRange.n64Min = Int64.MaxValue;

            // Cleared on every rebuild; only a collapsed range below sets them again.
            m_bZeroPointX = false;
            m_bZeroPointY = false;

            bool minXTouch = false;
            bool maxXTouch = false;
            bool minYTouch = false;
            bool maxYTouch = false;
            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);

                ASSERT(p != null);
                // Only visible lines widen the range, so hiding a line can shrink the scale of the
                // others on the next rebuild.
                if (p.bVisible)
                {
                    long n64MaxX = p.stLineInfoX.stDrawRange.n64Max;
                    long n64MinX = p.stLineInfoX.stDrawRange.n64Min;
                    long n64MaxY = p.stLineInfoY.stDrawRange.n64Max;
                    long n64MinY = p.stLineInfoY.stDrawRange.n64Min;

                    if (this.m_stXRange.n64Max < n64MaxX)
                    {
                        maxXTouch = true;
                        this.m_stXRange.n64Max = n64MaxX;
                    }
                    if (this.m_stXRange.n64Min > n64MinX)
                    {
                        minXTouch = true;
                        this.m_stXRange.n64Min = n64MinX;
                    }
                    if (this.m_stYRange.n64Max < n64MaxY)
                    {
                        maxYTouch = true;
                        this.m_stYRange.n64Max = n64MaxY;
                    }
                    if (this.m_stYRange.n64Min > n64MinY)
                    {
                        minYTouch = true;
                        this.m_stYRange.n64Min = n64MinY;
                    }
                }
            }
            // With no visible line no bound was set, and the range collapses to 0..0.
            if (false == maxXTouch)
            {
                this.m_stXRange.n64Max = 0;
            }
            if (false == minXTouch)
            {
                this.m_stXRange.n64Min = 0;
            }
            if (false == maxYTouch)
            {
                this.m_stYRange.n64Max = 0;
            }
            if (false == minYTouch)
            {
                this.m_stYRange.n64Min = 0;
            }

            // In WAVE mode X keeps the plain union. For X values generated by AddLine, this runs
            // from 0 to the last sample's X.
            if ((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == this.m_nGuidLineType)
            {
                // A collapsed 0..0 range is widened to ±2147483647 and flagged. Otherwise both
                // ends are taken as magnitudes and the larger one is mirrored. Example: −300..120
                // gives 300 and 120, so the range becomes −300..300.
                if (this.m_stXRange.n64Max == 0 && this.m_stXRange.n64Max == this.m_stXRange.n64Min)
                {
                    this.m_bZeroPointX = true;
                    this.m_stXRange.n64Max = 2147483647;
                    this.m_stXRange.n64Min = -2147483647;
                }
                else
                {
                    this.m_stXRange.n64Max *= (this.m_stXRange.n64Max < 0) ? -1 : 1;
                    this.m_stXRange.n64Min *= (this.m_stXRange.n64Min < 0) ? -1 : 1;
                    long n64Y = Math.Max(this.m_stXRange.n64Max, this.m_stXRange.n64Min);
                    this.m_stXRange.n64Max = n64Y;
                    this.m_stXRange.n64Min = (-1 * n64Y);
                }
            }

            // The same rule applies to Y in every mode. Example: two visible lines drawn over ±70
            // and ±140 give ±140.
            if (this.m_stYRange.n64Max == 0 && this.m_stYRange.n64Max == this.m_stYRange.n64Min)
            {
                this.m_bZeroPointY = true;
                this.m_stYRange.n64Max = 2147483647;
                this.m_stYRange.n64Min = -2147483647;
            }
            else
            {
                this.m_stYRange.n64Max *= (this.m_stYRange.n64Max < 0) ? -1 : 1;
                this.m_stYRange.n64Min *= (this.m_stYRange.n64Min < 0) ? -1 : 1;
                long n64Y = Math.Max(this.m_stYRange.n64Max, this.m_stYRange.n64Min);
                this.m_stYRange.n64Max = n64Y;
                this.m_stYRange.n64Min = (-1 * n64Y);
            }

            return unRet;
        }

        /// <summary>
        /// Switches between one shared scale and per-line scales. ReDrawInside remeasures every
        /// line under the new mapping before painting, and the grid then shows the new readings.
        /// </summary>
        public void ChangeSameAxis(bool bUseSameAxis)
        {
            m_bSameAxis = bUseSameAxis;
            ReDrawInside();
            CallDelegateParentUpdateGrid();
        }

        /// <summary>
        /// Paints the inner image: a black background, the zero axes, then every visible line point
        /// by point. Points are clamped into the image, so values outside the range are drawn along
        /// its border. Returns the status of the last point drawn. A failure stops the current line
        /// but not the others.
        /// </summary>
        protected override uint DrawInside(int nXOutSize, int nYOutSize, Graphics lpDrawDC)
        {

            ASSERT(lpDrawDC != null);
            ASSERT(0 < nXOutSize);
            ASSERT(0 < nYOutSize);

            uint unRet = 0;

            int lineCounter = this.m_lpstLineDataAry.GetCount();

            Brush brush = new SolidBrush(PALETTEINDEX(0));

            Point mfcOffset = new Point(0, 0);
            lpDrawDC.FillRectangle(brush, new Rectangle(0, 0, nXOutSize, nYOutSize));

            double dExRateX = 0, dExRateY = 0;
            // Rates for the combined range; only the axis lines below use them.
            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                                m_stYRange.n64Max - m_stYRange.n64Min,
                                ref mfcOffset,
                                ref dExRateX, ref dExRateY);

            // The vertical zero axis is drawn only in LOCUS, where X is symmetric. In WAVE mode
            // only the horizontal zero axis appears.
            if ((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == this.m_nGuidLineType)
            {
                int nPosX = GetPosIn((-1 * this.m_stXRange.n64Min), dExRateX);
                nPosX += mfcOffset.X;
                this.DrawLine(lpDrawDC, nPosX, 0, nPosX, nYOutSize, 0, this.PALETTEINDEX(1), 1);
            }
            // The reverse mapping flips Y so larger values sit higher. −Min shifts value 0 to its
            // distance from the range bottom, which places this axis at the height of zero.
            int nPosY = GetPosInReverse((-1 * this.m_stYRange.n64Min), dExRateY, nYOutSize);
            nPosY -= mfcOffset.Y;
            this.DrawLine(lpDrawDC, 0, nPosY, nXOutSize, nPosY, 0, this.PALETTEINDEX(1), 1);

            for (int lineIndex = 0; lineIndex < lineCounter; lineIndex++)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(lineIndex);

                ASSERT(p != null);
                if (p.bVisible)
                {
                    double dExRateXInStare = 0, dExRateYInStare = 0;
                    long n64OfsetXInStare = 0, n64OfsetYInStare = 0;

                    int nAttr = 0;
                    int nGraphPointCount = p.stLineInfoX.n64Data.GetCount();

                    // Shared axis: every line is scaled to the combined range over the sizes
                    // passed in.
                    if (m_bSameAxis)
                    {
                        GetCenterOffset(nXOutSize,
                                        nYOutSize,
                                        this.m_dExXInSize,
                                        this.m_dExYInSize,
                                        this.m_stXRange.n64Max - this.m_stXRange.n64Min,
                                        this.m_stYRange.n64Max - this.m_stYRange.n64Min,
                                        ref mfcOffset,
                                        ref dExRateXInStare,
                                        ref dExRateYInStare);

                        n64OfsetXInStare = this.m_stXRange.n64Min;
                        n64OfsetYInStare = this.m_stYRange.n64Min;
                    }
                    else
                    {
                        // Own axis: a zero maximum, for X in LOCUS or for Y in any mode, is
                        // widened to ±2147483647, the same substitution CalcLineInfoAddDel makes.
                        // An all-zero line is then drawn on a wide span instead of getting the
                        // double.MaxValue rate that a zero span would give.
                        long n64MaxX = p.stLineInfoX.stDrawRange.n64Max;
                        long n64MinX = p.stLineInfoX.stDrawRange.n64Min;
                        long n64MaxY = p.stLineInfoY.stDrawRange.n64Max;
                        long n64MinY = p.stLineInfoY.stDrawRange.n64Min;

                        if ((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == this.m_nGuidLineType
                          && n64MaxX == 0)
                        {
                            n64MaxX = 2147483647;
                            n64MinX = -2147483647;
                        }
                        if (n64MaxY == 0)
                        {
                            n64MaxY = 2147483647;
                            n64MinY = -2147483647;
                        }


                        GetCenterOffset(nXOutSize,
                                        nYOutSize,
                                        this.m_dExXInSize,
                                        this.m_dExYInSize,
                                        n64MaxX - n64MinX,
                                        n64MaxY - n64MinY,
                                        ref mfcOffset,
                                        ref dExRateXInStare,
                                        ref dExRateYInStare);
                        n64OfsetXInStare = n64MinX;
                        n64OfsetYInStare = n64MinY;
                    }

                    // nAttr tells the drawing method the point's role: 3 for a lone point, 0 for
                    // the first point (only moves the pen), 2 for a middle point, 1 for the last.
                    for (int i = 0; i < nGraphPointCount; i++)
                    {
                        if (i == 0 && i == nGraphPointCount - 1)
                        {
                            nAttr = 3;
                        }
                        else if (i == 0)
                        {
                            nAttr = 0;
                        }
                        else if (i == nGraphPointCount - 1)
                        {
                            nAttr = 1;
                        }
                        else
                        {
                            nAttr = 2;
                        }

                        // Subtracting the range minimum puts that minimum at pixel 0 before the
                        // value is scaled and Y is flipped.
                        long n64X = p.stLineInfoX.n64Data.GetAt(i) - n64OfsetXInStare;
                        long n64Y = p.stLineInfoY.n64Data.GetAt(i) - n64OfsetYInStare;

                        int nPointX = GetPosIn(n64X, dExRateXInStare);
                        int nPointY = GetPosInReverse(n64Y, dExRateYInStare, nYOutSize);
                        nPointX += mfcOffset.X;
                        nPointY -= mfcOffset.Y;
                        // Clamping keeps the pen inside the image.
                        if (0 > nPointX)
                        {
                            nPointX = 0;
                        }
                        else if (nXOutSize - 1 < nPointX)
                        {
                            nPointX = nXOutSize - 1;
                        }
                        if (0 > nPointY)
                        {
                            nPointY = 0;
                        }
                        else if (nYOutSize - 1 < nPointY)
                        {
                            nPointY = nYOutSize - 1;
                        }
                        // When one data unit spans more than a pixel on either axis, DrawLineGrid
                        // draws a stepped path between points. Otherwise a straight segment is
                        // enough.
                        if (dExRateXInStare > 1 || dExRateYInStare > 1)
                        {
                            unRet = this.DrawLineGrid(lpDrawDC, new Point(nPointX, nPointY), dExRateXInStare, dExRateYInStare, p.dwColorRef, nAttr);
                        }
                        else
                        {
                            unRet = this.DrawLine(lpDrawDC, new Point(nPointX, nPointY), p.dwColorRef, nAttr);
                        }

                        // A nonzero status ends this line, and the loop moves on to the next one.
                        if (unRet != 0)
                        {
                            break;
                        }
                    }
                }
            }

            // The brush is disposed here; the pens are disposed inside the two drawing methods.
            if (brush != null)
            {
                brush.Dispose();
                brush = null;
            }

            return unRet;
        }

        /// <summary>
        /// Paints over the framed view after the inner image: each guide's line and label, the WAVE
        /// crossing markers, the LOCUS axis triangles and the purple LOCUS rectangle. Returns
        /// TRACEERR_BADARG in NONE mode or with fewer than four guides. Screen positions add the
        /// frame size and subtract the scroll position mfcImagePoint.
        /// </summary>
        protected override uint AdditionalDraw(Size mfcImageSizeInSide, Size mfcImageSizeOutside, Point mfcImagePoint, Size mfcFrameSize, Graphics mfcDC)
        {
            if (this.m_nGuidLineType == (int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_NONE
                || this.m_stGuidLine.GetCount() < 4)
            {
                return (uint)TRACE_ERROR.TRACEERR_BADARG;
            }
            uint unRet = 0;

            //座標生成
            double dExRateX = 0, dExRateY = 0;
            Point mfcOffset = new Point(0, 0);
            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                        m_stYRange.n64Max - m_stYRange.n64Min,
                        ref mfcOffset,
                        ref dExRateX, ref dExRateY);
            // With a zero offset these minimums are the only shift the shared-axis markers need.
            long n64OfsetX = m_stXRange.n64Min;
            long n64OfsetY = m_stYRange.n64Min;

            for (int i = 0; i < this.m_stGuidLine.GetCount(); ++i)
            {
                TraceStr.ST_INTELLITRACE_GUIDELINE p = this.m_stGuidLine.GetAt(i);

                ASSERT(p != null);

                int nPosX = 0, nPosY = 0;

                if (p.IsVertical)
                {
                    // Value to screen X: scale from the range minimum, subtract the scroll
                    // position, add the frame margin. A guide outside the visible area is skipped
                    // entirely, label included.
                    nPosX = GetPosOut(p.n64Pos, dExRateX, mfcImagePoint.X) + mfcFrameSize.Width;
                    nPosX += mfcOffset.X;

                    if (!CheckDispRange(false, ref nPosX, mfcFrameSize, mfcImageSizeOutside))
                    {
                        continue;
                    }
                    DrawLine(mfcDC, nPosX, mfcFrameSize.Width, nPosX, mfcFrameSize.Width + mfcImageSizeOutside.Height, 2, p.rgbLineColor, 1);

                    // The label sits in the margin above the plot, 8 px left of the line and 17 px
                    // above the frame edge. GetPointGuidLine hit-tests a 17×17 box that starts 8
                    // px left of the line.
                    nPosX -= 8;
                    nPosY = mfcFrameSize.Width - 17;
                    // The focused image marks the guide that the arrow keys will move.
                    if (p == this.m_lpstGuidLineVertical)
                    {
                        DrawBitMap(mfcDC, nPosX, nPosY, (uint)p.unNameIDFocused);
                    }
                    else
                    {
                        DrawBitMap(mfcDC, nPosX, nPosY, p.unNameID);
                    }

                    switch ((INTELLITRACE_GUIDLINE_TYPE)m_nGuidLineType)
                    {
                        default:
                            ASSERT(false);
                            break;

                        // In wave mode, each visible line gets a circle where it crosses guide 0
                        // and a triangle where it crosses guide 1. The marker bitmaps are picked
                        // by nDataID from m_stDrawGuid, whose colours match the defaults AddLine
                        // gives IDs 0-3. Lines with an ID of 4 or more get no markers.
                        case INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_WAVE:

                            // This loop sits inside the per-guide loop, so it runs once for each
                            // vertical guide that is in view.
                            for (int i2 = 0; i2 < this.m_lpstLineDataAry.GetCount(); ++i2)
                            {
                                double dExRateX2 = 0, dExRateY2 = 0;
                                long n64OfsetX2 = 0, n64OfsetY2 = 0;

                                TraceStr.ST_INTELLITRACE_GRAPH_LINE p2 = this.m_lpstLineDataAry.GetAt(i2);

                                ASSERT(p2 != null);
                                // This check also keeps the m_stDrawGuid index below within
                                // bounds.
                                if (p2.nDataID >= this.m_stDrawGuid.Length)
                                {
                                    continue;
                                }


                                if (p2.bVisible)
                                {
                                    int nPosX2, nPosY2, nPosXAnckor, nPosYAnckor;

                                    // Markers use the same scale as their line: either the
                                    // combined rates, or the line's own draw range with the same
                                    // ±2147483647 substitution DrawInside makes.
                                    if (m_bSameAxis)
                                    {
                                        dExRateX2 = dExRateX;
                                        dExRateY2 = dExRateY;
                                        n64OfsetX2 = n64OfsetX;
                                        n64OfsetY2 = n64OfsetY;
                                    }
                                    else
                                    {
                                        long n64MaxX = p2.stLineInfoX.stDrawRange.n64Max;
                                        long n64MinX = p2.stLineInfoX.stDrawRange.n64Min;
                                        long n64MaxY = p2.stLineInfoY.stDrawRange.n64Max;
                                        long n64MinY = p2.stLineInfoY.stDrawRange.n64Min;

                                        if ((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == this.m_nGuidLineType
                                          && n64MaxX == 0)
                                        {
                                            n64MaxX = 2147483647;
                                            n64MinX = -2147483647;
                                        }
                                        if (n64MaxY == 0)
                                        {
                                            n64MaxY = 2147483647;
                                            n64MinY = -2147483647;
                                        }


                                        GetCenterOffsetWrap(n64MaxX - n64MinX,
                                                    n64MaxY - n64MinY,
                                                    ref mfcOffset,
                                                    ref dExRateX2, ref dExRateY2);
                                        n64OfsetX2 = n64MinX;
                                        n64OfsetY2 = n64MinY;
                                    }
                                    // Crossing to screen: X is measured from the left of the
                                    // scaled range, and Y is flipped within the inner image
                                    // height. Both are then shifted by the scroll position and the
                                    // frame margin.
                                    nPosX2 = GetPosIn(p2.stLineInfoX.nGuidPosValueA - n64OfsetX2, dExRateX2) - mfcImagePoint.X + mfcFrameSize.Width;
                                    nPosY2 = mfcImageSizeInSide.Height - GetPosIn(p2.stLineInfoY.nGuidPosValueA - n64OfsetY2, dExRateY2) - mfcImagePoint.Y + mfcFrameSize.Height;
                                    nPosXAnckor = GetPosIn(p2.stLineInfoX.nGuidPosValueB - n64OfsetX2, dExRateX2) - mfcImagePoint.X + mfcFrameSize.Width;
                                    nPosYAnckor = mfcImageSizeInSide.Height - GetPosIn(p2.stLineInfoY.nGuidPosValueB - n64OfsetY2, dExRateY2) - mfcImagePoint.Y + mfcFrameSize.Height;

                                    nPosX2 += mfcOffset.X;
                                    nPosY2 -= mfcOffset.Y;
                                    nPosXAnckor += mfcOffset.X;
                                    nPosYAnckor -= mfcOffset.Y;


                                    // The bitmap corners are taken 4 px up and left of the
                                    // crossing, before CheckDispRange gets the coordinates by ref.
                                    // CheckDispRange only decides whether each marker is drawn.
                                    int nCirclePosX = nPosX2 - 4;
                                    int nCirclePosY = nPosY2 - 4;
                                    int nCirclePosXA = nPosXAnckor - 4;
                                    int nCirclePosYA = nPosYAnckor - 4;

                                    if (CheckDispRange(false, ref nPosX2, mfcFrameSize, mfcImageSizeOutside)
                                    && CheckDispRange(true, ref nPosY2, mfcFrameSize, mfcImageSizeOutside))
                                    {
                                        DrawBitMap(mfcDC, nCirclePosX, nCirclePosY, (uint)(this.m_stDrawGuid[p2.nDataID].unResourceID[0]));
                                    }


                                    if (CheckDispRange(false, ref nPosXAnckor, mfcFrameSize, mfcImageSizeOutside)
                                    && CheckDispRange(true, ref nPosYAnckor, mfcFrameSize, mfcImageSizeOutside))
                                    {
                                        DrawBitMap(mfcDC, nCirclePosXA, nCirclePosYA,
                                                        (uint)(this.m_stDrawGuid[p2.nDataID].unResourceID[1]));
                                    }
                                }
                            }
                            break;
                        case INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS:
                            // LOCUS: a small white triangle on the top edge below the label. nPosX
                            // was moved 8 px left above, so this lands 4 px left of the line.
                            nPosX = nPosX + 4;
                            nPosY = mfcFrameSize.Width;
                            DrawBitMap(mfcDC, nPosX, nPosY, (uint)BMPID.IDB_INTELLITRACE_TRITOP_WHITE);
                            break;
                    }
                }
                else if (INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == (INTELLITRACE_GUIDLINE_TYPE)this.m_nGuidLineType)
                {
                    // Horizontal guides are drawn only in LOCUS mode; in WAVE mode guides 2 and 3
                    // exist but stay hidden.
                    nPosY = GetPosOutReverse(p.n64Pos, dExRateY, mfcImagePoint.Y, mfcImageSizeInSide.Height) + mfcFrameSize.Height;
                    nPosY -= mfcOffset.Y;
                    if (!CheckDispRange(true, ref nPosY, mfcFrameSize, mfcImageSizeOutside))
                    {
                        continue;
                    }
                    DrawLine(mfcDC, mfcFrameSize.Width, nPosY, mfcFrameSize.Width + mfcImageSizeOutside.Width, nPosY, 2, p.rgbLineColor, 1);
                    // The label sits in the left margin, 8 px above the line, and a white triangle
                    // sits just inside the frame edge, 4 px above it.
                    nPosY -= 8;
                    nPosX = mfcFrameSize.Height - 17;
                    // Focus for horizontal guides comes from m_lpstGuidLineHorizontal, which Up
                    // and Down move.
                    if (p == this.m_lpstGuidLineHorizontal)
                    {
                        DrawBitMap(mfcDC, nPosX, nPosY, (uint)p.unNameIDFocused);
                    }
                    else
                    {
                        DrawBitMap(mfcDC, nPosX, nPosY, p.unNameID);
                    }
                    nPosY += 4;
                    nPosX = mfcFrameSize.Height;
                    DrawBitMap(mfcDC, nPosX, nPosY, (uint)BMPID.IDB_INTELLITRACE_TRILEFT_WHITE);
                }
            }


            // LOCUS rectangle: its X sides sit at guides 0 and 1 and its Y sides at guides 2 and
            // 3, each drawn 3 px wide in purple. A side is drawn only when the coordinate it lies
            // on passes CheckDispRange and the side has non-zero length. A rectangle that is
            // partly scrolled off therefore loses only its hidden sides.
            if (this.m_nGuidLineType == (int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS)
            {
                bool interlineFlg = false;
                int nPosXC, nPosXD, nPosXAnckor, nPosYAnckor;
                nPosXC = GetPosOut(this.m_stGuidLine.GetAt(0).n64Pos, dExRateX, mfcImagePoint.X) + mfcFrameSize.Width;
                nPosXD = GetPosOut(this.m_stGuidLine.GetAt(1).n64Pos, dExRateX, mfcImagePoint.X) + mfcFrameSize.Width;
                nPosYAnckor = GetPosOutReverse(this.m_stGuidLine.GetAt(2).n64Pos, dExRateY, mfcImagePoint.Y, mfcImageSizeInSide.Height) + mfcFrameSize.Height;
                nPosXAnckor = GetPosOutReverse(this.m_stGuidLine.GetAt(3).n64Pos, dExRateY, mfcImagePoint.Y, mfcImageSizeInSide.Height) + mfcFrameSize.Height;

                nPosXC += mfcOffset.X;
                nPosXD += mfcOffset.X;
                nPosYAnckor -= mfcOffset.Y;
                nPosXAnckor -= mfcOffset.Y;

                // Each flag belongs to the single guide coordinate that fixes one side, and gates
                // only that side.
                bool dispFlgC = CheckDispRange(false, ref nPosXC, mfcFrameSize, mfcImageSizeOutside);
                bool dispFlgD = CheckDispRange(false, ref nPosXD, mfcFrameSize, mfcImageSizeOutside);
                bool dispFlgAnckorX = CheckDispRange(true, ref nPosYAnckor, mfcFrameSize, mfcImageSizeOutside);
                interlineFlg = CheckDispRange(true, ref nPosXAnckor, mfcFrameSize, mfcImageSizeOutside);

                //四角線
                if (dispFlgAnckorX && nPosXC != nPosXD)
                {
                    DrawLine(mfcDC, nPosXC, nPosYAnckor, nPosXD, nPosYAnckor, 0, INTELLITRACE_COLOR_PURPLE, 3);
                }
                if (dispFlgD && nPosYAnckor != nPosXAnckor)
                {
                    DrawLine(mfcDC, nPosXD, nPosYAnckor, nPosXD, nPosXAnckor, 0, INTELLITRACE_COLOR_PURPLE, 3);
                }

                if (interlineFlg && nPosXD != nPosXC)
                {
                    DrawLine(mfcDC, nPosXD, nPosXAnckor, nPosXC, nPosXAnckor, 0, INTELLITRACE_COLOR_PURPLE, 3);
                }
                if (dispFlgC && nPosXAnckor != nPosYAnckor)
                {
                    DrawLine(mfcDC, nPosXC, nPosXAnckor, nPosXC, nPosYAnckor, 0, INTELLITRACE_COLOR_PURPLE, 3);
                }
            }


            return unRet;
        }

        /// <summary>
        /// Guide readings are refreshed before every repaint, so DrawInside and AdditionalDraw
        /// always see current values. The base redraw runs only when that step returns 0, which it
        /// always does.
        /// </summary>
        public override uint ReDrawInside()
        {
            uint unRet = 0;

            unRet = CalcLineInfoNextALL();
            if (unRet == 0)
            {
                unRet = base.ReDrawInside();
            }
            return unRet;
        }

        /// <summary>
        /// Draws one point of a polyline, using m_stLineStartPos as the pen. Control 0 moves the
        /// pen; 2 draws from the pen to the point; 1 does the same and adds a 1-px stub so the
        /// final point is visible; 3 draws only the stub for a lone point. Any other control value
        /// asserts and returns TRACEERR_MEMORY. The pen is created and disposed on every call.
        /// </summary>
        protected uint DrawLine(Graphics lpDC, Point mfcLinePoint, Color dwLineColor, int nControl)
        {

            if (lpDC == null)
            {
                ASSERT(false);
                return (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }

            uint unRet = 0;

            Pen penSahen = new Pen(new SolidBrush(dwLineColor), 0x00000001);
            penSahen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            switch (nControl)
            {
                default:
                    ASSERT(false);
                    unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;
                    break;
                // Updating the pen after each draw makes the next call continue from this point.
                case 0:
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
                case 1:
                    lpDC.DrawLine(penSahen, this.m_stLineStartPos.X, this.m_stLineStartPos.Y, mfcLinePoint.X, mfcLinePoint.Y);
                    lpDC.DrawLine(penSahen, mfcLinePoint.X, mfcLinePoint.Y, mfcLinePoint.X + 1, mfcLinePoint.Y);
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
                case 2:
                    lpDC.DrawLine(penSahen, this.m_stLineStartPos.X, this.m_stLineStartPos.Y, mfcLinePoint.X, mfcLinePoint.Y);
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
                case 3:
                    lpDC.DrawLine(penSahen, mfcLinePoint.X, mfcLinePoint.Y, mfcLinePoint.X + 1, mfcLinePoint.Y);
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
            }

            penSahen.Dispose();
            penSahen = null;

            return unRet;
        }

        /// <summary>
        /// Stepped version of DrawLine for zoomed-in views, where dXLen and dYLen are the pixels
        /// per unit. Between the pen and the new point it draws alternating horizontal and vertical
        /// runs, then a final segment to the point. Runs go horizontal first when both deltas share
        /// a sign and vertical first otherwise. Controls 0 and 3 behave as in DrawLine.
        /// </summary>
        protected uint DrawLineGrid(Graphics lpDC, Point mfcLinePoint, double dXLen, double dYLen, Color dwLineColor, int nControl)
        {

            if (lpDC == null)
            {
                ASSERT(false);
                return (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }

            uint unRet = 0;

            Pen penSahen = new Pen(new SolidBrush(dwLineColor), 0x00000001);
            penSahen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            switch (nControl)
            {
                default:
                    ASSERT(false);
                    unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;
                    break;
                case 0:
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
                case 1:

                case 2:
                    {
                        int nDistanceX;
                        int nDistanceY;
                        Point mfcPreLinePoint = new Point(0, 0);
                        this.m_stLineStartPos.GetPos(ref mfcPreLinePoint);

                        // Whole units crossed on each axis, pushed one further from zero so
                        // neither is ever 0. Example: previous (0,0), new (10,6), dXLen 2 and
                        // dYLen 3 give 5→6 and 2→3.
                        nDistanceX = (int)((mfcLinePoint.X - mfcPreLinePoint.X) / dXLen);
                        nDistanceY = (int)((mfcLinePoint.Y - mfcPreLinePoint.Y) / dYLen);
                        nDistanceX += (0 > nDistanceX) ? -1 : 1;
                        nDistanceY += (0 > nDistanceY) ? -1 : 1;
                        // First guess at the per-step size: each delta split over nDistanceX ×
                        // nDistanceY steps. The example gives 10/18 and 6/18.
                        double dGradientX = (mfcLinePoint.X - mfcPreLinePoint.X) / (double)(Math.Abs(nDistanceX * nDistanceY));
                        double dGradientY = (mfcLinePoint.Y - mfcPreLinePoint.Y) / (double)(Math.Abs(nDistanceX * nDistanceY));

                        // The three checks below run in sequence, each reading what the earlier
                        // ones left. In the example the first sets both counts to 3, with steps
                        // 10/9 and 6/9. The second sets nDistanceY to 1 and the X step to 2. The
                        // third sets nDistanceX to 1, the Y step to 3 and the X step back to 10,
                        // which leaves a single step.
                        if (dGradientX < dXLen && dXLen > 1 && dGradientY < dYLen && dYLen > 1)
                        {
                            nDistanceX = (Math.Abs(nDistanceX) < Math.Abs(nDistanceY)) ? nDistanceX : nDistanceY;
                            nDistanceY = nDistanceX;

                            dGradientX = (mfcLinePoint.X - mfcPreLinePoint.X) / (double)(Math.Abs(nDistanceX * nDistanceY));
                            dGradientY = (mfcLinePoint.Y - mfcPreLinePoint.Y) / (double)(Math.Abs(nDistanceX * nDistanceY));
                        }
                        if (dGradientX < dXLen && dXLen > 1)
                        {
                            nDistanceY = 1;
                            dGradientX = dXLen * (0 < nDistanceX ? 1 : -1);
                            dGradientY = (mfcLinePoint.Y - mfcPreLinePoint.Y) / (double)(Math.Abs(nDistanceX * nDistanceY));
                        }
                        if (dGradientY < dYLen && dYLen > 1)
                        {
                            nDistanceX = 1;
                            dGradientY = dYLen * (0 < nDistanceY ? 1 : -1);
                            dGradientX = (mfcLinePoint.X - mfcPreLinePoint.X) / (double)(Math.Abs(nDistanceX * nDistanceY));
                        }

                        // A zero delta forces a zero step, so that axis doesn't drift.
                        if (0 == mfcLinePoint.X - mfcPreLinePoint.X)
                        {
                            dGradientX = 0;
                        }
                        if (0 == mfcLinePoint.Y - mfcPreLinePoint.Y)
                        {
                            dGradientY = 0;
                        }
                        // In the example one step runs. Since 1 × 1 > 0 the path goes
                        // (0,0)→(10,0)→(10,3), and the closing segment after the loop reaches
                        // (10,6).
                        for (int i = 0; i < Math.Abs(nDistanceX * nDistanceY); i++)
                        {
                            int nPosX = 0;
                            int nPosY = 0;
                            if (0 < (nDistanceX * nDistanceY))
                            {
                                nPosX = (int)((i + 1) * dGradientX);
                                nPosY = (int)(i * dGradientY);
                            }
                            else
                            {
                                nPosX = (int)(i * dGradientX);
                                nPosY = (int)((i + 1) * dGradientY);
                            }
                            int nPosXFoward = (int)((i + 1) * dGradientX);
                            int nPosYFoward = (int)((i + 1) * dGradientY);

                            // A step that would rise above the top of the image is held at row 0.
                            if (0 > mfcPreLinePoint.Y + nPosY)
                            {
                                nPosY = -1 * mfcPreLinePoint.Y;
                            }
                            if (0 > mfcPreLinePoint.Y + nPosYFoward)
                            {
                                nPosYFoward = -1 * mfcPreLinePoint.Y;
                            }

                            lpDC.DrawLine(penSahen, this.m_stLineStartPos.X, this.m_stLineStartPos.Y, mfcPreLinePoint.X + nPosX, mfcPreLinePoint.Y + nPosY);
                            this.m_stLineStartPos.SetPos(mfcPreLinePoint.X + nPosX, mfcPreLinePoint.Y + nPosY);

                            lpDC.DrawLine(penSahen, mfcPreLinePoint.X + nPosX, mfcPreLinePoint.Y + nPosY, mfcPreLinePoint.X + nPosXFoward, mfcPreLinePoint.Y + nPosYFoward);
                            this.m_stLineStartPos.SetPos(mfcPreLinePoint.X + nPosXFoward, mfcPreLinePoint.Y + nPosYFoward);
                        }
                        // The closing segment always ends exactly on the requested point, whatever
                        // rounding the steps introduced.
                        lpDC.DrawLine(penSahen, this.m_stLineStartPos.X, this.m_stLineStartPos.Y, mfcLinePoint.X, mfcLinePoint.Y);
                        this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                        // On the last point a zero-length line is drawn at the point, and the pen
                        // is set back to the previous point.
                        if (1 == nControl)
                        {
                            lpDC.DrawLine(penSahen, mfcLinePoint.X, mfcLinePoint.Y, mfcLinePoint.X, mfcLinePoint.Y);
                            this.m_stLineStartPos.SetPos(mfcPreLinePoint.X, mfcPreLinePoint.Y);
                        }
                    }
                    break;
                case 3:
                    lpDC.DrawLine(penSahen, mfcLinePoint.X, mfcLinePoint.Y, mfcLinePoint.X + 1, mfcLinePoint.Y);
                    this.m_stLineStartPos.SetPos(mfcLinePoint.X, mfcLinePoint.Y);
                    break;
            }

            penSahen.Dispose();
            penSahen = null;

            return unRet;
        }


        /// <summary>
        /// Draws a prepared bitmap at its native size, with its top-left corner at the given point.
        /// The ID is cast to BMPID and looked up in m_BitmapTbl, so an ID outside the table throws
        /// KeyNotFoundException. Always returns true.
        /// </summary>
        protected bool DrawBitMap(Graphics lpDC, int nDest_x, int nDest_y, uint unResourceID)
        {

            ASSERT(lpDC != null);
            ASSERT(0 <= unResourceID);

            bool bRet = true;

            Bitmap imgBitmap = this.m_BitmapTbl[(BMPID)unResourceID];

            Rectangle rect = new Rectangle(nDest_x, nDest_y, imgBitmap.Width, imgBitmap.Height);
            lpDC.DrawImage(imgBitmap, rect,
                            0, 0,
                            imgBitmap.Width,
                            imgBitmap.Height,
                            GraphicsUnit.Pixel);
            return bRet;
        }

        /// <summary>
        /// Linear interpolation of Y at n64CheckX on the segment between two samples, which may
        /// come in either X order. Returns false and leaves n64FitY untouched when the check X lies
        /// outside the segment.
        /// </summary>
        protected bool GetLineFittingY(long n64X1, long n64Y1, long n64X2, long n64Y2, long n64CheckX, ref long n64FitY)
        {
            bool bRet = false;

            // Swapping makes the segment run left to right, so a single range test covers both
            // orders.
            if (n64X1 > n64X2)
            {
                long n64Dummy;
                n64Dummy = n64X1;
                n64X1 = n64X2;
                n64X2 = n64Dummy;
                n64Dummy = n64Y1;
                n64Y1 = n64Y2;
                n64Y2 = n64Dummy;
            }

            if ((n64X1 <= n64CheckX) && (n64CheckX <= n64X2))
            {

                // The fraction along the segment is rounded up when positive and down at the left
                // end. Example: (0,10)-(100,30) at X 33 gives 0.33 × 20 + 10 = 16.6, which becomes
                // 17.
                double dX = (n64CheckX - n64X1) / (double)(n64X2 - n64X1);
                if (0 < dX)
                {
                    n64FitY = (long)Math.Ceiling((dX * (n64Y2 - n64Y1)) + n64Y1);
                }
                else
                {
                    n64FitY = (long)Math.Floor((dX * (n64Y2 - n64Y1)) + n64Y1);
                }
                bRet = true;
            }
            return bRet;
        }

        // 点を追加
        public uint AddLine(int nDataID, List<long> n64DataY, ushort nInterval, double dblTraceDistance, Color dwColorRef = default(Color))
        {

            // Builds evenly spaced X values for a sampled Y series and forwards them to the X/Y
            // overload. Empty Y data returns TRACEERR_MEMORY.
            uint unRet = 0;

            int nCount = 0;

            nCount = n64DataY.GetCount();
            if (nCount == 0)
            {
                unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }
            else
            {
                List<long> n64DataX = new List<long>();
                for (int i = 0; i < nCount; i++)
                {
                    // Sample i gets X = nInterval × dblTraceDistance × i × 100, truncated to a
                    // long. Example: interval 2, distance 0.5 and i 3 give 300. GetGuidPosAB
                    // divides WAVE readings by 100 again.
                    long n64X = (long)(nInterval * dblTraceDistance * i * 100);
                    n64DataX.Add(n64X);
                }

                unRet = AddLine(nDataID, n64DataX, n64DataY, dwColorRef);
            }

            return unRet;
        }



        // 点を追加
        public uint AddLine(int nDataID, List<long> n64DataX, List<long> n64DataY, Color dwColorRef = default(Color))
        {

            // Replaces the line that has nDataID with a new one holding the given samples. Lists
            // of different lengths, or empty lists, return TRACEERR_MEMORY. On success the line is
            // measured against the guides, the combined range is rebuilt and the guides are reset
            // to thirds of it. Nothing is repainted here. In NONE mode CalcLineInfoNext fails for
            // lack of guides, so the line is taken out again.
            uint unRet = 0;
            TraceStr.ST_INTELLITRACE_GRAPH_LINE p = null;

            int nCountX = 0;
            int nCountY = 0;
            nCountX = n64DataX.GetCount();
            nCountY = n64DataY.GetCount();
            if (nCountX != nCountY)
            {
                unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }
            else
            {
                int nCount = n64DataX.GetCount();
                if (nCount == 0)
                {
                    unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;
                }
                else
                {
                    // Any existing line with this ID is removed first, so IDs stay unique. If that
                    // empties the list, DeleteLine also resets the guides.
                    DeleteLine(nDataID);

                    // Only default(Color) selects the per-ID colour; any colour actually passed in
                    // is kept.
                    if (dwColorRef == default(Color))
                    {
                        switch (nDataID)
                        {
                            case 0:
                                dwColorRef = INTELLITRACE_COLOR_RED;
                                break;
                            case 1:
                                dwColorRef = INTELLITRACE_COLOR_BLUE;
                                break;
                            case 2:
                                dwColorRef = INTELLITRACE_COLOR_GREEN;
                                break;
                            case 3:
                                dwColorRef = INTELLITRACE_COLOR_YELLOW;
                                break;
                            default:
                                dwColorRef = INTELLITRACE_COLOR_GRAY;
                                break;
                        }
                    }
                    try
                    {
                        p = new TraceStr.ST_INTELLITRACE_GRAPH_LINE();
                    }
                    catch (System.Exception)
                    {
                        // A failed allocation leaves p null, so the steps below are skipped and
                        // this status is returned.
                        unRet = (uint)TRACE_ERROR.TRACEERR_INVALID;
                    }
                    if (p != null)
                    {
                        p.nDataID = nDataID;
                        p.dwColorRef = dwColorRef;

                        p.stLineInfoX.n64Data.Append(n64DataX);
                        p.stLineInfoY.n64Data.Append(n64DataY);

                        // Both axes get their full-data range and initial draw range before the
                        // line joins the list.
                        unRet = CalcLineInfoInit(ref p.stLineInfoX);
                        if (unRet == 0)
                        {
                            unRet = CalcLineInfoInit(ref p.stLineInfoY);

                            if (unRet == 0)
                            {
                                // The line is added before CalcLineInfoNext. If that call fails, p
                                // is taken out of the list again and disposed at the end.
                                this.m_lpstLineDataAry.Add(p);
                                unRet = CalcLineInfoNext(p);
                                if (unRet == 0)
                                {
                                    // CalcLineDrawRange runs once the line is in the list, so the
                                    // line counts toward the new combined range. MoveGuideline
                                    // then spreads the guides over that range. Setting p to null
                                    // leaves the line to the list, so the cleanup below doesn't
                                    // dispose it.
                                    CalcLineDrawRange();
                                    MoveGuideline(true);
                                    p = null;
                                }
                                else
                                {
                                    this.m_lpstLineDataAry.Remove(p);
                                }
                            }
                        }
                    }
                }
            }

            // Disposes a line that was created but not kept.
            if (p != null)
            {
                p.Dispose();
                p = null;
            }

            return unRet;
        }

        // 波形を削除
        public uint DeleteLine(int nDataID)
        {

            // Removes and disposes the first line with nDataID. Returns 0 if such a line was found
            // and TRACEERR_MEMORY otherwise. The combined range isn't rebuilt here. When the last
            // line goes, the guides are reset to thirds of the current range.
            uint unRet = (uint)TRACE_ERROR.TRACEERR_MEMORY;

            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);

                ASSERT(p != null);
                if (p.nDataID == nDataID)
                {
                    this.m_lpstLineDataAry.RemoveAt(i);
                    p.Dispose();
                    p = null;
                    unRet = 0;
                    // Removing an element shifts the indices, so the loop stops after the first
                    // match either way.
                    if (this.m_lpstLineDataAry.GetCount() != 0)
                    {
                        break;
                    }
                    MoveGuideline();
                    break;
                }
            }
            return unRet;
        }

        /// <summary>
        /// Counts lines with bVisible set. A count of zero disables the copy menu and lets
        /// MoveGuideline widen a zero X range in any mode.
        /// </summary>
        public int GetVisibleDataCount()
        {

            int nVisibleCnt = 0;

            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);

                ASSERT(p != null);
                if (p.bVisible)
                {
                    ++nVisibleCnt;
                }
            }

            return nVisibleCnt;
        }

        /// <summary>
        /// Starts a drag when the press lands on a guide label. The position is saved to n64OldPos,
        /// the guide is flagged as dragging, and it becomes the only focused guide, which the arrow
        /// keys then move. A press elsewhere leaves the focus unchanged.
        /// </summary>
        public override void OnLButtonDown(Object sender, MouseEventArgs e)
        {
            TraceStr.ST_INTELLITRACE_GUIDELINE pdata = this.GetPointGuidLine(new Point(e.X, e.Y));

            if (pdata != null)
            {
                pdata.n64OldPos = pdata.n64Pos;
                pdata.IsDraging = true;

                this.m_lpstGuidLineVertical = null;
                this.m_lpstGuidLineHorizontal = null;

                if (pdata.IsVertical)
                {
                    this.m_lpstGuidLineVertical = pdata;
                }
                else
                {
                    this.m_lpstGuidLineHorizontal = pdata;
                }
            }
        }

        /// <summary>
        /// Returns the first guide flagged as dragging, or null.
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_GUIDELINE GetDragingGuidLine()
        {

            TraceStr.ST_INTELLITRACE_GUIDELINE pret = null;
            for (int i = 0; i < this.m_stGuidLine.GetCount(); ++i)
            {
                TraceStr.ST_INTELLITRACE_GUIDELINE p = this.m_stGuidLine.GetAt(i);
                ASSERT(p != null);
                if (p.IsDraging)
                {
                    pret = p;
                    break;
                }
            }
            return pret;
        }

        /// <summary>
        /// Hit test against each guide's 17×17 label box: above the plot for vertical guides, in
        /// the left margin for horizontal ones. It uses the same value-to-screen conversion as
        /// AdditionalDraw. The first match in list order wins, so overlapping labels resolve to the
        /// lower index. Horizontal guides are tested in every mode.
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_GUIDELINE GetPointGuidLine(Point mfcPoint)
        {
            double dExRateX = 0, dExRateY = 0;
            TraceStr.ST_INTELLITRACE_GUIDELINE pret = null;

            Point mfcOffset = new Point(0, 0);
            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                        m_stYRange.n64Max - m_stYRange.n64Min,
                        ref mfcOffset, ref dExRateX, ref dExRateY);


            int count = this.m_stGuidLine.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GUIDELINE p = this.m_stGuidLine.GetAt(i);

                int nPos = 0;
                ASSERT(p != null);
                Rectangle mfcRect = new Rectangle();
                if (p.IsVertical)
                {
                    nPos = GetPosOut(p.n64Pos, dExRateX, this.m_mfcImagePoint.X) + this.m_mfcFrameSize.Width;
                    nPos += mfcOffset.X;
                    mfcRect.X = nPos - 8;
                    mfcRect.Width = 17;
                    mfcRect.Height = 17;
                    mfcRect.Y = this.m_mfcFrameSize.Height - 17;
                }
                else
                {
                    nPos = GetPosOutReverse(p.n64Pos, dExRateY, this.m_mfcImagePoint.Y, this.m_mfcImageSizeInSide.Height) + this.m_mfcFrameSize.Height;
                    nPos -= mfcOffset.Y;
                    mfcRect.Width = 17;
                    mfcRect.X = this.m_mfcFrameSize.Width - 17;
                    mfcRect.Y = nPos - 8;
                    mfcRect.Height = 17;
                }
                if (mfcRect.Contains(mfcPoint))
                {
                    pret = p;
                    break;
                }
            }

            return pret;
        }

        protected TraceStr.ST_INTELLITRACE_GRAPH_LINE GetLineData(int nDataID)
        {

            TraceStr.ST_INTELLITRACE_GRAPH_LINE pret = null;

            int count = this.m_lpstLineDataAry.GetCount();
            for (int i = 0; i < count; ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);

                ASSERT(p != null);
                if (p.nDataID == nDataID)
                {
                    pret = p;
                    break;
                }
            }

            return pret;
        }

        /// <summary>
        /// Spreads the guides over the combined range: guides 0 and 1 at one and two thirds of X,
        /// guides 2 and 3 at one and two thirds of Y. The positions are reset on every call. Does
        /// nothing unless there are exactly four guides.
        /// </summary>
        protected void MoveGuideline(bool bInitializePos = false)
        {
            if (4 != this.m_stGuidLine.GetCount())
            {
                return;
            }

            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineC = this.m_stGuidLine.GetAt(0);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineD = this.m_stGuidLine.GetAt(1);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineA = this.m_stGuidLine.GetAt(2);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineB = this.m_stGuidLine.GetAt(3);
            long nX, nY;

            // A zero maximum is widened to ±2147483647 first: always for Y, and for X in LOCUS
            // mode or when no line is visible. In WAVE mode with visible lines, a zero X maximum
            // is kept.
            if (m_stXRange.n64Max == 0)
            {
                if (INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == (INTELLITRACE_GUIDLINE_TYPE)this.m_nGuidLineType
                 || 0 == GetVisibleDataCount())
                {
                    m_stXRange.n64Max = 2147483647;
                    m_stXRange.n64Min = -2147483647;
                }
            }

            if (m_stYRange.n64Max == 0)
            {
                m_stYRange.n64Max = 2147483647;
                m_stYRange.n64Min = -2147483647;
            }

            // Example: an X range of −1000..1000 gives nX 2000 and nX/3 666, so guide 0 goes to
            // −334 and guide 1 to 332. Integer division drops the remainder.
            nX = m_stXRange.n64Max - m_stXRange.n64Min;
            nY = m_stYRange.n64Max - m_stYRange.n64Min;

            //位置を初期化する
            guidlineC.n64Pos = (nX / 3) + this.m_stXRange.n64Min;
            guidlineD.n64Pos = (2 * (nX / 3)) + this.m_stXRange.n64Min;
            guidlineA.n64Pos = (nY / 3) + this.m_stYRange.n64Min;
            guidlineB.n64Pos = (2 * (nY / 3)) + this.m_stYRange.n64Min;

            return;
        }

        /// <summary>
        /// Finishes a drag. The release point is converted to a value, values within one pixel of
        /// zero snap to 0, then readings, scroll state and grid are refreshed and the timer stops.
        /// Mouse capture is released even when nothing was being dragged.
        /// </summary>
        public override void OnLButtonUp(Object sender, MouseEventArgs e)
        {

            double dExRateX = 0, dExRateY = 0;
            Point mfcOffset = new Point(0, 0);
            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                    m_stYRange.n64Max - m_stYRange.n64Min,
                    ref mfcOffset, ref dExRateX, ref dExRateY);

            TraceStr.ST_INTELLITRACE_GUIDELINE pdata = this.GetDragingGuidLine();
            this.Capture = false;
            if (pdata != null)
            {
                if (pdata.IsDraging)
                {
                    int n64Pos = 0;
                    if (pdata.IsVertical)
                    {
                        // CheckDispRange gets the mouse coordinate by ref before conversion.
                        // GetValueOut then undoes GetPosOut: remove the frame margin, add the
                        // scroll position back, divide by the rate and add the range minimum.
                        n64Pos = e.X;
                        CheckDispRange(false, ref n64Pos, m_mfcFrameSize, m_mfcImageSizeOutside);
                        n64Pos -= mfcOffset.X;
                        pdata.n64Pos = GetValueOut(n64Pos - (int)m_mfcFrameSize.Width, dExRateX, m_mfcImagePoint.X);
                        
                        // One pixel's worth of value. At 0.2 px per unit that is 5, so positions
                        // from −4 to 4 become 0.
                        long dummy = GetValueIn(1, dExRateX);
                        if((-1 * dummy) < pdata.n64Pos
                            && pdata.n64Pos < dummy )
                        {
                            pdata.n64Pos = 0;
                        }
                    }
                    else
                    {
                        // Y undoes GetPosOutReverse, using the inner image height plus the frame
                        // margin as the flip length.
                        n64Pos = e.Y;
                        CheckDispRange(true, ref n64Pos, m_mfcFrameSize, m_mfcImageSizeOutside);
                        n64Pos += mfcOffset.Y;
                        pdata.n64Pos = GetValueOutReverse(n64Pos, dExRateY, m_mfcImagePoint.Y,
                                                       m_mfcImageSizeInSide.Height + m_mfcFrameSize.Height);
                        
                        long dummy = GetValueIn(1, dExRateY);
                        if((-1 * dummy) < pdata.n64Pos
                        && pdata.n64Pos < dummy)
                        {
                            pdata.n64Pos = 0;
                        }
                    }

                    // The flag is cleared before the refresh, so GetDragingGuidLine no longer
                    // finds this guide.
                    pdata.IsDraging = false;
                    CalcLineInfoNextALL();
                    SetOutPosFromScrollBar();
                    CallDelegateParentUpdateGrid();
                    StopMouseTimer();
                }
            }
        }

        /// <summary>
        /// Tracks a drag. The cursor is converted to a value as in OnLButtonUp. When the cursor is
        /// beyond the visible area, an arrow key is fed to OnKeyDown so the view scrolls and the
        /// guide advances. Readings, scroll and grid are then refreshed, and the timer starts so
        /// scrolling continues while the mouse is held still past the edge.
        /// </summary>
        public override void OnMouseMove(Object sender, MouseEventArgs e)
        {

            double dExRateX = 0, dExRateY = 0;
            Point mfcOffset = new Point(0, 0);
            long n64OfsetX = 0;
            long n64OfsetY = 0;
            Point mfcMovePoint = new Point(e.X, e.Y);

            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                    m_stYRange.n64Max - m_stYRange.n64Min,
                    ref mfcOffset, ref dExRateX, ref dExRateY);

            // Zero for any nonzero rate, because the offset from GetCenterOffset is zero.
            n64OfsetX = GetValueIn(mfcOffset.X, dExRateX);
            n64OfsetY = GetValueIn(mfcOffset.Y, dExRateY);

            TraceStr.ST_INTELLITRACE_GUIDELINE pdata = this.GetDragingGuidLine();
            //ドラッグ中にマウスを離した時の保険
            if (e.Button != MouseButtons.Left && pdata != null)
            {
                // A move without the left button means the release was missed. The drag ends here,
                // with the guide left where it is.
                pdata.IsDraging = false;
                pdata = null;
                StopMouseTimer();
            }

            if (pdata != null)
            {
                if (pdata.IsDraging == true)
                {
                    int n64Pos = 0;
                    if (pdata.IsVertical)
                    {
                        n64Pos = mfcMovePoint.X;
                        CheckDispRange(false, ref n64Pos, m_mfcFrameSize, m_mfcImageSizeOutside);
                        n64Pos -= mfcOffset.X;
                        // The unclamped cursor is kept separately so the edge test below can see
                        // that it has gone past the view.
                        mfcMovePoint.X -= mfcOffset.X;
                        pdata.n64Pos = GetValueOut(n64Pos - (int)m_mfcFrameSize.Width, dExRateX, m_mfcImagePoint.X);
                        
                        long dummy = GetValueIn(1, dExRateX);
                        if((-1 * dummy) < pdata.n64Pos
                            && pdata.n64Pos < dummy )
                        {
                            pdata.n64Pos = 0;
                        }
                        // Value bounds of the visible area on X, compared with the cursor's value
                        // to decide whether to scroll right or left.
                        long n64MaxX = GetValueOut((int)m_mfcImageSizeOutside.Width - (int)m_mfcFrameSize.Width, dExRateX, m_mfcImagePoint.X);
                        long n64MinX = GetValueOut(0, dExRateX, m_mfcImagePoint.X);
                        long n64MoveVal = GetValueOut(mfcMovePoint.X - m_mfcFrameSize.Width, dExRateX, m_mfcImagePoint.X);
                        if (n64MaxX - n64OfsetX < n64MoveVal)
                        {
                            // The synthetic Right key moves m_lpstGuidLineVertical, which
                            // OnLButtonDown set to this guide, and scrolls the view once the guide
                            // passes the edge.
                            KeyEventArgs aaaa = new KeyEventArgs(Keys.Right);
                            OnKeyDown(sender, aaaa);
                        }
                        else if (n64MinX - n64OfsetX > n64MoveVal)
                        {
                            KeyEventArgs aaaa = new KeyEventArgs(Keys.Left);
                            OnKeyDown(sender, aaaa);
                        }
                    }
                    else
                    {
                        n64Pos = mfcMovePoint.Y;
                        CheckDispRange(true, ref n64Pos, m_mfcFrameSize, m_mfcImageSizeOutside);
                        n64Pos += mfcOffset.Y;
                        mfcMovePoint.Y += mfcOffset.Y;
                        pdata.n64Pos = GetValueOutReverse(n64Pos, dExRateY, m_mfcImagePoint.Y,
                                                       m_mfcImageSizeInSide.Height + m_mfcFrameSize.Height);
                        
                        long dummy = GetValueIn(1, dExRateY);
                        if((-1 * dummy) < pdata.n64Pos
                        && pdata.n64Pos < dummy)
                        {
                            pdata.n64Pos = 0;
                        }
                        // Y bounds: because Y is flipped, the top frame edge gives the largest
                        // visible value and the bottom edge the smallest.
                        long n64MaxY = GetValueOutReverse((int)m_mfcFrameSize.Height, dExRateY, m_mfcImagePoint.Y,
                                                           m_mfcImageSizeInSide.Height + m_mfcFrameSize.Height);
                        long n64MinY = GetValueOutReverse((int)m_mfcImageSizeOutside.Height, dExRateY,
                                                            m_mfcImagePoint.Y, m_mfcImageSizeInSide.Height + m_mfcFrameSize.Height);
                        long n64MoveVal = GetValueOutReverse(mfcMovePoint.Y, dExRateY, m_mfcImagePoint.Y,
                                                       m_mfcImageSizeInSide.Height + m_mfcFrameSize.Height);
                        // Above the top edge the synthetic Up key is sent, below the bottom edge
                        // Down.
                        if (n64MaxY - n64OfsetY < n64MoveVal)
                        {
                            KeyEventArgs aaaa = new KeyEventArgs(Keys.Up);
                            OnKeyDown(sender, aaaa);
                        }
                        else if (n64MinY - n64OfsetY > n64MoveVal)
                        {
                            KeyEventArgs aaaa = new KeyEventArgs(Keys.Down);
                            OnKeyDown(sender, aaaa);
                        }
                    }

                    CalcLineInfoNextALL();
                    SetOutPosFromScrollBar();
                    this.CallDelegateParentUpdateGrid();
                    //目盛りが動かないときでもOnMouseMoveが動く様にタイマーを開始
                    StartMouseTimer();
                }
            }
            return;
        }

        /// <summary>
        /// Shows a resize cursor while the pointer is over a guide label: east-west for vertical
        /// guides, north-south for horizontal ones. In WAVE mode (value 1) horizontal guides are
        /// hidden, so their labels get no cursor.
        /// </summary>
        public override void OnSetCursor(Object sender, MouseEventArgs e)
        {
            Point mfcPoint = new Point(0, 0);
            // The screen position is converted to client coordinates, so it matches the rectangles
            // GetPointGuidLine builds.
            mfcPoint = System.Windows.Forms.Cursor.Position;
            mfcPoint = this.PointToClient(mfcPoint);

            TraceStr.ST_INTELLITRACE_GUIDELINE p = this.GetPointGuidLine(mfcPoint);

            if ((p != null) && (1 == this.m_nGuidLineType) && (!p.IsVertical))
            {
                p = null;
            }

            if (p != null)
            {
                Cursor hCursor = null;

                if (p.IsVertical)
                {
                    hCursor = Cursors.SizeWE;
                }
                else
                {
                    hCursor = Cursors.SizeNS;
                }

                System.Windows.Forms.Cursor.Current = hCursor;
            }
        }



        /// <summary>
        /// Shows the copy menu at the cursor on right-click. The flag is assigned to Enabled, so
        /// all four items are enabled only when at least one line is visible.
        /// </summary>
        public override void OnContextMenu(Object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                return;
            }

            var pos = System.Windows.Forms.Cursor.Position;

            bool bDisable = true;

            if (0 == this.GetVisibleDataCount())
            {
                bDisable = false;
            }

            for(int i=0; i<this.m_Menu.Items.Count; i++)
            {
                this.m_Menu.Items[i].Enabled = bDisable;
            }

            m_Menu.Show(pos);
        }

        /// <summary>
        /// Shows or hides one line. It rebuilds the combined range from the visible lines, resets
        /// the guides to thirds of it, repaints and refreshes the grid. Returns false if no line
        /// has nDataID or the redraw fails.
        /// </summary>
        public bool VisibleLine(int nDataID, bool bVisible)
        {

            bool bRet = false;
            uint unRet = 0;

            TraceStr.ST_INTELLITRACE_GRAPH_LINE p = GetLineData(nDataID);
            if (p != null)
            {
                p.bVisible = bVisible;

                CalcLineDrawRange();
                MoveGuideline();
                if (unRet == 0)
                {
                    unRet = ReDrawInside();
                    CallDelegateParentUpdateGrid();
                    if (unRet == 0)
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        //エンジン側で管理している直線データ取得
        public uint GetVertex(int nDataID, ref long i64VertexA, ref long i64VertexB)
        {
            // Returns the Y values where the line crosses guides 0 and 1, as set by
            // CalcLineInfoNext in WAVE mode; in LOCUS mode both are 0. Returns TRACEERR_NOTFOUND,
            // with both outputs 0, when no line has nDataID.
            uint unRet = (uint)TRACE_ERROR.TRACEERR_NOTFOUND;
            i64VertexA = 0;
            i64VertexB = 0;

            TraceStr.ST_INTELLITRACE_GRAPH_LINE p = GetLineData(nDataID);
            if (p != null)
            {
                i64VertexA = p.stLineInfoY.nGuidPosValueA;
                i64VertexB = p.stLineInfoY.nGuidPosValueB;
                unRet = 0;
            }
            return unRet;
        }

        //エンジン側で管理している直線データ取得
        public uint GetLineRangeOfLimited(int nDataID,ref long i64XMin, ref long i64XMax, ref long i64YMin, ref long i64YMax)
        {
            // Bounding box of the line's samples inside the LOCUS guide rectangle. All four values
            // are zero in WAVE mode or when no sample falls inside.
            uint unRet = (uint)TRACE_ERROR.TRACEERR_NOTFOUND;
            i64XMin = 0;
            i64XMax = 0;
            i64YMin = 0;
            i64YMax = 0;

            TraceStr.ST_INTELLITRACE_GRAPH_LINE p = GetLineData(nDataID);
            if (p != null)
            {
                i64XMin = p.stLineInfoX.stMinMaxGuild.n64Min;
                i64XMax = p.stLineInfoX.stMinMaxGuild.n64Max;
                i64YMin = p.stLineInfoY.stMinMaxGuild.n64Min;
                i64YMax = p.stLineInfoY.stMinMaxGuild.n64Max;
                unRet = 0;
            }
            return unRet;
        }

        /// <summary>
        /// Full sample range of the line as found by CalcLineInfoInit, regardless of guides and
        /// visibility.
        /// </summary>
        public uint GetLineRangeOfAll(int nDataID,ref long i64XMin,ref long i64XMax, ref long i64YMin, ref long i64YMax)
        {
            uint unRet = (uint)TRACE_ERROR.TRACEERR_NOTFOUND;
            i64XMin = 0;
            i64XMax = 0;
            i64YMin = 0;
            i64YMax = 0;

            TraceStr.ST_INTELLITRACE_GRAPH_LINE p = GetLineData(nDataID);
            if (p != null)
            {
                i64XMin = p.stLineInfoX.stMinMaxAll.n64Min;
                i64XMax = p.stLineInfoX.stMinMaxAll.n64Max;
                i64YMin = p.stLineInfoY.stMinMaxAll.n64Min;
                i64YMax = p.stLineInfoY.stMinMaxAll.n64Max;
                unRet = 0;
            }
            return unRet;
        }


        //エンジン側で管理しているガイド線データ取得
        public uint GetGuidPosAB(int nDataID,
                              ref long i64PosA,
                              ref long i64PosB)
        {
            // Reports the X positions of guides 0 and 1 for a line. With separate axes they are
            // converted into the line's own range as in CalcLineInfoNext. With a shared axis they
            // are returned as stored, or as 0 when the X range was widened from zero. Fewer than
            // four guides returns TRACEERR_MEMORY.
            uint unRet = 0;

            i64PosA = 0;
            i64PosB = 0;
            if (4 > this.m_stGuidLine.GetCount())
            {
                return (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }

            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineA = this.m_stGuidLine.GetAt(0);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineB = this.m_stGuidLine.GetAt(1);
            i64PosA = guidlineA.n64Pos;
            i64PosB = guidlineB.n64Pos;
            if (!this.m_bSameAxis)
            {

                // Here nDataID is a position in the line list, not a value matched against nDataID
                // fields. A position past the end gives 0 for both outputs and a 0 status.
                if (this.m_lpstLineDataAry.Count <= nDataID)
                {
                    i64PosA = 0;
                    i64PosB = 0;
                    return unRet;
                }

                TraceStr.ST_INTELLITRACE_GRAPH_LINE graphLineData = this.m_lpstLineDataAry.GetAt(nDataID);

                ASSERT(graphLineData != null);

                // A line whose largest X sample is 0 reports 0 for both guides.
                if (graphLineData.stLineInfoX.stMinMaxAll.n64Max == 0)
                {
                    i64PosA = 0;
                    i64PosB = 0;
                }
                else
                {
                    long xBaseDrawRange = m_stXRange.n64Max - m_stXRange.n64Min;
                    long yBaseDrawRange = m_stYRange.n64Max - m_stYRange.n64Min;
                    long xBaseGraphLineRange = graphLineData.stLineInfoX.stDrawRange.n64Max - graphLineData.stLineInfoX.stDrawRange.n64Min;
                    long yBaseGraphLineRange = graphLineData.stLineInfoY.stDrawRange.n64Max - graphLineData.stLineInfoY.stDrawRange.n64Min;

                    double dExRateXInDraw = 0, dExRateYInDraw = 0;
                    GetExRateLenOverRangeWrap(xBaseDrawRange, yBaseDrawRange, ref dExRateXInDraw, ref dExRateYInDraw);

                    double dExRateXInStare = 0, dExRateYInStare = 0;
                    GetExRateLenOverRangeWrap(xBaseGraphLineRange, yBaseGraphLineRange, ref dExRateXInStare, ref dExRateYInStare);

                    var dOfsetXInDraw = m_stXRange.n64Min;
                    var dOfsetYInDraw = m_stYRange.n64Min;
                    var dOfsetXInStare = graphLineData.stLineInfoX.stDrawRange.n64Min;
                    var dOfsetYInStare = graphLineData.stLineInfoY.stDrawRange.n64Min;

                    // The same screen-fraction mapping as CalcLineInfoNext: value in the combined
                    // range, to pixels, to the line's range.
                    i64PosA = (long)((i64PosA - dOfsetXInDraw) / dExRateXInStare * dExRateXInDraw) + dOfsetXInStare;
                    i64PosB = (long)((i64PosB - dOfsetXInDraw) / dExRateXInStare * dExRateXInDraw) + dOfsetXInStare;
                }
            }
            else
            {
                if (true == this.m_bZeroPointX)
                {
                    i64PosA = 0;
                    i64PosB = 0;
                }
            }
            // In WAVE mode the result is divided by 100, reversing the scaling in AddLine; the
            // division truncates, so 12345 becomes 123.
            if (((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_WAVE == this.m_nGuidLineType))
            {
                i64PosA = (i64PosA / 100);
                i64PosB = (i64PosB / 100);
            }
            return unRet;
        }

        public uint GetGuidPosCD(int nDataID, ref long i64PosC, ref long i64PosD)
        {
            // Same as GetGuidPosAB, but for guides 2 and 3 on the Y axis. Both offsets and rates
            // come from the Y ranges, and the result is not divided by 100.
            uint unRet = 0;

            i64PosC = 0;
            i64PosD = 0;

            if (4 > this.m_stGuidLine.GetCount())
            {
                return (uint)TRACE_ERROR.TRACEERR_MEMORY;
            }

            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineC = this.m_stGuidLine.GetAt(2);
            TraceStr.ST_INTELLITRACE_GUIDELINE guidlineD = this.m_stGuidLine.GetAt(3);
            i64PosC = guidlineC.n64Pos;
            i64PosD = guidlineD.n64Pos;
            if (false == this.m_bSameAxis)
            {

                // nDataID again indexes the list by position.
                if (this.m_lpstLineDataAry.Count <= nDataID)
                {
                    i64PosC = 0;
                    i64PosD = 0;
                    return unRet;
                }

                TraceStr.ST_INTELLITRACE_GRAPH_LINE graphLineData = this.m_lpstLineDataAry.GetAt(nDataID);
                ASSERT(graphLineData != null);

                // A line whose largest Y sample is 0 reports 0 for both guides.
                if (graphLineData.stLineInfoY.stMinMaxAll.n64Max == 0)
                {
                    i64PosC = 0;
                    i64PosD = 0;
                }
                else
                {
                    long xBaseDrawRange = m_stXRange.n64Max - m_stXRange.n64Min;
                    long yBaseDrawRange = m_stYRange.n64Max - m_stYRange.n64Min;
                    long xBaseGraphLineRange = graphLineData.stLineInfoX.stDrawRange.n64Max - graphLineData.stLineInfoX.stDrawRange.n64Min;
                    long yBaseGraphLineRange = graphLineData.stLineInfoY.stDrawRange.n64Max - graphLineData.stLineInfoY.stDrawRange.n64Min;

                    double dExRateXInDraw = 0, dExRateYInDraw = 0;
                    GetExRateLenOverRangeWrap(xBaseDrawRange, yBaseDrawRange, ref dExRateXInDraw, ref dExRateYInDraw);

                    double dExRateXInStare = 0, dExRateYInStare = 0;
                    GetExRateLenOverRangeWrap(xBaseGraphLineRange, yBaseGraphLineRange, ref dExRateXInStare, ref dExRateYInStare);

                    var dOfsetXInDraw = m_stYRange.n64Min;
                    var dOfsetYInDraw = m_stYRange.n64Min;
                    var dOfsetXInStare = graphLineData.stLineInfoY.stDrawRange.n64Min;
                    var dOfsetYInStare = graphLineData.stLineInfoY.stDrawRange.n64Min;

                    i64PosC = (long)((i64PosC - dOfsetXInDraw) / dExRateYInStare * dExRateYInDraw) + dOfsetXInStare;
                    i64PosD = (long)((i64PosD - dOfsetXInDraw) / dExRateYInStare * dExRateYInDraw) + dOfsetXInStare;
                }
            }
            else
            {
                if (true == this.m_bZeroPointY)
                {
                    i64PosC = 0;
                    i64PosD = 0;
                }
            }
            return unRet;
        }


        /// <summary>
        /// Right-click menu handlers. TransferClipboard's first argument is true for the two "all"
        /// items, and its second is true for the two "with time" items.
        /// </summary>
        public void OnGraphCopy(object sender, EventArgs e)
        {
            TransferClipboard(false, false);
        }
        public void OnGraphCopyAll(object sender, EventArgs e)
        {
            TransferClipboard(true, false);
        }
        public void OnGraphCopyWithTime(object sender, EventArgs e)
        {
            TransferClipboard(false, true);
        }
        public void OnGraphCopyAllWithTime(object sender, EventArgs e)
        {
            TransferClipboard(true, true);
        }

        /// <summary>
        /// The arrow keys move the focused guide by GUIDELINE_WEIGHT_SHIFT pixels' worth of value:
        /// Up and Down move the horizontal guide, Left and Right the vertical one. The new value
        /// snaps to zero when near it, is clamped to the combined range, and the scrollbar brings
        /// it into view if it leaves the visible area. Readings, scroll and grid are refreshed only
        /// if the position changed.
        /// </summary>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            bool bHitFlg = false;
            double dExRateX = 0, dExRateY = 0;
            Point mfcOffset = new Point(0, 0);
            long n64OfsetX = 0;
            long n64OfsetY = 0;

            GetCenterOffsetWrap(m_stXRange.n64Max - m_stXRange.n64Min,
                m_stYRange.n64Max - m_stYRange.n64Min,
                ref mfcOffset, ref dExRateX, ref dExRateY);

            n64OfsetX = GetValueIn(mfcOffset.X, dExRateX);
            n64OfsetY = GetValueIn(mfcOffset.Y, dExRateY);

            int nMagnification = (int)GUIDELINE_WEIGHT.GUIDELINE_WEIGHT_SHIFT;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (m_lpstGuidLineHorizontal != null)
                    {
                        // GetValueIn(1) is one pixel's worth of value, rounded up; Down makes the
                        // step negative.
                        long nMove = GetValueIn(1, dExRateY);
                        nMove *= (Keys.Down == e.KeyCode ? -1 * nMagnification : nMagnification);

                        long n64NewPos = (m_lpstGuidLineHorizontal.n64Pos + nMove);
                        // Positions strictly between −nMove and nMove snap to 0.
                        if((-1 * nMove) < n64NewPos
                            && n64NewPos < nMove)
                        {
                            n64NewPos = 0;
                        }
                        // Visible Y value bounds; because of the flip, the top edge maps to the
                        // largest value.
                        var n64MaxY = GetValueOutReverse((int)this.m_mfcFrameSize.Height, dExRateY, this.m_mfcImagePoint.Y,
                                                           this.m_mfcImageSizeInSide.Height + this.m_mfcFrameSize.Height);
                        var n64MinY = GetValueOutReverse((int)this.m_mfcImageSizeOutside.Height, dExRateY,
                                                            this.m_mfcImagePoint.Y, this.m_mfcImageSizeInSide.Height + this.m_mfcFrameSize.Height);

                        // The clamp uses the same limits as CalcLineInfoNextALL, so a key press
                        // can't move a guide where that method would pull it back.
                        if (n64NewPos > m_stYRange.n64Max + n64OfsetY)
                        {
                            n64NewPos = m_stYRange.n64Max + n64OfsetY;
                        }
                        else if (n64NewPos < m_stYRange.n64Min - n64OfsetY)
                        {
                            n64NewPos = m_stYRange.n64Min - n64OfsetY;
                        }

                        // When the guide is outside the visible area the view scrolls so its pixel
                        // sits at the top edge. When it lies below the visible bottom, the scroll
                        // is shifted by the visible height so the guide sits at the bottom edge
                        // instead.
                        if (n64NewPos < n64MinY - n64OfsetY || n64MaxY + n64OfsetY < n64NewPos)
                        {
                            uint offsetY = 0;
                            if (n64NewPos < n64MinY - n64OfsetY)
                            {
                                offsetY = (uint)(this.m_mfcImageSizeOutside.Height - this.m_mfcFrameSize.Height);
                            }
                            this.m_stVerticalScrollbar.lpScrollBar.Value = (int)GetPosInReverse((n64NewPos - (m_stYRange.n64Min - n64OfsetY)), dExRateY, m_mfcImageSizeInSide.Height) - (int)offsetY;
                        }
                        if (n64NewPos != m_lpstGuidLineHorizontal.n64Pos)
                        {
                            m_lpstGuidLineHorizontal.n64Pos = n64NewPos;
                            bHitFlg = true;
                        }
                    }
                    break;
                case Keys.Right:
                case Keys.Left:
                    if (m_lpstGuidLineVertical != null)
                    {
                        long nMove = GetValueIn(1, dExRateX);
                        nMove *= (Keys.Left == e.KeyCode ? -1 * nMagnification : nMagnification);
                        long n64NewPos = (m_lpstGuidLineVertical.n64Pos + (nMove));

                        if((-1 * nMove) < n64NewPos
                            && n64NewPos < nMove)
                        {
                            n64NewPos = 0;
                        }

                        // Visible X value bounds, from the left edge to the right edge of the
                        // view.
                        var n64MaxX = GetValueOut((int)this.m_mfcImageSizeOutside.Width - (int)this.m_mfcFrameSize.Width, dExRateX, this.m_mfcImagePoint.X);
                        var n64MinX = GetValueOut(0, dExRateX, this.m_mfcImagePoint.X);

                        if (n64NewPos > m_stXRange.n64Max + n64OfsetX)
                        {
                            n64NewPos = m_stXRange.n64Max + n64OfsetX;
                        }
                        else if (n64NewPos < m_stXRange.n64Min - n64OfsetX)
                        {
                            n64NewPos = m_stXRange.n64Min - n64OfsetX;
                        }

                        // Past the right edge, offsetX shifts the scroll so the guide lands on the
                        // right edge of the view rather than the left.
                        if (n64NewPos < n64MinX - n64OfsetX || n64MaxX - n64OfsetX < n64NewPos)
                        {
                            uint offsetX = 0;
                            if (n64NewPos > n64MaxX - n64OfsetX)
                            {
                                offsetX = (uint)(this.m_mfcImageSizeOutside.Width - this.m_mfcFrameSize.Width);
                            }
                            this.m_stHorizontalScrollbar.lpScrollBar.Value = (int)GetPosIn(n64NewPos - (m_stXRange.n64Min - n64OfsetX), dExRateX) - (int)offsetX;
                        }
                        if (n64NewPos != m_lpstGuidLineVertical.n64Pos)
                        {
                            m_lpstGuidLineVertical.n64Pos = n64NewPos;
                            bHitFlg = true;
                        }
                    }
                    break;
            }

            // Without a change nothing is recomputed, so holding a key at a range limit costs
            // nothing.
            if (bHitFlg)
            {
                CalcLineInfoNextALL();
                SetOutPosFromScrollBar();
                CallDelegateParentUpdateGrid();
            }
        }

        /// <summary>
        /// Restarts the drag timer if it is already running; m_unTimer records that it runs.
        /// </summary>
        protected void StartMouseTimer()
        {
            if (this.m_unTimer != 0)
            {
                StopMouseTimer();
            }
            this.m_unTimer = 1;
            this.m_Timer.Start();
        }

        /// <summary>
        /// Does nothing when the timer isn't running.
        /// </summary>
        protected void StopMouseTimer()
        {
            if (this.m_unTimer == 0)
            {
                return;
            }
            this.m_Timer.Stop();
            this.m_unTimer = 0;
        }

        /// <summary>
        /// Replays a left-button mouse move at the current cursor, so OnMouseMove keeps scrolling
        /// during a drag while the mouse stays still.
        /// </summary>
        protected void OnTimer(object sender, EventArgs e)
        {
            Point mfcPoint = new Point(0, 0);
            mfcPoint = System.Windows.Forms.Cursor.Position;
            mfcPoint = this.PointToClient(mfcPoint);

            MouseEventArgs mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, mfcPoint.X, mfcPoint.Y, 1);
            OnMouseMove(sender, mouseArgs);
        }

        /// <summary>
        /// Sets each line's draw range to its sample range made symmetric about zero and enlarged
        /// by 1.4: for Y always, and for X in LOCUS mode. It then rebuilds the combined range when
        /// any line exists. In WAVE mode the X draw ranges stay as CalcLineInfoInit set them.
        /// </summary>
        protected void CalcLineDrawRange()
        {
            for (int i = 0; i < this.m_lpstLineDataAry.GetCount(); ++i)
            {
                TraceStr.ST_INTELLITRACE_GRAPH_LINE p = this.m_lpstLineDataAry.GetAt(i);

                ASSERT(p != null);

                p.stLineInfoY.stDrawRange.n64Max = p.stLineInfoY.stMinMaxAll.n64Max;
                p.stLineInfoY.stDrawRange.n64Min = p.stLineInfoY.stMinMaxAll.n64Min;
                // Example: Y samples −50..30 give magnitudes 50 and 30, and 50 × 1.4 = 70, so the
                // draw range becomes −70..70.
                p.stLineInfoY.stDrawRange.n64Max *= (p.stLineInfoY.stDrawRange.n64Max < 0) ? -1 : 1;
                p.stLineInfoY.stDrawRange.n64Min *= (p.stLineInfoY.stDrawRange.n64Min < 0) ? -1 : 1;
                long n64Y = Math.Max(p.stLineInfoY.stDrawRange.n64Max, p.stLineInfoY.stDrawRange.n64Min);
                n64Y = (long)(n64Y * 1.4);
                p.stLineInfoY.stDrawRange.n64Max = n64Y;
                p.stLineInfoY.stDrawRange.n64Min = (-1 * n64Y);

                if ((int)INTELLITRACE_GUIDLINE_TYPE.INTELLITRACE_GUIDLINE_TYPE_LOCUS == this.m_nGuidLineType)
                {
                    p.stLineInfoX.stDrawRange.n64Max = p.stLineInfoX.stMinMaxAll.n64Max;
                    p.stLineInfoX.stDrawRange.n64Min = p.stLineInfoX.stMinMaxAll.n64Min;
                    p.stLineInfoX.stDrawRange.n64Max *= (p.stLineInfoX.stDrawRange.n64Max < 0) ? -1 : 1;
                    p.stLineInfoX.stDrawRange.n64Min *= (p.stLineInfoX.stDrawRange.n64Min < 0) ? -1 : 1;
                    long n64X = Math.Max(p.stLineInfoX.stDrawRange.n64Max, p.stLineInfoX.stDrawRange.n64Min);
                    n64X = (long)(n64X * 1.4);

                    // 縦横比を描画領域に合わせる
                    int nWidth = this.m_mfcImageSizeOutside.Width;
                    int nHeight = this.m_mfcImageSizeOutside.Height;
                    // The larger units-per-pixel ratio wins, and both spans are rescaled to it, so
                    // X and Y share one scale in the outer image. Example: X 140 and Y 140 on a
                    // 400×200 image give ratios 0.35 and 0.7, so X becomes 280 and Y stays 140.
                    double dRateX = (double)n64X / (double)nWidth;
                    double dRateY = (double)n64Y / (double)nHeight;
                    double dRate = Math.Max(dRateX, dRateY);
                    n64X = (long)(dRate * nWidth);
                    n64Y = (long)(dRate * nHeight);

                    p.stLineInfoY.stDrawRange.n64Max = n64Y;
                    p.stLineInfoY.stDrawRange.n64Min = (-1 * n64Y);
                    p.stLineInfoX.stDrawRange.n64Max = n64X;
                    p.stLineInfoX.stDrawRange.n64Min = (-1 * n64X);
                }
            }

            // With no lines the combined ranges keep their last values.
            if (0 < this.m_lpstLineDataAry.GetCount())
            {
                CalcLineInfoAddDel();
            }
        }

        /// <summary>
        /// Pixels per value unit over a span. A zero span returns double.MaxValue instead of
        /// dividing by zero. Example: 400 px over 2000 units gives 0.2.
        /// </summary>
        private double GetExRateLenOverRange(long n64DrawRange, int nDrawLen)
        {
            if (n64DrawRange == 0)
            {
                return double.MaxValue;
            }
            return (double)nDrawLen / (double)n64DrawRange;
        }

        /// <summary>
        /// Value offset to pixels, truncated toward zero.
        /// </summary>
        private int GetPosIn(long n64Value, double dExRate)
        {
            return (int)(n64Value * dExRate);
        }

        /// <summary>
        /// Flips Y, so an offset of 0 lands at nLen and larger values sit higher.
        /// </summary>
        private int GetPosInReverse(long n64Value, double dExRate, int nLen)
        {
            return nLen - GetPosIn(n64Value, dExRate);
        }

        /// <summary>
        /// Value to visible X pixel: offset from the combined X minimum, scaled, minus the scroll
        /// position.
        /// </summary>
        private int GetPosOut(long n64Value, double dExRate, int nPosOffset)
        {
            return GetPosIn(n64Value - m_stXRange.n64Min, dExRate) - nPosOffset;
        }

        /// <summary>
        /// Value to visible Y pixel, measured from the combined Y minimum and flipped within nLen.
        /// </summary>
        private int GetPosOutReverse(long n64Value, double dExRate, int nPosOffset, int nLen)
        {
            return nLen - GetPosIn(n64Value - m_stYRange.n64Min, dExRate) - nPosOffset;
        }

        /// <summary>
        /// Pixel count to value, rounded away from zero: positive counts use Ceiling and the rest
        /// use Floor. Example: at rate 0.2, 1 px gives 5 and −1 px gives −5.
        /// </summary>
        private long GetValueIn(int nPos, double dExRate)
        {
            if (0 < nPos)
            {
                return (long)Math.Ceiling(nPos / dExRate);
            }
            return (long)Math.Floor(nPos / dExRate);
        }

        /// <summary>
        /// Undoes GetPosOut: add the scroll position back, convert, then add the X minimum.
        /// </summary>
        private long GetValueOut(int nPos, double dExRate, int nPosOffset)
        {
            return GetValueIn(nPos + nPosOffset, dExRate) + m_stXRange.n64Min;
        }

        /// <summary>
        /// Undoes GetPosOutReverse with the same flip length.
        /// </summary>
        private long GetValueOutReverse(int nPos, double dExRate, int nPosOffset, int nLen)
        {
            return GetValueIn(nLen - (nPos + nPosOffset), dExRate) + m_stYRange.n64Min;
        }

        private void GetExRateLenOverRange(int nXSize, int nYSize, double dExXSize, double dExYSize, long n64XLen, long n64YLen, ref double dLORX, ref double dLORY)
        {
            dLORX = 0;
            dLORY = 0;
            dLORX = GetExRateLenOverRange(n64XLen, nXSize);
            dLORY = GetExRateLenOverRange(n64YLen, nYSize);
        }

        /// <summary>
        /// Rates over the inner image size, used to place guides and to convert them between
        /// ranges.
        /// </summary>
        private void GetExRateLenOverRangeWrap(long n64XLen, long n64YLen, ref double dLORX, ref double dLORY)
        {
            GetExRateLenOverRange(m_mfcImageSizeInSide.Width, m_mfcImageSizeInSide.Height, m_dExXInSize, m_dExYInSize, n64XLen, n64YLen, ref dLORX, ref dLORY);
        }

        /// <summary>
        /// The offset is always returned as (0,0), and only the two pixels-per-unit rates are
        /// computed. Every offset added or subtracted elsewhere in this class is therefore zero.
        /// </summary>
        private void GetCenterOffset(int nXSize, int nYSize, double dExXSize, double dExYSize, long n64XLen, long n64YLen, ref Point stOffset, ref double dLORX, ref double dLORY)
        {
            stOffset = new Point(0, 0);
            dLORX = 0;
            dLORY = 0;
            dLORX = GetExRateLenOverRange(n64XLen, nXSize);
            dLORY = GetExRateLenOverRange(n64YLen, nYSize);
        }

        private void GetCenterOffsetWrap(long n64XLen, long n64YLen, ref Point stOffset, ref double dLORX, ref double dLORY)
        {
            GetCenterOffset(m_mfcImageSizeInSide.Width, m_mfcImageSizeInSide.Height, m_dExXInSize, m_dExYInSize, n64XLen, n64YLen, ref stOffset, ref dLORX, ref dLORY);
        }

        /// <summary>
        /// Callback into the parent dialog's UpdateGrid. It is set in the constructor and invoked
        /// whenever guide readings may have changed.
        /// </summary>
        private delegate void Delegate_UpdateGrid();

        private Delegate_UpdateGrid CallDelegateParentUpdateGrid = null;
    }
}
