namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class ClearDlgM2G
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースすべてをクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.DeviceLabelGroupBox = new System.Windows.Forms.GroupBox();
            this.LatchCheckBox = new System.Windows.Forms.CheckBox();
            this.DeviceClearCheckBox = new System.Windows.Forms.CheckBox();
            this.AllLatchcheckBox = new System.Windows.Forms.CheckBox();
            this.NotLatch2checkBox = new System.Windows.Forms.CheckBox();
            this.TagetFileComboBox = new System.Windows.Forms.ComboBox();
            this.FileTagetRadioButton = new System.Windows.Forms.RadioButton();
            this.AllFileRadioButton = new System.Windows.Forms.RadioButton();
            this.FileRegClearCheckBox = new System.Windows.Forms.CheckBox();
            this.FileRegisterGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Choise = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.DeviceLabelGroupBox.SuspendLayout();
            this.FileRegisterGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(316, 346);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 26);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(415, 346);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 26);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // LabelMessage
            // 
            this.LabelMessage.Location = new System.Drawing.Point(16, 11);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(440, 36);
            this.LabelMessage.TabIndex = 2;
            this.LabelMessage.Text = "label1";
            // 
            // DeviceLabelGroupBox
            // 
            this.DeviceLabelGroupBox.Controls.Add(this.LatchCheckBox);
            this.DeviceLabelGroupBox.Controls.Add(this.DeviceClearCheckBox);
            this.DeviceLabelGroupBox.Location = new System.Drawing.Point(14, 111);
            this.DeviceLabelGroupBox.Name = "DeviceLabelGroupBox";
            this.DeviceLabelGroupBox.Size = new System.Drawing.Size(469, 61);
            this.DeviceLabelGroupBox.TabIndex = 4;
            this.DeviceLabelGroupBox.TabStop = false;
            // 
            // LatchCheckBox
            // 
            this.LatchCheckBox.AutoSize = true;
            this.LatchCheckBox.Enabled = false;
            this.LatchCheckBox.Location = new System.Drawing.Point(46, 37);
            this.LatchCheckBox.Name = "LatchCheckBox";
            this.LatchCheckBox.Size = new System.Drawing.Size(15, 14);
            this.LatchCheckBox.TabIndex = 1;
            this.LatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // DeviceClearCheckBox
            // 
            this.DeviceClearCheckBox.AutoSize = true;
            this.DeviceClearCheckBox.Location = new System.Drawing.Point(17, 16);
            this.DeviceClearCheckBox.Name = "DeviceClearCheckBox";
            this.DeviceClearCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DeviceClearCheckBox.TabIndex = 0;
            this.DeviceClearCheckBox.UseVisualStyleBackColor = true;
            this.DeviceClearCheckBox.CheckedChanged += new System.EventHandler(this.DeviceClearCheckBox_CheckedChanged);
            // 
            // AllLatchcheckBox
            // 
            this.AllLatchcheckBox.AutoSize = true;
            this.AllLatchcheckBox.Location = new System.Drawing.Point(30, 315);
            this.AllLatchcheckBox.Name = "AllLatchcheckBox";
            this.AllLatchcheckBox.Size = new System.Drawing.Size(80, 16);
            this.AllLatchcheckBox.TabIndex = 6;
            this.AllLatchcheckBox.Text = "checkBox2";
            this.AllLatchcheckBox.UseVisualStyleBackColor = true;
            // 
            // NotLatch2checkBox
            // 
            this.NotLatch2checkBox.AutoSize = true;
            this.NotLatch2checkBox.Location = new System.Drawing.Point(16, 96);
            this.NotLatch2checkBox.Name = "NotLatch2checkBox";
            this.NotLatch2checkBox.Size = new System.Drawing.Size(80, 16);
            this.NotLatch2checkBox.TabIndex = 4;
            this.NotLatch2checkBox.Text = "checkBox1";
            this.NotLatch2checkBox.UseVisualStyleBackColor = true;
            // 
            // TagetFileComboBox
            // 
            this.TagetFileComboBox.Enabled = false;
            this.TagetFileComboBox.FormattingEnabled = true;
            this.TagetFileComboBox.Location = new System.Drawing.Point(177, 60);
            this.TagetFileComboBox.Name = "TagetFileComboBox";
            this.TagetFileComboBox.Size = new System.Drawing.Size(265, 20);
            this.TagetFileComboBox.TabIndex = 3;
            // 
            // FileTagetRadioButton
            // 
            this.FileTagetRadioButton.AutoSize = true;
            this.FileTagetRadioButton.Enabled = false;
            this.FileTagetRadioButton.Location = new System.Drawing.Point(46, 63);
            this.FileTagetRadioButton.Name = "FileTagetRadioButton";
            this.FileTagetRadioButton.Size = new System.Drawing.Size(14, 13);
            this.FileTagetRadioButton.TabIndex = 2;
            this.FileTagetRadioButton.UseVisualStyleBackColor = true;
            this.FileTagetRadioButton.CheckedChanged += new System.EventHandler(this.FileTagetRadioButton_CheckedChanged);
            // 
            // AllFileRadioButton
            // 
            this.AllFileRadioButton.AutoSize = true;
            this.AllFileRadioButton.Checked = true;
            this.AllFileRadioButton.Enabled = false;
            this.AllFileRadioButton.Location = new System.Drawing.Point(46, 41);
            this.AllFileRadioButton.Name = "AllFileRadioButton";
            this.AllFileRadioButton.Size = new System.Drawing.Size(14, 13);
            this.AllFileRadioButton.TabIndex = 1;
            this.AllFileRadioButton.TabStop = true;
            this.AllFileRadioButton.UseVisualStyleBackColor = true;
            this.AllFileRadioButton.CheckedChanged += new System.EventHandler(this.AllFileRadioButton_CheckedChanged);
            // 
            // FileRegClearCheckBox
            // 
            this.FileRegClearCheckBox.AutoSize = true;
            this.FileRegClearCheckBox.Location = new System.Drawing.Point(16, 21);
            this.FileRegClearCheckBox.Name = "FileRegClearCheckBox";
            this.FileRegClearCheckBox.Size = new System.Drawing.Size(15, 14);
            this.FileRegClearCheckBox.TabIndex = 0;
            this.FileRegClearCheckBox.UseVisualStyleBackColor = true;
            this.FileRegClearCheckBox.CheckedChanged += new System.EventHandler(this.FileRegClearCheckBox_CheckedChanged);
            // 
            // FileRegisterGroupBox
            // 
            this.FileRegisterGroupBox.Controls.Add(this.FileTagetRadioButton);
            this.FileRegisterGroupBox.Controls.Add(this.TagetFileComboBox);
            this.FileRegisterGroupBox.Controls.Add(this.FileRegClearCheckBox);
            this.FileRegisterGroupBox.Controls.Add(this.NotLatch2checkBox);
            this.FileRegisterGroupBox.Controls.Add(this.AllFileRadioButton);
            this.FileRegisterGroupBox.Location = new System.Drawing.Point(14, 180);
            this.FileRegisterGroupBox.Name = "FileRegisterGroupBox";
            this.FileRegisterGroupBox.Size = new System.Drawing.Size(469, 127);
            this.FileRegisterGroupBox.TabIndex = 5;
            this.FileRegisterGroupBox.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Choise);
            this.groupBox1.Controls.Add(this.radioButton_All);
            this.groupBox1.Location = new System.Drawing.Point(7, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 299);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_Choise
            // 
            this.radioButton_Choise.AutoSize = true;
            this.radioButton_Choise.Location = new System.Drawing.Point(15, 38);
            this.radioButton_Choise.Name = "radioButton_Choise";
            this.radioButton_Choise.Size = new System.Drawing.Size(88, 16);
            this.radioButton_Choise.TabIndex = 1;
            this.radioButton_Choise.TabStop = true;
            this.radioButton_Choise.Text = "radioButton2";
            this.radioButton_Choise.UseVisualStyleBackColor = true;
            this.radioButton_Choise.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(15, 16);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(88, 16);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "radioButton1";
            this.radioButton_All.UseVisualStyleBackColor = true;
            this.radioButton_All.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // ClearDlgM2G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 380);
            this.Controls.Add(this.FileRegisterGroupBox);
            this.Controls.Add(this.AllLatchcheckBox);
            this.Controls.Add(this.DeviceLabelGroupBox);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearDlgM2G";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ClearDlg_Load);
            this.DeviceLabelGroupBox.ResumeLayout(false);
            this.DeviceLabelGroupBox.PerformLayout();
            this.FileRegisterGroupBox.ResumeLayout(false);
            this.FileRegisterGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.GroupBox DeviceLabelGroupBox;
        private System.Windows.Forms.ComboBox TagetFileComboBox;
        private System.Windows.Forms.RadioButton FileTagetRadioButton;
        private System.Windows.Forms.RadioButton AllFileRadioButton;
        private System.Windows.Forms.CheckBox FileRegClearCheckBox;
        private System.Windows.Forms.CheckBox LatchCheckBox;
        private System.Windows.Forms.CheckBox DeviceClearCheckBox;
        private System.Windows.Forms.CheckBox AllLatchcheckBox;
        private System.Windows.Forms.CheckBox NotLatch2checkBox;
        private System.Windows.Forms.GroupBox FileRegisterGroupBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_Choise;
        private System.Windows.Forms.RadioButton radioButton_All;
    }
}
