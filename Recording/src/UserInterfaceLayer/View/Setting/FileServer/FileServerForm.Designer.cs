using Recording.UserInterfaceLayer.Common;

namespace Recording.UserInterfaceLayer.View.Setting.FileServer
{
	partial class FileServerForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pathLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.fileSaveTestButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.fileServerGroupLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
			this.userNameTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
			this.passwordTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
			this.pathTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
			this.SuspendLayout();
			// 
			// pathLabel
			//
			this.pathLabel.Location = new System.Drawing.Point(32, 38);
			this.pathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.pathLabel.Name = "pathLabel";
			this.pathLabel.Size = new System.Drawing.Size(180, 17);
			this.pathLabel.TabIndex = 1;
			this.pathLabel.Text = "xxx";
			this.pathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(32, 96);
			this.passwordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(180, 17);
			this.passwordLabel.TabIndex = 5;
			this.passwordLabel.Text = "xxx";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userNameLabel
			// 
			this.userNameLabel.Location = new System.Drawing.Point(32, 67);
			this.userNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.userNameLabel.Name = "userNameLabel";
			this.userNameLabel.Size = new System.Drawing.Size(180, 17);
			this.userNameLabel.TabIndex = 3;
			this.userNameLabel.Text = "xxx";
			this.userNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileSaveTestButton
			// 
			this.fileSaveTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.fileSaveTestButton.Location = new System.Drawing.Point(19, 133);
			this.fileSaveTestButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileSaveTestButton.Name = "fileSaveTestButton";
			this.fileSaveTestButton.Size = new System.Drawing.Size(150, 23);
			this.fileSaveTestButton.TabIndex = 7;
			this.fileSaveTestButton.Text = "xxx";
			this.fileSaveTestButton.UseVisualStyleBackColor = true;
			this.fileSaveTestButton.Click += new System.EventHandler(this.FileSaveTestButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(591, 133);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "xxx";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(485, 133);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 23);
			this.okButton.TabIndex = 8;
			this.okButton.Text = "xxx";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// fileServerGroupLabel
			// 
			this.fileServerGroupLabel.Location = new System.Drawing.Point(12, 9);
			this.fileServerGroupLabel.Margin = new System.Windows.Forms.Padding(4);
			this.fileServerGroupLabel.Name = "fileServerGroupLabel";
			this.fileServerGroupLabel.Size = new System.Drawing.Size(679, 16);
			this.fileServerGroupLabel.TabIndex = 0;
			this.fileServerGroupLabel.TabStop = false;
			this.fileServerGroupLabel.Text = "xxx";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.Location = new System.Drawing.Point(222, 65);
			this.userNameTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new System.Drawing.Size(305, 19);
			this.userNameTextBox.TabIndex = 4;
			this.userNameTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.UserNameTextBox_TextChanging);
			this.userNameTextBox.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.UserNameTextBox_TextValidating);
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(222, 94);
			this.passwordTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '●';
			this.passwordTextBox.Size = new System.Drawing.Size(305, 19);
			this.passwordTextBox.TabIndex = 6;
			this.passwordTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.PasswordTextBox_TextChanging);
			this.passwordTextBox.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.PasswordTextBox_TextValidating);
			// 
			// pathTextBox
			// 
			this.pathTextBox.Location = new System.Drawing.Point(222, 36);
			this.pathTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.Size = new System.Drawing.Size(400, 19);
			this.pathTextBox.TabIndex = 2;
			this.pathTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.PathTextBox_TextChanging);
			this.pathTextBox.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.PathTextBox_TextValidating);
			// 
			// FileServerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(703, 168);
			this.Controls.Add(this.fileServerGroupLabel);
			this.Controls.Add(this.userNameLabel);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.pathLabel);
			this.Controls.Add(this.pathTextBox);
			this.Controls.Add(this.fileSaveTestButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileServerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "xxx";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileServerForm_FormClosing);
			this.Load += new System.EventHandler(this.FileServerForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private HorizontalSeparatorLabel fileServerGroupLabel;
		private System.Windows.Forms.Label pathLabel;
		private CustomTextBox pathTextBox;
		private System.Windows.Forms.Label userNameLabel;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Button fileSaveTestButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private CustomTextBox passwordTextBox;
		private CustomTextBox userNameTextBox;
	}
}
