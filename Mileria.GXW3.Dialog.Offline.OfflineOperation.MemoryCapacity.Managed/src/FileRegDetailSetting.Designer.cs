namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    partial class FileRegDetailSetting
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Default = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.radBtn_RangeAll = new System.Windows.Forms.RadioButton();
            this.radBtn_RangeSelect = new System.Windows.Forms.RadioButton();
            this.label_ZRDevice = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.textBox_DevStratNo = new System.Windows.Forms.TextBox();
            this.textBox_DevEndNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button_Default
            // 
            this.button_Default.Location = new System.Drawing.Point(13, 75);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(92, 27);
            this.button_Default.TabIndex = 7;
            this.button_Default.UseVisualStyleBackColor = true;
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(272, 75);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 27);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(159, 76);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(92, 26);
            this.button_OK.TabIndex = 8;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // radBtn_RangeAll
            // 
            this.radBtn_RangeAll.AutoSize = true;
            this.radBtn_RangeAll.Location = new System.Drawing.Point(13, 12);
            this.radBtn_RangeAll.Name = "radBtn_RangeAll";
            this.radBtn_RangeAll.Size = new System.Drawing.Size(88, 16);
            this.radBtn_RangeAll.TabIndex = 1;
            this.radBtn_RangeAll.TabStop = false;
            this.radBtn_RangeAll.Text = "radioButton1";
            this.radBtn_RangeAll.UseVisualStyleBackColor = true;
            this.radBtn_RangeAll.CheckedChanged += new System.EventHandler(this.radBtn_RangeAll_Checked);
            // 
            // radBtn_RangeSelect
            // 
            this.radBtn_RangeSelect.AutoSize = true;
            this.radBtn_RangeSelect.Checked = true;
            this.radBtn_RangeSelect.Location = new System.Drawing.Point(13, 34);
            this.radBtn_RangeSelect.Name = "radBtn_RangeSelect";
            this.radBtn_RangeSelect.Size = new System.Drawing.Size(88, 16);
            this.radBtn_RangeSelect.TabIndex = 2;
            this.radBtn_RangeSelect.TabStop = true;
            this.radBtn_RangeSelect.Text = "radioButton2";
            this.radBtn_RangeSelect.UseVisualStyleBackColor = true;
            this.radBtn_RangeSelect.CheckedChanged += new System.EventHandler(this.radBtn_RangeSelect_Checked);
            // 
            // label_ZRDevice
            // 
            this.label_ZRDevice.AutoSize = true;
            this.label_ZRDevice.Location = new System.Drawing.Point(145, 36);
            this.label_ZRDevice.Name = "label_ZRDevice";
            this.label_ZRDevice.Size = new System.Drawing.Size(23, 12);
            this.label_ZRDevice.TabIndex = 3;
            this.label_ZRDevice.Text = "WW";
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(258, 36);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(14, 12);
            this.label_Range.TabIndex = 5;
            this.label_Range.Text = "W";
            this.label_Range.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_DevStratNo
            // 
            this.textBox_DevStratNo.Location = new System.Drawing.Point(165, 31);
            this.textBox_DevStratNo.Name = "textBox_DevStratNo";
            this.textBox_DevStratNo.Size = new System.Drawing.Size(89, 19);
            this.textBox_DevStratNo.TabIndex = 4;
            this.textBox_DevStratNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DevStratNo_KeyPress);
            // 
            // textBox_DevEndNo
            // 
            this.textBox_DevEndNo.Location = new System.Drawing.Point(270, 31);
            this.textBox_DevEndNo.Name = "textBox_DevEndNo";
            this.textBox_DevEndNo.Size = new System.Drawing.Size(89, 19);
            this.textBox_DevEndNo.TabIndex = 6;
            this.textBox_DevEndNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DevEndNo_KeyPress);
            // 
            // FileRegDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(368, 112);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.label_ZRDevice);
            this.Controls.Add(this.textBox_DevStratNo);
            this.Controls.Add(this.textBox_DevEndNo);
            this.Controls.Add(this.radBtn_RangeSelect);
            this.Controls.Add(this.radBtn_RangeAll);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Default);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileRegDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileRegDetailSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.RadioButton radBtn_RangeSelect;
        private System.Windows.Forms.RadioButton radBtn_RangeAll;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.Label label_ZRDevice;
        private System.Windows.Forms.TextBox textBox_DevStratNo;
        private System.Windows.Forms.TextBox textBox_DevEndNo;
        /// <summary>
        /// ファイルレジスタトレース範囲
        /// </summary>
        private enum FileRegistorRangeSelect
        {
            Range_All = 0x00000000,         // 全域
            Range_Select = 0x00000001,      // 範囲指定
        }

        private enum FileregistorType
        {
            None = 0,                  // 初期
            Prog = 1,
            Common = 2,
        }
    }
}
