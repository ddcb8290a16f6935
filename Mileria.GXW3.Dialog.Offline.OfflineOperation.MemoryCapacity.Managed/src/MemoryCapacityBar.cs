/*
 * Shows a memory's capacity as a bar with a name label and two capacity text labels. Capacities
 * are stored as signed values without checks. UpdateView turns them into the widths of two labels
 * in a panel and paints gradient bitmaps: a non-negative request is drawn after the used part and
 * sets Error, while a negative one goes to UpdateViewForRateDown. Only the SelectColor setter
 * triggers a redraw, so callers have to call UpdateView after setting capacities or after
 * SetHalfBarSize. MemoryNameAndCapLabel mirrors the name plus the used-open text, and
 * MoveLabelLocationFxv shows it in place of those two labels.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// 説明:物理メモリ容量バーコントロールヘッダーファイル.
    /// </summary>
    public partial class MemoryCapacityBar : UserControl
    {

        /// <summary>
        /// 説明:最大物理容量.
        /// </summary>
        long m_MaxCapacity;

        /// <summary>
        /// 説明:総使用物理容量.
        /// </summary>
        long m_UsedCapacity;

        /// <summary>
        /// 説明:要求物理容量.
        /// </summary>
        long m_RequestCapacity;

        /// <summary>
        /// 説明:容量想定最大使用率.
        /// </summary>
        private const double CautionUsedCapacity = 0.95;

        /// <summary>
        /// This is plain text for the upper right label; unlike the used-open text, it is not
        /// copied into the combined label.
        /// </summary>
        public string OpenCapacity
        {
            get
            {
                return this.OpenCapacityLabel.Text;
            }
            set
            {
                this.OpenCapacityLabel.Text = value;
            }
        }

        public string MemoryName
        {
            get
            {
                return this.MemoryNameLabel.Text;
            }
            set
            {
                this.MemoryNameLabel.Text = value;
                // The combined label is rebuilt from both label texts here and in the two
                // used-open setters, so it stays current whichever one is set last.
                this.MemoryNameAndCapLabel.Text = this.MemoryNameLabel.Text + this.UsedOpenCapacityLabel.Text;
            }
        }

        public string UseOpenCapacity
        {
            get
            {
                return this.UsedOpenCapacityLabel.Text;
            }
            set
            {
                UsedOpenCapacityLabel.Text = value;
                this.MemoryNameAndCapLabel.Text = this.MemoryNameLabel.Text + this.UsedOpenCapacityLabel.Text;
            }
        }

        /// <summary>
        /// Has the same effect as the UseOpenCapacity setter, and the result is always true.
        /// </summary>
        public bool SetUseOpenCapacity(string UseOpenCapacity)
        {
            UsedOpenCapacityLabel.Text = UseOpenCapacity;
            this.MemoryNameAndCapLabel.Text = this.MemoryNameLabel.Text + this.UsedOpenCapacityLabel.Text;
            return true;
        }

        /// <summary>
        /// None of the capacity setters validates or redraws. A negative RequestCapacity is what
        /// selects the rate-down drawing in UpdateView.
        /// </summary>
        public long MaxCapacity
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

        public long UsedCapacity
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

        public long RequestCapacity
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

        private bool m_SelectColor;

        /// <summary>
        /// The normal pair paints the used bar, and in the rate-down path it also paints the
        /// request bar. The normal request pair paints the request bar in UpdateView and is never
        /// changed by SelectColor.
        /// </summary>
        System.Drawing.Color m_NormalColor1 = System.Drawing.Color.Lime;
        System.Drawing.Color m_NormalColor2 = System.Drawing.Color.Black;
        System.Drawing.Color m_NormalRequestColor1 = System.Drawing.Color.Blue;
        System.Drawing.Color m_NormalRequestColor2 = System.Drawing.Color.Black;
        System.Drawing.Color m_DeleteRequestColor1 = System.Drawing.Color.Yellow;
        System.Drawing.Color m_DeleteRequestColor2 = System.Drawing.Color.Black;
        System.Drawing.Color m_ErrorColor1 = System.Drawing.Color.Violet;
        System.Drawing.Color m_ErrorColor2 = System.Drawing.Color.Red;

        public MemoryCapacityBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When selected, the normal top colour and both error colours get alpha 100 so the bar
        /// blends with the highlight background, while the normal bottom stays opaque black.
        /// Deselecting restores the opaque colours before the redraw.
        /// </summary>
        public bool SelectColor
        {
            set
            {
                m_SelectColor = value;
                if(m_SelectColor == true){
                    this.BackColor = System.Drawing.SystemColors.Highlight;
                    MemoryNameLabel.BackColor = System.Drawing.Color.Transparent;
                    OpenCapacityLabel.BackColor = System.Drawing.Color.Transparent;
                    UsedOpenCapacityLabel.BackColor = System.Drawing.Color.Transparent;
                    MemoryNameLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
                    OpenCapacityLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
                    UsedOpenCapacityLabel.ForeColor = System.Drawing.SystemColors.HighlightText;

                    m_NormalColor1 = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Lime);
                    m_NormalColor2 = System.Drawing.Color.Black;
                    m_ErrorColor1 = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Violet);
                    m_ErrorColor2 = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red);
                }else{
                    this.BackColor = System.Drawing.Color.White;
                    MemoryNameLabel.BackColor = System.Drawing.Color.White;
                    OpenCapacityLabel.BackColor = System.Drawing.Color.White;
                    UsedOpenCapacityLabel.BackColor = System.Drawing.Color.White;
                    MemoryNameLabel.ForeColor = System.Drawing.Color.Black;
                    OpenCapacityLabel.ForeColor = System.Drawing.Color.Black;
                    UsedOpenCapacityLabel.ForeColor = System.Drawing.Color.Black;

                    m_NormalColor1 = System.Drawing.Color.Lime;
                    m_NormalColor2 = System.Drawing.Color.Black;
                    m_ErrorColor1 = System.Drawing.Color.Violet;
                    m_ErrorColor2 = System.Drawing.Color.Red;
                }
                UpdateView();
            }
            get
            {
                return m_SelectColor;
            }
        }
        /// <summary>
        /// Recomputes the bar widths and Error from the three capacities, then repaints the
        /// request and used bars. A negative request goes to UpdateViewForRateDown instead, and
        /// that path leaves Error as it was.
        /// </summary>
        public void UpdateView()
        {
            double usedBar = 0;
            double requestBar = 0;
            double usedBarAndRequestBar = 0;
            // A negative request takes the separate path and returns before Error is computed.
            if(0 > this.m_RequestCapacity){
                // 空き容量が減少するとき
                this.UpdateViewForRateDown();
                return;
            }

            // 使用容量の割合
            if ((this.m_UsedCapacity != 0) && (this.m_MaxCapacity != 0))
            {
                usedBar = this.m_UsedCapacity / (double)this.m_MaxCapacity;
            }

            // 要求容量の割合
            if ((this.m_RequestCapacity != 0) && (this.m_MaxCapacity != 0))
            {
                requestBar = this.m_RequestCapacity / (double)this.m_MaxCapacity;
            }

            // 使用容量と要求容量を足した時のの全体容量に対する割合
            if ((this.m_UsedCapacity != 0) && (this.m_MaxCapacity != 0))
            {
                // The sum is computed only when the used capacity is nonzero, so with used 0 Error
                // can come only from the request exceeding max. For example, max 100, used 0 and
                // request 96 leave Error false.
                usedBarAndRequestBar = ((double)this.m_RequestCapacity + (double)this.m_UsedCapacity) / this.m_MaxCapacity;
            }

            // With max 1000, used 700 and request 250 the sum is exactly 0.95, so the inclusive
            // test sets Error.
            if ((CautionUsedCapacity <= usedBarAndRequestBar) || (this.m_MaxCapacity < this.m_RequestCapacity) )
            {
                Error = true;
            }
            else
            {
                Error = false;
            }

            // Widths truncate toward zero: a panel width of 670 and used 0.6 give 402.
            int usedBarWidth = (int)(usedBar * this.MaxCapacityPanel.Width);
            UseCapacityBarLabel.Width = usedBarWidth;

            // Once the two fractions reach 1, the request part becomes a full panel width, so the
            // request label grows wider than the panel and the panel clips it. For example, used
            // 0.6 and request 0.5 give 402 + 670 = 1072.
            if ((usedBar + requestBar) >= 1)
            {
                // 使用容量と圧縮工程後の容量が最大値を超えている場合
                requestBar = 1;
            }
            int requestBarWidth = usedBarWidth + (int)(requestBar * this.MaxCapacityPanel.Width);
            RequestCapacityBarLabel.Width = requestBarWidth;

            // Used capacity above max gives a used fraction above 1, so the used width is capped
            // at the panel width here. By this point the request width has already been derived
            // from the uncapped value.
            if (this.UseCapacityBarLabel.Width > MaxCapacityPanel.Width)
            {
                this.UseCapacityBarLabel.Width = this.MaxCapacityPanel.Width;
            }

            System.Drawing.Color color1;
            System.Drawing.Color color2;

            // The error colours affect only the used bar; the request bar keeps the normal request
            // gradient.
            if (Error == true)
            {
                // Violet,RedのPenを作成
                color1 = m_ErrorColor1;
                color2 = m_ErrorColor2;
            }
            else
            {
                color1 = m_NormalColor1;
                color2 = m_NormalColor2;
            }

            // The request bar gets the request colours; the used bar is drawn over its left part.
            if (RequestCapacityBarLabel.Width != 0)
            {
                // The bitmap matches the label's full width, which can exceed the panel in the
                // overflow case above.
                Bitmap bitmap = new Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                Graphics graphics = Graphics.FromImage(bitmap);
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    graphics.VisibleClipBounds, m_NormalRequestColor1, m_NormalRequestColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                graphics.FillRectangle(brush, graphics.VisibleClipBounds);
                brush.Dispose();
                graphics.Dispose();
                RequestCapacityBarLabel.Image = bitmap;
            }

            // Labelに与えるImageの幅が0の場合はnullのImageが与えられ
            // 今後のImageの描画ができなくなるので、Withが0以外であるか判断する。
            if(UseCapacityBarLabel.Width != 0)
            {
                // The gradient runs top to bottom from color1 to color2.
                Bitmap bitmap2 = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
                Graphics graphics2 = Graphics.FromImage(bitmap2);
                System.Drawing.Drawing2D.LinearGradientBrush brush2 = new System.Drawing.Drawing2D.LinearGradientBrush(
                    graphics2.VisibleClipBounds, color1, color2,System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                graphics2.FillRectangle(brush2, graphics2.VisibleClipBounds);
                //Brushの解放
                brush2.Dispose();
                //Graphicsの解放
                graphics2.Dispose();
                //UseCapacityBarLabelに設定
                UseCapacityBarLabel.Image = bitmap2;

                //一番前に出したいコントロールに対してBringToFrontを使用して
                //コントロールを並べている場合は反映できる。
                UseCapacityBarLabel.BringToFront();
            }
        }

        /// <summary>
        /// Paints a shrinking request: the request label is set to used plus the negative request
        /// and brought to the front. The used label then shows only where it extends past that
        /// shorter front bar. Only the request label gets a new image here; the used label changes
        /// width but keeps its previous image.
        /// </summary>
        private void UpdateViewForRateDown()
        {
            double usedBar = 0;
            double reqBarWithUsedBar = 0;

            // 使用容量の割合
            if ((this.m_UsedCapacity != 0) && (this.m_MaxCapacity != 0))
            {
                usedBar = this.m_UsedCapacity / (double)this.m_MaxCapacity;
            }

            // 要求容量＆使用容量の割合
            if ((this.m_UsedCapacity != 0) && (this.m_RequestCapacity != 0) && (this.m_MaxCapacity != 0))
            {
                // With max 1000, used 600 and request -200 the fraction is 0.4, so on a 670-wide
                // panel the front bar is 268 wide against a used bar of 402. When used is 0 the
                // fraction stays 0 and the front bar gets zero width.
                reqBarWithUsedBar = ((double)this.m_RequestCapacity + (double)this.m_UsedCapacity) / this.m_MaxCapacity;
            }


            int reqBarWithUsedBarWidth = (int)(reqBarWithUsedBar * this.MaxCapacityPanel.Width);
            RequestCapacityBarLabel.Width = reqBarWithUsedBarWidth;

            int usedBarWidth = (int)(usedBar * this.MaxCapacityPanel.Width);
            UseCapacityBarLabel.Width = usedBarWidth;

            System.Drawing.Color color1;
            System.Drawing.Color color2;

            // The rate-down bar always uses the normal pair, which SelectColor may have made
            // semi-transparent.
            color1 = m_NormalColor1;
            color2 = m_NormalColor2;

            // Labelに与えるImageの幅が0の場合はnullのImageが与えられ
            // 今後のImageの描画ができなくなるので、Withが0以外であるか判断する。
            if (RequestCapacityBarLabel.Width != 0)
            {
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
                System.Drawing.Drawing2D.LinearGradientBrush brushd = new System.Drawing.Drawing2D.LinearGradientBrush(
                    graphics.VisibleClipBounds, color1, color2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                graphics.FillRectangle(brushd, graphics.VisibleClipBounds);
                //Brushの解放
                brushd.Dispose();
                //Graphicsの解放
                graphics.Dispose();
                RequestCapacityBarLabel.Image = bitmap;

                // 一番前に出したいコントロールに対してBringToFrontを使用して
                // コントロールを並べている場合は反映できる。
                RequestCapacityBarLabel.BringToFront();
            }
        }

        /// <summary>
        /// Only the non-negative path of UpdateView sets this, so an outside write lasts until that
        /// path runs again.
        /// </summary>
        public bool Error
        {
            get;
            set;
        }

        /// <summary>
        /// 画面表示コントロールを縮小表示用のものに修正します。
        /// </summary>
        /// <param name="bShortMode">true:縮小表示用に修正します。</param>
        public void SetHalfBarSize(bool bShortMode = true)
        {
            // These fixed positions replace the designer layout and make the panel 259 wide. The
            // bar widths come from the panel width, so UpdateView has to run again to rescale
            // them.
            this.BarLabel.Location = new System.Drawing.Point(30, 10);
            this.BarLabel.Size = new System.Drawing.Size(253, 1);
            this.UsedOpenCapacityLabel.Location = new System.Drawing.Point(265, 23);
            this.OpenCapacityLabel.Location = new System.Drawing.Point(265, 4);
            this.MemoryNameLabel.Location = new System.Drawing.Point(1, 4);
            this.MaxCapacityPanel.Location = new System.Drawing.Point(4, 20);
            this.MaxCapacityPanel.Size = new System.Drawing.Size(259, 20);
            // With false the children are still moved and the panel shrunk, but the control keeps
            // its size.
            if (bShortMode == true)
            {
                this.Size = new System.Drawing.Size(405, 45);
            }
        }

        /// <summary>
        /// FXVの表示が合う様に表示変更
        /// </summary>
        /// <returns>常にtrueを返す</returns>
        public bool MoveLabelLocationFxv()
        {
            // The combined label sits at the designer position 8,4, where the name label starts.
            // It shows the name and the used-open text in one label instead of the two hidden
            // ones.
            this.MemoryNameLabel.Visible = false;
            this.UsedOpenCapacityLabel.Visible = false;
            this.MemoryNameAndCapLabel.Visible = true;
            return true;
        }
    }
}
