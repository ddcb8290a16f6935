using System.Windows.Forms;
using System.Drawing;
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    partial class GuideDescriptionControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.guideDescriptionPanel = new Panel();
            this.guideDescriptionTitleLabel = new Label();
            this.guideDescriptionLabel = new Label();
            this.SuspendLayout();
            // 
            // guideDescriptionTitleLabel
            // 
            this.guideDescriptionTitleLabel.AutoSize = true;
            this.guideDescriptionTitleLabel.Dock = DockStyle.Top;
            this.guideDescriptionTitleLabel.Location = new Point(0, 0);
            this.guideDescriptionTitleLabel.TabIndex = 0;
            this.guideDescriptionTitleLabel.Font = new Font(SystemFonts.CaptionFont.FontFamily, 9, FontStyle.Bold);
            // 
            // guideDescriptionTextBox
            //
            this.guideDescriptionLabel.Dock = DockStyle.Fill;
            this.guideDescriptionLabel.Location = new Point(0, 0);
            this.guideDescriptionLabel.Name = "guideDescriptionTextBox";
            this.guideDescriptionLabel.TabIndex = 0;
            this.guideDescriptionLabel.Font = new Font(SystemFonts.CaptionFont.FontFamily, 9, FontStyle.Regular);
            // 
            // guideDescriptionPanel
            // 
            this.guideDescriptionPanel.Dock = DockStyle.Fill;
            this.guideDescriptionPanel.Controls.Add(this.guideDescriptionLabel);
            this.guideDescriptionPanel.Controls.Add(this.guideDescriptionTitleLabel);
            this.guideDescriptionPanel.BackColor = Color.FromArgb(214, 232, 255);
            // 
            // GuideDescriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.guideDescriptionPanel);
            this.Name = "GuideDescriptionControl";
            this.Size = new System.Drawing.Size(289, 465);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel guideDescriptionPanel;
        private Label guideDescriptionTitleLabel;
        private Label guideDescriptionLabel;
    }
}
