namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    partial class FormViewControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.maxTagFBButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.applicationSettingButton = new System.Windows.Forms.Button();
            this.filterTextBox = new WaterMarkTextBox();
            this.SuspendLayout();
            // 
            // maxTagFBButton
            // 
            this.maxTagFBButton.Location = new System.Drawing.Point(240, 3);
            this.maxTagFBButton.Name = "maxTagFBButton";
            this.maxTagFBButton.Size = new System.Drawing.Size(170, 25);
            this.maxTagFBButton.TabIndex = 3;
            this.maxTagFBButton.UseVisualStyleBackColor = true;
            this.maxTagFBButton.Click += new System.EventHandler(this.maxTagFBButton_Click);
            this.maxTagFBButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maxTagFBButton_KeyDown);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(420, 3);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(100, 25);
            this.checkButton.TabIndex = 4;
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
            this.checkButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkButton_KeyDown);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(537, 233);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(100, 25);
            this.applyButton.TabIndex = 6;
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            this.applyButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.applyButton_KeyDown);
            // 
            // applicationSettingButton
            // 
            this.applicationSettingButton.Location = new System.Drawing.Point(530, 3);
            this.applicationSettingButton.Name = "applicationSettingButton";
            this.applicationSettingButton.Size = new System.Drawing.Size(150, 25);
            this.applicationSettingButton.TabIndex = 5;
            this.applicationSettingButton.UseVisualStyleBackColor = true;
            this.applicationSettingButton.Click += new System.EventHandler(this.applicationSettingButton_Click);
            this.applicationSettingButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.applicationSettingButton_KeyDown);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.filterTextBox.ForeColor = System.Drawing.Color.Gray;
            this.filterTextBox.HelpColor = System.Drawing.Color.Gray;
            this.filterTextBox.HelpText = null;
            this.filterTextBox.InputColor = System.Drawing.SystemColors.WindowText;
            this.filterTextBox.InputText = null;
            this.filterTextBox.Location = new System.Drawing.Point(1, 5);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Size = new System.Drawing.Size(230, 20);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextBox_KeyDown);
            this.filterTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.filterTextBox_PreviewKeyDown);
            // 
            // FormViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.applicationSettingButton);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.checkButton);
            this.Controls.Add(this.maxTagFBButton);
            this.Name = "FormViewControl";
            this.Size = new System.Drawing.Size(640, 256);
            this.Resize += new System.EventHandler(this.FormViewControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button maxTagFBButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button applyButton;
        private WaterMarkTextBox filterTextBox;
        private System.Windows.Forms.Button applicationSettingButton;
    }
}
