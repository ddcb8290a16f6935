/*
 * Draws one memory's capacity as two stacked gradient bars inside a fixed-width panel, with text
 * labels for the name and open capacities. Callers set MaxCapacity, UsedCapacity and
 * RequestCapacity, which only store values, then call UpdateView. UpdateView turns them into
 * ratios of the maximum, sizes two labels anchored at the panel's left edge, and paints each with
 * a newly rendered gradient bitmap. A negative request goes to UpdateViewForRateDown, which draws
 * a shrinking amount instead. SelectColor swaps the control colours and the bar colour fields,
 * then redraws through UpdateView, so those fields are shared between selection and drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// バー外観をつかさどるUserｺﾝﾄﾛｰﾙｸﾗｽ
    /// </summary>
    public partial class MemoryCapacityBar : UserControl
    {
        /// <summary>最大容量</summary>
        private Int64 m_MaxCapacity     = 0;
        /// <summary>使用容量</summary>
        private Int64 m_UsedCapacity    = 0;
        /// <summary>要求容量</summary>
        private Int64 m_RequestCapacity = 0;
        /// <summary>Open容量</summary>
        private Int64 m_lOpenCapacity = 0;

        /// <summary>使用容量/最大容量の標準上限限界比</summary>
        private const double CautionUsedCapacity = 0.95;

        
        /// <summary>通常時のバー色（上）</summary>
        private Color m_NormalColor1         = Color.Lime;
        /// <summary>通常時のバー色（下）</summary>
        private Color m_NormalColor2          = Color.Black;
        /// <summary>通常時の要求バー色（上）</summary>
        private Color m_NormalRequestColor1  = Color.Blue;
        /// <summary>通常時の要求バー色（下）</summary>
        private Color m_NormalRequestColor2   = Color.Black;
        /// <summary>削除要求時のバー色（上）</summary>
        private Color m_DeleteRequestColor1  = Color.Yellow;
        /// <summary>削除要求時のバー色（下）</summary>
        private Color m_DeleteRequestColor2   = Color.Black;

        /// <summary>エラー時の使用容量のバー色（上）</summary>
        private Color m_ErrorColor1           = Color.Violet;
        /// <summary>エラー時の使用容量のバー色（下）</summary>
        private Color m_ErrorColor2           = Color.Red;

        /// <summary>
        /// ﾏｳｽｸﾘｯｸ状態（選択状態にあるか）
        /// </summary>
        bool m_SelectColor   = false;

        /// <summary>
        /// 開放容量表示
        /// </summary>
        public string OpenCapacity
        {
            // Plain text pass-through to the label; nothing here is derived from the capacity
            // fields.
            get { return OpenCapacityLabel.Text; }
            set { OpenCapacityLabel.Text = value; }
        }

        /// <summary>
        /// メモリ名称
        /// </summary>
        public string MemoryName
        {
            get { return MemoryNameLabel.Text; }
            set { MemoryNameLabel.Text = value; }
        }

        /// <summary>
        /// 確定使用量＋OPEN使用量
        /// </summary>
        public string UseOpenCapacity
        {
            get { return UsedOpenCapacityLabel.Text; }
            set { UsedOpenCapacityLabel.Text = value; }
        }

        /// <summary>
        /// 確定使用量＋OPEN使用量
        /// </summary>
        public bool SetUseOpenCapacity(string UseOpenCapacity)
        {
            // Sets the same label as the UseOpenCapacity property and returns true on every call.
            UsedOpenCapacityLabel.Text = UseOpenCapacity;
            return true;
        }

        /// <summary>
        /// 最大容量
        /// </summary>
        public Int64 MaxCapacity
        {
            // Setting this or the other capacity values does not repaint; UpdateView must be
            // called afterwards for the bars to change.
            get { return m_MaxCapacity; }
            set { m_MaxCapacity = value; }
        }

        /// <summary>
        /// 使用容量
        /// </summary>
        public Int64 UsedCapacity
        {
            get { return m_UsedCapacity; }
            set { m_UsedCapacity = value; }
        }

        /// <summary>
        /// 要求容量
        /// </summary>
        public Int64 RequestCapacity
        {
            get { return m_RequestCapacity; }
            set { m_RequestCapacity = value; } 
        }

        /// <summary>
        /// Open開放容量
        /// </summary>
        public Int64 CalcResultOpenCapacity
        {
            get { return m_lOpenCapacity; }
            set { m_lOpenCapacity = value; }
        }

        /// <summary>
        /// Read by UpdateView to pick error or normal colours. UpdateView rewrites it on each call
        /// with a non-negative request, while the decrease path leaves it as it was.
        /// </summary>
        private bool m_Error = false;

        /// <summary>
        /// エラー状態（使用率が標準の上限限界値以上）
        /// </summary>
        public bool Error
        {
            get { return m_Error; }
            set { m_Error = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryCapacityBar()
        {
            // Builds the child labels and panel from the designer part; the bars stay unpainted
            // until UpdateView runs.
            InitializeComponent();
        }

        /// <summary>
        /// マウスクリック状態（選択されたか）
        /// </summary>
        public bool SelectColor
        {
            get { return m_SelectColor; }
            set
            {
                m_SelectColor = value;
                if (m_SelectColor)
                {
                    // In the selected state the control takes the system highlight colour, and the
                    // text labels go transparent with highlight text so the highlight shows behind
                    // them.
                    this.BackColor = SystemColors.Highlight;
                    this.MemoryNameLabel.BackColor  = Color.Transparent;
                    this.OpenCapacityLabel.BackColor  = Color.Transparent;
                    this.UsedOpenCapacityLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
                    this.OpenCapacityLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
                    this.UsedOpenCapacityLabel.ForeColor = System.Drawing.SystemColors.HighlightText;

                    // Alpha 100 makes the used and error bars partly see-through over the
                    // highlight; the request and delete colours are not changed here.
                    m_NormalColor1 = Color.FromArgb(100, Color.Lime);
                    m_NormalColor2 = Color.Black;
                    m_ErrorColor1 = Color.FromArgb(100, Color.Violet);
                    m_ErrorColor2 = Color.FromArgb(100, Color.Red);
                }
                else
                {
                    this.BackColor = Color.White;
                    this.MemoryNameLabel.BackColor  = Color.White;
                    this.OpenCapacityLabel.BackColor  = Color.White;
                    this.UsedOpenCapacityLabel.BackColor = Color.White;
                    this.MemoryNameLabel.ForeColor = Color.Black;
                    this.OpenCapacityLabel.ForeColor = Color.Black;
                    this.UsedOpenCapacityLabel.ForeColor = Color.Black;

                    m_NormalColor1 = Color.Lime;
                    m_NormalColor2 = Color.Black;
                    m_ErrorColor1 = Color.Violet;
                    m_ErrorColor2 = Color.Red;
                }
                // Redraws at once so the bars pick up the colours just chosen.
                UpdateView();
	        }
        }

        /// <summary>
        ///このUserｺﾝﾄﾛｰﾙの現在の状態を表示する
        /// </summary>
        public void UpdateView()
        {
            //OPEN「確定情報」⇔「確定情報＋OPEN情報」を切り替える
            IHWInfoProvider OPENCalcMode;
            ServiceProvider OPENTmp;
            // A new ServiceProvider is created on each call to look up the hardware info provider.
            OPENTmp = new ServiceProvider();
            OPENTmp.ProvideService< IHWInfoProvider >( out OPENCalcMode );
            // Read with the fixed arguments 1 and 26300; a result of 1 selects the branch below
            // that the code calls OPEN separate mode, and any other value selects the usual rule.
            int OPENSeparateMode = OPENCalcMode.GetSupportInfo( (UInt64)1, (UInt64)26300 );

            double UseRatio = 0.0;      // 使用率（見た目用）
            double RequestRatio = 0.0;  // 要求率（見た目用）
            double UseOpenRatio = 0.0;   // 使用率＋要求率（標準の上限限界値を超えているかチェック用）

            // 使用量が「要求量＋使用量」を切り替える前に「減少OPEN」判定する
            if (0 > m_RequestCapacity)
            {
                // 「減少OPEN要求量」の表示を行う
                UpdateViewForRateDown();
                // The decrease path sizes the bars itself and leaves Error untouched, so the
                // checks below run only for a request of zero or more.
                return;
            }

            // 使用率を求める。
            // 0 != 最大容量を判定に含めているのは、不正なデータが入ってきた時に例外を発生させないためのセーフティ機能
            if ((0 != m_UsedCapacity) && (0 != m_MaxCapacity))
            {
                // With a zero maximum the ratio stays 0.0 rather than the infinite or NaN result a
                // zero double divisor would give.
                UseRatio = (double)m_UsedCapacity / (double)m_MaxCapacity;
            }

            // 要求率を求める。
            // 0 != 最大容量を判定に含めているのは、不正なデータが入ってきた時に例外を発生させないためのセーフティ機能
            if ((0 != m_RequestCapacity) && (0 != m_MaxCapacity))
            {
                RequestRatio = (double)m_RequestCapacity / (double)m_MaxCapacity;
            }
            // 使用率＋要求率を求める。
            
            if (1 == OPENSeparateMode)
            {
                //OPEN分離モードなら
                if (0 != m_MaxCapacity)
                {
                    // In this mode the combined ratio is computed even with nothing used, so a
                    // request alone can reach the 0.95 limit; for example, max 1000, used 0,
                    // request 960 gives 0.96.
                    UseOpenRatio = ((double)m_RequestCapacity + (double)m_UsedCapacity) / (double)m_MaxCapacity;
                }
            }
            else
            {
                //OPEN分離モード以外の通常の計算方法
                if ((0 != m_UsedCapacity) && (0 != m_MaxCapacity))
                {
                    // Here nothing used leaves the ratio at 0.0, so with used 0 only a request
                    // above the maximum sets Error. Either way Error becomes true at a combined
                    // ratio of 0.95 or more; for example, max 1000, used 900, request 60 gives
                    // 0.96 and error colours.
                    UseOpenRatio = ((double)m_RequestCapacity + (double)m_UsedCapacity) / (double)m_MaxCapacity;
                }
            }

            // 標準の上限値を超えていないかをチェック
            if ((CautionUsedCapacity <= UseOpenRatio) || (m_MaxCapacity < m_RequestCapacity))
            {
                // エラー状態（異常な色表示）
                Error = true;
            }
            else
            {
                // 通常状態
                Error = false;
            }

            ////////////////バーの表示///////////
            // 使用率の対比をもとに使用率バーの長さを求める。
            int UseCapacityWidth = (int)(UseRatio * MaxCapacityPanel.Width);
            // Width is truncated to whole pixels; for example, used 900 of 1000 on a 670-pixel
            // panel gives 603.
            this.UseCapacityBarLabel.Width = UseCapacityWidth;

            //      100%を表示限界とするための制限
            if (UseRatio + RequestRatio >= 1.0)
            {
                // Once the two ratios together reach 1.0, the request share becomes a full panel
                // width, so the request bar reaches at least the panel's right edge; for example,
                // used 900 and request 200 of 1000 give 603 + 670 = 1273 pixels.
                RequestRatio = 1.0;
            }

            // この使用率バーの長さに、要求容量バーの長さを加えて、
            int RequestCapacityWidth = UseCapacityWidth +
                                       (int)(RequestRatio * MaxCapacityPanel.Width);
            // Both labels start at x 0, so the request label also spans the used part. For
            // example, used 900 and request 60 of 1000 give 603 + 40 = 643, and the used label
            // drawn on top leaves 40 pixels of request colour showing.
            this.RequestCapacityBarLabel.Width = RequestCapacityWidth;

            // バーの色を設定する
            Color UseColor1;
            Color UseColor2;
            Color RequestColor1;
            Color RequestColor2;
            // In the error state both bars use the error gradient, so the used and requested parts
            // share one colour.
            if (m_Error)
            {
                UseColor1 = m_ErrorColor1;
                UseColor2 = m_ErrorColor2;
                RequestColor1 = m_ErrorColor1;
                RequestColor2 = m_ErrorColor2;
            }
            else
            {
                UseColor1 = m_NormalColor1;
                UseColor2 = m_NormalColor2;
                RequestColor1 = m_NormalRequestColor1;
                RequestColor2 = m_NormalRequestColor2;
            }

            // A zero width is skipped because a Bitmap needs a positive size.
            if (0 != UseCapacityBarLabel.Width)
            {
                Bitmap UseCapacityBar = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
                Graphics UseCapacityBarGraphics = Graphics.FromImage(UseCapacityBar);
                // The gradient runs from top to bottom over the whole bitmap, from the first
                // colour to the second.
                LinearGradientBrush Brush = new LinearGradientBrush(
                                                    UseCapacityBarGraphics.VisibleClipBounds,
                                                    UseColor1,
                                                    UseColor2,
                                                    LinearGradientMode.Vertical);
                UseCapacityBarGraphics.FillRectangle(Brush, UseCapacityBarGraphics.VisibleClipBounds);
                Brush.Dispose();
                UseCapacityBarGraphics.Dispose();
                this.UseCapacityBarLabel.Image = UseCapacityBar;
                // Keeps the used bar above the request bar, so the request colour shows only past
                // the used length.
                UseCapacityBarLabel.BringToFront();
            }

            if (0 != RequestCapacityBarLabel.Width)
            {
                Bitmap RequestCapacityBar = new Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                Graphics RequestCapacityBarGraphics = Graphics.FromImage(RequestCapacityBar);
                LinearGradientBrush Brush = new LinearGradientBrush(
                                                    RequestCapacityBarGraphics.VisibleClipBounds,
                                                    RequestColor1,
                                                    RequestColor2,
                                                    LinearGradientMode.Vertical);
                RequestCapacityBarGraphics.FillRectangle(Brush, RequestCapacityBarGraphics.VisibleClipBounds);
                Brush.Dispose();
                RequestCapacityBarGraphics.Dispose();
                // The request bar is painted but not brought forward, so it stays behind the used
                // bar.
                this.RequestCapacityBarLabel.Image = RequestCapacityBar;
            }
        }

        /// <summary>
        /// 「減少OPEN『要求容量』」の表示を更新する
        /// </summary>
        private void UpdateViewForRateDown()
        {
            // Handles a negative request: the used bar shows current usage and the request bar
            // shows what remains after the decrease.
            double UseRatio = 0.0;      // 使用率（見た目用）
            double RequestRatio = 0.0;  // 要求率（見た目用）

            // 使用率を求める。
            // 0 != 最大容量を判定に含めているのは、不正なデータが入ってきた時に例外を発生させないためのセーフティ機能
            if ((0 != m_UsedCapacity) && (0 != m_MaxCapacity))
            {
                UseRatio = (double)m_UsedCapacity / (double)m_MaxCapacity;
            }

            // 要求率を求める。
            // 0 != 最大容量を判定に含めているのは、不正なデータが入ってきた時に例外を発生させないためのセーフティ機能
            if ((0 != m_UsedCapacity) && (0 != m_RequestCapacity) && (0 != m_MaxCapacity))
            {
                // Adding the negative request gives the usage left after the decrease; for
                // example, max 1000, used 600, request -200 gives 0.4. With nothing used the ratio
                // stays 0.0.
                RequestRatio = ((double)m_RequestCapacity + (double)m_UsedCapacity) / (double)m_MaxCapacity;
            }

            // 使用率＋要求率の対比をもとに使用率バーの長さを求める。
            int RequestCapacityWidth = (int)(RequestRatio * MaxCapacityPanel.Width);
            // On a 670-pixel panel the example gives 268 pixels for what remains.
            this.RequestCapacityBarLabel.Width = RequestCapacityWidth;

            // 使用率の対比をもとに使用率バーの長さを求める。
            int UseCapacityWidth = (int)(UseRatio * MaxCapacityPanel.Width);
            // The example's used bar is 402 pixels, longer than the remaining bar.
            this.UseCapacityBarLabel.Width = UseCapacityWidth;

            // バーの色を設定する
            Color UseColor1 = m_NormalColor1;
            Color UseColor2 = m_NormalColor2;
            // The delete colours go to the longer used label and the normal colours go to the
            // shorter remaining label, so only the part being released shows in the delete colour.
            Color RequestColor1 = m_DeleteRequestColor1;
            Color RequestColor2 = m_DeleteRequestColor2;

            if (0 != UseCapacityBarLabel.Width)
            {
                Bitmap UseCapacityBar = new Bitmap(UseCapacityBarLabel.Width, UseCapacityBarLabel.Height);
                Graphics UseCapacityBarGraphics = Graphics.FromImage(UseCapacityBar);
                LinearGradientBrush Brush = new LinearGradientBrush(
                                                    UseCapacityBarGraphics.VisibleClipBounds,
                                                    RequestColor1,
                                                    RequestColor2,
                                                    LinearGradientMode.Vertical);
                UseCapacityBarGraphics.FillRectangle(Brush, UseCapacityBarGraphics.VisibleClipBounds);
                Brush.Dispose();
                UseCapacityBarGraphics.Dispose();
                this.UseCapacityBarLabel.Image = UseCapacityBar;
            }

            if (0 != RequestCapacityBarLabel.Width)
            {
                Bitmap RequestCapacityBar = new Bitmap(RequestCapacityBarLabel.Width, RequestCapacityBarLabel.Height);
                Graphics RequestCapacityBarGraphics = Graphics.FromImage(RequestCapacityBar);
                LinearGradientBrush Brush = new LinearGradientBrush(
                                                    RequestCapacityBarGraphics.VisibleClipBounds,
                                                    UseColor1,
                                                    UseColor2,
                                                    LinearGradientMode.Vertical);
                RequestCapacityBarGraphics.FillRectangle(Brush, RequestCapacityBarGraphics.VisibleClipBounds);
                Brush.Dispose();
                RequestCapacityBarGraphics.Dispose();
                this.RequestCapacityBarLabel.Image = RequestCapacityBar;
                // The remaining bar is brought forward here, the reverse of UpdateView, so in the
                // example pixels 268 to 402 show the delete colour.
                RequestCapacityBarLabel.BringToFront();

            }

        }
    }
}
