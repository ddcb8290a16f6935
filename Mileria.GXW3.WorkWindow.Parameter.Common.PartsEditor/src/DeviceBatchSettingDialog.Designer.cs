namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class DeviceBatchSettingDialog : PrtclSettingChildDialogShortcutsMenu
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.StartProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hyphen = new System.Windows.Forms.Label();
            this.EndProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.ProtcolNo = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DeviceSymbol2 = new System.Windows.Forms.Label();
            this.DeviceSymbol1 = new System.Windows.Forms.Label();
            this.Receptionresult = new System.Windows.Forms.Label();
            this.SpecifiableDevice2 = new System.Windows.Forms.Label();
            this.SpecifiableDevice1 = new System.Windows.Forms.Label();
            this.SendReceiveData = new System.Windows.Forms.Label();
            this.SendReceiveDevice = new System.Windows.Forms.TextBox();
            this.ReceptionResultDevice = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartProtocolComboBox
            // 
            this.StartProtocolComboBox.FormattingEnabled = true;
            this.StartProtocolComboBox.Location = new System.Drawing.Point(171, 37);
            this.StartProtocolComboBox.Name = "StartProtocolComboBox";
            this.StartProtocolComboBox.Size = new System.Drawing.Size(80, 20);
            this.StartProtocolComboBox.TabIndex = 3;
            this.StartProtocolComboBox.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.StartProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hyphen);
            this.groupBox1.Controls.Add(this.StartProtocolComboBox);
            this.groupBox1.Controls.Add(this.EndProtocolComboBox);
            this.groupBox1.Controls.Add(this.ProtcolNo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 99);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.ContextMenu = new System.Windows.Forms.ContextMenu();
            // 
            // hyphen
            // 
            this.hyphen.AutoSize = true;
            this.hyphen.Location = new System.Drawing.Point(267, 40);
            this.hyphen.Name = "hyphen";
            this.hyphen.Size = new System.Drawing.Size(35, 12);
            this.hyphen.TabIndex = 4;
            this.hyphen.Text = "label1";
            // 
            // EndProtocolComboBox
            // 
            this.EndProtocolComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.EndProtocolComboBox.FormattingEnabled = true;
            this.EndProtocolComboBox.Location = new System.Drawing.Point(317, 37);
            this.EndProtocolComboBox.Name = "EndProtocolComboBox";
            this.EndProtocolComboBox.Size = new System.Drawing.Size(80, 20);
            this.EndProtocolComboBox.TabIndex = 5;
            this.EndProtocolComboBox.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.EndProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // ProtcolNo
            // 
            this.ProtcolNo.AutoSize = true;
            this.ProtcolNo.Location = new System.Drawing.Point(15, 37);
            this.ProtcolNo.Name = "ProtcolNo";
            this.ProtcolNo.Size = new System.Drawing.Size(35, 12);
            this.ProtcolNo.TabIndex = 2;
            this.ProtcolNo.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DeviceSymbol2);
            this.groupBox2.Controls.Add(this.DeviceSymbol1);
            this.groupBox2.Controls.Add(this.Receptionresult);
            this.groupBox2.Controls.Add(this.SpecifiableDevice2);
            this.groupBox2.Controls.Add(this.SpecifiableDevice1);
            this.groupBox2.Controls.Add(this.SendReceiveData);
            this.groupBox2.Controls.Add(this.SendReceiveDevice);
            this.groupBox2.Controls.Add(this.ReceptionResultDevice);
            this.groupBox2.Location = new System.Drawing.Point(12, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 188);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.ContextMenu = new System.Windows.Forms.ContextMenu();
            // 
            // DeviceSymbol2
            // 
            this.DeviceSymbol2.AutoSize = true;
            this.DeviceSymbol2.Location = new System.Drawing.Point(216, 75);
            this.DeviceSymbol2.Name = "DeviceSymbol2";
            this.DeviceSymbol2.Size = new System.Drawing.Size(35, 12);
            this.DeviceSymbol2.TabIndex = 10;
            this.DeviceSymbol2.Text = "label2";
            // 
            // DeviceSymbol1
            // 
            this.DeviceSymbol1.AutoSize = true;
            this.DeviceSymbol1.Location = new System.Drawing.Point(216, 149);
            this.DeviceSymbol1.Name = "DeviceSymbol1";
            this.DeviceSymbol1.Size = new System.Drawing.Size(35, 12);
            this.DeviceSymbol1.TabIndex = 14;
            this.DeviceSymbol1.Text = "label1";
            // 
            // Receptionresult
            // 
            this.Receptionresult.AutoSize = true;
            this.Receptionresult.Location = new System.Drawing.Point(15, 37);
            this.Receptionresult.Name = "Receptionresult";
            this.Receptionresult.Size = new System.Drawing.Size(35, 12);
            this.Receptionresult.TabIndex = 7;
            this.Receptionresult.Text = "label2";
            // 
            // SpecifiableDevice2
            // 
            this.SpecifiableDevice2.AutoSize = true;
            this.SpecifiableDevice2.Location = new System.Drawing.Point(202, 127);
            this.SpecifiableDevice2.Name = "SpecifiableDevice2";
            this.SpecifiableDevice2.Size = new System.Drawing.Size(35, 12);
            this.SpecifiableDevice2.TabIndex = 9;
            this.SpecifiableDevice2.Text = "label5";
            // 
            // SpecifiableDevice1
            // 
            this.SpecifiableDevice1.AutoSize = true;
            this.SpecifiableDevice1.Location = new System.Drawing.Point(202, 54);
            this.SpecifiableDevice1.Name = "SpecifiableDevice1";
            this.SpecifiableDevice1.Size = new System.Drawing.Size(35, 12);
            this.SpecifiableDevice1.TabIndex = 13;
            this.SpecifiableDevice1.Text = "label4";
            // 
            // SendReceiveData
            // 
            this.SendReceiveData.AutoSize = true;
            this.SendReceiveData.Location = new System.Drawing.Point(15, 110);
            this.SendReceiveData.Name = "SendReceiveData";
            this.SendReceiveData.Size = new System.Drawing.Size(35, 12);
            this.SendReceiveData.TabIndex = 11;
            this.SendReceiveData.Text = "label3";
            // 
            // SendReceiveDevice
            // 
            this.SendReceiveDevice.Location = new System.Drawing.Point(204, 103);
            this.SendReceiveDevice.MaxLength = 10;
            this.SendReceiveDevice.Name = "SendReceiveDevice";
            this.SendReceiveDevice.Size = new System.Drawing.Size(256, 19);
            this.SendReceiveDevice.TabIndex = 12;
            this.SendReceiveDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.SendReceiveDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // ReceptionResultDevice
            // 
            this.ReceptionResultDevice.Location = new System.Drawing.Point(204, 30);
            this.ReceptionResultDevice.MaxLength = 10;
            this.ReceptionResultDevice.Name = "ReceptionResultDevice";
            this.ReceptionResultDevice.Size = new System.Drawing.Size(256, 19);
            this.ReceptionResultDevice.TabIndex = 8;
            this.ReceptionResultDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.ReceptionResultDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(391, 330);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(81, 25);
            this.OK.TabIndex = 15;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(495, 330);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(81, 25);
            this.Cancel.TabIndex = 16;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // DeviceBatchSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(600, 378);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.AcceptButton = this.OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceBatchSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox StartProtocolComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label ProtcolNo;
        private System.Windows.Forms.Label hyphen;
        private System.Windows.Forms.ComboBox EndProtocolComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label Receptionresult;
        private System.Windows.Forms.TextBox SendReceiveDevice;
        private System.Windows.Forms.TextBox ReceptionResultDevice;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label DeviceSymbol2;
        private System.Windows.Forms.Label SpecifiableDevice2;
        private System.Windows.Forms.Label SendReceiveData;
        private System.Windows.Forms.Label DeviceSymbol1;
        private System.Windows.Forms.Label SpecifiableDevice1;
    }
}
