/*
 * A white composite panel that places one MemoryCapacity summary bar across the top, four
 * MemoryCapacityDtl bars in a row beneath it, and a name label, and behaves as one selectable
 * item. Clicks and double-clicks on its direct children are raised again as the panel's own
 * events, so a parent only needs to listen to this control. Setting SelectColor repaints the panel
 * in highlight colors and passes the same flag to all five bars, whose own setters redraw them.
 * Gaining and losing focus turns a single-line border on and off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    public partial class MemoryCapDetail : UserControl
    {
        /// <summary>
        /// Normal and error gradient colors; SelectColor swaps them for semi-transparent versions
        /// while selected and restores these opaque defaults when deselected.
        /// </summary>
        private Color m_NormalColor1 = Color.Lime;
        private Color m_NormalColor2 = Color.Black;
        private Color m_ErrorColor1 = Color.Violet;
        private Color m_ErrorColor2 = Color.Red;

        /// <summary>
        /// Held only by this panel; setting it here does not pass the value on to any of the child
        /// bars.
        /// </summary>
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
                // Clamped to the current MaxCapacity, so set MaxCapacity first: with MaxCapacity
                // 100, assigning 150 stores 100, and raising MaxCapacity afterwards does not bring
                // back the 150.
                if (value > MaxCapacity)
                {
                    value = MaxCapacity;
                }
                this.m_UsedCapacity = value;
            }
        }

		public bool Error { get; set; }

		private const double CautionUsedCapacity = 0.95;

		private bool m_SelectColor = false;

        public MemoryCapDetail()
        {
            this.InitializeComponent();

            // Only controls already in Controls after InitializeComponent are wired. The labels
            // inside each bar belong to that bar, not to this panel, so they are not hooked here.
            foreach (Control obj in this.Controls)
            {
                obj.Click += new EventHandler(Control_Click);
                obj.DoubleClick += new EventHandler(Control_DoubleClick);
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
                // Selected: the panel takes the system highlight color and each child bar is told
                // to repaint in its selected style, so the whole item reads as one highlighted
                // row.
                if (this.m_SelectColor)
                {
                    this.BackColor = SystemColors.Highlight;
                    this.MemoryNameLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = SystemColors.HighlightText;
                    this.memoryCapacity1.SelectColor = true;
                    this.memoryCapacityDtl1.SelectColor = true;
                    this.memoryCapacityDtl2.SelectColor = true;
                    this.memoryCapacityDtl3.SelectColor = true;
                    this.memoryCapacityDtl4.SelectColor = true;
                    this.MemoryNameLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = SystemColors.HighlightText;
                    this.m_NormalColor1 = Color.FromArgb(100, Color.Lime);
                    this.m_NormalColor2 = Color.Black;
                    this.m_ErrorColor1 = Color.FromArgb(100, Color.Violet);
                    this.m_ErrorColor2 = Color.FromArgb(100, Color.Red);
                }
                else
                {
                    // Deselected: restores the white background, the black label text and the
                    // opaque default gradient colors.
                    this.BackColor = Color.White;
                    this.MemoryNameLabel.BackColor = Color.White;
                    this.MemoryNameLabel.ForeColor = Color.Black;
                    this.memoryCapacity1.SelectColor = false;
                    this.memoryCapacityDtl1.SelectColor = false;
                    this.memoryCapacityDtl2.SelectColor = false;
                    this.memoryCapacityDtl3.SelectColor = false;
                    this.memoryCapacityDtl4.SelectColor = false;
                    this.m_NormalColor1 = Color.Lime;
                    this.m_NormalColor2 = Color.Black;
                    this.m_ErrorColor1 = Color.Violet;
                    this.m_ErrorColor2 = Color.Red;
                }
            }
        }

        /// <summary>
        /// 子コントロール上でマウスをクリックしたら
        /// 親 (MemoryCapDetail) 上でマウスをクリックしたものとして扱うイベントハンドラ。
        /// </summary>
        private void Control_Click(Object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        /// <summary>
        /// 子コントロール上でマウスをダブルクリックしたら
        /// 親 (MemoryCapDetail) 上でマウスをダブルクリックしたものとして扱うイベントハンドラ。
        /// </summary>
        private void Control_DoubleClick(Object sender, EventArgs e)
        {
            this.OnDoubleClick(e);
        }

        /// <summary>
        /// 親 (MemoryCapDetail) がフォーカスを獲得したら
        /// 枠を表示する。
        /// </summary>
        private void MemoryCapacityDetail_Enter(Object sender, EventArgs e)
        {
            // Enter and Leave cover focus on this control and on any of its children, so the
            // border stays shown until focus moves outside the whole panel.
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 親 (MemoryCapDetail) がフォーカスを外したら
        /// 枠を非表示にする。
        /// </summary>
        private void MemoryCapacityDetail_Leave(Object sender, EventArgs e)
        {
            this.BorderStyle = BorderStyle.None;
        }
    }
}
