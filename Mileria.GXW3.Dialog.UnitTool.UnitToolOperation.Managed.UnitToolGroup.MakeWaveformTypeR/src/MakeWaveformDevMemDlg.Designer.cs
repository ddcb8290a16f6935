namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
	partial class MakeWaveformDevMemDlg
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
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
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelGuidance = new System.Windows.Forms.Label();
			this.labelDevMemName = new System.Windows.Forms.Label();
			this.labelHeadDevice = new System.Windows.Forms.Label();
			this.comboDevMemName = new System.Windows.Forms.ComboBox();
			this.textHeadDevice = new System.Windows.Forms.TextBox();
			this.labelZR = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelWriteDevice = new System.Windows.Forms.Label();
			this.labelWriteDeviceRange = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelGuidance
			// 
			this.labelGuidance.AutoSize = true;
			this.labelGuidance.Location = new System.Drawing.Point(14, 14);
			this.labelGuidance.Name = "labelGuidance";
			this.labelGuidance.Size = new System.Drawing.Size(0, 12);
			this.labelGuidance.TabIndex = 0;
			// 
			// labelDevMemName
			// 
			this.labelDevMemName.AutoSize = true;
			this.labelDevMemName.Location = new System.Drawing.Point(28, 40);
			this.labelDevMemName.Name = "labelDevMemName";
			this.labelDevMemName.Size = new System.Drawing.Size(0, 12);
			this.labelDevMemName.TabIndex = 1;
			// 
			// labelHeadDevice
			// 
			this.labelHeadDevice.AutoSize = true;
			this.labelHeadDevice.Location = new System.Drawing.Point(28, 66);
			this.labelHeadDevice.Name = "labelHeadDevice";
			this.labelHeadDevice.Size = new System.Drawing.Size(0, 12);
			this.labelHeadDevice.TabIndex = 3;
			// 
			// comboDevMemName
			// 
			this.comboDevMemName.FormattingEnabled = true;
			this.comboDevMemName.Location = new System.Drawing.Point(175, 37);
			this.comboDevMemName.Name = "comboDevMemName";
			this.comboDevMemName.Size = new System.Drawing.Size(147, 20);
			this.comboDevMemName.TabIndex = 2;
			// 
			// textHeadDevice
			// 
			this.textHeadDevice.Location = new System.Drawing.Point(209, 63);
			this.textHeadDevice.Name = "textHeadDevice";
			this.textHeadDevice.Size = new System.Drawing.Size(113, 19);
			this.textHeadDevice.TabIndex = 4;
			this.textHeadDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelZR
			// 
			this.labelZR.AutoSize = true;
			this.labelZR.Location = new System.Drawing.Point(176, 66);
			this.labelZR.Name = "labelZR";
			this.labelZR.Size = new System.Drawing.Size(0, 12);
			this.labelZR.TabIndex = 5;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(101, 123);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(193, 123);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelWriteDevice
			// 
			this.labelWriteDevice.AutoSize = true;
			this.labelWriteDevice.Location = new System.Drawing.Point(28, 90);
			this.labelWriteDevice.Name = "labelWriteDevice";
			this.labelWriteDevice.Size = new System.Drawing.Size(0, 12);
			this.labelWriteDevice.TabIndex = 5;
			// 
			// labelWriteDeviceRange
			// 
			this.labelWriteDeviceRange.Location = new System.Drawing.Point(178, 90);
			this.labelWriteDeviceRange.Name = "labelWriteDeviceRange";
			this.labelWriteDeviceRange.Size = new System.Drawing.Size(144, 19);
			this.labelWriteDeviceRange.TabIndex = 9;
			this.labelWriteDeviceRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// MakeWaveformDevMemDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(370, 158);
			this.Controls.Add(this.labelWriteDeviceRange);
			this.Controls.Add(this.labelWriteDevice);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelZR);
			this.Controls.Add(this.textHeadDevice);
			this.Controls.Add(this.comboDevMemName);
			this.Controls.Add(this.labelHeadDevice);
			this.Controls.Add(this.labelDevMemName);
			this.Controls.Add(this.labelGuidance);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakeWaveformDevMemDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelGuidance;
		private System.Windows.Forms.Label labelDevMemName;
		private System.Windows.Forms.Label labelHeadDevice;
		private System.Windows.Forms.ComboBox comboDevMemName;
		private System.Windows.Forms.TextBox textHeadDevice;
		private System.Windows.Forms.Label labelZR;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelWriteDevice;
		private System.Windows.Forms.Label labelWriteDeviceRange;
	}
}
