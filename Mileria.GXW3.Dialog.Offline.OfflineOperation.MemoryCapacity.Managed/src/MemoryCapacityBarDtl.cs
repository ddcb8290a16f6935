/*
 * Draws a horizontal memory-capacity gauge from two overlaid labels whose widths are fractions of
 * MaxCapacityPanel's width. Callers set MaxCapacity, UsedCapacity and RequestCapacity, then call
 * UpdateView, which turns them into ratios of the maximum, sizes the labels and paints each one
 * with a vertical gradient bitmap. A negative request sends drawing to UpdateViewForRateDown,
 * which shows the freed part behind the remaining bar instead of a growth bar. The SelectColor
 * setter rewrites the colour fields these methods read and then redraws. AddMaxCapacityWidthSize
 * and MoveLabelLocation change the layout only, so a redraw is needed afterwards for the bars to
 * match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;

using ListData = System.Collections.Generic.List<System.Object>;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// MemoryCapacityBarDtl. BarGraph 表示 class
    /// </summary>
    public partial class MemoryCapacityBarDtl : UserControl
    {
        // 「Memory Name」表示status label
        public string MemoryName;

        // Max使用量
        private long m_MaxCapacity = 0;

        // 使用量
        private long m_UsedCapacity = 0;

        // 要求量(z)
        private long m_RequestCapacity = 0;

        // 要求量(Byte)
        private long m_RequestCapacityByte = 0;

        // Warning判断基準
        private const double CautionUsedCapacity = 0.95;

        // 選択状態か否かのbool値
        private bool m_SelectColor = false;

        #region color definition

        // 通常状態BAR Color定義
        private Color m_NormalColor1 = Color.Lime;
        /// <summary>
        /// Colour 1 is the top and colour 2 the bottom of the vertical gradient used for each bar.
        /// </summary>
        private Color m_NormalColor2 = Color.Black;

        // 増設時要求量BAR Color定義
        private Color m_NormalRequestColor1 = Color.Blue;
        /// <summary>
        /// Paints the requested part in UpdateView. SelectColor never changes this pair, so it
        /// keeps full opacity when the control is selected.
        /// </summary>
        private Color m_NormalRequestColor2 = Color.Black;

        // 削除時要求量BAR Color定義
        private Color m_DeleteRequestColor1 = Color.Yellow;
        /// <summary>
        /// Only UpdateViewForRateDown reads this pair. There it paints the used-capacity label, so
        /// the part being freed shows in this colour.
        /// </summary>
        private Color m_DeleteRequestColor2 = Color.Black;

        // ERROR時BAR Color定義
        private Color m_ErrorColor1 = Color.Violet;
        private Color m_ErrorColor2 = Color.Red;

        #endregion

        #region Property

        /// <summary>
        /// 使用量BAR Graphの開放容量「Giga Byte記入領域」
        /// </summary>
        public string OpenCapacity
        {
            set
            {
                // 「OpenCapacityLabel」に値設定
                OpenCapacityLabel.Text = value;
            }
            get
            {
                // 「OpenCapacityLabel」の値を返す
                return OpenCapacityLabel.Text;
            }
        }

        /// <summary>
        /// 使用量BAR Graphの使用量[記入領域]
        /// </summary>
        public string UseOpenCapacity
        {
            // The combined label is built from MemoryName as it is at this moment, so MemoryName
            // must be set first. Changing MemoryName later has no effect until this property is
            // set again.
            set
            {
                // 「UsedOpenCapacityLabel」に値設定
                UsedOpenCapacityLabel.Text = value;

                // 「MemoryNameAndCapLabel」にも値設定
                MemoryNameAndCapLabel.Text = MemoryName + value;
            }
            get
            {
                // 「UsedOpenCapacityLabel」の値を返す
                return UsedOpenCapacityLabel.Text;
            }
        }

        /// <summary>
        /// Max使用量
        /// </summary>
        public long MaxCapacity
        {
            set
            {
                // The capacity setters only store values. UpdateView must be called to redraw.
                m_MaxCapacity = value;
            }

            get
            {
                return m_MaxCapacity;
            }
        }

        /// <summary>
        /// 使用量
        /// </summary>
        public long UsedCapacity
        {
            set
            {
                m_UsedCapacity = value;
            }
            get
            {
                return m_UsedCapacity;
            }
        }

        /// <summary>
        /// 要求量(z)
        /// </summary>
        public long RequestCapacity
        {
            set
            {
                // A negative value switches UpdateView to the freeing view.
                m_RequestCapacity = value;
            }

            get
            {
                return m_RequestCapacity;
            }
        }

        /// <summary>
        /// 要求量(Byte)
        /// </summary>
        public long RequestCapacityByte
        {
            set
            {
                m_RequestCapacityByte = value;
            }

            get
            {
                return m_RequestCapacityByte;
            }
        }

        /// <summary>
        /// UpdateView recomputes this, so a value set from outside lasts only until the next
        /// update.
        /// </summary>
        public bool Error { get; set; }

        #endregion

        /// <summary>
        /// MemoryCapacityBarDtl. constructor 
        /// </summary>
        public MemoryCapacityBarDtl()
        {
            // Creates the labels and MaxCapacityPanel that every property setter and drawing
            // method touches, so it must run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// 選択状態か否内部値更新に依存
        /// </summary>
        public bool SelectColor
        {
            get
            {
                return m_SelectColor;
            }

            // Every assignment repaints the bars, even when the value does not change, because
            // UpdateView is called unconditionally at the end.
            set
            {
                m_SelectColor = value;

                // 「TRUE」の場合
                if (true == m_SelectColor)
                {
                    // 選択状態と類似な色に設定
                    BackColor = SystemColors.Highlight;
                    // The labels become transparent so the highlight background shows through
                    // behind their text.
                    MemoryNameAndCapLabel.BackColor = Color.Transparent;
                    OpenCapacityLabel.BackColor = Color.Transparent;
                    UsedOpenCapacityLabel.BackColor = Color.Transparent;

                    MemoryNameAndCapLabel.ForeColor = SystemColors.HighlightText;
                    OpenCapacityLabel.ForeColor = SystemColors.HighlightText;
                    UsedOpenCapacityLabel.ForeColor = SystemColors.HighlightText;

                    // 色変更
                    m_NormalColor1 = Color.FromArgb(100, Color.Lime);
                    m_NormalColor2 = Color.Black;
                    // Only the normal and error pairs get alpha 100. The request and delete
                    // colours stay opaque, so they stand out more while the control is selected.
                    m_ErrorColor1 = Color.FromArgb(100, Color.Violet);
                    m_ErrorColor2 = Color.FromArgb(100, Color.Red);


                }
                // 「FALSE」の場合
                else
                {
                    // 元の色設定
                    BackColor = Color.White;
                    MemoryNameAndCapLabel.BackColor = Color.White;
                    OpenCapacityLabel.BackColor = Color.White;
                    UsedOpenCapacityLabel.BackColor = Color.White;

                    MemoryNameAndCapLabel.ForeColor = Color.Black;
                    OpenCapacityLabel.ForeColor = Color.Black;
                    UsedOpenCapacityLabel.ForeColor = Color.Black;

                    // These are the same values as the field initializers, so deselecting restores
                    // the starting palette exactly.
                    m_NormalColor1 = Color.Lime;
                    m_NormalColor2 = Color.Black;
                    m_ErrorColor1 = Color.Violet;
                    m_ErrorColor2 = Color.Red;
                }

                // 表示を更新する
                UpdateView();
            }
        }

        /// <summary>
        /// bar graph表示を更新する
        /// </summary>
        public void UpdateView()
        {
            // All ratios default to 0. When MaxCapacity or UsedCapacity is zero, the division is
            // skipped, the bar gets zero width and nothing is painted.
            double dblUsedCapacity = 0;
            double dblRequestCapacity = 0;
            double dblAllCapacity = 0;
            

            // 引算時違うViewを描くように
            if (0 > this.m_RequestCapacity)
            {
                // Returning here skips the Error computation below, so Error keeps whatever value
                // it had before a negative request was set.
                UpdateViewForRateDown();
                return;
            }

            #region ---使用量の描画を行う ---

            // 使用量ある場合
            if ((0 != this.m_UsedCapacity) && (0 != this.m_MaxCapacity))
            {
                // 使用量比率計算 = 使用量 / Max使用量
                dblUsedCapacity = (double)this.m_UsedCapacity / (double)this.m_MaxCapacity;
            }

            #endregion

            #region ---要求量の描画を行う---

            // 要求量ある場合
            if ((0 != this.m_RequestCapacity) && (0 != this.m_MaxCapacity))
            {
                // 要求量比率計算 = 要求量(Z) / Max使用量
                dblRequestCapacity = (double)this.m_RequestCapacity / (double)this.m_MaxCapacity;
            }

            #endregion

            // 全容量量の計算

            if ((0 != this.m_UsedCapacity) && (0 != this.m_MaxCapacity))
            {
                // 全容量量 = 要求量(Z) + 使用量 / Max使用量
                dblAllCapacity = ((double)this.m_RequestCapacity + (double)this.m_UsedCapacity) / this.m_MaxCapacity;
            }

            #region --- errorか否判断 ---
            // 全容量量が基準満たす場合OR最大容量オーバー場合
            if ((CautionUsedCapacity <= dblAllCapacity) || (m_MaxCapacity < m_RequestCapacity))
            {
                // Error状態に
                Error = true;
            }
            else
            {
                // そうじゃない限りnomal状態
                Error = false;
            }
            #endregion


            // 使用量越えるBarの「長さ」を設定
            // 「使用量Bar描画」
            int iUsedTotalLength = (int)(dblUsedCapacity * MaxCapacityPanel.Width);

            // 「使用量Bar」の長さは「全使用量Bar」の長さ
            this.UseCapacityBarLabel.Width = iUsedTotalLength;

            // 全要求量Barの描写はオーバーの場合できないので、
            // 1(=100%)を超えた場合は1を代入
            if (1 <= (dblUsedCapacity + dblRequestCapacity))
            {
                // With max 1000, used 600 and request 500, the sum is 1.1, so the request ratio
                // becomes 1. On a 200 px panel the used length is 120 and the request length is
                // 120 + 200 = 320.
                dblRequestCapacity = 1;
            }

            // 「要求量bar描画」
            int iRequestTotalLength = iUsedTotalLength + (int)(dblRequestCapacity * MaxCapacityPanel.Width);

            // 使的容量Barの長さは「全使用量」Barの長さ
            this.RequestCapacityBarLabel.Width = iRequestTotalLength;

            // The request label starts at the same origin as the used label and reaches used plus
            // request. It is always painted with the request colours, whatever the value of Error.
            if (0 != this.RequestCapacityBarLabel.Width)     // labelの大きさ有る場合
            {
                // 要求量部の画像を作って増設時の色を塗る
                Bitmap requestImage = new Bitmap(this.RequestCapacityBarLabel.Width, this.RequestCapacityBarLabel.Height);
                // VisibleClipBounds of a Graphics made from a bitmap spans the whole image, so the
                // gradient fills the full bar.
                Graphics rg = Graphics.FromImage(requestImage);
                System.Drawing.Drawing2D.LinearGradientBrush rflb = new System.Drawing.Drawing2D.LinearGradientBrush(rg.VisibleClipBounds, m_NormalRequestColor1, m_NormalRequestColor2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                rg.FillRectangle(rflb, rg.VisibleClipBounds);
                rflb.Dispose();
                rg.Dispose();
                this.RequestCapacityBarLabel.Image = requestImage;
            }

            // Error判断で、Bar Colorを決め
            Color c1;
            Color c2;

            // Error chooses the colours of the used-capacity bar only. The request bar above keeps
            // its own colours.
            if (Error)
            {
                c1 = m_ErrorColor1;
                c2 = m_ErrorColor2;
            }
            else
            {
                c1 = m_NormalColor1;
                c2 = m_NormalColor2;
            }

            // A Bitmap cannot have zero width, so painting is skipped when the bar is empty.
            if (0 != this.UseCapacityBarLabel.Width)     // labelの大きさ有る場合
            {
                // labelに毎回Colorを塗っていくと重いので、
                // 使用量部の画像を作って各色を塗る
                Bitmap memoryImage = new Bitmap(this.UseCapacityBarLabel.Width, this.UseCapacityBarLabel.Height);
                Graphics g = Graphics.FromImage(memoryImage);

                // 画像の中心で単色が反復されるように設定
                System.Drawing.Drawing2D.LinearGradientBrush flb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, c1, c2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                // 画像を描き
                g.FillRectangle(flb, g.VisibleClipBounds);

                // The brush and Graphics are released here. The bitmap stays in use as the label's
                // Image.
                flb.Dispose();
                g.Dispose();

                // bar 使用量部の画像設定
                this.UseCapacityBarLabel.Image = memoryImage;

                // Putting the used bar in front hides the left part of the request bar, so only
                // the requested extension past the used length shows in the request colour.
                this.UseCapacityBarLabel.BringToFront();
            }
        }

        /// <summary>
        /// 削除時、bar graphの表示を更新する
        /// </summary>
        private void UpdateViewForRateDown()
        {
            // Only a negative request reaches here. The remaining total, used plus request, is
            // shorter than the used length.
            double dblUsedCapacity = 0;
            double dblAllCapacity = 0;
           

            #region ---使用量の描画を行う ---

            // 使用量ある場合
            if ((0 != this.m_UsedCapacity) && (0 != this.m_MaxCapacity))
            {
                // 使用量比率計算 = 使用量 / Max使用量
                dblUsedCapacity = (double)this.m_UsedCapacity / (double)this.m_MaxCapacity;
            }

            #endregion

            // 全容量量の計算
            if ((0 != this.m_UsedCapacity) && (0 != this.m_RequestCapacity) && (0 != this.m_MaxCapacity))
            {
                // 全容量量 = 要求量(Z) + 使用量 / Max使用量
                dblAllCapacity = ((double)this.m_RequestCapacity + (double)this.m_UsedCapacity) / this.m_MaxCapacity;
            }

            // 全容量量は「全容量部」の長さ
            int iRequestTotalLength = (int)(dblAllCapacity * MaxCapacityPanel.Width);
            // With max 1000, used 600, request -200 and a 200 px panel, this width is 0.4 × 200 =
            // 80. The used label below gets 120, so pixels 80 to 120 show the freed part.
            this.RequestCapacityBarLabel.Width = iRequestTotalLength;

            // 使用量越えるBarの長さを設定（使用量Bar描画）
            int iUsedTotalLength = (int)(dblUsedCapacity * MaxCapacityPanel.Width);

            // 使用量bar長さは「全使用量」bar長さ
            this.UseCapacityBarLabel.Width = iUsedTotalLength;

            // bar graphの色existeのグレー色設定
            Color c1 = m_NormalColor1;
            // The normal colours follow SelectColor, but the error colours are never used in this
            // view, so a freeing request never shows the error look.
            Color c2 = m_NormalColor2;

            // 削除Barのデフォルト色設定値
            Color c3 = m_DeleteRequestColor1;
            // In this view the used label gets the delete colours, while the shorter remaining
            // label gets the normal colours.
            Color c4 = m_DeleteRequestColor2;


            // If this is skipped, the label keeps the image from the previous draw, because its
            // Image is not cleared on this path.
            if (0 != this.UseCapacityBarLabel.Width)     // labelの大きさ有る場合
            {
                // labelに毎回Colorを塗っていくと重いので、
                // 使用量部の画像を作って各色を塗る
                Bitmap memoryImage = new Bitmap(this.UseCapacityBarLabel.Width, this.UseCapacityBarLabel.Height);
                Graphics g = Graphics.FromImage(memoryImage);

                // 画像の中心で単色が反復されるように設定
                System.Drawing.Drawing2D.LinearGradientBrush flb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, c3, c4, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                // 画像を描き
                g.FillRectangle(flb, g.VisibleClipBounds);

                flb.Dispose();
                g.Dispose();

                // bar 使用量部の画像設定
                this.UseCapacityBarLabel.Image = memoryImage;
            }

            // The total is computed only when used, request and max are all nonzero. Otherwise it
            // stays 0 and this block is skipped, which leaves any earlier image on the label.
            if (0 != this.RequestCapacityBarLabel.Width)
            {
                // labelに毎回Colorを塗っていくと重いので、
                // 使用量部の画像を作って各色を塗る
                Bitmap memoryImage = new Bitmap(this.RequestCapacityBarLabel.Width, this.RequestCapacityBarLabel.Height);
                Graphics g = Graphics.FromImage(memoryImage);

                // 画像の中心で単色が反復されるように設定
                System.Drawing.Drawing2D.LinearGradientBrush flb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, c1, c2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

                // 画像を描き
                g.FillRectangle(flb, g.VisibleClipBounds);

                flb.Dispose();
                g.Dispose();

                // bar 使用量部の画像設定
                this.RequestCapacityBarLabel.Image = memoryImage;

                // Here the remaining bar goes on top, the reverse of UpdateView, so the freed part
                // stays visible behind it.
                this.RequestCapacityBarLabel.BringToFront();
            }
        }

        /// <summary>
        /// MaxCapacityのパネルサイズを調整
        /// </summary>
        /// <param name="iAddWidth">増設量又は削減量(pixel)</param>
        /// <returns>bool</returns>
        public bool AddMaxCapacityWidthSize(int iAddWidth)
        {
            // 画面表示調整(ゲージ長さの変更)

            MaxCapacityPanel.Width = MaxCapacityPanel.Size.Width + iAddWidth;

            // The change is relative to the current width, so repeated calls add up: a 200 px
            // panel with +50 becomes 250, and a negative value shrinks it. The bars are not
            // rescaled until UpdateView runs again. The method returns true on every path.
            return (true);
        }

        /// <summary>
        /// label、bar の位置をfixする
        /// </summary>
        public bool MoveLabelLocation()
        {
            // メモリ名+メモリサイズの位置調整
            MemoryNameAndCapLabel.Location = new Point(8, 4);

            // This overrides the designer positions of the name label and the gauge panel.
            MaxCapacityPanel.Location = new Point(15, 20);

            // These are fixed pixel positions and are not scaled for font or DPI. The method
            // returns true on every path.
            return (true);
        }
    }
}
