using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    public class TraceDrawStatic : Panel
    {
        public const uint UINT_MAX = 0xFFFFFFFF;				// maximum unsigned integer
        public const bool TRUE = true;
        public const bool FALSE = false;
        public const int INTELLITRACE_ERRCODE_SETBKCOLOR = -2147483648;	// error return code

        public static string _T(string s)
        {
            return s;
        }

        public static void ASSERT(bool b)
        {
        }

        /// <summary>
        /// Set axis label information
        /// </summary>
        /// <param name="label"> Set label information</param>
        /// <param name="VorH"> select vertical or holizontal</param>
        public void SetAxisLabelControl(Label label, bool VorH = true)
        {
            if (VorH)
            {
                m_lpAryAxisLabelV = new TraceStr.ST_INTELLITRACE_AXISLABEL( label);
            }
            else
            {
                m_lpAryAxisLabelH = new TraceStr.ST_INTELLITRACE_AXISLABEL(label);
            }
        }

        /// <summary>
        /// Setter for drawGraph flag
        /// </summary>
        /// <param name="bDrawFlag"></param>
        public void SetDrawFlag(bool bDrawFlag)
        {
            m_bDrawFlag = bDrawFlag;
        }

        /// <summary>
        /// Get String from string table with string id.
        /// </summary>
        /// <param name="id">string id</param>
        /// <returns>string</returns>
        private string LoadString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID id)
        {
            return m_stringTable.GetString(id);
        }

        /// <summary>
        /// The scroll bars are owned by the parent form but released in Dispose. Their IDs count
        /// down from UINT_MAX.
        /// </summary>
        public TraceDrawStatic (Form parent)
        {
            m_stXRange = new TraceStr.ST_INTELLITRACE_MINMAX();
            m_stYRange = new TraceStr.ST_INTELLITRACE_MINMAX();
            m_stVerticalScrollbar = new TraceStr.ST_INTELLITRACE_SCROLLBAR();
            m_stHorizontalScrollbar = new TraceStr.ST_INTELLITRACE_SCROLLBAR();

            m_MessageTitle = "";
            m_bDrawFlag = true;

            m_MainWindow = parent;
            m_lpmfcImageInside = null;
            m_dExXInSize = 0.0;
            m_dExYInSize = 0.0;

            //create string table instance
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<TraceDrawStatic>(this);
            m_MessageTitle = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            m_PictBox = new Label();
            m_PictBox.Parent = this;
            m_PictBox.Location = new Point(0,0);
            m_PictBox.MouseDown += new MouseEventHandler(this.OnButtonDown);
            m_PictBox.MouseUp += new MouseEventHandler(this.OnLButtonUp);
            m_PictBox.MouseMove += new MouseEventHandler(this.OnMouseMove);
            // handle mouse cursor when a user moves cursor in the form.
            m_PictBox.MouseDown +=new MouseEventHandler(this.OnSetCursor);
            m_PictBox.MouseMove += new MouseEventHandler(this.OnSetCursor);

            // Create Scroll Bar
            m_stVerticalScrollbar.lpScrollBar = new VScrollBar();
            m_stHorizontalScrollbar.lpScrollBar = new HScrollBar();
            m_stVerticalScrollbar.lpScrollBar.Parent = m_MainWindow;
            m_stVerticalScrollbar.lpScrollBar.Anchor = AnchorStyles.Top 
                                                        | AnchorStyles.Bottom 
                                                        | AnchorStyles.Right;
            m_stHorizontalScrollbar.lpScrollBar.Parent = m_MainWindow;
            m_stHorizontalScrollbar.lpScrollBar.Anchor = AnchorStyles.Bottom
                                                        | AnchorStyles.Left
                                                        | AnchorStyles.Right;
            m_stVerticalScrollbar.lpScrollBar.Scroll += new ScrollEventHandler(this.OnVScroll);
            m_stHorizontalScrollbar.lpScrollBar.Scroll += new ScrollEventHandler(this.OnHScroll);
            m_stVerticalScrollbar.unID = UINT_MAX - 0;
            m_stHorizontalScrollbar.unID = UINT_MAX - 1;
            m_stVerticalScrollbar.nScrollSize = 16;
            // Both margins are the vertical bar size plus 5, that is 21.
            m_stVerticalScrollbar.nScrollMargin = (m_stVerticalScrollbar.nScrollSize + 5);
            m_stHorizontalScrollbar.nScrollSize = 16;
            m_stHorizontalScrollbar.nScrollMargin = (m_stVerticalScrollbar.nScrollSize + 5);
            m_stVerticalScrollbar.dwAddStyle = (m_stVerticalScrollbar.dwAddStyle | 0x07);
            m_stHorizontalScrollbar.dwAddStyle = (m_stHorizontalScrollbar.dwAddStyle | 0x06);
            m_mfcImageSizeInSide = m_mfcImageSizeInSide.SetSize(0, 0);
            m_mfcImageSizeOutside = m_mfcImageSizeOutside.SetSize(0, 0);
            m_mfcImagePoint = m_mfcImagePoint.SetPoint(0, 0);
            m_mfcFrameSize = m_mfcFrameSize.SetSize(0, 0);
            // The panel's own scroll bars stay off. Scrolling goes only through the separate bars
            // created above.
            this.VScroll = FALSE;
            this.HScroll = FALSE;

            m_szTimeLabel = "";
        }

        protected TraceStr.ST_INTELLITRACE_MINMAX m_stXRange;					//X axis display range
        protected TraceStr.ST_INTELLITRACE_MINMAX m_stYRange;					//Y axis display range
        protected TraceStr.ST_INTELLITRACE_SCROLLBAR m_stVerticalScrollbar;	    //Vertical Scroll bar
        protected TraceStr.ST_INTELLITRACE_SCROLLBAR m_stHorizontalScrollbar;	//Horizontal Scroll bar

        /// <summary>
        /// title for messagebox
        /// </summary>
        protected string m_MessageTitle;

        /// <summary>
        /// drawing valiable appplied output setting flag. but shared in multiple form.
        /// removing when new timestamp graph form coded.
        /// 
        /// display when m_bDrawFlag is true.
        /// display hidden when m_bDrawFlag is false. 
        /// </summary>
        protected bool m_bDrawFlag;

        /// <summary>
        /// The graph images' pixel format: 16-bit RGB555, except under Mono, whose libgdiplus
        /// cannot draw on 16-bit images (Graphics.FromImage fails), where 32-bit RGB is used.
        /// </summary>
        private static readonly System.Drawing.Imaging.PixelFormat GraphPixelFormat = Type.GetType("Mono.Runtime") == null
            ? System.Drawing.Imaging.PixelFormat.Format16bppRgb555
            : System.Drawing.Imaging.PixelFormat.Format32bppRgb;

        /// <summary>
        /// Each label's image is cleared before the reference to it is dropped. The label controls
        /// themselves belong to the caller and are not disposed here.
        /// </summary>
        public virtual void Dispose(Object sender, EventArgs e)
        {
            if (m_stVerticalScrollbar != null)
            {
                if (m_stVerticalScrollbar.lpScrollBar != null)
                {
                    m_stVerticalScrollbar.lpScrollBar.Dispose();
                    m_stVerticalScrollbar.lpScrollBar = null;
                }
            }
            m_stVerticalScrollbar = null;

            if (m_stHorizontalScrollbar != null)
            {
                if (m_stHorizontalScrollbar.lpScrollBar != null)
                {
                    m_stHorizontalScrollbar.lpScrollBar.Dispose();
                    m_stHorizontalScrollbar.lpScrollBar = null;
                }
            }
            m_stHorizontalScrollbar = null;

            if (m_lpAryAxisLabelV != null)
            {
                if (m_lpAryAxisLabelV.mfcBitmap != null)
                {
                    m_lpAryAxisLabelV.mfcBitmap.Dispose();
                    m_lpAryAxisLabelV.mfcBitmap = null;
                }
                if (m_lpAryAxisLabelV.mfcStatic != null)
                {
                    m_lpAryAxisLabelV.mfcStatic.Image = null;
                    m_lpAryAxisLabelV.mfcStatic = null;
                }
                m_lpAryAxisLabelV = null;
            }
            if (m_lpAryAxisLabelH != null)
            {
                if (m_lpAryAxisLabelH.mfcBitmap != null)
                {
                    m_lpAryAxisLabelH.mfcBitmap.Dispose();
                    m_lpAryAxisLabelH.mfcBitmap = null;
                }
                if (m_lpAryAxisLabelH.mfcStatic != null)
                {
                    m_lpAryAxisLabelH.mfcStatic.Image = null;
                    m_lpAryAxisLabelH.mfcStatic = null;
                }
                m_lpAryAxisLabelH = null;
            }
            if (m_mfcDCInside != null)
            {
                m_mfcDCInside.Dispose();
                m_mfcDCInside = null;
            }
            if (m_lpmfcImageInside != null)
            {
                m_lpmfcImageInside.Dispose();
                m_lpmfcImageInside = null;
            }
            if (m_mfcDCOutside != null)
            {
                m_mfcDCOutside.Dispose();
                m_mfcDCOutside = null;
            }
            if (m_mfcImageOutside != null)
            {
                m_mfcImageOutside.Dispose();
                m_mfcImageOutside = null;
            }
            if (m_PictBox != null)
            {
                // The picture label is disposed together with its displayed image reference. The
                // output bitmap is released separately above.
                m_PictBox.Dispose();
                m_PictBox.Image = null;
                m_PictBox = null;
            }
        }

        /// <summary>
        /// This clamps nCheckValue into [frame size, output size] for the chosen axis (true =
        /// height). It returns true only when the value was already in range. When it returns
        /// false, the ref value has been replaced with the bound.
        /// </summary>
        protected bool CheckDispRange(bool bVHSelect,
                                             ref int nCheckValue,
                                             System.Drawing.Size mfcFrameSize,
                                             System.Drawing.Size mfcImageSizeOutside)
        {
            bool bRes = false;
            if (bVHSelect)
            {
                if (mfcFrameSize.Height > nCheckValue)
                {
                    nCheckValue = mfcFrameSize.Height;
                }
                else if (mfcImageSizeOutside.Height < nCheckValue)
                {
                    nCheckValue = mfcImageSizeOutside.Height;
                }
                else
                {
                    bRes = true;
                }
            }
            else
            {
                if (mfcFrameSize.Width > nCheckValue)
                {
                    nCheckValue = mfcFrameSize.Width;
                }
                else if (mfcImageSizeOutside.Width < nCheckValue)
                {
                    nCheckValue = mfcImageSizeOutside.Width;
                }
                else
                {
                    bRes = true;
                }
            }
            return bRes;
        }

        /// <summary>
        /// bitmap drawing object for visual to use onmemory.
        /// </summary>
        protected Bitmap m_lpmfcImageInside;
        /// <summary>
        /// graphics drawing object onmemory. bind to bitmap of m_lpmfcImageInside.
        /// </summary>
        protected Graphics m_mfcDCInside;
        /// <summary>
        /// size of internal bitmap content.
        /// </summary>
        protected Size m_mfcImageSizeInSide;
        /// <summary>
        /// bitmap drawing object control object for visual. to set the display bitmap transfer.
        /// </summary>
        protected Bitmap m_mfcImageOutside;
        /// <summary>
        /// graphics drawing object on media. bind to bitmap of m_mfcImageOutside.
        /// </summary>
        protected Graphics m_mfcDCOutside;
        /// <summary>
        /// bitmap content size
        /// </summary>
        protected Size m_mfcImageSizeOutside;
        /// <summary>
        /// rendering point
        /// </summary>
        protected Point m_mfcImagePoint;
        /// <summary>
        /// rendering region - size
        /// </summary>
        protected Size m_mfcFrameSize;
        /// <summary>
        /// Magnification ratio of horizontal
        /// </summary>
        protected double m_dExXInSize;
        /// <summary>
        /// Magnification ratio of vertical
        /// </summary>
        protected double m_dExYInSize;
        /// <summary>
        /// vertical axis label infomation
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_AXISLABEL m_lpAryAxisLabelV;
        /// <summary>
        /// horizontal axis label information
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_AXISLABEL m_lpAryAxisLabelH;
        /// <summary>
        /// vertical axis font
        /// </summary>
        protected Font m_mfcFontV;
        /// <summary>
        /// horizontal axis font
        /// </summary>
        protected Font m_mfcFontH;
        /// <summary>
        /// clip board time label
        /// </summary>
        protected string m_szTimeLabel;
        /// <summary>
        /// form that owns the drawing.
        /// </summary>
		protected Form m_MainWindow;

        /// <summary>
        /// instance to string table
        /// </summary>
        protected Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// picture box
        /// </summary>
        protected Label m_PictBox;
 
        /// <summary>
        /// Draw the internal image.
        /// <remarks>
        /// Do not use DrawInside() function itself!.
        /// If you want to redraw the internal image, use ReDrawInside().
        /// </remarks>
        /// </summary>
        /// <param name="nXOutSize">The xOutSize.</param>
        /// <param name="nYOutSize">The yOutSize.</param>
        /// <param name="lpDrawDC">Select the Graphics object that draw the internal image.</param>
        /// <returns>
        /// NOERROR             : Success.
        /// >0                  : Error.
        /// </returns>
        /// <seealso cref="ReDrawInside"/>
        protected virtual uint DrawInside(int nXOutSize, int nYOutSize, Graphics lpDrawDC)
        {
            // The base version always fails with 4096. Each derived viewer must override this to
            // draw its graph.
            ASSERT(FALSE);
            return 4096u;
        }

        /// <summary>
        /// Construct the viewer properties.
        /// <remarks>
        /// When initializing the viewer, call this function before Initialize() function.
        /// </remarks>
        /// </summary>
        /// <param name="nXOutSize">The xOutSize.</param>
        /// <param name="nYOutSize">The yOutSize.</param>
        /// <param name="dExXInSize">Horizontal scaling (magnification).</param>
        /// <param name="dExYInSize">Vertical scaling (magnification).</param>
        /// <returns>
        /// Return value of type 'UINT':
        /// NOERROR                                 : Success
        /// INTELLIRACE_ERRCODE_NOTENOUGH_MEMORY    : Insufficient memory area.
        /// other                                   : Any other failure.
        /// </returns>
        public virtual uint Initialize(int nXOutSize, int nYOutSize, double dExXInSize, double dExYInSize)
        {
            ASSERT(0 < dExXInSize);
            ASSERT(0 < dExYInSize);



            //Readjust axis label size and position
            InitAxisLabel();

            //Construct the viewer properties
            return ReConstruct(nXOutSize, nYOutSize, dExXInSize, dExYInSize);
        }

        /// <summary>
        /// Reconstruct the viewer properties.
        /// <remarks>
        /// call this function when resizing the viewer, etc.also, Construct() function.
        /// </remarks>
        /// </summary>
        /// <param name="nXOutSize">The xOutSize.</param>
        /// <param name="nYOutSize">The yOutSize.</param>
        /// <param name="dExXInSize">Horizontal scaling (magnification). if "0", no change.</param>
        /// <param name="dExYInSize">Vertical scaling (magnification). if "0", no change.</param>
        /// <returns>
        /// Return value of type 'UINT':
        /// NOERROR                                 : Success
        /// INTELLIRACE_ERRCODE_NOTENOUGH_MEMORY    : Insufficient memory area.
        /// other                                   : Any other failure.
        /// </returns>
        public virtual uint ReConstruct(int nXOutSize, int nYOutSize, double dExXInSize, double dExYInSize)
        {
            // While drawing is switched off, this returns success without touching any bitmap, so
            // the previous image and sizes stay as they were.
            if (m_bDrawFlag == false)
            {
                return ComWrap.RESULT_SUCCESS;
            }
            ASSERT((0 < dExXInSize) || ((0 == dExXInSize) && (0 != m_dExXInSize)));
            ASSERT((0 < dExYInSize) || ((0 == dExYInSize) && (0 != m_dExYInSize)));
            ASSERT(0 < nXOutSize);
            ASSERT(0 < nYOutSize);

            uint unRes = ComWrap.RESULT_SUCCESS;
            int cxInSize;
            int cyInSize;
            // A magnification of 0 means "keep the current one", so ReConstruct(cx, cy) can resize
            // without rescaling. This only works after an earlier call has stored a non-zero
            // value.
            if (0 == dExXInSize)
            {
                dExXInSize = m_dExXInSize;
            }
            if (0 == dExYInSize)
            {
                dExYInSize = m_dExYInSize;
            }
            // The inner image is the plot area (output size minus frame) scaled by the
            // magnification. For example, an output width of 600, a frame width of 50 and a
            // magnification of 2.0 give an inner width of 2.0 * 550 = 1100.
            cxInSize = (int)(dExXInSize * (nXOutSize - m_mfcFrameSize.Width));
            cyInSize = (int)(dExYInSize * (nYOutSize - m_mfcFrameSize.Height));
            m_dExXInSize = dExXInSize;
            m_dExYInSize = dExYInSize;

            try
            {
                // Clear
                if (m_mfcDCInside != null)
                {
                    m_mfcDCInside.Dispose();
                    m_mfcDCInside = null;
                }
                if (m_mfcDCOutside != null)
                {
                    m_mfcDCOutside.Dispose();
                    m_mfcDCOutside = null;
                }
                if (m_lpmfcImageInside != null)
                {
                    m_lpmfcImageInside.Dispose();
                    m_lpmfcImageInside = null;
                }

                // Release the image currently displayed
                if (m_PictBox != null && m_PictBox.Image != null)
                {
                    Image tmpClearImage = m_PictBox.Image;
                    m_PictBox.Image = null;
                    if (tmpClearImage != null)
                    {
                        tmpClearImage.Dispose();
                        tmpClearImage = null;
                    }
                }
                if (m_mfcImageOutside != null)
                {
                    m_mfcImageOutside.Dispose();
                    m_mfcImageOutside = null;
                }

                // Create internal image 
                m_lpmfcImageInside = new Bitmap(cxInSize, cyInSize, GraphPixelFormat);
                if (m_lpmfcImageInside == null)
                {
                    unRes = 4096u;
                }
                else
                {
                    // Create external image 
                    m_mfcImageOutside = new Bitmap(nXOutSize, nYOutSize, GraphPixelFormat);
                    if (m_mfcImageOutside == null)
                    {
                        unRes = 4096u;
                    }
                    else
                    {
                        // Create memory DC 
                        m_mfcDCInside = Graphics.FromImage(m_lpmfcImageInside);       //for internal
                        m_mfcDCOutside = Graphics.FromImage(m_mfcImageOutside);       //for external

                        // 
                        // Initialize graphics control value
                        //
                        m_mfcImageSizeInSide = m_mfcImageSizeInSide.SetSize(cxInSize, cyInSize);
                        m_mfcImageSizeOutside = m_mfcImageSizeOutside.SetSize(nXOutSize, nYOutSize);
                        // Update the window display / exclusion scroll bar
                        UpdateScrollBar(TRUE);
                        UpdateScrollBar(FALSE);

                        // Redraw the contents
                        ReDrawInside();

                        //Display / non-display of the scroll bar
                        EnableScrollBar(TRUE, TRUE);
                        EnableScrollBar(FALSE, TRUE);

                        // Readjust the axis label display position 
                        FitAxisLabel();
                    }
                }
                // Update viewable images
                m_PictBox.Image = m_mfcImageOutside;
            }
            catch
            {
                if (m_lpmfcImageInside != null)
                {
                    m_lpmfcImageInside.Dispose();
                    m_lpmfcImageInside = null;
                }
                if (m_mfcDCInside != null)
                {
                    m_mfcDCInside.Dispose();
                    m_mfcDCInside = null;
                }
                if (m_mfcImageOutside != null)
                {
                    m_mfcImageOutside.Dispose();
                    m_mfcImageOutside = null;
                    m_PictBox.Image = null;
                }
                if (m_mfcDCOutside != null)
                {
                    m_mfcDCOutside.Dispose();
                    m_mfcDCOutside = null;
                }
                unRes = 0x86300001u;
                m_MainWindow.PostMessage(0x0410u, 0u);
            }
            return unRes;
        }

        /// <summary>
        /// Reconstruct the viewer properties.
        /// <remarks>
        ///  When resizing the controls, call this function.
        /// </remarks>
        /// </summary>
        /// <param name="cx">The client area x size.</param>
        /// <param name="cy">The client area y size.</param>
        /// <returns>
        /// Return value of type 'HRESULT':
        /// NOERROR                                 : Success
        /// INTELLIGENT_ERRCODE_NOTENOUGH_MEMORY    : Insufficient memory area.
        /// other                                   : Any other failure.
        /// </returns>
        public virtual uint ReConstruct(int cx, int cy)
        {
            return ReConstruct(cx, cy, 0.0, 0.0);
        }

        /// <summary>
        /// Adjust the output position to match the scroll bar.
        /// </summary>
        /// <returns>
        ///  Return value of type 'UINT':
        ///  NOERROR : Success.
        ///  != NOERROR : Error.
        ///  </returns>

        protected virtual uint SetOutPosFromScrollBar()
        {
            // The offset is clamped so that the scroll value plus the visible span never passes
            // Maximum. For example, with Maximum 1000, an output height of 600 and a frame of 50
            // the span is 550, so a value of 600 becomes 450. A value of 0 is never clamped.
            int nXOut = 0;
            int nYOut = 0;
            if (m_stHorizontalScrollbar.lpScrollBar != null)
            {
                nXOut = m_stHorizontalScrollbar.lpScrollBar.Value;
                if ((nXOut != 0)
                    && (nXOut + (m_mfcImageSizeOutside.Width - m_mfcFrameSize.Width)
                        > m_stHorizontalScrollbar.lpScrollBar.Maximum))
                {
                    nXOut = (int)(m_stHorizontalScrollbar.lpScrollBar.Maximum - (m_mfcImageSizeOutside.Width - m_mfcFrameSize.Width));
                }
            }
            if (m_stVerticalScrollbar.lpScrollBar != null)
            {
                nYOut = m_stVerticalScrollbar.lpScrollBar.Value;

                int y = m_mfcImageSizeOutside.Height - m_mfcFrameSize.Height;

                int y2 = m_stVerticalScrollbar.lpScrollBar.Maximum;

                if ((nYOut != 0) &&
                    (nYOut + y)
                    > y2)
                {
                    nYOut = (int)(m_stVerticalScrollbar.lpScrollBar.Maximum - y);
                }
            }
            return SetOutPos(nXOut, nYOut);
        }

        /// <summary>
        /// Transfer part of the internal image to the output image.
        /// </summary>
        /// <param name="nXOut">The xOut.</param>
        /// <param name="nYOut">The yOut.</param>
        /// <returns>
        ///  Return value of type 'UINT':
        ///  NOERROR : Success.
        ///  != NOERROR : Error.
        ///  </returns>
        protected virtual uint SetOutPos(int nXOut, int nYOut)
        {
            // The whole output image is filled with gray first, so no earlier content shows around
            // a graph smaller than the area.
            Brush mfcBrush = new SolidBrush(TraceDef.INTELLITRACE_COLOR_GRAY);

            // If less than a graph frame grid is drawn, it will erase the beginning.
            m_PictBox.Size = new Size(this.Size.Width, this.Size.Height);
            Rectangle cBackRect = new Rectangle(0,0,m_mfcImageSizeOutside.Width,m_mfcImageSizeOutside.Height);
            m_mfcDCOutside.FillRectangle(mfcBrush, cBackRect);
            m_mfcImagePoint = m_mfcImagePoint.SetPoint(nXOut, nYOut);

            // The source is the window into the inner image at the scroll offset. Its size is the
            // output size minus the frame, and it lands at the frame offset, leaving the frame
            // strip for AdditionalDraw.
            Rectangle sourceRect = new Rectangle(
                m_mfcImagePoint.X,
                m_mfcImagePoint.Y,
                m_mfcImageSizeOutside.Width - m_mfcFrameSize.Width,
                m_mfcImageSizeOutside.Height - m_mfcFrameSize.Height);

            //m_mfcImageInside から m_mfcImageOutside へ転送
            m_mfcDCOutside.DrawImage(
                m_lpmfcImageInside,
                m_mfcFrameSize.Width,
                m_mfcFrameSize.Height,
                sourceRect,
                GraphicsUnit.Pixel);

            // The result of AdditionalDraw is what this method returns. The base version returns
            // an error code, so a derived class that does not override it always reports failure
            // here.
            uint nRes = this.AdditionalDraw(
                            m_mfcImageSizeInSide,
                            m_mfcImageSizeOutside,
                            m_mfcImagePoint,
                            m_mfcFrameSize,
                            m_mfcDCOutside);

            m_PictBox.Invalidate();

            if (mfcBrush != null)
            {
                mfcBrush.Dispose();
                mfcBrush = null;
            }
            return nRes;
        }

        /// <summary>
        /// Draw the whole internal image.
        /// <remarks>
        /// If you want to draw the internal image, call thiis function.
        /// and The screen is redrawn.
        /// </remarks>
        /// </summary>
        /// <returns>
        /// NOERROR             : Success.
        /// >0                  : Error.
        /// </returns>
        /// <seealso cref="DrawInside"/>
        public virtual uint ReDrawInside()
        {
            // The result of DrawInside is ignored. Only the transfer result is returned.
            DrawInside(m_mfcImageSizeInSide.Width, m_mfcImageSizeInSide.Height, m_mfcDCInside);
            return SetOutPosFromScrollBar();
        }

        /// <summary>
        /// Set the size of the frame area around the graph.
        /// </summary>
        /// <param name="nFrameX">The draw area x size</param>
        /// <param name="nFrameY">The draw area y size</param>
        public void SetFrameSize(int nFrameX, int nFrameY)
        {
            m_mfcFrameSize = m_mfcFrameSize.SetSize(nFrameX, nFrameY);
        }

        /// <summary>
        /// Transfer to clipboard
        /// </summary>
        /// <param name="bAllData">
        /// FALSE : Transfer the portion being displayed in the form.
        /// TRUE  : Transfer the whole image.
        /// </param>
        /// <param name="bUseTimeLabel">
        /// FALSE: Time label not
        /// TRUE : Time label is available
        /// </param>
        /// <returns>
        ///  NOERROR : Success.
        ///  != NOERROR : Error.
        /// </returns>
        protected virtual uint TransferClipboard(bool bAllData, bool bUseTimeLabel)
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            int cx = m_mfcImageSizeOutside.Width;
            int cy = m_mfcImageSizeOutside.Height;
            Graphics hdc = null;
            Bitmap hbm = null;
            Bitmap hbm2 = null;
            Brush hbr;

            hbr = new SolidBrush(TraceDef.INTELLITRACE_COLOR_GRAY);

            //Save the current display magnification / display size
            double dExXInSize = m_dExXInSize;
            double dExYInSize = m_dExYInSize;
            int tmpInSizeW = m_mfcImageSizeInSide.Width;
            int tmpInSizeH = m_mfcImageSizeInSide.Height;

            // For the whole graph, the inner size is brought back to magnification 1.0 and redrawn
            // into a bitmap sized to the plot area. For example, an inner width of 1100 at 2.0
            // becomes 550. The saved values are written back below.
            if (bAllData)
            {
                //Magnification ratio (1/1) with all data Update the size
                m_mfcImageSizeInSide.Width = (int)(m_mfcImageSizeInSide.Width / m_dExXInSize);
                m_mfcImageSizeInSide.Height = (int)(m_mfcImageSizeInSide.Height / m_dExYInSize);
                m_dExXInSize = 1.0;
                m_dExYInSize = 1.0;

                // Readjust the display size
                Bitmap hbmTmp = null;
                Graphics hdcTmp;

                // The plot area excludes the frame, matching the area SetOutPos copies into.
                int cxDraw = cx - m_mfcFrameSize.Width;
                int cyDraw = cy - m_mfcFrameSize.Height;

                hbmTmp = new Bitmap(cxDraw,cyDraw);
                if (hbmTmp == null)
                {
                    nRes = 4096u;
                }
                else
                {
                    hdcTmp = Graphics.FromImage(hbmTmp);


                    // Re-rendering a temporary graphic
                    nRes = DrawInside(cxDraw, cyDraw, hdcTmp);
                    if (nRes != ComWrap.RESULT_SUCCESS)
                    {
                        hbmTmp.Dispose();
                        hbmTmp = null;
                        hdcTmp.Dispose();
                        hdcTmp = null;
                    }
                    else
                    {
                        // size / position adjustment
                        hbm = new Bitmap(cx, cy);
                        hdc = Graphics.FromImage(hbm);
                        Rectangle mfcBackRect = new Rectangle(0, 0, cx, cy);
                        hdc.FillRectangle(hbr, mfcBackRect);

                        //Destinations that make sense of the view settings
                        //become a transfer source of the whole data
                        Rectangle destRect = new Rectangle(0, 0, cxDraw, cyDraw);

                        hdc.DrawImage(
                            hbmTmp,
                            m_mfcFrameSize.Width,
                            m_mfcFrameSize.Height,
                            destRect,
                            GraphicsUnit.Pixel);

                        Size tmpSize1 = new Size(cxDraw, cyDraw);
                        Size tmpSize2 = new Size(cx, cy);
                        Point tmpPoint = new Point(0, 0);
                        // The point passed is (0,0), so AdditionalDraw draws as though scrolled to
                        // the origin.
                        nRes = this.AdditionalDraw(tmpSize1, tmpSize2, tmpPoint, m_mfcFrameSize, hdc);
                    }
                }
            }

            // Return to the original magnification and display size
            m_dExXInSize = dExXInSize;
            m_dExYInSize = dExYInSize;
            m_mfcImageSizeInSide.Width = tmpInSizeW;
            m_mfcImageSizeInSide.Height = tmpInSizeH;

            if (nRes == ComWrap.RESULT_SUCCESS)
            {
                // Calculate the space if necessary to display the time label
                int cySpace = 0;
                if (bUseTimeLabel)
                {
                    cySpace = 18;
                }

                // Put in a temporary "clipboard" image, including an axis label
                Brush hbr2 = new SolidBrush(TraceDef.INTELLITRACE_COLOR_WHITE);
                // The clipboard image adds a 15-pixel column on the left for the vertical label
                // and a 15-pixel row at the bottom for the horizontal label. For example, a
                // 600x400 output with a caption gives 615x433.
                hbm2 = new Bitmap(15 + cx, 15 + cy + cySpace);
                Graphics hdc2 = Graphics.FromImage(hbm2);
                hdc2.FillRectangle(hbr2, new Rectangle(0, 0, (15 + cx), (15 + cy + cySpace)));

                //Destinations that make sense of the view settings
                //become a transfer source of the whole data
                Rectangle dest = new Rectangle(0, 0, this.Width, this.Height);


                if (bAllData)
                {
                    hdc2.DrawImage(
                        hbm,
                        15,
                        cySpace,
                        dest,
                        GraphicsUnit.Pixel);
                }
                else
                {
                    hdc2.DrawImage(
                    m_PictBox.Image,
                        15,
                        cySpace,
                        dest,
                        GraphicsUnit.Pixel
                    );
                }

                // Draw the time label when applicable
                if (bUseTimeLabel)
                {
                    hdc2.DrawString(m_szTimeLabel, m_mfcFontH, Brushes.Black, 15, 0);
                }
                // The vertical label bitmap is 15 wide and fills the left column from the top.
                dest = new Rectangle(0, 0, 15, cy);
                hdc2.DrawImage(
                        m_lpAryAxisLabelV.mfcBitmap,
                        0,
                        0,
                        dest,
                        GraphicsUnit.Pixel
                    );

                // The horizontal label sits below the graph, at y = caption space + output height.
                dest = new Rectangle(0, 0, this.Width, 15);
                hdc2.DrawImage(
                        m_lpAryAxisLabelH.mfcBitmap,
                        15,
                        cySpace + cy,
                        dest,
                        GraphicsUnit.Pixel
                    );


                //To the clipboard
                DataObject data = new DataObject();
                Clipboard.Clear();
                data.SetData(hbm2);
                // Passing true asks the clipboard to keep the data after this program exits.
                Clipboard.SetDataObject(data, true); //開放間際(開放後も常駐)

                // Delete the temporary image
                hdc2.Dispose();
                hdc2 = null;
                hbr2.Dispose();
                hbr2 = null;
            }

            if (nRes != ComWrap.RESULT_SUCCESS)
            {
                // One message box covers every failure, whether in drawing or in the transfer.
                ExtensionMethods.AfxMessageBox(
                         LoadString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.String.IDS_STRING_DRAW_TRANSFER_CLIPBOARD_FAILED),
                         m_MessageTitle,
                         33u);
            }

            if (hbm != null)
            {
                hbm.Dispose();
                hbm = null;
            }

            if (hdc != null)
            {
                hdc.Dispose();
                hdc = null;
            }

            if (hbm2 != null)
            {
                hbm2.Dispose();
                hbm2 = null;
            }

            if (hbr != null)
            {
                hbr.Dispose();
                hbr = null;
            }

            return nRes;
        }

        /// <summary>
        /// CLipboard action additional draw information.
        /// </summary>
        /// <param name="mfcImageSizeInSide">The MFC image size in side.</param>
        /// <param name="mfcImageSizeOutside">The MFC image size outside.</param>
        /// <param name="mfcImagePoint">The MFC image point.</param>
        /// <param name="mfcFrameSize">Size of the MFC frame.</param>
        /// <param name="mfcDC">The MFC DC.</param>
        /// <returns></returns>
        protected virtual uint AdditionalDraw(Size mfcImageSizeInSide,
                                              Size mfcImageSizeOutside,
                                              Point mfcImagePoint,
                                              Size mfcFrameSize,
                                              Graphics mfcDC)
        {
            return ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
        }

        /// <summary>
        /// Process when terminating viewer.
        /// <remarks>
        /// Generally, deleting the instance of viewer class was not required.
        /// When you need, call this function,
        /// and destroy the display window and call function of viewer class.
        /// </remarks>
        /// </summary>
        /// <returns> NOERROR only.</returns>
        public virtual uint Terminate()
        {
            return ComWrap.RESULT_SUCCESS;
        }

        /// <summary>
        /// Update a Scroll bar.
        /// </summary>
        /// <param name="bVHSelect">
        /// TRUE  : Vertical scroll bar.
        /// FALSE : Horizontal scroll bar.
        /// </param>
        /// <param name="bSetPos">
        /// If TRUE , the scroll bar position changes .
        /// </param>
        protected virtual void UpdateScrollBar(bool bVHSelect, 
                                                bool bSetPos = false)
        {
            // Vertical (true) and horizontal (false) share this code. Only the range source and
            // the default position differ.
            TraceStr.ST_INTELLITRACE_SCROLLBAR pstInfo=GetScrollBarInfo(bVHSelect);

            if (pstInfo != null)
            {
                if (pstInfo.lpScrollBar != null)
                {
                    ExtensionMethods.SCROLLINFO si = new ExtensionMethods.SCROLLINFO();
                    si.nMax = pstInfo.lpScrollBar.Maximum;
                    si.nPage = (uint)(pstInfo.lpScrollBar.LargeChange);
                    si.nPos = pstInfo.lpScrollBar.Value;

                    if (bVHSelect)
                    {
                        // The range is the inner image height and the page is the visible height.
                        // With bSetPos set, the vertical bar starts at the bottom (max - page),
                        // while the horizontal bar starts at 0.
                        si.nMax = m_mfcImageSizeInSide.Height;
                        si.nPage = (uint)(m_mfcImageSizeOutside.Height - m_mfcFrameSize.Height);
                        if (bSetPos)
                        {
                            si.nPos = (int)(si.nMax - si.nPage);
                        }
                        if (si.nPos > si.nMax)
                        {
                            si.nPos = m_mfcImageSizeOutside.Height - m_mfcFrameSize.Height;
                        }
                    }
                    else
                    {
                        si.nMax = m_mfcImageSizeInSide.Width;
                        si.nPage = (uint)(m_mfcImageSizeOutside.Width - m_mfcFrameSize.Width);
                        if (bSetPos)
                        {
                            si.nPos = 0;
                        }
                        if (si.nPos > si.nMax)
                        {
                            si.nPos = 0;
                        }
                    }

                    // If the show / hide that scroll bar are not enough size "1"
                    if ((0 == si.nMax)
                        ||
                        (si.nMax == si.nPage))
                    {
                        si.nMax = 0;
                        si.nPos = 0;
                        si.nPage++;
                    }

                    // ScrollInfo of update
                    // Even if "SIF_DISABLENOSCROLL" is performed in "SetScrollInof",
                    // a scroll bar may not be hidden when you pass the range setting..
                    si.nMin = 0;

                    pstInfo.lpScrollBar = pstInfo.lpScrollBar.SetScrollInfo(si);
                }
            }
        }

        /// <summary>
        /// Display / non-display of the scroll bar
        /// <remarks>
        /// "Update a Scroll bar." and call thuis function.
        /// Note: Because you will be hidden a scroll bar,
        /// when there is no problem by all for
        /// the scroll bar-free area. call this routine.
        /// </remarks>
        /// </summary>
        /// <param name="bVHSelect">
        /// TRUE  : vertical.
        /// FALSE : Horizontal.
        /// </param>
        /// <param name="bEnable">
        /// TRUE :is Display
        /// FALSE: is non-Display
        /// </param>
        /// <returns>
        /// Return value of type 'UINT':
        /// NOERROR: Success
        /// other  : Any Failure.
        /// </returns>
        public virtual uint EnableScrollBar(Boolean bVHSelect, Boolean bEnable)
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            TraceStr.ST_INTELLITRACE_SCROLLBAR pstInfo=GetScrollBarInfo(bVHSelect);
            // Without a parent this fails before touching the bar. FitScrollBar always makes the
            // vertical bar visible, and bEnable then decides the final visibility.
            Control pParent = this.Parent;
            if (pParent == null)
            {
                return ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }

            Rectangle mfcClientRect = new Rectangle(
                this.Location.X,
                this.Location.Y,
                this.Size.Width,
                this.Size.Height);

            FitScrollBar(mfcClientRect);

            if (nRes == ComWrap.RESULT_SUCCESS)
            {
                pstInfo.lpScrollBar.Visible = bEnable;
            }

            return nRes;
        }

        /// <summary>
        ///  The scroll bars to match the client area.
        ///  <remarks>
        ///  Application that does not assume occasionally readjusted except when resized.
        ///  When you need to readjust, call this function.
        ///  </remarks>
        /// </summary>
        /// <param name="mfcClientRect">The client area rectangle.</param>
        /// <returns>
        ///  Return value of type 'UINT':
        ///  NOERROR : Success.
        ///  != NOERROR : Error.
        ///  </returns>
        protected virtual uint FitScrollBar(Rectangle mfcClientRect)
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            // The vertical bar is 16 wide, sits just right of the panel and spans its height.
            if (m_stVerticalScrollbar.lpScrollBar != null)
            {
                m_stVerticalScrollbar.lpScrollBar.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
                m_stVerticalScrollbar.lpScrollBar.Size = new Size(16, this.Size.Height);
                m_stVerticalScrollbar.lpScrollBar.Visible = true;
            }
            if (m_stHorizontalScrollbar.lpScrollBar != null)
            {
                // The horizontal bar sits just below the panel at nScrollSize height. Both bars
                // are parented to the form, not the panel, so they can lie outside it.
                m_stHorizontalScrollbar.lpScrollBar.MoveWindow(
                            mfcClientRect.X,
                            mfcClientRect.Y + mfcClientRect.Height,
                            mfcClientRect.Width,
                            m_stHorizontalScrollbar.nScrollSize,
                            true);
            }
            return nRes;
        }

        /// <summary>
        /// Initialize the axis label.
        /// <remarks>
        /// It tries to specify the font of the component from the parent component as far as possible.
        /// </remarks>
        /// </summary>
        /// <returns>
        /// Return value of type 'UINT':
        /// NOERROR          : Success.
        /// Other than NOERROR : Error.
        /// </returns>
        protected virtual uint InitAxisLabel()
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            Boolean bRet = false;
            Rectangle mfcRectStatic = new Rectangle(0, 0, 0, 0);
            // The axis fonts come from the parent's font. This requires a parent and
            // SetAxisLabelControl for both axes first, since both label controls are used below.
            Control pParent = this.Parent;
            if (pParent == null)
            {
                ASSERT(FALSE);
                return ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }
            // The font is shared, not copied, so the parent's font must stay alive while the
            // labels are drawn.
            Font lpFont = pParent.Font;
            if (lpFont == null)
            {
                ASSERT(FALSE);
                return ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }

            m_mfcFontH = lpFont;
            m_mfcFontV = lpFont;
            if (bRet == false)
            {
                nRes = ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }
            if (bRet == false)
            {
                nRes = ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }

            m_lpAryAxisLabelV.mfcStatic.Visible=true;
            m_lpAryAxisLabelH.mfcStatic.Visible=true;

            return nRes;
        }

        /// <summary>
        ///  Clear the axis label.
        /// </summary>
        public void ClearAxisLabel()
        {
            // Only slots 0 and 1 are reset here, while SetAxisLabel searches up to
            // INTELLITRACE_AXISLABEL_MAXCNT slots.
            m_lpAryAxisLabelV.stLabelData[0].bUse = false;
            m_lpAryAxisLabelV.stLabelData[1].bUse = false;
            m_lpAryAxisLabelH.stLabelData[0].bUse = false;
            m_lpAryAxisLabelH.stLabelData[1].bUse = false;
        }

        /// <summary>
        /// Set the axis label. 
        /// </summary>
        /// <param name="bVHSelect">
        /// TRUE  : vertical.
        /// FALSE : horizontal.
        /// </param>
        /// <param name="lpszText">Text to draw.</param>
        /// <param name="dwColor">Color of text.</param>
        /// <returns>
        /// NOERROR : Success
        /// HRESULT error : Any Error.
        /// 
        /// It will return error when a text of new axis label is tried to set
        /// after two axis labels were already set.
        /// </returns>
        public uint SetAxisLabel(bool bVHSelect, string lpszText, Color dwColor = new Color())
        {
            ASSERT(lpszText != null);

            uint nRes = ComWrap.RESULT_SUCCESS;
            TraceStr.ST_INTELLITRACE_AXISLABEL pAxis = null;
            bool bFlag = FALSE;

            // The label goes into the first free slot. When every slot is in use, nothing is
            // stored and an error is returned.
            if (bVHSelect)
            {
                pAxis = m_lpAryAxisLabelV;
                for (int i = 0; i < ComWrap.INTELLITRACE_AXISLABEL_MAXCNT; i++)
                {
                    if (false == pAxis.stLabelData[i].bUse)
                    {
                        pAxis.stLabelData[i].szText = lpszText;
                        pAxis.stLabelData[i].dwColor = dwColor;
                        pAxis.stLabelData[i].bUse = true;

                        bFlag = TRUE;
                        break;
                    }
                }
            }
            else
            {
                pAxis = m_lpAryAxisLabelH;
                for (int i = 0; i < ComWrap.INTELLITRACE_AXISLABEL_MAXCNT; i++)
                {
                    if (false == pAxis.stLabelData[i].bUse)
                    {
                        pAxis.stLabelData[i].szText = lpszText;
                        pAxis.stLabelData[i].dwColor = dwColor;
                        pAxis.stLabelData[i].bUse = true;

                        bFlag = TRUE;
                        break;
                    }
                }
            }

            if (bFlag == false)
            {
                ASSERT(FALSE);
                nRes = ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }
            return nRes;
        }

        /// <summary>
        /// Draw the axis label. 
        /// </summary>
        /// <returns>
        /// NOERROR   : Success.
        /// OtherThan : Any Error.
        /// </returns>
        public uint MakeAxisLabel()
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            Brush mfcWhiteBrush = new SolidBrush(TraceDef.INTELLITRACE_COLOR_WHITE);
            Brush mfcBlackBrush = new SolidBrush(TraceDef.INTELLITRACE_COLOR_BLACK);

            Graphics hDC = null;
            Brush tmpBrush = null;
            TraceStr.ST_INTELLITRACE_AXISLABEL pAxis = null;
            int nLoop;
            string text;
            int cy;
            int nMax;
            int nStart;
            int nWidth;

            text = _T("");
            // cy is the text slot length read from the string table as a number. A non-numeric
            // entry makes Convert.ToInt32 throw.
            cy = Convert.ToInt32(LoadString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.String.IDS_STRING_LABELLENGTH));

            //変更:12/06/14 決まった大きさで表現するのではなく大きさを自動で合わせる
            if (m_lpAryAxisLabelV.mfcBitmap != null)
            {
                m_lpAryAxisLabelV.mfcBitmap.Dispose();
                m_lpAryAxisLabelV.mfcBitmap = null;
            }
            // Both label bitmaps are rebuilt on every call so that they follow the current output
            // size. The vertical one is 15 wide and the horizontal one is 15 high.
            m_lpAryAxisLabelV.mfcBitmap = new Bitmap(15, m_mfcImageSizeOutside.Height);
            if (m_lpAryAxisLabelH.mfcBitmap != null)
            {
                m_lpAryAxisLabelH.mfcBitmap.Dispose();
                m_lpAryAxisLabelH.mfcBitmap = null;
            }
            m_lpAryAxisLabelH.mfcBitmap = new Bitmap(m_mfcImageSizeOutside.Width, 15);

            // Configuration of the vertical axis label
            pAxis = m_lpAryAxisLabelV;
            nMax = m_mfcImageSizeOutside.Height;
            nStart = 0;
            nWidth = 0;
            for (nLoop = 0; nLoop < TraceDef.INTELLITRACE_AXISLABEL_MAXCNT; nLoop++)
            {
                if (pAxis.stLabelData[nLoop].bUse)
                {
                    nWidth++;
                }
            }

            //Screen generation
            hDC = Graphics.FromImage(m_lpAryAxisLabelV.mfcBitmap);
            Rectangle mfcWholeRect = new Rectangle(0, 0, 15, m_mfcImageSizeOutside.Height);
            hDC.FillRectangle(mfcWhiteBrush, mfcWholeRect);

            // The free length is split into equal gaps around n labels, each taking a 40-pixel
            // swatch plus cy for text. For example, a height of 400, cy = 60 and two labels give
            // (400 - 200) / 3 = 66 per gap.
            if (nWidth != 0)
            {
                nMax -= nWidth * (40 + cy);
                nMax /= (nWidth + 1);
                // After a -90 degree rotation, x runs upward along negative values. This is why
                // positions measured from the bottom are negated below.
                hDC.RotateTransform(-90);

                for (nLoop = 0; nLoop < TraceDef.INTELLITRACE_AXISLABEL_MAXCNT; nLoop++)
                {
                    if (pAxis.stLabelData[nLoop].bUse)
                    {
                        // The position uses the slot index, not the count of used labels. A label
                        // in slot 1 alone is placed in the second position.
                        nStart = m_mfcImageSizeOutside.Height - ((nLoop * (40 + cy + nMax)) + nMax);

                        // A default (empty) Color means "no swatch". Only the text is drawn, and
                        // for the vertical axis the start is not moved by the swatch width.
                        if (default(Color) != pAxis.stLabelData[nLoop].dwColor)
                        {
                            tmpBrush = new SolidBrush(pAxis.stLabelData[nLoop].dwColor);

                            Rectangle mfcLabelBlackRect = new Rectangle(
                                 -(nStart - 40),
                                 4,
                                 40,
                                 6);

                            hDC.FillRectangle(tmpBrush, mfcLabelBlackRect);
                            tmpBrush.Dispose();
                            tmpBrush = null;
                            nStart -= 40;
                        }

                        hDC.SmoothingMode = SmoothingMode.AntiAlias;

                        SizeF sizeLabel;
                        sizeLabel = hDC.MeasureString(pAxis.stLabelData[nLoop].szText, m_mfcFontV);
                        // The text is centred in the cy-long slot across the axis and centred in
                        // the 15-pixel thickness.
                        float nOff = (cy - sizeLabel.Width) / 2;
                        float nOffY = (15 - sizeLabel.Height) / 2;

                        hDC.DrawString(
                                 pAxis.stLabelData[nLoop].szText,
                                 m_mfcFontV,
                                 mfcBlackBrush,
                                 new PointF(-(nStart - 40 - nOff), nOffY)
                        );
                    }
                }
            }
            m_lpAryAxisLabelV.mfcStatic.Image = null;

            //ビットマップをWindowsのm_mfcImageOutside へ転送
            m_lpAryAxisLabelV.mfcStatic.Image = m_lpAryAxisLabelV.mfcBitmap;
            hDC.Dispose();
            hDC = null;

            // Configuration of the horizontal axis label
            pAxis = m_lpAryAxisLabelH;
            nMax = m_mfcImageSizeOutside.Width;
            nStart = 0;
            nWidth = 0;
            for (nLoop = 0; nLoop < TraceDef.INTELLITRACE_AXISLABEL_MAXCNT; nLoop++)
            {
                if (pAxis.stLabelData[nLoop].bUse)
                {
                    nWidth++;
                }
            }

            //Screen generation
            hDC = Graphics.FromImage(m_lpAryAxisLabelH.mfcBitmap);
            Rectangle mfcWholeRect2 = new Rectangle(0, 0, m_mfcImageSizeOutside.Width, 15);
            hDC.FillRectangle(mfcWhiteBrush, mfcWholeRect2);

            if (nWidth != 0)
            {
                nMax -= nWidth * (40 + cy);
                nMax /= (nWidth + 1);

                for (nLoop = 0; nLoop < TraceDef.INTELLITRACE_AXISLABEL_MAXCNT; nLoop++)
                {
                    if (pAxis.stLabelData[nLoop].bUse)
                    {
                        nStart = ((nLoop * (40 + cy + nMax)) + nMax);
                        Brush tmpBrush2 = new SolidBrush(pAxis.stLabelData[nLoop].dwColor);
                        if (default(Color) != pAxis.stLabelData[nLoop].dwColor)
                        {

                            Rectangle mfcLabelBlackRect2 = new Rectangle(
                                  nStart,
                                  3,
                                  40,
                                  6);

                            hDC.FillRectangle(tmpBrush2, mfcLabelBlackRect2);

                        }
                        // On the horizontal axis, the text always starts 40 pixels after the slot
                        // start, whether or not a swatch was drawn.
                        nStart += 40;

                        SizeF sizeLabel;
                        sizeLabel = hDC.MeasureString(pAxis.stLabelData[nLoop].szText, m_mfcFontV);
                        float nOff = (cy - sizeLabel.Width) / 2;
                        float nOffY = (15 - sizeLabel.Height) / 2;

                        hDC.DrawString(
                             pAxis.stLabelData[nLoop].szText,
                              m_mfcFontH,
                              mfcBlackBrush,
                              new PointF((nStart + nOff), nOffY)
                        );
                    }
                }
            }
            m_lpAryAxisLabelH.mfcStatic.Image = null;

            //ビットマップをWindowsのm_mfcImageOutside へ転送
            m_lpAryAxisLabelH.mfcStatic.Image = m_lpAryAxisLabelH.mfcBitmap;
            hDC.Dispose();
            hDC = null;

            // Fit the label controls to the size of their bitmaps
            m_lpAryAxisLabelH.mfcStatic.Size = m_lpAryAxisLabelH.mfcStatic.Image.Size;
            m_lpAryAxisLabelV.mfcStatic.Size = m_lpAryAxisLabelV.mfcStatic.Image.Size;


            //Delete unnecessary resources
            if (mfcBlackBrush != null)
            {
                mfcBlackBrush.Dispose();
                mfcBlackBrush = null;
            }
            if (mfcWhiteBrush != null)
            {
                mfcWhiteBrush.Dispose();
                mfcWhiteBrush = null;
            }
            return nRes;
        }

        /// <summary>
        ///  Readjust the display position of the axis label.
        ///  <remarks>
        ///  Call this function in accordance with Initialize() function.
        ///  Application that does not assume occasionally readjusted except when resized.
        ///  </remarks>
        /// </summary>
        /// <returns>
        ///  Return value of type 'UINT':
        ///  NOERROR : Success.
        ///  != NOERROR : Error.
        /// </returns>
        /// <seealso cref="MakeAxisLabel"/>
        public uint FitAxisLabel()
        {
            uint nRes = ComWrap.RESULT_SUCCESS;
            Control pParent = this.Parent;

            Rectangle mfcClientRect = new Rectangle(
                this.Location.X,
                this.Location.Y,
                this.Size.Width,
                this.Size.Height);

            if (pParent == null)
            {
                ASSERT(FALSE);
                return ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
            }

            // The vertical label is placed 15 pixels left of the panel. The horizontal label is
            // placed 16 pixels below it, under the 16-pixel horizontal scroll bar.
            m_lpAryAxisLabelV.mfcStatic.MoveWindow(
                mfcClientRect.Left - 15,
                mfcClientRect.Top,
                0,
                0,
                true);
            m_lpAryAxisLabelH.mfcStatic.MoveWindow(
                mfcClientRect.Left,
                mfcClientRect.Bottom + 16,
                0,
                0,
                true);

            // Redraw the label bitmaps after the labels have been moved.
            MakeAxisLabel();

            return nRes;
        }

        /// <summary>
        /// Set string of "status information" which is stored in the clipboard.
        /// </summary>
        /// <param name="wIO">
        /// IOA value or device number
        /// </param>
        /// <param name="lpszUnitName">Unit name</param>
        /// <param name="lpszTime">Time</param>
        public void SetClipboardText(ushort wIO, string lpszUnitName, string lpszTime)
        {
            ASSERT(lpszUnitName != null);
            ASSERT(lpszTime != null);

            // The caption has the form "IO:unit - time", with the IO as four uppercase hex digits.
            // For example, wIO 0x20, "U1" and "t0" give "0020:U1 - t0".
            m_szTimeLabel = String.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo,
                                            _T("{0:X4}:{1} - {2}"),
                                            wIO,
                                            lpszUnitName,
                                            lpszTime);

        }

        /// <summary>
        /// Retrieve scroll bar information by "vertical and horizontal selection".
        /// </summary>
        /// <param name="bVHSelect">
        /// TRUE  : vertical.
        /// FALSE : horizontal.
        /// </param>
        /// <returns>
        /// Scroll bar information
        /// "Null" is returned if any error. 
        /// </returns>
        private TraceStr.ST_INTELLITRACE_SCROLLBAR GetScrollBarInfo(bool bVHSelect)
        {
            TraceStr.ST_INTELLITRACE_SCROLLBAR pInfo = null;

            if (bVHSelect)
            {
                pInfo = m_stVerticalScrollbar;
            }
            else
            {
                pInfo = m_stHorizontalScrollbar;
            }

            // The result is null only when the matching scroll bar field has been cleared by
            // Dispose.
            ASSERT(pInfo != null);
            return pInfo;
        }

        /// <summary>
        /// The handler of event when a vertical scroll bar has 
        /// modified.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">scrol</param>
        public void OnVScroll(object sender, ScrollEventArgs e)
        {
            SetOutPosFromScrollBar();
        }

        /// <summary>
        /// The handler of event it occur when a horizontal scroll bar has 
        /// modified.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">scrol</param>
        public void OnHScroll(object sender, ScrollEventArgs e)
        {
            SetOutPosFromScrollBar();
        }

        protected uint DrawLine(Graphics lpDC,
                                Pen lpPen,
                                int nStartx,
                                int nStarty,
                                int nEndx,
                                int nEndy)
        {
            uint nRet = ComWrap.RESULT_SUCCESS;

            if (lpDC == null)
            {
                ASSERT(FALSE);
                nRet = (uint)ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
                return nRet;
            }

            lpDC.DrawLine(lpPen, nStartx, nStarty, nEndx, nEndy);
            return nRet;
        }

        /// <summary>
        /// Draw a line with a given brush.
        /// </summary>
        /// <param name="lpDC">Line drawing reference DC</param>
        /// <param name="nStartx">X-coordinate of the start point</param>
        /// <param name="nStarty">Y coordinate of the start point</param>
        /// <param name="nEndx">X-coordinate of the end point</param>
        /// <param name="nEndy">Y-coordinate end point</param>
        /// <param name="nPenStyle">
        /// PS_SOLID     : Solid line
        /// PS_DOT       : Dashed
        /// </param>
        /// <param name="crColor">Color it is drawn by the pen.</param>
        /// <param name="nWidth">Line width</param>
        /// <returns>
        /// NOERROR :success.
        /// else    :failure.
        /// Example)
        /// E_INVALIDARG	nor lpDC or of lpPen is equal to NULL.
        /// </returns>
        protected uint DrawLine(Graphics lpDC, 
                                int nStartx,
                                int nStarty,
                                int nEndx,
                                int nEndy,
                                int nPenStyle,
                                Color crColor,
                                int nWidth = 1)
        {
            uint nRet = ComWrap.RESULT_SUCCESS;
            Pen hPen = new Pen(crColor, nWidth);

            switch (nPenStyle)
            {
                case ComWrap.PS_SOLID:
                    hPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                    break;
                // The dotted style is 3 on, 3 off in line-width units. Any unrecognised style
                // leaves the pen solid.
                case ComWrap.PS_DOT:
                    hPen.DashPattern = new float[] { 3, 3 };

                    break;
                default:
                    break;
            }

            // A null Graphics is rejected here. The inner DrawLine checks again for callers that
            // supply their own pen.
            if (lpDC == null)
            {
                ASSERT(FALSE);
                nRet = ComWrap.RESULT_ERROR_INVALUE_ARGUMENT;
                return nRet;
            }

            nRet = DrawLine(lpDC, hPen, nStartx, nStarty, nEndx, nEndy);
            hPen.Dispose();
            hPen = null;
            return nRet;
        }

        /// <summary>
        /// The left button goes to OnLButtonDown and the right button to OnContextMenu. OnSetCursor
        /// is also attached to MouseDown separately in the constructor.
        /// </summary>
        public virtual void OnButtonDown(Object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    OnLButtonDown(sender, e);
                    break;
                case MouseButtons.Right:
                    OnContextMenu(sender, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The handler of event it occur when the left button of the 
        /// mouse was pushed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnLButtonDown(Object sender, MouseEventArgs e)
        {
            // The base handlers do nothing. Derived viewers override the ones they need.
            ASSERT(FALSE);
        }

        public virtual void OnContextMenu(Object sender, MouseEventArgs e)
        {
            ASSERT(FALSE);
        }

        /// <summary>
        /// The handler of event it occur when the left button of the 
        /// mouse was released.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnLButtonUp(Object sender, MouseEventArgs e)
        {
            ASSERT(FALSE);
        }

        /// <summary>
        /// The handler of event it occur when the cursor was moved on 
        /// the client area.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnMouseMove(Object sender, MouseEventArgs e)
        {
            ASSERT(FALSE);
        }

        /// <summary>
        /// handle mouse cursor when a user moves cursor in the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnSetCursor(Object sender, MouseEventArgs e)
        {
            ASSERT(FALSE);
        }
    }
}
