namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed {
    partial class EssentialExclusiveCheckMessage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// dispose処理重複実行防止用
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (!m_disposed) {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
                m_disposed = true;
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EssentialExclusiveCheckMessage));
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_noButton = new System.Windows.Forms.Button();
            this.m_yesButton = new System.Windows.Forms.Button();
            this.m_allYesButton = new System.Windows.Forms.Button();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_infoIcon = new System.Windows.Forms.PictureBox();
            this.m_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_infoIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(463, 163);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(114, 32);
            this.m_cancelButton.TabIndex = 0;
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_noButton
            // 
            this.m_noButton.Location = new System.Drawing.Point(330, 163);
            this.m_noButton.Name = "m_noButton";
            this.m_noButton.Size = new System.Drawing.Size(114, 32);
            this.m_noButton.TabIndex = 5;
            this.m_noButton.UseVisualStyleBackColor = true;
            this.m_noButton.Click += new System.EventHandler(this.m_noButton_Click);
            // 
            // m_yesButton
            // 
            this.m_yesButton.Location = new System.Drawing.Point(201, 163);
            this.m_yesButton.Name = "m_yesButton";
            this.m_yesButton.Size = new System.Drawing.Size(114, 32);
            this.m_yesButton.TabIndex = 4;
            this.m_yesButton.UseVisualStyleBackColor = true;
            this.m_yesButton.Click += new System.EventHandler(this.m_yesButton_Click);
            // 
            // m_allYesButton
            // 
            this.m_allYesButton.Location = new System.Drawing.Point(35, 163);
            this.m_allYesButton.Name = "m_allYesButton";
            this.m_allYesButton.Size = new System.Drawing.Size(148, 32);
            this.m_allYesButton.TabIndex = 3;
            this.m_allYesButton.UseVisualStyleBackColor = true;
            this.m_allYesButton.Click += new System.EventHandler(this.m_allYesButton_Click);
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.AutoSize = true;
            this.m_dialogTextLabel.BackColor = System.Drawing.SystemColors.Window;
            this.m_dialogTextLabel.Location = new System.Drawing.Point(90, 9);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(0, 12);
            this.m_dialogTextLabel.TabIndex = 2;
            // 
            // m_panel
            // 
            this.m_panel.BackColor = System.Drawing.SystemColors.Window;
            this.m_panel.Controls.Add(this.m_infoIcon);
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(600, 150);
            this.m_panel.TabIndex = 1;
            // 
            // m_infoIcon
            // 
            this.m_infoIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_infoIcon.Image = ((System.Drawing.Image)(resources.GetObject("m_infoIcon.Image")));
            this.m_infoIcon.Location = new System.Drawing.Point(24, 39);
            this.m_infoIcon.Name = "m_infoIcon";
            this.m_infoIcon.Size = new System.Drawing.Size(32, 32);
            this.m_infoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_infoIcon.TabIndex = 0;
            this.m_infoIcon.TabStop = false;
            // 
            // EssentialExclusiveCheckMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 212);
            this.Controls.Add(this.m_dialogTextLabel);
            this.Controls.Add(this.m_allYesButton);
            this.Controls.Add(this.m_yesButton);
            this.Controls.Add(this.m_noButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_panel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EssentialExclusiveCheckMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Load += new System.EventHandler(this.EssentialExclusiveCheckMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EssentialExclusiveCheckMessage_KeyDown);
            this.m_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_infoIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;
        /// <summary>
        /// Noボタン
        /// </summary>
        private System.Windows.Forms.Button m_noButton;
        /// <summary>
        /// Yesボタン
        /// </summary>
        private System.Windows.Forms.Button m_yesButton;
        /// <summary>
        /// AllYesボタン
        /// </summary>
        private System.Windows.Forms.Button m_allYesButton;
        /// <summary>
        /// メッセージ表示ラベル
        /// </summary>
        private System.Windows.Forms.Label m_dialogTextLabel;
        /// <summary>
        /// メッセージ表示パネル
        /// </summary>
        private System.Windows.Forms.Panel m_panel;
        /// <summary>
        /// 情報アイコン
        /// </summary>
        private System.Windows.Forms.PictureBox m_infoIcon;
    }
}
