namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress
{
    partial class AddOnProgressDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_itemLabel = new System.Windows.Forms.Label();
            this.m_progressLabel = new System.Windows.Forms.Label();
            this.m_doingLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(307, 140);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(110, 23);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_progressBar
            // 
            this.m_progressBar.Location = new System.Drawing.Point(24, 73);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(393, 23);
            this.m_progressBar.TabIndex = 2;
            // 
            // m_itemLabel
            // 
            this.m_itemLabel.Location = new System.Drawing.Point(22, 41);
            this.m_itemLabel.Name = "m_itemLabel";
            this.m_itemLabel.Size = new System.Drawing.Size(395, 27);
            this.m_itemLabel.TabIndex = 1;
            // 
            // m_progressLabel
            // 
            this.m_progressLabel.Location = new System.Drawing.Point(216, 99);
            this.m_progressLabel.Name = "m_progressLabel";
            this.m_progressLabel.Size = new System.Drawing.Size(201, 37);
            this.m_progressLabel.TabIndex = 3;
            this.m_progressLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_doingLabel
            // 
            this.m_doingLabel.Location = new System.Drawing.Point(22, 9);
            this.m_doingLabel.Name = "m_doingLabel";
            this.m_doingLabel.Size = new System.Drawing.Size(395, 27);
            this.m_doingLabel.TabIndex = 0;
            // 
            // AddOnProgressDlg
            // 
            this.AcceptButton = this.m_cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 173);
            this.Controls.Add(this.m_doingLabel);
            this.Controls.Add(this.m_progressLabel);
            this.Controls.Add(this.m_itemLabel);
            this.Controls.Add(this.m_progressBar);
            this.Controls.Add(this.m_cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AddOnProgressDlg";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddOnProgressDlg_FormClosed);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.ProgressBar m_progressBar;
        private System.Windows.Forms.Label m_itemLabel;
        private System.Windows.Forms.Label m_progressLabel;
        private System.Windows.Forms.Label m_doingLabel;
    }
}
