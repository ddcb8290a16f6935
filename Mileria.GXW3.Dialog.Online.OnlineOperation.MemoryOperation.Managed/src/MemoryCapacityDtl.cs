/*
 * A compact usage bar with a name and one text label, laid out in rows beneath a larger summary
 * bar. UsedCapacity and MaxCapacity only store numbers. UpdateView turns their ratio into the
 * width of a left-docked inner label, sets Error from the 95% threshold and fills that label with
 * a vertical gradient bitmap. Assigning SelectColor switches between white and highlight styling
 * and then calls UpdateView. Unlike the summary bar, it forwards no clicks, and its designer code
 * sets TabStop to false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    public partial class MemoryCapacityDtl : UserControl
    {
        /// <summary>
        /// Top and bottom gradient colors for the normal and error states; SelectColor replaces
        /// them with alpha-100 versions while selected.
        /// </summary>
        private Color m_NormalColor1 = Color.Lime;
        private Color m_NormalColor2 = Color.Black;
        private Color m_ErrorColor1 = Color.Violet;
        private Color m_ErrorColor2 = Color.Red;

        public string MemoryName
        {
            get { return this.MemoryNameLabelDtl.Text; }
            set { this.MemoryNameLabelDtl.Text = value; }
        }

        public string UseOpenCapacity
        {
            get { return this.UsedOpenCapacityLabelDtl.Text; }
            set
            {
                this.UsedOpenCapacityLabelDtl.Text = value;
            }
        }

        private UInt64 m_MaxCapacity = 100;
        public UInt64 MaxCapacity
        {
            get { return this.m_MaxCapacity; }
            set
            {
                if (0 >= value)
                {
                    value = 0;
                }
                this.m_MaxCapacity = value;
            }
        }

        private UInt64 m_UsedCapacity = 30;
        public UInt64 UsedCapacity
        {
            get { return this.m_UsedCapacity; }
            set
            {
                if (0 > value)
                {
                    value = 0;
                }
                // Clamped to the current MaxCapacity, so assign MaxCapacity before UsedCapacity;
                // neither setter redraws the bar.
                if (value > MaxCapacity)
                {
                    value = MaxCapacity;
                }
                this.m_UsedCapacity = value;
            }
        }

		/// <summary>
		/// Overwritten from the usage ratio by each UpdateView call.
		/// </summary>
		public bool Error { get; set; }

		private const double CautionUsedCapacity = 0.95;

		private bool m_SelectColor = false;

        public MemoryCapacityDtl()
        {
            this.InitializeComponent();
        }

        public bool SelectColor
        {
            get
            {
                return this.m_SelectColor;
            }
            set
            {
                this.m_SelectColor = value;
                if (this.m_SelectColor)
                {
                    this.BackColor = SystemColors.Highlight;
                    this.MemoryNameLabelDtl.BackColor = Color.Transparent;
                    this.UsedOpenCapacityLabelDtl.BackColor = Color.Transparent;
                    this.MemoryNameLabelDtl.ForeColor = SystemColors.HighlightText;
                    this.UsedOpenCapacityLabelDtl.ForeColor = SystemColors.HighlightText;
                    this.m_NormalColor1 = Color.FromArgb(100, Color.Lime);
                    this.m_NormalColor2 = Color.Black;
                    this.m_ErrorColor1 = Color.FromArgb(100, Color.Violet);
                    this.m_ErrorColor2 = Color.FromArgb(100, Color.Red);
                }
                else
                {
                    this.BackColor = Color.White;
                    this.MemoryNameLabelDtl.BackColor = Color.White;
                    this.UsedOpenCapacityLabelDtl.BackColor = Color.White;
                    this.MemoryNameLabelDtl.ForeColor = Color.Black;
                    this.UsedOpenCapacityLabelDtl.ForeColor = Color.Black;
                    m_NormalColor1 = Color.Lime;
                    m_NormalColor2 = Color.Black;
                    m_ErrorColor1 = Color.Violet;
                    m_ErrorColor2 = Color.Red;
                }
                // Rebuilds the bar bitmap so the newly chosen colors take effect at once.
                this.UpdateView();
            }
        }

		public void UpdateView()
		{
			double rate = 0;
			// A zero on either side keeps rate at 0 instead of dividing by zero, which also leaves
			// Error false.
			if ( m_UsedCapacity != 0 && m_MaxCapacity != 0 ) {
				rate = (double)m_UsedCapacity / (double)m_MaxCapacity;
			}

			if ( rate >= CautionUsedCapacity ) {
				Error = true;
			}
			else {
				Error = false;
			}

			// At the panel's designer width of 80, 30 of 100 gives 0.3 × 80 = 24 pixels; fractions
			// are truncated.
			int width = (int)(rate * this.MaxCapacityPanelDtl.Width);
			this.UseCapacityBarLabelDtl.Width = width;

            // A Bitmap cannot have zero width, so nothing is drawn when usage rounds down to 0
            // pixels.
            if (UseCapacityBarLabelDtl.Width != 0)
            {
                Bitmap useCapacityImage = new Bitmap(UseCapacityBarLabelDtl.Width, UseCapacityBarLabelDtl.Height);
                Graphics uciGraph = Graphics.FromImage(useCapacityImage);

                Color color1;
                Color color2;
                if (Error)
                {
                    color1 = m_ErrorColor1;
                    color2 = m_ErrorColor2;
                }
                else
                {

                    color1 = m_NormalColor1;
                    color2 = m_NormalColor2;
                }

                // Fills the entire bitmap with a vertical gradient from color1 at the top to
                // color2 at the bottom; the error pair is used at 95% or above.
                System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(uciGraph.VisibleClipBounds, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                uciGraph.FillRectangle(lgb, uciGraph.VisibleClipBounds);
                lgb.Dispose();
                uciGraph.Dispose();

                this.UseCapacityBarLabelDtl.Image = useCapacityImage; ;
            }
		}
    }
}
