namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    partial class SlaveUnitDetail
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage;
        private System.Windows.Forms.TabControl SlaveUnitDetailSettingTab;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_AllCheck;
        private System.Windows.Forms.Button button_AllRemove;
        private System.Windows.Forms.GroupBox groupBox_TargetDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IONum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_StationID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DateModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ListNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ChangeState;
        private DataGridViewEx m_Grid;
        private System.Windows.Forms.Label label_Information;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.SlaveUnitDetailSettingTab = new System.Windows.Forms.TabControl();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_AllCheck = new System.Windows.Forms.Button();
            this.button_AllRemove = new System.Windows.Forms.Button();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_IONum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_StationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DateModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ListNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ChangeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Grid = new DataGridViewEx();
            this.label_Information = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
            this.groupBox_TargetDevice = new System.Windows.Forms.GroupBox();
            this.groupBox_TargetDevice.SuspendLayout();
            // 
            // button_AllCheck
            // 
            this.button_AllCheck.Location = new System.Drawing.Point(16, 17);
            this.button_AllCheck.Name = "button_AllCheck";
            this.button_AllCheck.Size = new System.Drawing.Size(111, 26);
            this.button_AllCheck.TabIndex = 2;
            this.button_AllCheck.Text = "button_AllCheck";
            this.button_AllCheck.UseVisualStyleBackColor = true;
            this.button_AllCheck.Click += new System.EventHandler(this.button_AllCheck_Click);
            // 
            // button_AllRemove
            // 
            this.button_AllRemove.Location = new System.Drawing.Point(150, 17);
            this.button_AllRemove.Name = "button_AllRemove";
            this.button_AllRemove.Size = new System.Drawing.Size(111, 26);
            this.button_AllRemove.TabIndex = 3;
            this.button_AllRemove.Text = "button_AllRemove";
            this.button_AllRemove.UseVisualStyleBackColor = true;
            this.button_AllRemove.Click += new System.EventHandler(this.button_AllRemove_Click);
            // 
            // Column_Check
            // 
            this.Column_Check.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_Check.HeaderText = "Column_Check";
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Check.Width = 30;
            // 
            // Column_IONum
            // 
            this.Column_IONum.HeaderText = "Column_IONum";
            this.Column_IONum.Name = "Column_IONum";
            this.Column_IONum.ReadOnly = true;
            this.Column_IONum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_IONum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_IONum.Width = 87;
            // 
            // Column_StationID
            // 
            this.Column_StationID.HeaderText = "Column_StationID";
            this.Column_StationID.Name = "Column_StationID";
            this.Column_StationID.ReadOnly = true;
            this.Column_StationID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_StationID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_StationID.Width = 117;
            // 
            // Column_IPAddress
            // 
            this.Column_IPAddress.HeaderText = "Column_IPAddress";
            this.Column_IPAddress.Name = "Column_IPAddress";
            this.Column_IPAddress.ReadOnly = true;
            this.Column_IPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_IPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_IPAddress.Width = 117;
            // 
            // Column_DateModified
            // 
            this.Column_DateModified.HeaderText = "Column_DateModified";
            this.Column_DateModified.Name = "Column_DateModified";
            this.Column_DateModified.ReadOnly = true;
            this.Column_DateModified.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DateModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_DateModified.Width = 142;
            // 
            // Column_FileSize
            // 
            this.Column_FileSize.HeaderText = "Column_FileSize";
            this.Column_FileSize.Name = "Column_FileSize";
            this.Column_FileSize.ReadOnly = true;
            this.Column_FileSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_FileSize.Width = 108;
            // 
            // Column_ListNo
            // 
            this.Column_ListNo.HeaderText = "Column_ListNo";
            this.Column_ListNo.Name = "Column_ListNo";
            this.Column_ListNo.ReadOnly = true;
            this.Column_ListNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ListNo.Width = 0;
            // 
            // Column_ChangeState
            // 
            this.Column_ChangeState.HeaderText = "Column_ChangeState";
            this.Column_ChangeState.Name = "Column_ChangeState";
            this.Column_ChangeState.ReadOnly = true;
            this.Column_ChangeState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ChangeState.Width = 0;
            // 
            // m_Grid
            // 
            this.m_Grid.AllowUserToAddRows = false;
            this.m_Grid.AllowUserToDeleteRows = false;
            this.m_Grid.AllowUserToResizeColumns = false;
            this.m_Grid.AllowUserToResizeRows = false;
            this.m_Grid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_IONum,
            this.Column_StationID,
            this.Column_IPAddress,
            this.Column_DateModified,
            this.Column_FileSize,
            this.Column_ListNo,
            this.Column_ChangeState});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_Grid.GridColor = System.Drawing.Color.Black;
            this.m_Grid.Location = new System.Drawing.Point(16, 50);
            this.m_Grid.MultiSelect = false;
            this.m_Grid.Name = "m_Grid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_Grid.RowHeadersVisible = false;
            this.m_Grid.RowTemplate.Height = 21;
            this.m_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_Grid.Size = new System.Drawing.Size(620, 240);
            this.m_Grid.TabIndex = 4;
            this.m_Grid.StandardTab = true;
            this.m_Grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_Grid_ColumnHeaderMouseClick);
            this.m_Grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_Grid_CurrentCellDirtyStateChanged);
            this.m_Grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_Grid_CellValueChanged);
            // 
            // groupBox_TargetDevice
            // 
            this.groupBox_TargetDevice.Controls.Add(this.button_AllCheck);
            this.groupBox_TargetDevice.Controls.Add(this.button_AllRemove);
            this.groupBox_TargetDevice.Controls.Add(this.m_Grid);
            this.groupBox_TargetDevice.Location = new System.Drawing.Point(15, 10);
            this.groupBox_TargetDevice.Name = "groupBox_TargetDevice";
            this.groupBox_TargetDevice.Size = new System.Drawing.Size(652, 305);
            this.groupBox_TargetDevice.Text = "groupBox_TargetDevice";
            this.groupBox_TargetDevice.TabStop = false;
            // 
            // label_Information
            // 
            this.label_Information.AutoSize = false;
            this.label_Information.Location = new System.Drawing.Point(15, 325);
            this.label_Information.Name = "label_Information";
            this.label_Information.Size = new System.Drawing.Size(652, 105);
            this.label_Information.Text = "label1";
            // 
            // tabPage
            // 
            this.tabPage.Location = new System.Drawing.Point(4, 37);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(693, 460);
            this.tabPage.UseVisualStyleBackColor = true;
            this.tabPage.Text = "tabPage";
            this.tabPage.Controls.Add(this.groupBox_TargetDevice);
            this.tabPage.Controls.Add(this.label_Information);
            // 
            // SlaveUnitDetailSettingTab
            // 
            this.SlaveUnitDetailSettingTab.Location = new System.Drawing.Point(12, 10);
            this.SlaveUnitDetailSettingTab.Name = "SlaveUnitDetailSettingTab";
            this.SlaveUnitDetailSettingTab.SelectedIndex = 0;
            this.SlaveUnitDetailSettingTab.Size = new System.Drawing.Size(693, 460);
            this.SlaveUnitDetailSettingTab.TabIndex = 1;
            this.SlaveUnitDetailSettingTab.TabStop = false;
            this.SlaveUnitDetailSettingTab.Controls.Add(this.tabPage);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(505, 475);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 30);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(613, 475);
            this.button_Cancel.Name = "m_button_Close";
            this.button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "m_button_Close";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // SlaveUnitDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(715, 515);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SlaveUnitDetailSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SlaveUnitDetailSetting";
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.SlaveUnitDetailSettingTab);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SlaveUnitDetailSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).EndInit();
            this.groupBox_TargetDevice.ResumeLayout(false);
            this.groupBox_TargetDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
