namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	partial class DeviceSettingDialog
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
			this.groupBox_DataStorageAreaSetting = new System.Windows.Forms.GroupBox();
			this.label_AvailableRange = new System.Windows.Forms.Label();
			this.label_WordLength = new System.Windows.Forms.Label();
			this.label_UntilSign = new System.Windows.Forms.Label();
			this.textBox_End = new System.Windows.Forms.TextBox();
			this.textBox_Start = new System.Windows.Forms.TextBox();
			this.label_AvailableDevice = new System.Windows.Forms.Label();
			this.label_DataStorageArea = new System.Windows.Forms.Label();
			this.label_DescriptionWordLength = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.groupBox_DataStorageAreaSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_DataStorageAreaSetting
			// 
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_AvailableRange);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_WordLength);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_UntilSign);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.textBox_End);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.textBox_Start);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_AvailableDevice);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DataStorageArea);
			this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DescriptionWordLength);
			this.groupBox_DataStorageAreaSetting.Location = new System.Drawing.Point(13, 13);
			this.groupBox_DataStorageAreaSetting.Name = "groupBox_DataStorageAreaSetting";
			this.groupBox_DataStorageAreaSetting.Size = new System.Drawing.Size(468, 190);
			this.groupBox_DataStorageAreaSetting.TabIndex = 0;
			this.groupBox_DataStorageAreaSetting.TabStop = false;
			// 
			// label_AvailableRange
			// 
			this.label_AvailableRange.AutoSize = true;
			this.label_AvailableRange.Location = new System.Drawing.Point(22, 164);
			this.label_AvailableRange.Name = "label_AvailableRange";
			this.label_AvailableRange.Size = new System.Drawing.Size(0, 12);
			this.label_AvailableRange.TabIndex = 6;
			// 
			// label_WordLength
			// 
			this.label_WordLength.AutoSize = true;
			this.label_WordLength.Location = new System.Drawing.Point(327, 51);
			this.label_WordLength.Name = "label_WordLength";
			this.label_WordLength.Size = new System.Drawing.Size(0, 12);
			this.label_WordLength.TabIndex = 5;
			// 
			// label_UntilSign
			// 
			this.label_UntilSign.AutoSize = true;
			this.label_UntilSign.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_UntilSign.Location = new System.Drawing.Point(259, 70);
			this.label_UntilSign.Name = "label_UntilSign";
			this.label_UntilSign.Size = new System.Drawing.Size(0, 11);
			this.label_UntilSign.TabIndex = 4;
			// 
			// textBox_End
			// 
			this.textBox_End.ContextMenuStrip = this.contextMenuStrip1;
			this.textBox_End.Location = new System.Drawing.Point(207, 87);
			this.textBox_End.MaxLength = 10;
			this.textBox_End.Name = "textBox_End";
			this.textBox_End.ReadOnly = true;
			this.textBox_End.Size = new System.Drawing.Size(108, 19);
			this.textBox_End.TabStop = false;
			// 
			// textBox_Start
			// 
			this.textBox_Start.ContextMenuStrip = this.contextMenuStrip1;
			this.textBox_Start.Location = new System.Drawing.Point(207, 46);
			this.textBox_Start.MaxLength = 10;
			this.textBox_Start.Name = "textBox_Start";
			this.textBox_Start.Size = new System.Drawing.Size(108, 19);
			this.textBox_Start.TabIndex = 1;
			this.textBox_Start.TextChanged += new System.EventHandler(this.textBox_Start_TextChanged);
			this.textBox_Start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// label_AvailableDevice
			// 
			this.label_AvailableDevice.AutoSize = true;
			this.label_AvailableDevice.Location = new System.Drawing.Point(22, 148);
			this.label_AvailableDevice.Name = "label_AvailableDevice";
			this.label_AvailableDevice.Size = new System.Drawing.Size(0, 12);
			this.label_AvailableDevice.TabIndex = 1;
			// 
			// label_DataStorageArea
			// 
			this.label_DataStorageArea.AutoSize = true;
			this.label_DataStorageArea.Location = new System.Drawing.Point(20, 49);
			this.label_DataStorageArea.Name = "label_DataStorageArea";
			this.label_DataStorageArea.Size = new System.Drawing.Size(0, 12);
			this.label_DataStorageArea.TabIndex = 0;
			// 
			// label_DescriptionWordLength
			// 
			this.label_DescriptionWordLength.AutoSize = false;
			this.label_DescriptionWordLength.Location = new System.Drawing.Point(22, 118);
			this.label_DescriptionWordLength.Name = "label_DescriptionWordLength";
			this.label_DescriptionWordLength.Size = new System.Drawing.Size(430, 30);
			this.label_DescriptionWordLength.TabIndex = 1;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(335, 209);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 26);
			this.button_OK.TabIndex = 2;
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(416, 209);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 26);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// DeviceSettingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(503, 242);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox_DataStorageAreaSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "DeviceSettingDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBox_DataStorageAreaSetting.ResumeLayout(false);
			this.groupBox_DataStorageAreaSetting.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox_DataStorageAreaSetting;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label label_WordLength;
		private System.Windows.Forms.Label label_UntilSign;
		private System.Windows.Forms.TextBox textBox_Start;
		private System.Windows.Forms.Label label_AvailableDevice;
		private System.Windows.Forms.Label label_DataStorageArea;
		private System.Windows.Forms.TextBox textBox_End;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label_AvailableRange;
		private System.Windows.Forms.Label label_DescriptionWordLength;
	}
}
