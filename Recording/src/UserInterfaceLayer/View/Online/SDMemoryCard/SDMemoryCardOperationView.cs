/*
 * Shows how much of the SD memory card is free, as text and as a bar, and lets the user refresh
 * the figures or format the card after a confirmation. The constructor stores the controller and
 * the card data, builds the controls and loads their resource texts. The Load event and both
 * buttons all end in RefreshWindow. RefreshWindow first derives the free-space percentage into
 * freeSpaceRatioValue, then writes the labels and resizes and recolours the bar from that same
 * field, so the calculation must run before the display steps. The controller does the updating
 * and formatting, and the view rereads sdMemoryCardData afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Recording.BusinessLogicLayer.Controller.Online.SDMemoryCard;
using Recording.BusinessLogicLayer.ModelData.Online.SDMemoryCardData;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.Helper;
using UserInterfaceResources = Recording.Properties.UIResources;

namespace Recording.UserInterfaceLayer.View.Online.SDMemoryCard
{
    /// <summary>
    /// 容量表示画面
    /// </summary>
    internal partial class SDMemoryCardOperationView : Form
    {
        // MARK: - Constant data

        /// <summary>
        /// 進捗バーの表示色判定に使用する閾値
        /// </summary>
        private const double ColorChangeThresholdValue = 5.0;

        /// <summary>
        /// 装着していない場合の空き容量の割合の値
        /// </summary>
        private const double InvalidFreeSpaceValue = 100.0;

        /// <summary>
        /// 不正なサイズの値
        /// </summary>
        private const int InvalidSizeValue = 0;

        // MARK: - Private data

        /// <summary>
        /// SDメモリーカード操作コントローラ
        /// </summary>
        private readonly SDMemoryCardOperationController controller;

        /// <summary>
        /// SDメモリーカード情報
        /// </summary>
        private readonly SDMemoryCardData sdMemoryCardData;

        /// <summary>
        /// 空き容量の割合
        /// </summary>
        private double freeSpaceRatioValue;

        // MARK: - Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">容量表示コントローラ</param>
        /// <param name="sdMemoryCardData">SDメモリーカード情報</param>
        public SDMemoryCardOperationView(
            SDMemoryCardOperationController controller, SDMemoryCardData sdMemoryCardData)
        {
            // 保管
            this.controller = controller;
            // The card data reference is read on every refresh, so values changed through it after
            // controller calls appear on the next RefreshWindow.
            this.sdMemoryCardData = sdMemoryCardData;

            // フォームの初期化
            this.InitializeComponent();

            // リソースのセット
            this.SetResource();
        }

        /// <summary>
        /// リソースのセット
        /// </summary>
        private void SetResource()
        {
            // 画面のタイトル
            this.Text = UserInterfaceResources.UI_01040000;

            // ラベル
            usageStatusHorizontalSeparatorLabel.Text = UserInterfaceResources.UI_01040001;
            // The size and ratio labels get their raw resource texts here. The same resources
            // serve as format templates in RefreshWindow, which replaces these texts when the form
            // loads.
            freeSpaceTitleLabel.Text = UserInterfaceResources.UI_01040003;
            freeSpaceSizeLabel.Text = UserInterfaceResources.UI_01040005;
            freeSpaceRatioLabel.Text = UserInterfaceResources.UI_01040004;

            // ボタン
            this.initialButton.Text = UserInterfaceResources.UI_01040006;
            this.updateButton.Text = UserInterfaceResources.UI_01040002;
            this.closeButton.Text = UserInterfaceResources.UI_00000011;
        }

        /// <summary>
        /// 画面表示を更新する
        /// </summary>
        private void RefreshWindow()
        {
            // 空き容量の割合の計算
            this.CalculateFreeSpaceRatioValue();

            // Only valid card data enables the initialize button and shows real sizes. Otherwise
            // the size text is formatted with 0 for both values and the ratio text is blanked,
            // while the bar still updates from the 100 set by the ratio calculation.
            if (this.sdMemoryCardData.SDMemoryCardDataValid)
            {
                // サイズの表示
                freeSpaceSizeLabel.Text = string.Format(
                    CultureInfo.InvariantCulture, UserInterfaceResources.UI_01040005,
                    this.sdMemoryCardData.FreeSize, this.sdMemoryCardData.TotalSize);

                // 割合の表示
                freeSpaceRatioLabel.Text = string.Format(
                    CultureInfo.InvariantCulture, UserInterfaceResources.UI_01040004,
                    string.Format(CultureInfo.InvariantCulture, "{0:F1}", this.freeSpaceRatioValue));

                // 初期化ボタンを有効にする
                this.initialButton.Enabled = true;
            }
            else
            {
                // SDメモリーカード情報が取得できない場合
                freeSpaceSizeLabel.Text = string.Format(
                    CultureInfo.InvariantCulture, UserInterfaceResources.UI_01040005, InvalidSizeValue, InvalidSizeValue);

                // 割合の表示をクリア
                freeSpaceRatioLabel.Text = string.Empty;

                // 初期化ボタンを無効にする
                this.initialButton.Enabled = false;
            }

            //進捗バーの更新
            this.UpdateProgressBar();
        }

        /// <summary>
        /// 空き容量の割合の計算
        /// </summary>
        private void CalculateFreeSpaceRatioValue()
        {
            // ディスクサイズと利用可能空きサイズから空き容量を計算
            if (this.sdMemoryCardData.SDMemoryCardDataValid)
            {
                // ディスク総サイズが0byte
                if (this.sdMemoryCardData.TotalSize == 0)
                {
                    // A total size of 0 would divide by zero, so the ratio is set to 100 instead,
                    // which later yields an empty bar.
                    this.freeSpaceRatioValue = SDMemoryCardOperationView.InvalidFreeSpaceValue;

                    // 以降の処理を行わずにreturn
                    return;
                }

                // 空き容量が総量を上回っている場合
                if (this.sdMemoryCardData.TotalSize < this.sdMemoryCardData.FreeSize)
                {
                    // Free size above total size cannot be a real share, so it also falls back to
                    // 100 rather than giving a value over 100 and a negative bar width. Otherwise
                    // the ratio is free divided by total times 100, cut to one decimal: free 1234
                    // of total 8000 gives 15.425, times 10 is 154.25, truncated to 154, so 15.4.
                    this.freeSpaceRatioValue = SDMemoryCardOperationView.InvalidFreeSpaceValue;

                    // 以降の処理を行わずにreturn
                    return;
                }

                // 空き容量の割合の計算
                this.freeSpaceRatioValue =
                    (double)this.sdMemoryCardData.FreeSize / this.sdMemoryCardData.TotalSize
                        * SDMemoryCardOperationView.InvalidFreeSpaceValue;

                // 小数点第2位で切り捨て
                this.freeSpaceRatioValue =
                    (Math.Truncate(this.freeSpaceRatioValue * 10)) / 10;
            }
            else
            {
                // Invalid card data counts as 100 percent free, so the used bar gets zero width
                // and stays green.
                this.freeSpaceRatioValue = SDMemoryCardOperationView.InvalidFreeSpaceValue;
            }
        }

        /// <summary>
        /// 進捗バーの更新
        /// </summary>
        private void UpdateProgressBar()
        {
            // 空き容量計測値の割合から使用率を算出し、進捗バー（空き容量）の横幅に反映させる。
            usageStatusFreeSizeLabel.Width =
                Convert.ToInt32(
                    Math.Ceiling(usageStatusTotalSizeLabel.Width
                    * (InvalidFreeSpaceValue - this.freeSpaceRatioValue) * 0.01));

            // 進捗バーの色変更
            this.ChangeProgressBarColor();
        }

        /// <summary>
        /// 進捗バーの色変更
        /// </summary>
        private void ChangeProgressBarColor()
        {
            // The comparison includes the threshold, so exactly 5.0 percent free turns the bar
            // red. The bar is usageStatusFreeSizeLabel. Its width was set from the used share,
            // which is 100 minus the ratio, taken as a fraction of usageStatusTotalSizeLabel's
            // width and rounded up. With the designer width of 400 and 15.4 free, 400 × 84.6 ×
            // 0.01 = 338.4, which gives 339.
            if (ColorChangeThresholdValue >= this.freeSpaceRatioValue)
            {
                // 残量が5%以下のとき、赤色の進捗バーを表示する
                usageStatusFreeSizeLabel.BackColor = System.Drawing.Color.Firebrick;
            }
            else
            {
                // それ以外のとき、緑色の進捗バーを表示する
                usageStatusFreeSizeLabel.BackColor = System.Drawing.Color.Green;
            }
        }

        // MARK: - Event handler

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントハンドラ</param>
        private void SDMemoryCardOperationView_Load(object sender, EventArgs e)
        {
            // This runs before RefreshWindow, so the first real figures are written into the
            // already adjusted form.
            FontSizeAdjustHelper.AdjustFont(this);

            // 画面表示を更新する
            this.RefreshWindow();
        }

        /// <summary>
        /// 更新ボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントハンドラ</param>
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // 更新処理
            this.controller.UpdateSDMemoryCardData();

            // 画面表示を更新する
            this.RefreshWindow();
        }

        /// <summary>
        ///  初期化ボタン押下
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントハンドラ</param>
        private void InitializeButton_Click(object sender, EventArgs e)
        {
            // 確認メッセージを表示
            DialogResult buttonID = MessageHelper.ShowWarningMessage(
                this,
                Recording.Properties.UIMessages.MW_01040001,
                MessageHelper.ConfirmMessageButtons.YesNo);
            // 「いいえ」が押下された場合
            if (buttonID == DialogResult.No)
            {
                // Only a No answer stops here. After confirmation the card is formatted, the data
                // is updated only if formatting succeeded, and the window is refreshed either way.
                return;
            }

            // SDメモリーカードの初期化
            if (controller.InitializeSDMemoryCard())
            {
                // SDメモリーカード情報の更新
                controller.UpdateSDMemoryCardData();
            }

            // 画面表示を更新する
            this.RefreshWindow();
        }
    }
}
