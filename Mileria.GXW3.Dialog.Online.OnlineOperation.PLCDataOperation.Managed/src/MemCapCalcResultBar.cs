/*
 * Draws one memory's capacity as a horizontal bar: a used part and a requested-write part, both
 * scaled against the maximum capacity. The three capacity properties only store values. UpdateView
 * turns them into ratios, sets Error, sizes the two labels inside MaxCapacityPanel and paints each
 * with a vertical gradient bitmap. UpdateView runs on every resize and every SelectColor change.
 * After changing capacities, callers must call UpdateView themselves, and must set MaxCapacity
 * before UsedCapacity and RequestCapacity, because those setters clamp against the current
 * maximum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    ///メモリ容量計算結果のバーを表すコントロールクラスです。
    /// </summary>
    public partial class MemCapCalcResultBar : UserControl
    {
        /// <summary>
        /// Denominator for both ratios in UpdateView; at its default of 0 the setters below clamp
        /// every capacity to 0.
        /// </summary>
        private ulong m_MaxCapacity;
        private ulong m_UsedCapacity;
        /// <summary>
        /// Backing field of RequestCapacity.
        /// </summary>
        private ulong m_WriteCapacity;
        /// <summary>
        /// Threshold on the used-plus-requested ratio at or above which UpdateView sets Error and
        /// switches both bars to the error colours.
        /// </summary>
        private const double CautionUsedCapacity = 0.95;
        private bool m_SelectColor = false;

        private Color m_UsedColorTop = Color.Blue; // 使用中容量のバーのグラデーション開始色
        private Color m_UsedColorBottom = Color.Black; // 使用中容量のバーのグラデーション終了色

        private Color m_WriteColorTop = Color.Lime; // 書き込み容量のバーのグラデーション開始色
        private Color m_WriteColorBottom = Color.Black; // 書き込み容量のバーのグラデーション終了色

        /// <summary>
        /// When Error is true, these error colours replace the normal colours for both bars, so the
        /// whole bar shows one warning gradient.
        /// </summary>
        private Color m_ErrorColorTop = Color.Violet; // 最大容量超過時のバーのグラデーション開始色
        private Color m_ErrorColorBottom = Color.Red; // 最大容量超過時のバーのグラデーション終了色


        public MemCapCalcResultBar()
        {
            InitializeComponent();
        }

        /// <summary>
        ///コンポーネントリソースの片付けを実行します。
        /// </summary>
        /// <param name="disposing">
        ///待機リソースを処置する必要がある場合は、disposingにtrue、
        ///それ以外の場合はdisposingにfalse
        ///</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region プロパティ
        /// <summary>
        /// メモリ名称を指定します。
        /// </summary>
        public string MemoryName
        {
            get
            {
                return MemoryNameLabel.Text;
            }
            set
            {
                MemoryNameLabel.Text = value;
            }
        }

        /// <summary>
        /// 最大実装容量を指定します。
        /// </summary>
        public ulong MaxCapacity
        {
            get
            {
                return m_MaxCapacity;
            }
            set
            {
                // Only stores the value; capacities already stored are not re-clamped and the bar
                // is not redrawn.
                m_MaxCapacity = value;
            }
        }

        /// <summary>
        /// 使用中容量を指定します。
        /// </summary>
        public ulong UsedCapacity
        {
            get
            {
                return m_UsedCapacity;
            }
            set
            {
                // Clamps to the maximum known at this moment, e.g. with MaxCapacity 100 a value of
                // 150 is stored as 100.
                if (value > MaxCapacity)
                {
                    value = MaxCapacity;
                }

                m_UsedCapacity = value;
            }
        }

        /// <summary>
        /// 要求容量を指定します。
        /// </summary>
        public ulong RequestCapacity
        {
            get
            {
                return m_WriteCapacity;
            }
            set
            {
                // Same clamp as UsedCapacity; each value is clamped on its own, so used plus
                // requested can still exceed the maximum.
                if (value > MaxCapacity)
                {
                    value = MaxCapacity;
                }

                m_WriteCapacity = value;
            }
        }

        /// <summary>
        /// 容量超過エラーの場合はtrue
        /// 未設定時はfalse
        /// </summary>
        public bool Error
        {
            // UpdateView recomputes and overwrites this on each call, so a value set from outside
            // lasts only until the next redraw.
            get;
            set;
        }

        /// <summary>
        /// バーの色が選択されていることを示すかどうかを取得または設定します。
        /// </summary>
        public bool SelectColor
        {
            get
            {
                return m_SelectColor;
            }
            set
            {
                m_SelectColor = value;
                // Highlight colours mark the bar as selected; otherwise the control background
                // becomes transparent and the name turns black.
                if (m_SelectColor)
                {
                    this.BackColor = SystemColors.Highlight;
                    this.MemoryNameLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    this.BackColor = Color.Transparent;
                    this.MemoryNameLabel.BackColor = Color.Transparent;
                    this.MemoryNameLabel.ForeColor = Color.Black;
                }
                // Redraws so the bars are repainted after the colour change.
                UpdateView();
            }
        }
        #endregion

        #region 表示更新＜public＞
        /// <summary>
        /// プロパティの値を画面表示に反映します。
        /// </summary>
        public void UpdateView()
        {
            // Both ratios stay 0 when MaxCapacity is 0, which leaves both bars at zero width.
            double usedPercent = 0d;
            double requestPercent = 0d;
            // 0割にならないようにする
            if (m_MaxCapacity != 0)
            {
                usedPercent = (double)m_UsedCapacity / m_MaxCapacity;
                requestPercent = (double)m_WriteCapacity / m_MaxCapacity;
            }


            // Example: used 60 and request 35 of max 100 give 0.60 + 0.35 = 0.95, which meets the
            // threshold, so Error becomes true.
            if ((CautionUsedCapacity <= usedPercent + requestPercent))
            {
                this.Error = true;
            }
            else
            {
                this.Error = false;
            }

            // 使用中容量と書き込み容量のグラデーションを取得する
            Color usedColorTop, usedColorBottom, writeColorTop, writeColorBottom;
            if (this.Error)
            {
                usedColorTop = this.m_ErrorColorTop;
                usedColorBottom = this.m_ErrorColorBottom;
                writeColorTop = this.m_ErrorColorTop;
                writeColorBottom = this.m_ErrorColorBottom;
            }
            else
            {
                usedColorTop = this.m_UsedColorTop;
                usedColorBottom = this.m_UsedColorBottom;
                writeColorTop = this.m_WriteColorTop;
                writeColorBottom = this.m_WriteColorBottom;
            }

            // 使用中容量のサイズを決定する
            int usedWidth = (int)(usedPercent * MaxCapacityPanel.Width);
            // The width is the ratio times the panel width, truncated; with a panel 397 wide and a
            // ratio of 0.25 this gives 99.
            UsedCapacityBarLabel.Width = usedWidth;

            // 使用中容量+要求容量のサイズを決定する
            int writeWidth = (int)(requestPercent * MaxCapacityPanel.Width);
            // The write label starts at the same origin and spans used plus requested widths; the
            // used label is earlier in the panel's Controls and so sits in front, leaving only the
            // requested part of this label visible. Example: 99 + 198 = 297.
            WriteCapacityBarLabel.Width = writeWidth + usedWidth;

            // 使用中容量+要求容量を表すバーのグラデーションを作る
            if (WriteCapacityBarLabel.Width != 0)
            {
                // Built only for a nonzero width, because a Bitmap cannot have a zero dimension.
                Bitmap usedBitmap = new Bitmap(WriteCapacityBarLabel.Width,
                                              WriteCapacityBarLabel.Height);
                Graphics usedGraphics = Graphics.FromImage(usedBitmap);

                // The gradient runs top-to-bottom over the whole bitmap, from the top colour to
                // the bottom colour.
                System.Drawing.Drawing2D.LinearGradientBrush usedBrush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(usedGraphics.VisibleClipBounds,
                                                                 writeColorTop,
                                                                 writeColorBottom,
                                                                 System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                usedGraphics.FillRectangle(usedBrush, usedGraphics.VisibleClipBounds);
                usedBrush.Dispose();
                usedGraphics.Dispose();

                // The label shows this bitmap as its image, so the painted gradient becomes the
                // visible bar.
                WriteCapacityBarLabel.Image = usedBitmap;
            }

            // 使用中容量のバーのグラデーションを作る
            if (UsedCapacityBarLabel.Width != 0)
            {
                Bitmap usedBitmap = new Bitmap(UsedCapacityBarLabel.Width,
                                              UsedCapacityBarLabel.Height);
                Graphics usedGraphics = Graphics.FromImage(usedBitmap);

                System.Drawing.Drawing2D.LinearGradientBrush usedBrush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(usedGraphics.VisibleClipBounds,
                                                                 usedColorTop,
                                                                 usedColorBottom,
                                                                 System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                usedGraphics.FillRectangle(usedBrush, usedGraphics.VisibleClipBounds);
                usedBrush.Dispose();
                usedGraphics.Dispose();

                UsedCapacityBarLabel.Image = usedBitmap;
            }
        }
        #endregion

        #region メモリ容量計算結果ウィンドウ・イベント処理＜private＞
        private void OnMemoryCapacityCalcResultBarResize(object sender, EventArgs e)
        {
            // The panel is anchored left and right and stretches with the control, so the bar
            // widths are recomputed from its new width.
            UpdateView();
        }
        #endregion
    }
}
