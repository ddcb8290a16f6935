/*
 * A labeled horizontal usage bar made of a name, two free-text labels and a bordered panel whose
 * left-docked inner label is sized and filled with a vertical gradient to show UsedCapacity as a
 * share of MaxCapacity. The capacity setters only store numbers. UpdateView turns them into a bar
 * width, recomputes Error at the 95% mark and draws the bitmap. It runs when called directly and
 * every time SelectColor is assigned. Child clicks are raised again as this control's own Click
 * and DoubleClick, and a hardware support query decides whether focus shows a border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    public partial class MemoryCapacity : UserControl
    {
        /// <summary>
        /// Gradient endpoints for UpdateView: Color1 is drawn at the top of the bar and Color2 at
        /// the bottom. The Error pair is chosen once usage reaches CautionUsedCapacity.
        /// </summary>
        private Color m_NormalColor1 = Color.Lime;
        private Color m_NormalColor2 = Color.Black;
        private Color m_ErrorColor1 = Color.Violet;
        private Color m_ErrorColor2 = Color.Red;

        /// <summary>
        /// The three text properties write straight into their labels without formatting, so
        /// callers supply finished strings.
        /// </summary>
        public string OpenCapacity
        {
            get { return this.OpenCapacityLabel.Text; }
            set { this.OpenCapacityLabel.Text = value; }
        }

        public string MemoryName
        {
            get { return this.MemoryNameLabel.Text; }
            set { this.MemoryNameLabel.Text = value; }
        }

        public string UseOpenCapacity
        {
            get { return this.UsedOpenCapacityLabel.Text; }
            set
            {
                this.UsedOpenCapacityLabel.Text = value;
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

        /// <summary>
        /// Neither this setter nor MaxCapacity's redraws the bar; call UpdateView after changing
        /// either one.
        /// </summary>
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
                // Clamped to the MaxCapacity in effect at assignment, so assign MaxCapacity first.
                // Lowering MaxCapacity later does not clamp this value again.
                if (value > MaxCapacity)
                {
                    value = MaxCapacity;
                }
                this.m_UsedCapacity = value;
            }
        }

		/// <summary>
		/// Recomputed by every UpdateView, so a value assigned from outside lasts only until the
		/// next redraw.
		/// </summary>
		public bool Error { get; set; }

		private const double CautionUsedCapacity = 0.95;

		private bool m_SelectColor = false;

        public MemoryCapacity()
        {
            this.InitializeComponent();

            // UseCapacityBarLabel sits inside MaxCapacityPanel rather than directly in Controls,
            // which is why the designer hooks its Click to Control_Click separately.
            foreach (Control obj in this.Controls)
            {
                obj.Click += new EventHandler(Control_Click);
                obj.DoubleClick += new EventHandler(Control_DoubleClick);
            }

			// 診断対応ではない場合はEnter、Leaveイベントを削除する
			GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
			new ServiceBus.Managed.ServiceProvider().ProvideService<GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);
			int nSupportCode = hwInfoProvider.GetSupportInfo(1, 26500);
			// With both handlers detached, focus changes never touch BorderStyle, so no focus
			// border appears.
			if( nSupportCode == 1 ) { // 非対応
				this.Enter -= this.MemoryCapacity_Enter;
				this.Leave -= this.MemoryCapacity_Leave;
			}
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
                    // The bar colors get alpha 100 so the highlight background shows through the
                    // gradient.
                    this.BackColor = SystemColors.Highlight;
                    this.MemoryNameLabel.BackColor = Color.Transparent;
                    this.OpenCapacityLabel.BackColor = Color.Transparent;
                    this.UsedOpenCapacityLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = SystemColors.HighlightText;
                    this.OpenCapacityLabel.ForeColor = SystemColors.HighlightText;
                    this.UsedOpenCapacityLabel.ForeColor = SystemColors.HighlightText;
                    this.m_NormalColor1 = Color.FromArgb(100, Color.Lime);
                    this.m_NormalColor2 = Color.Black;
                    this.m_ErrorColor1 = Color.FromArgb(100, Color.Violet);
                    this.m_ErrorColor2 = Color.FromArgb(100, Color.Red);
                }
                else
                {
                    this.BackColor = Color.White;
                    this.MemoryNameLabel.BackColor = Color.White;
                    this.OpenCapacityLabel.BackColor = Color.White;
                    this.UsedOpenCapacityLabel.BackColor = Color.White;
                    this.MemoryNameLabel.ForeColor = Color.Black;
                    this.OpenCapacityLabel.ForeColor = Color.Black;
                    this.UsedOpenCapacityLabel.ForeColor = Color.Black;
                    m_NormalColor1 = Color.Lime;
                    m_NormalColor2 = Color.Black;
                    m_ErrorColor1 = Color.Violet;
                    m_ErrorColor2 = Color.Red;
                }
                // Redraws at once so the bar bitmap is rebuilt in the newly chosen colors.
                this.UpdateView();
            }
        }

		public void UpdateView()
		{
			double rate = 0;
			// If either value is zero, rate stays at 0 and the division is skipped.
			if ( m_UsedCapacity != 0 && m_MaxCapacity != 0 ) {
				rate = (double)m_UsedCapacity / (double)m_MaxCapacity;
			}

			// Example: 95 of 100 gives 0.95 and sets Error; 94 of 100 gives 0.94 and clears it.
			if ( rate >= CautionUsedCapacity ) {
				Error = true;
			}
			else {
				Error = false;
			}

			// Truncates toward zero: 30 of 100 on the panel's designer width of 448 gives 0.3 ×
			// 448 = 134.4, so the bar is 134 pixels wide.
			int width = (int)(rate * this.MaxCapacityPanel.Width);
			this.UseCapacityBarLabel.Width = width;

            // Drawing is skipped at zero width because a Bitmap cannot be created with zero width.
            if (UseCapacityBarLabel.Width != 0)
            {
                Bitmap useCapacityImage = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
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

                // The brush spans the whole bitmap and fades vertically from color1 at the top to
                // color2 at the bottom.
                System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(uciGraph.VisibleClipBounds, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                uciGraph.FillRectangle(lgb, uciGraph.VisibleClipBounds);
                lgb.Dispose();
                uciGraph.Dispose();

                this.UseCapacityBarLabel.Image = useCapacityImage; ;
            }
		}

		/// <summary>
		/// 子コントロール上でマウスをクリックしたら
		/// 親 (MemoryCapacity) 上でマウスをクリックしたものとして扱うイベントハンドラ。
		/// </summary>
		private void Control_Click(Object sender, EventArgs e)
		{
			this.OnClick(e);
		}

		/// <summary>
		/// 子コントロール上でマウスをダブルクリックしたら
		/// 親 (MemoryCapacity) 上でマウスをダブルクリックしたものとして扱うイベントハンドラ。
		/// </summary>
		private void Control_DoubleClick(Object sender, EventArgs e)
		{
			this.OnDoubleClick(e);
		}

        /// <summary>
        /// 親 (MemoryCapacity) がフォーカスを獲得したら
        /// 枠を表示する。
        /// </summary>
        private void MemoryCapacity_Enter(Object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 親 (MemoryCapacity) がフォーカスを外したら
        /// 枠を非表示にする。
        /// </summary>
        private void MemoryCapacity_Leave(Object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.None;
        }

    }
}
