namespace Recording.UserInterfaceLayer.View.Online.SDMemoryCard
{
    partial class SDMemoryCardOperationView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.usageStatusFreeSizeLabel = new System.Windows.Forms.Label();
            this.usageStatusFrameLabel = new System.Windows.Forms.Label();
            this.freeSpaceRatioLabel = new System.Windows.Forms.Label();
            this.freeSpaceSizeLabel = new System.Windows.Forms.Label();
            this.freeSpaceTitleLabel = new System.Windows.Forms.Label();
            this.updateButton = new System.Windows.Forms.Button();
            this.initialButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.usageStatusTotalSizeLabel = new System.Windows.Forms.Label();
            this.horizontalSeparatorLabel1 = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.usageStatusHorizontalSeparatorLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.SuspendLayout();
            // 
            // usageStatusFreeSizeLabel
            // 
            this.usageStatusFreeSizeLabel.BackColor = System.Drawing.Color.Green;
            this.usageStatusFreeSizeLabel.Location = new System.Drawing.Point(25, 57);
            this.usageStatusFreeSizeLabel.Name = "usageStatusFreeSizeLabel";
            this.usageStatusFreeSizeLabel.Size = new System.Drawing.Size(200, 25);
            this.usageStatusFreeSizeLabel.TabIndex = 1;
            // 
            // usageStatusFrameLabel
            // 
            this.usageStatusFrameLabel.BackColor = System.Drawing.Color.White;
            this.usageStatusFrameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usageStatusFrameLabel.Location = new System.Drawing.Point(24, 56);
            this.usageStatusFrameLabel.Name = "usageStatusFrameLabel";
            this.usageStatusFrameLabel.Size = new System.Drawing.Size(402, 27);
            this.usageStatusFrameLabel.TabIndex = 2;
            // 
            // freeSpaceRatioLabel
            // 
            this.freeSpaceRatioLabel.AutoSize = true;
            this.freeSpaceRatioLabel.Location = new System.Drawing.Point(450, 90);
            this.freeSpaceRatioLabel.Name = "freeSpaceRatioLabel";
            this.freeSpaceRatioLabel.Size = new System.Drawing.Size(26, 12);
            this.freeSpaceRatioLabel.TabIndex = 5;
            this.freeSpaceRatioLabel.Text = "XXX";
            // 
            // freeSpaceSizeLabel
            // 
            this.freeSpaceSizeLabel.AutoSize = true;
            this.freeSpaceSizeLabel.Location = new System.Drawing.Point(450, 65);
            this.freeSpaceSizeLabel.Name = "freeSpaceSizeLabel";
            this.freeSpaceSizeLabel.Size = new System.Drawing.Size(26, 12);
            this.freeSpaceSizeLabel.TabIndex = 4;
            this.freeSpaceSizeLabel.Text = "XXX";
            // 
            // freeSpaceTitleLabel
            // 
            this.freeSpaceTitleLabel.AutoSize = true;
            this.freeSpaceTitleLabel.Location = new System.Drawing.Point(450, 40);
            this.freeSpaceTitleLabel.Name = "freeSpaceTitleLabel";
            this.freeSpaceTitleLabel.Size = new System.Drawing.Size(26, 12);
            this.freeSpaceTitleLabel.TabIndex = 3;
            this.freeSpaceTitleLabel.Text = "XXX";
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(190, 140);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(220, 23);
            this.updateButton.TabIndex = 9;
            this.updateButton.Text = "XXX";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // initialButton
            // 
            this.initialButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.initialButton.Location = new System.Drawing.Point(25, 140);
            this.initialButton.Name = "initialButton";
            this.initialButton.Size = new System.Drawing.Size(100, 23);
            this.initialButton.TabIndex = 8;
            this.initialButton.Text = "XXX";
            this.initialButton.UseVisualStyleBackColor = true;
            this.initialButton.Click += new System.EventHandler(this.InitializeButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(462, 172);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "XXX";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // usageStatusTotalSizeLabel
            // 
            this.usageStatusTotalSizeLabel.BackColor = System.Drawing.Color.White;
            this.usageStatusTotalSizeLabel.Location = new System.Drawing.Point(25, 57);
            this.usageStatusTotalSizeLabel.Name = "usageStatusTotalSizeLabel";
            this.usageStatusTotalSizeLabel.Size = new System.Drawing.Size(400, 25);
            this.usageStatusTotalSizeLabel.TabIndex = 0;
            // 
            // horizontalSeparatorLabel1
            // 
            this.horizontalSeparatorLabel1.Location = new System.Drawing.Point(-3, 113);
            this.horizontalSeparatorLabel1.Name = "horizontalSeparatorLabel1";
            this.horizontalSeparatorLabel1.Size = new System.Drawing.Size(600, 13);
            this.horizontalSeparatorLabel1.TabIndex = 6;
            this.horizontalSeparatorLabel1.TabStop = false;
            // 
            // usageStatusHorizontalSeparatorLabel
            // 
            this.usageStatusHorizontalSeparatorLabel.Location = new System.Drawing.Point(25, 12);
            this.usageStatusHorizontalSeparatorLabel.Name = "usageStatusHorizontalSeparatorLabel";
            this.usageStatusHorizontalSeparatorLabel.Size = new System.Drawing.Size(550, 16);
            this.usageStatusHorizontalSeparatorLabel.TabIndex = 0;
            this.usageStatusHorizontalSeparatorLabel.TabStop = false;
            this.usageStatusHorizontalSeparatorLabel.Text = "XXX";
            // 
            // SDMemoryCardOperationView
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(584, 211);
            this.Controls.Add(this.horizontalSeparatorLabel1);
            this.Controls.Add(this.usageStatusHorizontalSeparatorLabel);
            this.Controls.Add(this.usageStatusFreeSizeLabel);
            this.Controls.Add(this.usageStatusTotalSizeLabel);
            this.Controls.Add(this.usageStatusFrameLabel);
            this.Controls.Add(this.freeSpaceRatioLabel);
            this.Controls.Add(this.freeSpaceSizeLabel);
            this.Controls.Add(this.freeSpaceTitleLabel);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.initialButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SDMemoryCardOperationView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SDMemoryCardOperationView";
            this.Load += new System.EventHandler(this.SDMemoryCardOperationView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label usageStatusFreeSizeLabel;
        private System.Windows.Forms.Label usageStatusFrameLabel;
        private System.Windows.Forms.Label freeSpaceRatioLabel;
        private System.Windows.Forms.Label freeSpaceSizeLabel;
        private System.Windows.Forms.Label freeSpaceTitleLabel;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Button initialButton;
        private System.Windows.Forms.Button closeButton;
        private Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel usageStatusHorizontalSeparatorLabel;
        private Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel horizontalSeparatorLabel1;
        private System.Windows.Forms.Label usageStatusTotalSizeLabel;
    }
}
