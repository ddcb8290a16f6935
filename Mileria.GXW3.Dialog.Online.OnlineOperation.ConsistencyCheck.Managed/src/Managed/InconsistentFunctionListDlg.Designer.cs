namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    partial class InconsistentFunctionListDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InconsistentFunctionListDlg));
            this.m_yesButton = new System.Windows.Forms.Button();
            this.m_noButton = new System.Windows.Forms.Button();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_warningIcon = new System.Windows.Forms.PictureBox();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_versionInfoButton = new System.Windows.Forms.Button();
            this.m_messageCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_yesButton
            // 
            this.m_yesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_yesButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_yesButton.Location = new System.Drawing.Point(260, 412);
            this.m_yesButton.Name = "m_yesButton";
            this.m_yesButton.Size = new System.Drawing.Size(100, 23);
            this.m_yesButton.TabIndex = 0;
            this.m_yesButton.UseVisualStyleBackColor = true;
            this.m_yesButton.Click += new System.EventHandler(this.m_yesButton_Click);
            // 
            // m_noButton
            // 
            this.m_noButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_noButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_noButton.Location = new System.Drawing.Point(378, 412);
            this.m_noButton.Name = "m_noButton";
            this.m_noButton.Size = new System.Drawing.Size(100, 23);
            this.m_noButton.TabIndex = 1;
            this.m_noButton.UseVisualStyleBackColor = true;
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dialogTextLabel.Location = new System.Drawing.Point(74, 14);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(404, 129);
            this.m_dialogTextLabel.TabIndex = 2;
            // 
            // m_warningIcon
            // 
            this.m_warningIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_warningIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_warningIcon.Image")));
            this.m_warningIcon.Location = new System.Drawing.Point(22, 43);
            this.m_warningIcon.Name = "m_warningIcon";
            this.m_warningIcon.Size = new System.Drawing.Size(40, 39);
            this.m_warningIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_warningIcon.TabIndex = 7;
            this.m_warningIcon.TabStop = false;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(12, 196);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.ReadOnly = true;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.Size = new System.Drawing.Size(466, 150);
            this.m_dataGridView.TabIndex = 4;
            // 
            // m_versionInfoButton
            // 
            this.m_versionInfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_versionInfoButton.Location = new System.Drawing.Point(328, 156);
            this.m_versionInfoButton.Name = "m_versionInfoButton";
            this.m_versionInfoButton.Size = new System.Drawing.Size(150, 23);
            this.m_versionInfoButton.TabIndex = 3;
            this.m_versionInfoButton.UseVisualStyleBackColor = true;
            this.m_versionInfoButton.Click += new System.EventHandler(this.m_versionInfoButton_Click);
            // 
            // m_messageCheckBox
            // 
            this.m_messageCheckBox.AutoSize = true;
            this.m_messageCheckBox.Location = new System.Drawing.Point(28, 362);
            this.m_messageCheckBox.Name = "m_messageCheckBox";
            this.m_messageCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_messageCheckBox.TabIndex = 5;
            this.m_messageCheckBox.UseVisualStyleBackColor = true;
            // 
            // InconsistentFunctionListDlg
            // 
            this.AcceptButton = this.m_yesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_noButton;
            this.ClientSize = new System.Drawing.Size(490, 443);
            this.Controls.Add(this.m_messageCheckBox);
            this.Controls.Add(this.m_versionInfoButton);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_warningIcon);
            this.Controls.Add(this.m_dialogTextLabel);
            this.Controls.Add(this.m_yesButton);
            this.Controls.Add(this.m_noButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InconsistentFunctionListDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InconsistentFunctionListDlg_FormClosing);
            this.Load += new System.EventHandler(this.InconsistentFunctionListDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_warningIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_noButton;
        private System.Windows.Forms.Button m_yesButton;
        private System.Windows.Forms.Label m_dialogTextLabel;
        private System.Windows.Forms.PictureBox m_warningIcon;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.Button m_versionInfoButton;
        private System.Windows.Forms.CheckBox m_messageCheckBox;
    }
}
