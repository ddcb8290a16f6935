/*
 * Draws a horizontal memory-usage gauge for one memory area. Callers set MaxCapacity, UsedCapacity
 * and RequestCapacity, then call UpdateView, directly or through the SelectColor setter, to resize
 * and paint two gradient labels inside MaxCapacityPanel. Both labels start at x = 0, so their
 * widths and z-order decide what shows. A non-negative request is drawn as extra space after the
 * used part and sets Error when the combined load is too high. A negative request goes to
 * UpdateViewForRateDown, which shows usage shrinking. The colour fields used by both paths are
 * switched by SelectColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class MemoryCapacityBarDtl : UserControl
    {
		/// <summary>
		/// Prefix for the header text; it is only combined into MemoryNameAndCapLabel when
		/// UseOpenCapacity is set, so it must be assigned before that setter runs.
		/// </summary>
		public String   MemoryName;
        /// <summary>
        /// Backed directly by a label the designer creates hidden, so the text is stored but not
        /// shown while that label stays invisible.
        /// </summary>
        public String   OpenCapacity
        {
            get
            {
                return OpenCapacityLabel.Text;
            }
            set
            {
                OpenCapacityLabel.Text = value;
            }
        }
        public String   UseOpenCapacity
        {
            get
            {
                return UsedOpenCapacityLabel.Text;
            }
            set
            {
                UsedOpenCapacityLabel.Text = value;

                // The visible header is rebuilt from MemoryName followed directly by this value
                // with no separator added; UsedOpenCapacityLabel itself is hidden by the designer.
                MemoryNameAndCapLabel.Text = MemoryName + value;
            }
        }

		/// <summary>
		/// Denominator for every rate below; zero leaves all rates at 0, so no bar gets a width.
		/// Setting it does not repaint, so UpdateView must be called afterwards.
		/// </summary>
		public long	    MaxCapacity
        {
            get
            {
                return m_MaxCapacity;
            }
            set
            {
                m_MaxCapacity = value;
            }
        }
		public long	    UsedCapacity
        {
            get
            {
                return m_UsedCapacity;
            }
            set
            {
                m_UsedCapacity = value;
            }
        }
		/// <summary>
		/// Space a pending operation adds; a negative value means space freed by deletion and
		/// switches UpdateView to the shrinking display.
		/// </summary>
		public long	    RequestCapacity
        {
            get
            {
                return m_RequestCapacity;
            }
            set
            {
                m_RequestCapacity = value;
            }
        }
        public long     RequestCapacityByte
        {
            get
            {
                return m_RequestCapacityByte;
            }
            set
            {
                m_RequestCapacityByte = value;
            }
        }
        public long     CalcResultOpenCapacity
        {
            get
            {
                return m_lOpenCapacity;
            }
            set
            {
                m_lOpenCapacity = value;
            }
        }
        /// <summary>
        /// Written only by UpdateView's non-negative path; the rate-down path leaves the previous
        /// value in place.
        /// </summary>
        public bool     Error
        {
            get;
            set;
        }

		private	long	m_MaxCapacity;
		private	long	m_UsedCapacity;
		private	long	m_RequestCapacity = 0;
		private long	m_RequestCapacityByte = 0;
        private long    m_lOpenCapacity;

        /// <summary>
        /// Threshold on (used + request) / max at or above which Error is set; for example, 950 of
        /// 1000 already trips it.
        /// </summary>
        private const double CautionUsedCapacity			= 0.95;      // Default 95%

		/// <summary>
		/// Each pair gives the top and bottom colours of a vertical gradient. SelectColor
		/// overwrites the normal and error pairs, while the request and delete pairs keep these
		/// values.
		/// </summary>
		private	Color	m_NormalColor1			= Color.Lime;
		private	Color	m_NormalColor2			= Color.Black;
		private Color   m_NormalRequestColor1	= Color.Blue;
		private Color   m_NormalRequestColor2	= Color.Black;
		private Color   m_DeleteRequestColor1	= Color.Yellow;
		private Color   m_DeleteRequestColor2	= Color.Black;
		private Color	m_ErrorColor1			= Color.Violet;
		private Color	m_ErrorColor2			= Color.Red;

		public	MemoryCapacityBarDtl()
        {
            InitializeComponent();
        }

        private bool m_SelectColor;
        public bool SelectColor
        {
            get
            {
                return m_SelectColor;
            }
            set
            {
                m_SelectColor = value;
                if (m_SelectColor)
                {
                    this.BackColor = SystemColors.Highlight;

                    MemoryNameAndCapLabel.BackColor = Color.Transparent;
                    OpenCapacityLabel.BackColor = Color.Transparent;
                    UsedOpenCapacityLabel.BackColor = Color.Transparent;

                    MemoryNameAndCapLabel.ForeColor = SystemColors.HighlightText;
                    OpenCapacityLabel.ForeColor = SystemColors.HighlightText;
                    UsedOpenCapacityLabel.ForeColor = SystemColors.HighlightText;

                    // When selected, the lime and violet tops and the red error bottom get alpha
                    // 100 of 255, so the highlight background shows through the bars.
                    m_NormalColor1              = Color.FromArgb(100, Color.Lime);
                    m_NormalColor2              = Color.Black;
                    m_ErrorColor1               = Color.FromArgb(100, Color.Violet);
                    m_ErrorColor2               = Color.FromArgb(100, Color.Red);
                }
                else
                {
                    this.BackColor = Color.White;

                    MemoryNameAndCapLabel.BackColor = Color.White;
                    OpenCapacityLabel.BackColor = Color.White;
                    UsedOpenCapacityLabel.BackColor = Color.White;

                    MemoryNameAndCapLabel.ForeColor = Color.Black;
                    OpenCapacityLabel.ForeColor = Color.Black;
                    UsedOpenCapacityLabel.ForeColor = Color.Black;

                    m_NormalColor1              = Color.Lime;
                    m_NormalColor2              = Color.Black;
                    m_ErrorColor1               = Color.Violet;
                    m_ErrorColor2               = Color.Red;
                }

                // Repaints so the new colours take effect at once; this also queries the hardware
                // info service again.
                UpdateView();
            }
        }

		public void UpdateView()
		{
            // The support flag is read on every repaint. When it is 1, the combined rate is
            // computed even with nothing used yet; otherwise it is computed only when UsedCapacity
            // is nonzero.
            ServiceProvider cServiceprovider = new ServiceProvider();
            IHWInfoProvider cProvider;
            cServiceprovider.ProvideService(out cProvider);
            int nSufficientFlag = cProvider.GetSupportInfo((uint)HWInfoType.IonMemory_af_and_NMemory_Sufficient_Check_Spec, (uint)HWCategory.Path.FixedDisposal);

            double dblUsedCapacityRate			= 0;
			double dblRequestCapacityRate		= 0;
            double dblUseCapacityRequestCapacityRate  = 0;

			// Negative requests are drawn by the rate-down path and skip the Error evaluation
			// entirely.
			if( 0 > m_RequestCapacity )
            {
                // Delete file space consideration mode
                UpdateViewForRateDown();
                return;
            }

            if (m_UsedCapacity != 0 && m_MaxCapacity != 0)
            {
                dblUsedCapacityRate = (double)m_UsedCapacity / (double)m_MaxCapacity;
            }

            if (m_RequestCapacity != 0 && m_MaxCapacity != 0)
            {
                dblRequestCapacityRate = (double)m_RequestCapacity / (double)m_MaxCapacity;
            }

            if (1 == nSufficientFlag)
            {

                if (m_MaxCapacity != 0)
                {
                    dblUseCapacityRequestCapacityRate = ((double)m_RequestCapacity + (double)m_UsedCapacity) / m_MaxCapacity;
                }
            }
            else
            {
                if (m_UsedCapacity != 0 && m_MaxCapacity != 0)
                {
                    dblUseCapacityRequestCapacityRate = ((double)m_RequestCapacity + (double)m_UsedCapacity) / m_MaxCapacity;
                }
            }
            // For example, max 1000, used 900 and request 60 give (60 + 900) / 1000 = 0.96 ≥ 0.95,
            // so Error is set. A request larger than max is also an error when the rate check
            // misses it, as when used is 0 and the flag is not 1.
            if (CautionUsedCapacity <= dblUseCapacityRequestCapacityRate || m_MaxCapacity < m_RequestCapacity)
            {
                Error = true;
            }
            else
            {
                Error = false;
            }
            // Used
            int     nUsedCapacityBarWidth			= (int)(dblUsedCapacityRate*MaxCapacityPanel.Width);
			// Widths are truncated to whole pixels. With max 1000, used 500 and a panel width of
			// 154, the used bar is (int)(0.5 × 154) = 77.
			UseCapacityBarLabel.Width				= nUsedCapacityBarWidth;
            // When requested content above max capacity
            if( ( dblUsedCapacityRate + dblRequestCapacityRate ) >= 1 )
            {
                // Once used plus request reaches the whole capacity, the request part is forced to
                // the full panel width, so the request bar becomes the used width plus 154.
                dblRequestCapacityRate = 1;
            }

            // Requested
            int     nRequestCapacityBarWidth		= nUsedCapacityBarWidth + (int)(dblRequestCapacityRate*MaxCapacityPanel.Width);
			// The request bar also starts at x = 0, so its width includes the used part. With
			// request 200 of the same 1000, the width is 77 + (int)(0.2 × 154) = 77 + 30 = 107.
			RequestCapacityBarLabel.Width			= nRequestCapacityBarWidth;
			Color	UseColor1;
			Color	UseColor2;
			Color	RequestColor1;
			Color	RequestColor2;
			// In error, both bars share the error gradient; otherwise the used bar is
			// lime-to-black and the request bar blue-to-black.
			if( Error )
			{
				UseColor1		= m_ErrorColor1;
				UseColor2		= m_ErrorColor2;
				RequestColor1	= m_ErrorColor1;
				RequestColor2	= m_ErrorColor2;
			}
			else
			{
				UseColor1		= m_NormalColor1;
				UseColor2		= m_NormalColor2;
				RequestColor1	= m_NormalRequestColor1;
				RequestColor2	= m_NormalRequestColor2;
			}

            // A zero-width label gets no new bitmap, so it keeps any image from an earlier call
            // but has zero width.
            if (UseCapacityBarLabel.Width != 0)
            {
                Bitmap bmUsed = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
                Graphics gUsed = Graphics.FromImage(bmUsed);
                LinearGradientBrush lgbUse = new LinearGradientBrush(gUsed.VisibleClipBounds, UseColor1, UseColor2, LinearGradientMode.Vertical);
                gUsed.FillRectangle(lgbUse, gUsed.VisibleClipBounds);
                lgbUse.Dispose();
                gUsed.Dispose();

                UseCapacityBarLabel.Image = bmUsed;
                // The used label is raised above the wider request label, so only the request part
                // beyond it stays visible.
                UseCapacityBarLabel.BringToFront();
            }

            if (RequestCapacityBarLabel.Width != 0)
            {
                Bitmap bmRequest = new Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                Graphics gRequest = Graphics.FromImage(bmRequest);
                LinearGradientBrush lgbRequest = new LinearGradientBrush(gRequest.VisibleClipBounds, RequestColor1, RequestColor2, LinearGradientMode.Vertical);
                gRequest.FillRectangle(lgbRequest, gRequest.VisibleClipBounds);
                lgbRequest.Dispose();
                gRequest.Dispose();
                RequestCapacityBarLabel.Image = bmRequest;
            }
		}
		/// <summary>
		/// Draws the after-deletion state. With max 1000, used 600 and request −200, the used bar
		/// is (int)(0.6 × 154) = 92 pixels and the request bar (int)((−200 + 600) / 1000 × 154) =
		/// 61 pixels.
		/// </summary>
		private void UpdateViewForRateDown()
		{
			double	dblUsedCapacityRate			= 0;
			double	dblRequestCapacityRate		= 0;

			if( 0 != m_UsedCapacity && 0 != m_MaxCapacity )
			{
				dblUsedCapacityRate		= (double)m_UsedCapacity / (double)m_MaxCapacity;
			}

			// The remaining-space rate also needs a nonzero used amount; with used 0, the request
			// bar gets width 0.
			if( 0 != m_UsedCapacity  &&  0 != m_RequestCapacity &&  0 != m_MaxCapacity )
			{
				dblRequestCapacityRate	= ( (double)m_RequestCapacity + (double)m_UsedCapacity ) / (double)m_MaxCapacity;
			}

			int		nRequestCapacityBarWidth	= (int)(dblRequestCapacityRate*MaxCapacityPanel.Width);
			RequestCapacityBarLabel.Width		= nRequestCapacityBarWidth;

			int		nUsedCapacityBarWidth		= (int)(dblUsedCapacityRate*MaxCapacityPanel.Width);
			UseCapacityBarLabel.Width			= nUsedCapacityBarWidth;

			Color	UseColor1		= m_NormalColor1;
			Color	UseColor2		= m_NormalColor2;
			Color	RequestColor1	= m_DeleteRequestColor1;
			Color	RequestColor2	= m_DeleteRequestColor2;

            if (UseCapacityBarLabel.Width != 0)
            {
                Bitmap bmUsed = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
                Graphics gUsed = Graphics.FromImage(bmUsed);
                // The used label, which is the longer bar here, is filled with the delete
                // gradient, and the request label below gets the normal used colours.
                LinearGradientBrush lgbUse = new LinearGradientBrush(gUsed.VisibleClipBounds, RequestColor1, RequestColor2, LinearGradientMode.Vertical);
                gUsed.FillRectangle(lgbUse, gUsed.VisibleClipBounds);
                lgbUse.Dispose();
                gUsed.Dispose();
                UseCapacityBarLabel.Image = bmUsed;
            }

            if (RequestCapacityBarLabel.Width != 0)
            {
                Bitmap bmRequest = new Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                Graphics gRequest = Graphics.FromImage(bmRequest);
                LinearGradientBrush lgbRequest = new LinearGradientBrush(gRequest.VisibleClipBounds, UseColor1, UseColor2, LinearGradientMode.Vertical);
                gRequest.FillRectangle(lgbRequest, gRequest.VisibleClipBounds);
                lgbRequest.Dispose();
                gRequest.Dispose();
                RequestCapacityBarLabel.Image = bmRequest;
                // The shorter request bar is raised over the used bar, so the strip of the used
                // bar beyond it marks the space the deletion frees.
                RequestCapacityBarLabel.BringToFront();
            }
		}
    }
}
