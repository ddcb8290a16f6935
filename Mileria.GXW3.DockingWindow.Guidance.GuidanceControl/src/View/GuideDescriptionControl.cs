/*
 * Shows a guidance description as a bold title label above a regular-weight body label, both
 * docked inside a light blue panel. Clear blanks both labels, and UpdateGuideDescription copies
 * the title and body text from an IGuideDescriptionData into them.
 */
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    /// <summary>
    /// ガイダンスの説明を表示するコントロール
    /// </summary>
    public partial class GuideDescriptionControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideDescriptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ガイダンスの説明をクリアする
        /// </summary>
        public void Clear()
        {
            // Both labels are hidden while their text is emptied and then shown again, so they end
            // up visible even if they were hidden before the call.
            this.guideDescriptionLabel.Hide();
            this.guideDescriptionTitleLabel.Hide();

            this.guideDescriptionTitleLabel.Text = string.Empty;
            this.guideDescriptionLabel.Text = string.Empty;

            this.guideDescriptionTitleLabel.Show();
            this.guideDescriptionLabel.Show();
        }

        /// <summary>
        /// 指定したガイダンスの説明を表示する
        /// </summary>
        /// <param name="guideDescription">ガイダンスの説明</param>
        public void UpdateGuideDescription(IGuideDescriptionData guideDescription)
        {
            // A null description is ignored, so the labels keep their current text; callers that
            // want blank labels must call Clear.
            if (guideDescription == null)
            {
                return;
            }

            this.guideDescriptionTitleLabel.Text = guideDescription.DescriptionTitle;
            this.guideDescriptionLabel.Text = guideDescription.Description;
        }
    }
}
