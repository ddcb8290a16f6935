/*
 * Draws a horizontal capacity bar as a UserControl: two labels inside a white panel get widths in
 * proportion to the used and write capacities over MaxCapacity, and each is painted with a new
 * vertical-gradient bitmap. Setting the capacities only stores them, and the bar is redrawn only
 * when UpdateView runs, which the SelectColor setter and the Resize handler call. UsedCapacity and
 * RequestCapacity are clamped against MaxCapacity when assigned, so MaxCapacity has to be set
 * first. UpdateView also sets Error once the two fractions together reach 95 percent, and that
 * switches both bars to the violet/red gradient.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// 説明:物理メモリ容量バーコントロールヘッダーファイル.
    /// </summary>
    public partial class MemCapCalcResultBar :UserControl
    {
        /// <summary>
        /// 説明:最大物理容量.
        /// </summary>
        ulong m_MaxCapacity;

        /// <summary>
        /// 説明:総使用物理容量.
        /// </summary>
        ulong m_UsedCapacity;

        /// <summary>
        /// 説明:要求物理容量.
        /// </summary>
        ulong m_WriteCapacity;

        /// <summary>
        /// 説明:容量想定最大使用率.
        /// </summary>
        private const double CautionUsedCapacity = 0.95;

        public string MemoryName
        {
            get
            {
                return this.MemoryNameLabel.Text;
            }
            set
            {
                this.MemoryNameLabel.Text = value;
            }
        }

        public ulong MaxCapacity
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

        public ulong UsedCapacity
        {
            get
            {
                return m_UsedCapacity;
            }
            set
            {
                // Clamping uses MaxCapacity as it is now. While MaxCapacity is still 0 any value
                // becomes 0, and lowering MaxCapacity later does not re-clamp a stored value.
                if (value > MaxCapacity) value = MaxCapacity;
                m_UsedCapacity = value;
            }
        }

        public ulong RequestCapacity
        {
            get
            {
                return m_WriteCapacity;
            }
            set
            {
                // Each value is clamped on its own, so their sum can still exceed MaxCapacity.
                // With max 100, used 80 and request 80, the fractions add up to 1.6.
                if (value > MaxCapacity) value = MaxCapacity;
                m_WriteCapacity = value;
            }
        }

        private bool m_SelectColor;

        System.Drawing.Color m_UsedColorTop = System.Drawing.Color.Blue;
        System.Drawing.Color m_UsedColorBottom = System.Drawing.Color.Black;
        System.Drawing.Color m_WriteColorTop = System.Drawing.Color.Lime;
        System.Drawing.Color m_WriteColorBottom = System.Drawing.Color.Black;
        System.Drawing.Color m_ErrorColorTop = System.Drawing.Color.Violet;
        System.Drawing.Color m_ErrorColorBottom = System.Drawing.Color.Red;        

        public MemCapCalcResultBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches between the highlight background and the default look, then redraws, because
        /// the bars are painted only by UpdateView.
        /// </summary>
        public bool SelectColor
        {
            set
            {
                this.m_SelectColor = value;
                if(m_SelectColor == true){
                    this.BackColor = System.Drawing.SystemColors.Highlight;
                    MemoryNameLabel.BackColor = System.Drawing.Color.Transparent;
                    MemoryNameLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
                }else{
                    this.BackColor = System.Drawing.Color.Transparent;
                    MemoryNameLabel.BackColor = System.Drawing.Color.Transparent;
                    MemoryNameLabel.ForeColor = System.Drawing.Color.Black;
                }
                UpdateView();
            }
            get
            {
                return m_SelectColor;
            }
        }

        public void UpdateView()
        {
            double usedBar = 0;
            double requestBar = 0;
            // With MaxCapacity 0 both fractions stay 0. This avoids dividing by zero, leaves Error
            // false and gives both bars zero width, so no bitmaps are painted.
            if (MaxCapacity != 0)
            {
                usedBar = (double)m_UsedCapacity / (double)MaxCapacity;
                requestBar = (double)m_WriteCapacity / (double)MaxCapacity;
            }

            // The test is inclusive: with max 1000, used 600 and write 350 the sum is exactly
            // 0.95, so Error becomes true.
            if ((CautionUsedCapacity <= usedBar + requestBar))
            {
                Error = true;
            }
            else
            {
                Error = false;
            }

            System.Drawing.Color usedColor1;
            System.Drawing.Color usedColor2;
            System.Drawing.Color requestColor1;
            System.Drawing.Color requestColor2;

            // In the error state both bars share one gradient, so only their combined length stays
            // visible.
            if (Error == true)
            {
                // Violet,RedのPenを作成                
                usedColor1 = m_ErrorColorTop;
                usedColor2 = m_ErrorColorBottom;
                requestColor1 = m_ErrorColorTop;
                requestColor2 = m_ErrorColorBottom;
            }
            else
            {
                usedColor1 = m_UsedColorTop;
                usedColor2 = m_UsedColorBottom;
                requestColor1 = m_WriteColorTop;
                requestColor2 = m_WriteColorBottom;
            }

            // Widths truncate toward zero, and the write label spans used plus write starting from
            // x 0. Panel width 397 with used 0.6 and write 0.35 gives 238 and 238 + 138 = 376. The
            // used label was added to the panel first, so it lies above the write label and covers
            // that left part.
            int usedBarWidth = (int)(usedBar * MaxCapacityPanel.Width);
            UsedCapacityBarLabel.Width = usedBarWidth;
            int requestBarWidth = (int)(requestBar * MaxCapacityPanel.Width);
            WriteCapacityBarLabel.Width = requestBarWidth + usedBarWidth;

            // Labelに与えるImageの幅が0の場合はnullのImageが与えられ
            // 今後のImageの描画ができなくなるので、Withが0以外であるか判断する。
            if (WriteCapacityBarLabel.Width != 0)
            {
                // A bitmap of the label's current size is filled top to bottom from the first
                // colour to the second and becomes the label's image.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(WriteCapacityBarLabel.Width, WriteCapacityBarLabel.Height);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    graphics.VisibleClipBounds, requestColor1, requestColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                graphics.FillRectangle(brush, graphics.VisibleClipBounds);
                //Brushの解放
                brush.Dispose();
                //Graphicsの解放
                graphics.Dispose();
                WriteCapacityBarLabel.Image = bitmap;
            }

            if (UsedCapacityBarLabel.Width != 0)
            {
                System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(UsedCapacityBarLabel.Width, UsedCapacityBarLabel.Height);
                System.Drawing.Graphics graphics2 = System.Drawing.Graphics.FromImage(bitmap2);
                System.Drawing.Drawing2D.LinearGradientBrush brush2 = new System.Drawing.Drawing2D.LinearGradientBrush(
                    graphics2.VisibleClipBounds, usedColor1, usedColor2,System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                graphics2.FillRectangle(brush2, graphics2.VisibleClipBounds);
                //Brushの解放
                brush2.Dispose();
                //Graphicsの解放
                graphics2.Dispose();
                //UseCapacityBarLabelに設定
                UsedCapacityBarLabel.Image = bitmap2;
            }
        }

        /// <summary>
        /// The panel is anchored left and right, so its width follows the control's width and the
        /// bar widths have to be recomputed.
        /// </summary>
        private void OnMemoryCapacityCalcResultBarResize(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// UpdateView overwrites this on every call, so a value set from outside lasts only until
        /// the next redraw.
        /// </summary>
        public bool Error
        {
            get;
            set;
        }
    }
}
