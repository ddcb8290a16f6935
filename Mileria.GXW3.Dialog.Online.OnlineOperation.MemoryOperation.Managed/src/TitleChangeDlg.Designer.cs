namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
	partial class TitleChangeDlg
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelMessage = new System.Windows.Forms.Label();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.TitleGroupBox = new System.Windows.Forms.GroupBox();
			this.TitleNameTextBox = new System.Windows.Forms.TextBox();
			this.TitleGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelMessage
			// 
			this.LabelMessage.Location = new System.Drawing.Point(12, 18);
			this.LabelMessage.Name = "LabelMessage";
			this.LabelMessage.Size = new System.Drawing.Size(303, 29);
			this.LabelMessage.TabIndex = 5;
			// 
			// CancelBtn
			// 
			this.CancelBtn.Location = new System.Drawing.Point(251, 110);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(86, 25);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "キャンセル";
			this.CancelBtn.UseVisualStyleBackColor = true;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(159, 110);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(86, 25);
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			this.OKBtn.UseVisualStyleBackColor = true;
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// TitleGroupBox
			// 
			this.TitleGroupBox.Controls.Add(this.TitleNameTextBox);
			this.TitleGroupBox.Location = new System.Drawing.Point(14, 55);
			this.TitleGroupBox.Name = "TitleGroupBox";
			this.TitleGroupBox.Size = new System.Drawing.Size(323, 49);
			this.TitleGroupBox.TabIndex = 6;
			this.TitleGroupBox.TabStop = false;
			// 
			// TitleNameTextBox
			// 
			this.TitleNameTextBox.Location = new System.Drawing.Point(18, 19);
			this.TitleNameTextBox.MaxLength = 32;
			this.TitleNameTextBox.Name = "TitleNameTextBox";
			this.TitleNameTextBox.Size = new System.Drawing.Size(283, 19);
			this.TitleNameTextBox.TabIndex = 0;
			this.TitleNameTextBox.TextChanged += new System.EventHandler(this.TitleNameTextBox_TextChanged);
			// 
			// TitleChangeDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(346, 139);
			this.Controls.Add(this.TitleGroupBox);
			this.Controls.Add(this.LabelMessage);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TitleChangeDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.TitleChangeDlg_Load);
			this.TitleGroupBox.ResumeLayout(false);
			this.TitleGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label LabelMessage;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.GroupBox TitleGroupBox;
		private System.Windows.Forms.TextBox TitleNameTextBox;
	}
}
