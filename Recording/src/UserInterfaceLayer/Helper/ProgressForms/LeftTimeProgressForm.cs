/*
 * A progress dialog with an extra remaining-time label. A timer started when the form is shown
 * refreshes that label every 5000 ms, as set in the designer code. The label changes only when the
 * inherited setting is a LeftTimeSetting and its Value is nonzero. The label's visibility follows
 * setting.ProgressVisible.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using AppResource = Recording.Properties.UIResources;
namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
    /// <summary>
    /// 残り時間を表示するダイアログ
    /// </summary>
    public partial class LeftTimeProgressForm : ProgressForm
    {
        /// <summary>
        /// LeftTimeProgressFormのデフォルトコンストラクタ
        /// </summary>
        public LeftTimeProgressForm()
        {
            InitializeComponent();
            // The label starts with the prefix text and a placeholder, which stays until the first
            // tick with nonzero progress.
            leftTime.Text = AppResource.UI_01005007 + AppResource.UI_01005008;
        }

        /// <inheritdoc/>
        protected override void ProgressFormShown(object sender, EventArgs e)
        {
            // The timer starts before the base Shown handling runs.
            this.LeftTimeUpdateTimer.Start();

            base.ProgressFormShown(sender, e);
        }

        private void LeftTimeUpdateTimer_Tick(object sender, EventArgs e)
        {
            // 残り時間を表示しない場合
            if (!(setting is LeftTimeSetting progress))
            {
                // With any other setting type the timer keeps ticking, but each tick does nothing.
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke((Action<object, EventArgs>)this.LeftTimeUpdateTimer_Tick, sender, e);
                return;
            }

            // 全体の進捗が取れる場合
            if (0 != setting.Value)
            {
                // The text is the prefix plus LeftTime formatted with UI_01005009; while Value is
                // 0 the earlier text stays.
                leftTime.Text = AppResource.UI_01005007 +
                                string.Format(CultureInfo.InvariantCulture,
                                              AppResource.UI_01005009,
                                              progress.LeftTime);
            }
        }

        /// <summary>
        /// 進捗表示状態の変更に合わせて残り時間の表示状態を変更する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public override void ProgressVisibleChanged(object sender, EventArgs e)
        {
            base.ProgressVisibleChanged(sender, e);

            if (this.InvokeRequired)
            {
                this.Invoke((Action<object, EventArgs>)this.ProgressVisibleChanged, sender, e);
                return;
            }

            // The remaining-time label is shown or hidden together with the progress display.
            leftTime.Visible = setting.ProgressVisible;
        }
    }
}
