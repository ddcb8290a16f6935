namespace Camera.CameraConfigurationSetting.ViewController.View
{
    internal partial class UnitSettingDlg
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabCommon;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnTimeSyncMethodDef;
        private System.Windows.Forms.ComboBox cmbTimeSyncMethod;
        private System.Windows.Forms.Label lblTimeSyncMethod;
        private System.Windows.Forms.Button btnGotCommunicationTest;
        private System.Windows.Forms.Button btnGotDef;
        private System.Windows.Forms.TextBox txtGotPassword;
        private System.Windows.Forms.Label lblGotPassword;
        private System.Windows.Forms.TextBox txtGotUserId;
        private System.Windows.Forms.Label lblGotUserId;
        private System.Windows.Forms.Label lblGotIpAddress;
        private System.Windows.Forms.ComboBox cmbGotCooperation;
        private System.Windows.Forms.Label lblGotCooperation;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.TextBox txtExplanation;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressControl ctmIpAddress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabCommon = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnTimeSyncMethodDef = new System.Windows.Forms.Button();
            this.cmbTimeSyncMethod = new System.Windows.Forms.ComboBox();
            this.lblTimeSyncMethod = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnGotCommunicationTest = new System.Windows.Forms.Button();
            this.btnGotDef = new System.Windows.Forms.Button();
            this.txtGotPassword = new System.Windows.Forms.TextBox();
            this.lblGotPassword = new System.Windows.Forms.Label();
            this.txtGotUserId = new System.Windows.Forms.TextBox();
            this.lblGotUserId = new System.Windows.Forms.Label();
            this.lblGotIpAddress = new System.Windows.Forms.Label();
            this.cmbGotCooperation = new System.Windows.Forms.ComboBox();
            this.lblGotCooperation = new System.Windows.Forms.Label();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.txtExplanation = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ctmIpAddress = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressControl();
            this.tabCommon.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.tabPage1);
            this.tabCommon.Controls.Add(this.tabPage2);
            this.tabCommon.ItemSize = new System.Drawing.Size(170, 18);
            this.tabCommon.Location = new System.Drawing.Point(11, 12);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.SelectedIndex = 0;
            this.tabCommon.Size = new System.Drawing.Size(522, 269);
            this.tabCommon.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCommon.TabIndex = 0;
            this.tabCommon.SelectedIndexChanged += new System.EventHandler(this.tabCommon_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnTimeSyncMethodDef);
            this.tabPage1.Controls.Add(this.cmbTimeSyncMethod);
            this.tabPage1.Controls.Add(this.lblTimeSyncMethod);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(514, 243);
            this.tabPage1.TabIndex = 0;
            // 
            // btnTimeSyncMethodDef
            // 
            this.btnTimeSyncMethodDef.Location = new System.Drawing.Point(6, 214);
            this.btnTimeSyncMethodDef.Name = "btnTimeSyncMethodDef";
            this.btnTimeSyncMethodDef.Size = new System.Drawing.Size(220, 23);
            this.btnTimeSyncMethodDef.TabIndex = 2;
            this.btnTimeSyncMethodDef.UseVisualStyleBackColor = true;
            this.btnTimeSyncMethodDef.Click += new System.EventHandler(this.btnTimeSyncMethodDef_Click);
            // 
            // cmbTimeSyncMethod
            // 
            this.cmbTimeSyncMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeSyncMethod.FormattingEnabled = true;
            this.cmbTimeSyncMethod.Location = new System.Drawing.Point(193, 27);
            this.cmbTimeSyncMethod.Name = "cmbTimeSyncMethod";
            this.cmbTimeSyncMethod.Size = new System.Drawing.Size(205, 20);
            this.cmbTimeSyncMethod.TabIndex = 1;
            this.cmbTimeSyncMethod.SelectedIndexChanged += new System.EventHandler(this.cmbTimeSyncMethod_SelectedIndexChanged);
            this.cmbTimeSyncMethod.Enter += new System.EventHandler(this.cmbTimeSyncMethod_Enter);
            // 
            // lblTimeSyncMethod
            // 
            this.lblTimeSyncMethod.AutoSize = true;
            this.lblTimeSyncMethod.Location = new System.Drawing.Point(16, 30);
            this.lblTimeSyncMethod.Name = "lblTimeSyncMethod";
            this.lblTimeSyncMethod.Size = new System.Drawing.Size(0, 12);
            this.lblTimeSyncMethod.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.ctmIpAddress);
            this.tabPage2.Controls.Add(this.btnGotCommunicationTest);
            this.tabPage2.Controls.Add(this.btnGotDef);
            this.tabPage2.Controls.Add(this.txtGotPassword);
            this.tabPage2.Controls.Add(this.lblGotPassword);
            this.tabPage2.Controls.Add(this.txtGotUserId);
            this.tabPage2.Controls.Add(this.lblGotUserId);
            this.tabPage2.Controls.Add(this.lblGotIpAddress);
            this.tabPage2.Controls.Add(this.cmbGotCooperation);
            this.tabPage2.Controls.Add(this.lblGotCooperation);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(514, 243);
            this.tabPage2.TabIndex = 1;
            // 
            // btnGotCommunicationTest
            // 
            this.btnGotCommunicationTest.Location = new System.Drawing.Point(232, 214);
            this.btnGotCommunicationTest.Name = "btnGotCommunicationTest";
            this.btnGotCommunicationTest.Size = new System.Drawing.Size(180, 23);
            this.btnGotCommunicationTest.TabIndex = 9;
            this.btnGotCommunicationTest.UseVisualStyleBackColor = true;
            this.btnGotCommunicationTest.Click += new System.EventHandler(this.btnGotCommunicationTest_Click);
            // 
            // btnGotDef
            // 
            this.btnGotDef.Location = new System.Drawing.Point(6, 214);
            this.btnGotDef.Name = "btnGotDef";
            this.btnGotDef.Size = new System.Drawing.Size(220, 23);
            this.btnGotDef.TabIndex = 8;
            this.btnGotDef.UseVisualStyleBackColor = true;
            this.btnGotDef.Click += new System.EventHandler(this.btnGotDef_Click);
            // 
            // txtGotPassword
            // 
            this.txtGotPassword.Location = new System.Drawing.Point(193, 148);
            this.txtGotPassword.MaxLength = 32;
            this.txtGotPassword.Name = "txtGotPassword";
            this.txtGotPassword.PasswordChar = '*';
            this.txtGotPassword.Size = new System.Drawing.Size(205, 19);
            this.txtGotPassword.TabIndex = 7;
            this.txtGotPassword.Enter += new System.EventHandler(this.txtGotPassword_Enter);
            this.txtGotPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGotPassword_KeyDown);
            this.txtGotPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGotPassword_KeyPress);
            this.txtGotPassword.Leave += new System.EventHandler(this.txtGotPassword_Leave);
            // 
            // lblGotPassword
            // 
            this.lblGotPassword.AutoSize = true;
            this.lblGotPassword.Location = new System.Drawing.Point(16, 151);
            this.lblGotPassword.Name = "lblGotPassword";
            this.lblGotPassword.Size = new System.Drawing.Size(0, 12);
            this.lblGotPassword.TabIndex = 6;
            // 
            // txtGotUserId
            // 
            this.txtGotUserId.Location = new System.Drawing.Point(193, 108);
            this.txtGotUserId.MaxLength = 16;
            this.txtGotUserId.Name = "txtGotUserId";
            this.txtGotUserId.Size = new System.Drawing.Size(205, 19);
            this.txtGotUserId.TabIndex = 5;
            this.txtGotUserId.Enter += new System.EventHandler(this.txtGotUserId_Enter);
            this.txtGotUserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGotUserId_KeyDown);
            this.txtGotUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGotUserId_KeyPress);
            this.txtGotUserId.Leave += new System.EventHandler(this.txtGotUserId_Leave);
            // 
            // lblGotUserId
            // 
            this.lblGotUserId.AutoSize = true;
            this.lblGotUserId.Location = new System.Drawing.Point(16, 111);
            this.lblGotUserId.Name = "lblGotUserId";
            this.lblGotUserId.Size = new System.Drawing.Size(0, 12);
            this.lblGotUserId.TabIndex = 4;
            // 
            // lblGotIpAddress
            // 
            this.lblGotIpAddress.AutoSize = true;
            this.lblGotIpAddress.Location = new System.Drawing.Point(16, 71);
            this.lblGotIpAddress.Name = "lblGotIpAddress";
            this.lblGotIpAddress.Size = new System.Drawing.Size(0, 12);
            this.lblGotIpAddress.TabIndex = 2;
            // 
            // cmbGotCooperation
            // 
            this.cmbGotCooperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGotCooperation.FormattingEnabled = true;
            this.cmbGotCooperation.Location = new System.Drawing.Point(193, 27);
            this.cmbGotCooperation.Name = "cmbGotCooperation";
            this.cmbGotCooperation.Size = new System.Drawing.Size(205, 20);
            this.cmbGotCooperation.TabIndex = 1;
            this.cmbGotCooperation.SelectedIndexChanged += new System.EventHandler(this.cmbGotCooperation_SelectedIndexChanged);
            this.cmbGotCooperation.Enter += new System.EventHandler(this.cmbGotCooperation_Enter);
            // 
            // lblGotCooperation
            // 
            this.lblGotCooperation.AutoSize = true;
            this.lblGotCooperation.Location = new System.Drawing.Point(16, 30);
            this.lblGotCooperation.Name = "lblGotCooperation";
            this.lblGotCooperation.Size = new System.Drawing.Size(0, 12);
            this.lblGotCooperation.TabIndex = 0;
            // 
            // lblExplanation
            // 
            this.lblExplanation.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblExplanation.ForeColor = System.Drawing.SystemColors.Window;
            this.lblExplanation.Location = new System.Drawing.Point(10, 280);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(522, 16);
            this.lblExplanation.TabIndex = 1;
            this.lblExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtExplanation
            // 
            this.txtExplanation.Location = new System.Drawing.Point(10, 297);
            this.txtExplanation.Multiline = true;
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.ReadOnly = true;
            this.txtExplanation.Size = new System.Drawing.Size(522, 81);
            this.txtExplanation.TabIndex = 2;
            this.txtExplanation.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(366, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(457, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ctmIpAddress
            // 
            this.ctmIpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ctmIpAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctmIpAddress.Location = new System.Drawing.Point(193, 71);
            this.ctmIpAddress.Name = "ctmIpAddress";
            this.ctmIpAddress.ShortcutsEnabled = false;
            this.ctmIpAddress.Size = new System.Drawing.Size(205, 19);
            this.ctmIpAddress.TabIndex = 3;
            this.ctmIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ctmIpAddress.Enter += new System.EventHandler(this.ctmIpAddress_Enter);
            this.ctmIpAddress.Leave += new System.EventHandler(this.ctmIpAddress_Leave);
            // 
            // UnitSettingDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(550, 419);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.tabCommon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnitSettingDlg_FormClosing);
            this.Load += new System.EventHandler(this.CommonSettingDlg_Load);
            this.Shown += new System.EventHandler(this.UnitSettingDlg_Shown);
            this.tabCommon.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
