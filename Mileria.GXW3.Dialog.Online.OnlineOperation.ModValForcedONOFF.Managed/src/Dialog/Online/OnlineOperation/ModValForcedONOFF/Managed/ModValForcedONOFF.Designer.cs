namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
    partial class ModValForcedONOFF
    {
        public const int REGSTATUSLIST_MAX = 32;                    // Maximum number of forced ON/OFF registrations
        public const int RIGHT_START_DEVICE_NO = 17;                // First number shown in the right-hand list
        public const int NOT_FORCED_ONOFF = 0x0000;                 // Status when no forced ON/OFF is registered

        public const int COL_HEADER_ROW_NO = 0;                     // DataGridView column header row number
        public const int LEFT_NO_COL_NO = 0;                        // DataGridView left No column number
        public const int RIGHT_NO_COL_NO = 3;                       // DataGridView right No column number
        public const int LEFT_DEVICE_COL_NO = 1;                    // DataGridView left device column number
        public const int RIGHT_DEVICE_COL_NO = 4;                   // DataGridView right device column number
        public const int LEFT_ONOFF_COL_NO = 2;                     // DataGridView left ON/OFF column number
        public const int RIGHT_ONOFF_COL_NO = 5;                    // DataGridView right ON/OFF column number

        protected ModValForcedONOFFControl m_ModValForcedONOFFControl;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool PostMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, int lParam);

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                try
                {
                    m_DeviceCombo.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.DeviceCombo_KeyPress);
                    m_ForcedOnBtn.Click -= new System.EventHandler(this.OnForcedOnBtnClicked);
                    m_ForcedOffBtn.Click -= new System.EventHandler(this.OnForcedOffBtnClicked);
                    m_ReleaseBtn.Click -= new System.EventHandler(this.OnReleaseBtnClicked);
                    m_RegStatusDGV.CellDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.OnRegListDblClicked);
                    m_ReadOutBtn.Click -= new System.EventHandler(this.OnReadOutBtnClicked);
                    m_ReleaseAllBtn.Click -= new System.EventHandler(this.OnReleaseAllBtnClicked);
                    m_CloseBtn.Click -= new System.EventHandler(this.OnCloseBtnClicked);
                    this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.ModValForcedONOFFClosing);
                    this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.ModValForcedONOFFClosed);
                    this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ModValForcedONOFF_KeyDown);
                    this.Deactivate -= new System.EventHandler(this.ModValForcedONOFF_DeActivated);
                }
                catch
                {
                }

                components.Dispose();                
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle LeftNoColumnCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle LeftDeviceNameColumnCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle LeftONOFFColumnCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle RightNoColumnCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle RightDeviceNameColumnCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle RightONOFFColumnCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_DeviceLabel = new System.Windows.Forms.Label();
            this.m_DeviceCombo = new System.Windows.Forms.ComboBox();
            this.m_ForcedOnBtn = new System.Windows.Forms.Button();
            this.m_ForcedOffBtn = new System.Windows.Forms.Button();
            this.m_ReleaseBtn = new System.Windows.Forms.Button();
            this.m_RegStatusDGV = new System.Windows.Forms.DataGridView();
            this.m_LeftNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LeftDeviceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LeftONOFFColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_RightNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_RightDeviceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_RightONOFFColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ReadOutBtn = new System.Windows.Forms.Button();
            this.m_ReleaseAllBtn = new System.Windows.Forms.Button();
            this.m_CloseBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_RegStatusDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // m_DeviceLabel
            // 
            this.m_DeviceLabel.AutoSize = true;
            this.m_DeviceLabel.Location = new System.Drawing.Point(10, 8);
            this.m_DeviceLabel.Name = "m_DeviceLabel";
            this.m_DeviceLabel.Size = new System.Drawing.Size(59, 12);
            this.m_DeviceLabel.TabIndex = 0;
            this.m_DeviceLabel.Text = "デバイス(&D)";
            // 
            // m_DeviceCombo
            // 
            this.m_DeviceCombo.FormattingEnabled = true;
            this.m_DeviceCombo.Location = new System.Drawing.Point(12, 23);
            this.m_DeviceCombo.MaxLength = 64;
            this.m_DeviceCombo.Name = "m_DeviceCombo";
            this.m_DeviceCombo.Size = new System.Drawing.Size(119, 20);
            this.m_DeviceCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DeviceCombo_KeyPress);
            this.m_DeviceCombo.TabIndex = 1;
            // 
            // m_ForcedOnBtn
            // 
            this.m_ForcedOnBtn.Location = new System.Drawing.Point(137, 8);
            this.m_ForcedOnBtn.Name = "m_ForcedOnBtn";
            this.m_ForcedOnBtn.Size = new System.Drawing.Size(127, 30);
            this.m_ForcedOnBtn.TabIndex = 2;
            this.m_ForcedOnBtn.Text = "強制ON登録(&O)";
            this.m_ForcedOnBtn.UseVisualStyleBackColor = true;
            this.m_ForcedOnBtn.Click += new System.EventHandler(this.OnForcedOnBtnClicked);
            // 
            // m_ForcedOffBtn
            // 
            this.m_ForcedOffBtn.Location = new System.Drawing.Point(137, 41);
            this.m_ForcedOffBtn.Name = "m_ForcedOffBtn";
            this.m_ForcedOffBtn.Size = new System.Drawing.Size(127, 30);
            this.m_ForcedOffBtn.TabIndex = 3;
            this.m_ForcedOffBtn.Text = "強制OFF登録(&F)";
            this.m_ForcedOffBtn.UseVisualStyleBackColor = true;
            this.m_ForcedOffBtn.Click += new System.EventHandler(this.OnForcedOffBtnClicked);
            // 
            // m_ReleaseBtn
            // 
            this.m_ReleaseBtn.Location = new System.Drawing.Point(270, 8);
            this.m_ReleaseBtn.Name = "m_ReleaseBtn";
            this.m_ReleaseBtn.Size = new System.Drawing.Size(127, 30);
            this.m_ReleaseBtn.TabIndex = 4;
            this.m_ReleaseBtn.Text = "登録解除(&C)";
            this.m_ReleaseBtn.UseVisualStyleBackColor = true;
            this.m_ReleaseBtn.Click += new System.EventHandler(this.OnReleaseBtnClicked);
            // 
            // m_RegStatusDGV
            // 
            this.m_RegStatusDGV.AllowUserToResizeColumns = false;
            this.m_RegStatusDGV.AllowUserToResizeRows = false;
            this.m_RegStatusDGV.AllowUserToAddRows = false;
            this.m_RegStatusDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_RegStatusDGV.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.m_RegStatusDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_LeftNoColumn,
            this.m_LeftDeviceNameColumn,
            this.m_LeftONOFFColumn,
            this.m_RightNoColumn,
            this.m_RightDeviceNameColumn,
            this.m_RightONOFFColumn});
            this.m_RegStatusDGV.Location = new System.Drawing.Point(29, 74);
            this.m_RegStatusDGV.Name = "m_RegStatusDGV";
            this.m_RegStatusDGV.RowHeadersVisible = false;
            this.m_RegStatusDGV.AllowUserToDeleteRows = false;
            this.m_RegStatusDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_RegStatusDGV.RowTemplate.Height = 20;
            this.m_RegStatusDGV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_RegStatusDGV.Size = new System.Drawing.Size(344, 340);
            this.m_RegStatusDGV.StandardTab = true;
            this.m_RegStatusDGV.TabIndex = 5;
            this.m_RegStatusDGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnRegListDblClicked);
            // 
            // m_LeftNoColumn
            // 
            LeftNoColumnCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            LeftNoColumnCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.m_LeftNoColumn.DefaultCellStyle = LeftNoColumnCellStyle1;
            this.m_LeftNoColumn.HeaderText = "No.";
            this.m_LeftNoColumn.Name = "m_LeftNoColumn";
            this.m_LeftNoColumn.ReadOnly = true;
            this.m_LeftNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_LeftNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_LeftNoColumn.Width = 40;
            // 
            // m_LeftDeviceNameColumn
            // 
            LeftDeviceNameColumnCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_LeftDeviceNameColumn.DefaultCellStyle = LeftDeviceNameColumnCellStyle2;
            this.m_LeftDeviceNameColumn.HeaderText = "デバイス";
            this.m_LeftDeviceNameColumn.Name = "m_LeftDeviceNameColumn";
            this.m_LeftDeviceNameColumn.ReadOnly = true;
            this.m_LeftDeviceNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_LeftDeviceNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_LeftDeviceNameColumn.Width = 66;
            // 
            // m_LeftONOFFColumn
            // 
            LeftONOFFColumnCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_LeftONOFFColumn.DefaultCellStyle = LeftONOFFColumnCellStyle3;
            this.m_LeftONOFFColumn.HeaderText = "ON/OFF";
            this.m_LeftONOFFColumn.Name = "m_LeftONOFFColumn";
            this.m_LeftONOFFColumn.ReadOnly = true;
            this.m_LeftONOFFColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_LeftONOFFColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_LeftONOFFColumn.Width = 66;
            // 
            // m_RightNoColumn
            // 
            RightNoColumnCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            RightNoColumnCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.m_RightNoColumn.DefaultCellStyle = RightNoColumnCellStyle1;
            this.m_RightNoColumn.HeaderText = "No.";
            this.m_RightNoColumn.Name = "m_RightNoColumn";
            this.m_RightNoColumn.ReadOnly = true;
            this.m_RightNoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_RightNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_RightNoColumn.Width = 40;
            // 
            // m_RightDeviceNameColumn
            // 
            RightDeviceNameColumnCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_RightDeviceNameColumn.DefaultCellStyle = RightDeviceNameColumnCellStyle2;
            this.m_RightDeviceNameColumn.HeaderText = "デバイス";
            this.m_RightDeviceNameColumn.Name = "m_RightDeviceNameColumn";
            this.m_RightDeviceNameColumn.ReadOnly = true;
            this.m_RightDeviceNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_RightDeviceNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_RightDeviceNameColumn.Width = 66;
            // 
            // m_RightONOFFColumn
            // 
            RightONOFFColumnCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_RightONOFFColumn.DefaultCellStyle = RightONOFFColumnCellStyle3;
            this.m_RightONOFFColumn.HeaderText = "ON/OFF";
            this.m_RightONOFFColumn.Name = "m_RightONOFFColumn";
            this.m_RightONOFFColumn.ReadOnly = true;
            this.m_RightONOFFColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_RightONOFFColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_RightONOFFColumn.Width = 66;
            // 
            // m_ReadOutBtn
            // 
            this.m_ReadOutBtn.Location = new System.Drawing.Point(7, 423);
            this.m_ReadOutBtn.Name = "m_ReadOutBtn";
            this.m_ReadOutBtn.Size = new System.Drawing.Size(141, 30);
            this.m_ReadOutBtn.TabIndex = 6;
            this.m_ReadOutBtn.Text = "登録状況読出(&U)";
            this.m_ReadOutBtn.UseVisualStyleBackColor = true;
            this.m_ReadOutBtn.Click += new System.EventHandler(this.OnReadOutBtnClicked);
            // 
            // m_ReleaseAllBtn
            // 
            this.m_ReleaseAllBtn.Location = new System.Drawing.Point(151, 423);
            this.m_ReleaseAllBtn.Name = "m_ReleaseAllBtn";
            this.m_ReleaseAllBtn.Size = new System.Drawing.Size(147, 30);
            this.m_ReleaseAllBtn.TabIndex = 7;
            this.m_ReleaseAllBtn.Text = "登録一括解除(&A)";
            this.m_ReleaseAllBtn.UseVisualStyleBackColor = true;
            this.m_ReleaseAllBtn.Click += new System.EventHandler(this.OnReleaseAllBtnClicked);
            // 
            // m_CloseBtn
            // 
            this.m_CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CloseBtn.Location = new System.Drawing.Point(312, 423);
            this.m_CloseBtn.Name = "m_CloseBtn";
            this.m_CloseBtn.Size = new System.Drawing.Size(85, 30);
            this.m_CloseBtn.TabIndex = 8;
            this.m_CloseBtn.Text = "閉じる(&S)";
            this.m_CloseBtn.UseVisualStyleBackColor = true;
            this.m_CloseBtn.Click += new System.EventHandler(this.OnCloseBtnClicked);
            // 
            // ModValForcedONOFF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CloseBtn;
            this.ClientSize = new System.Drawing.Size(404, 464);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Controls.Add(this.m_CloseBtn);
            this.Controls.Add(this.m_ReleaseAllBtn);
            this.Controls.Add(this.m_ReadOutBtn);
            this.Controls.Add(this.m_RegStatusDGV);
            this.Controls.Add(this.m_ReleaseBtn);
            this.Controls.Add(this.m_ForcedOffBtn);
            this.Controls.Add(this.m_ForcedOnBtn);
            this.Controls.Add(this.m_DeviceCombo);
            this.Controls.Add(this.m_DeviceLabel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModValForcedONOFF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModValForcedONOFFClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModValForcedONOFFClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModValForcedONOFF_KeyDown);
            this.Deactivate += new System.EventHandler(this.ModValForcedONOFF_DeActivated);
            ((System.ComponentModel.ISupportInitialize)(this.m_RegStatusDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_DeviceLabel;
        private System.Windows.Forms.ComboBox m_DeviceCombo;
        private System.Windows.Forms.Button m_ForcedOnBtn;
        private System.Windows.Forms.Button m_ForcedOffBtn;
        private System.Windows.Forms.Button m_ReleaseBtn;
        private System.Windows.Forms.DataGridView m_RegStatusDGV;
        private System.Windows.Forms.Button m_ReadOutBtn;
        private System.Windows.Forms.Button m_ReleaseAllBtn;
        private System.Windows.Forms.Button m_CloseBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_LeftNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_LeftDeviceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_LeftONOFFColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_RightNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_RightDeviceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_RightONOFFColumn;
    }
}
