namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    partial class AutoDeviceSettingForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDeviceRangeTitle = new System.Windows.Forms.Label();
            this.textBoxStartDeviceName = new System.Windows.Forms.TextBox();
            this.labelStartDeviceName = new System.Windows.Forms.Label();
            this.labelDeviceRangeValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(235, 54);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOK.Location = new System.Drawing.Point(154, 54);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDeviceRangeTitle
            // 
            this.labelDeviceRangeTitle.AutoSize = true;
            this.labelDeviceRangeTitle.Location = new System.Drawing.Point(5, 38);
            this.labelDeviceRangeTitle.Name = "labelDeviceRangeTitle";
            this.labelDeviceRangeTitle.Size = new System.Drawing.Size(114, 12);
            this.labelDeviceRangeTitle.TabIndex = 3;
            this.labelDeviceRangeTitle.Text = "Layout Device Range";
            // 
            // textBoxStartDeviceName
            // 
            this.textBoxStartDeviceName.Location = new System.Drawing.Point(187, 6);
            this.textBoxStartDeviceName.Name = "textBoxStartDeviceName";
            this.textBoxStartDeviceName.Size = new System.Drawing.Size(122, 24);
            this.textBoxStartDeviceName.TabIndex = 2;
            this.textBoxStartDeviceName.TextChanged += new System.EventHandler(this.textBoxStartDeviceName_TextChanged);
            // 
            // labelStartDeviceName
            // 
            this.labelStartDeviceName.Location = new System.Drawing.Point(5, 6);
            this.labelStartDeviceName.Name = "labelStartDeviceName";
            this.labelStartDeviceName.Size = new System.Drawing.Size(140, 24);
            this.labelStartDeviceName.TabIndex = 1;
            this.labelStartDeviceName.Text = "Top Device Name(&D)";
            // 
            // labelDeviceRangeValue
            // 
            this.labelDeviceRangeValue.Location = new System.Drawing.Point(187, 38);
            this.labelDeviceRangeValue.Name = "labelDeviceRangeValue";
            this.labelDeviceRangeValue.Size = new System.Drawing.Size(122, 12);
            this.labelDeviceRangeValue.TabIndex = 4;
            this.labelDeviceRangeValue.Text = "RD10000 - RD10000";
            // 
            // AutoDeviceSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 87);
            this.Controls.Add(this.labelDeviceRangeValue);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDeviceRangeTitle);
            this.Controls.Add(this.textBoxStartDeviceName);
            this.Controls.Add(this.labelStartDeviceName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoDeviceSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Auto Assignment";
            this.Load += new System.EventHandler(this.AutoDeviceSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDeviceRangeTitle;
        private System.Windows.Forms.TextBox textBoxStartDeviceName;
        private System.Windows.Forms.Label labelStartDeviceName;
        private System.Windows.Forms.Label labelDeviceRangeValue;
    }
}
