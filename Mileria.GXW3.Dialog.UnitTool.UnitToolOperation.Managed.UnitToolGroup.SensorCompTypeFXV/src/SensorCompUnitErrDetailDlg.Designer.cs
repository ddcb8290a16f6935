namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
	partial class SensorCompUnitErrDetailDlg
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_alarmInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_alarmSolutionTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_alarmSolutionLabel = new System.Windows.Forms.Label();
            this.m_alarmDescriptionLabel = new System.Windows.Forms.Label();
            this.m_alarmCodeLabel = new System.Windows.Forms.Label();
            this.m_errorSolutionTextBox = new System.Windows.Forms.TextBox();
            this.m_errorDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.m_errorSolutionLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.m_errorCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errorInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_errorDescriptionLabel = new System.Windows.Forms.Label();
            this.m_errorCodeLabel = new System.Windows.Forms.Label();
            this.m_alarmInfoGroup.SuspendLayout();
            this.m_errorInfoGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_alarmInfoGroup
            // 
            this.m_alarmInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmSolutionTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmDescriptionTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmCodeTextBox);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmSolutionLabel);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmDescriptionLabel);
            this.m_alarmInfoGroup.Controls.Add(this.m_alarmCodeLabel);
            this.m_alarmInfoGroup.Location = new System.Drawing.Point(11, 262);
            this.m_alarmInfoGroup.Name = "m_alarmInfoGroup";
            this.m_alarmInfoGroup.Size = new System.Drawing.Size(625, 245);
            this.m_alarmInfoGroup.TabIndex = 1;
            this.m_alarmInfoGroup.TabStop = false;
            this.m_alarmInfoGroup.Text = "アラーム";
            // 
            // m_alarmSolutionTextBox
            // 
            this.m_alarmSolutionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmSolutionTextBox.Location = new System.Drawing.Point(80, 141);
            this.m_alarmSolutionTextBox.Multiline = true;
            this.m_alarmSolutionTextBox.Name = "m_alarmSolutionTextBox";
            this.m_alarmSolutionTextBox.ReadOnly = true;
            this.m_alarmSolutionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_alarmSolutionTextBox.Size = new System.Drawing.Size(537, 91);
            this.m_alarmSolutionTextBox.TabIndex = 5;
            // 
            // m_alarmDescriptionTextBox
            // 
            this.m_alarmDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmDescriptionTextBox.Location = new System.Drawing.Point(80, 43);
            this.m_alarmDescriptionTextBox.Multiline = true;
            this.m_alarmDescriptionTextBox.Name = "m_alarmDescriptionTextBox";
            this.m_alarmDescriptionTextBox.ReadOnly = true;
            this.m_alarmDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_alarmDescriptionTextBox.Size = new System.Drawing.Size(537, 91);
            this.m_alarmDescriptionTextBox.TabIndex = 3;
            // 
            // m_alarmCodeTextBox
            // 
            this.m_alarmCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_alarmCodeTextBox.Location = new System.Drawing.Point(80, 18);
            this.m_alarmCodeTextBox.Name = "m_alarmCodeTextBox";
            this.m_alarmCodeTextBox.ReadOnly = true;
            this.m_alarmCodeTextBox.Size = new System.Drawing.Size(537, 19);
            this.m_alarmCodeTextBox.TabIndex = 1;
            // 
            // m_alarmSolutionLabel
            // 
            this.m_alarmSolutionLabel.AutoSize = true;
            this.m_alarmSolutionLabel.Location = new System.Drawing.Point(6, 144);
            this.m_alarmSolutionLabel.Name = "m_alarmSolutionLabel";
            this.m_alarmSolutionLabel.Size = new System.Drawing.Size(29, 12);
            this.m_alarmSolutionLabel.TabIndex = 4;
            this.m_alarmSolutionLabel.Text = "処置";
            // 
            // m_alarmDescriptionLabel
            // 
            this.m_alarmDescriptionLabel.AutoSize = true;
            this.m_alarmDescriptionLabel.Location = new System.Drawing.Point(6, 46);
            this.m_alarmDescriptionLabel.Name = "m_alarmDescriptionLabel";
            this.m_alarmDescriptionLabel.Size = new System.Drawing.Size(29, 12);
            this.m_alarmDescriptionLabel.TabIndex = 2;
            this.m_alarmDescriptionLabel.Text = "内容";
            // 
            // m_alarmCodeLabel
            // 
            this.m_alarmCodeLabel.AutoSize = true;
            this.m_alarmCodeLabel.Location = new System.Drawing.Point(8, 21);
            this.m_alarmCodeLabel.Name = "m_alarmCodeLabel";
            this.m_alarmCodeLabel.Size = new System.Drawing.Size(32, 12);
            this.m_alarmCodeLabel.TabIndex = 0;
            this.m_alarmCodeLabel.Text = "コード";
            // 
            // m_errorSolutionTextBox
            // 
            this.m_errorSolutionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorSolutionTextBox.Location = new System.Drawing.Point(79, 141);
            this.m_errorSolutionTextBox.Multiline = true;
            this.m_errorSolutionTextBox.Name = "m_errorSolutionTextBox";
            this.m_errorSolutionTextBox.ReadOnly = true;
            this.m_errorSolutionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_errorSolutionTextBox.Size = new System.Drawing.Size(538, 91);
            this.m_errorSolutionTextBox.TabIndex = 5;
            // 
            // m_errorDescriptionTextBox
            // 
            this.m_errorDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorDescriptionTextBox.Location = new System.Drawing.Point(79, 43);
            this.m_errorDescriptionTextBox.Multiline = true;
            this.m_errorDescriptionTextBox.Name = "m_errorDescriptionTextBox";
            this.m_errorDescriptionTextBox.ReadOnly = true;
            this.m_errorDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_errorDescriptionTextBox.Size = new System.Drawing.Size(538, 91);
            this.m_errorDescriptionTextBox.TabIndex = 3;
            // 
            // m_errorSolutionLabel
            // 
            this.m_errorSolutionLabel.AutoSize = true;
            this.m_errorSolutionLabel.Location = new System.Drawing.Point(6, 144);
            this.m_errorSolutionLabel.Name = "m_errorSolutionLabel";
            this.m_errorSolutionLabel.Size = new System.Drawing.Size(29, 12);
            this.m_errorSolutionLabel.TabIndex = 4;
            this.m_errorSolutionLabel.Text = "処置";
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(543, 517);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(93, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // m_errorCodeTextBox
            // 
            this.m_errorCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorCodeTextBox.Location = new System.Drawing.Point(79, 18);
            this.m_errorCodeTextBox.Name = "m_errorCodeTextBox";
            this.m_errorCodeTextBox.ReadOnly = true;
            this.m_errorCodeTextBox.Size = new System.Drawing.Size(538, 19);
            this.m_errorCodeTextBox.TabIndex = 1;
            // 
            // m_errorInfoGroup
            // 
            this.m_errorInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorInfoGroup.Controls.Add(this.m_errorSolutionTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorDescriptionTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorCodeTextBox);
            this.m_errorInfoGroup.Controls.Add(this.m_errorSolutionLabel);
            this.m_errorInfoGroup.Controls.Add(this.m_errorDescriptionLabel);
            this.m_errorInfoGroup.Controls.Add(this.m_errorCodeLabel);
            this.m_errorInfoGroup.Location = new System.Drawing.Point(12, 12);
            this.m_errorInfoGroup.Name = "m_errorInfoGroup";
            this.m_errorInfoGroup.Size = new System.Drawing.Size(625, 245);
            this.m_errorInfoGroup.TabIndex = 0;
            this.m_errorInfoGroup.TabStop = false;
            this.m_errorInfoGroup.Text = "エラー";
            // 
            // m_errorDescriptionLabel
            // 
            this.m_errorDescriptionLabel.AutoSize = true;
            this.m_errorDescriptionLabel.Location = new System.Drawing.Point(6, 46);
            this.m_errorDescriptionLabel.Name = "m_errorDescriptionLabel";
            this.m_errorDescriptionLabel.Size = new System.Drawing.Size(29, 12);
            this.m_errorDescriptionLabel.TabIndex = 2;
            this.m_errorDescriptionLabel.Text = "内容";
            // 
            // m_errorCodeLabel
            // 
            this.m_errorCodeLabel.AutoSize = true;
            this.m_errorCodeLabel.Location = new System.Drawing.Point(6, 21);
            this.m_errorCodeLabel.Name = "m_errorCodeLabel";
            this.m_errorCodeLabel.Size = new System.Drawing.Size(32, 12);
            this.m_errorCodeLabel.TabIndex = 0;
            this.m_errorCodeLabel.Text = "コード";
            // 
            // SensorCompUnitErrDetailDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(649, 548);
            this.Controls.Add(this.m_alarmInfoGroup);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.m_errorInfoGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorCompUnitErrDetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "詳細情報";
            this.m_alarmInfoGroup.ResumeLayout(false);
            this.m_alarmInfoGroup.PerformLayout();
            this.m_errorInfoGroup.ResumeLayout(false);
            this.m_errorInfoGroup.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox m_alarmInfoGroup;
		private System.Windows.Forms.TextBox m_alarmSolutionTextBox;
		private System.Windows.Forms.TextBox m_alarmDescriptionTextBox;
		private System.Windows.Forms.TextBox m_alarmCodeTextBox;
		private System.Windows.Forms.Label m_alarmSolutionLabel;
		private System.Windows.Forms.Label m_alarmDescriptionLabel;
		private System.Windows.Forms.Label m_alarmCodeLabel;
		private System.Windows.Forms.TextBox m_errorSolutionTextBox;
		private System.Windows.Forms.TextBox m_errorDescriptionTextBox;
		private System.Windows.Forms.Label m_errorSolutionLabel;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.TextBox m_errorCodeTextBox;
		private System.Windows.Forms.GroupBox m_errorInfoGroup;
		private System.Windows.Forms.Label m_errorDescriptionLabel;
		private System.Windows.Forms.Label m_errorCodeLabel;
	}
}
