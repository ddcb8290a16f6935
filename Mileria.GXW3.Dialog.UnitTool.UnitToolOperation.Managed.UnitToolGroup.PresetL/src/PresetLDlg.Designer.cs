#pragma warning disable 1591

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
    partial class PresetLDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_groupBox_MonitorStatus = new System.Windows.Forms.GroupBox();
            this.m_btn_Monitor = new System.Windows.Forms.Button();
            this.m_label_MonitorStatus = new System.Windows.Forms.Label();
            this.m_label_TargetUnit = new System.Windows.Forms.Label();
            this.m_label_TargetUnitName = new System.Windows.Forms.Label();
            this.m_groupBox_Preset = new System.Windows.Forms.GroupBox();
            this.m_btn_OutsidePreset = new System.Windows.Forms.Button();
            this.m_btn_Preset = new System.Windows.Forms.Button();
            this.m_btn_PresetValue = new System.Windows.Forms.Button();
            this.m_dataGridView_PresetStatus = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_label_Present = new System.Windows.Forms.Label();
            this.m_btn_Close = new System.Windows.Forms.Button();
            this.m_timer_Monitor = new System.Windows.Forms.Timer( this.components );
            this.m_groupBox_MonitorStatus.SuspendLayout();
            this.m_groupBox_Preset.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_dataGridView_PresetStatus ) ).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBox_MonitorStatus
            // 
            this.m_groupBox_MonitorStatus.Controls.Add( this.m_btn_Monitor );
            this.m_groupBox_MonitorStatus.Controls.Add( this.m_label_MonitorStatus );
            this.m_groupBox_MonitorStatus.Location = new System.Drawing.Point( 12, 12 );
            this.m_groupBox_MonitorStatus.Name = "m_groupBox_MonitorStatus";
            this.m_groupBox_MonitorStatus.Size = new System.Drawing.Size( 236, 58 );
            this.m_groupBox_MonitorStatus.TabIndex = 3;
            this.m_groupBox_MonitorStatus.TabStop = false;
            // 
            // m_btn_Monitor
            // 
            this.m_btn_Monitor.Location = new System.Drawing.Point( 122, 26 );
            this.m_btn_Monitor.Name = "m_btn_Monitor";
            this.m_btn_Monitor.Size = new System.Drawing.Size( 105, 23 );
            this.m_btn_Monitor.TabIndex = 0;
            this.m_btn_Monitor.UseVisualStyleBackColor = true;
            this.m_btn_Monitor.Click += new System.EventHandler( this.m_btn_Monitor_Click );
            // 
            // m_label_MonitorStatus
            // 
            this.m_label_MonitorStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_label_MonitorStatus.Location = new System.Drawing.Point( 11, 26 );
            this.m_label_MonitorStatus.Name = "m_label_MonitorStatus";
            this.m_label_MonitorStatus.Size = new System.Drawing.Size( 100, 23 );
            this.m_label_MonitorStatus.TabIndex = 1;
            this.m_label_MonitorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_label_TargetUnit
            // 
            this.m_label_TargetUnit.Location = new System.Drawing.Point( 264, 40 );
            this.m_label_TargetUnit.Name = "m_label_TargetUnit";
            this.m_label_TargetUnit.Size = new System.Drawing.Size( 100, 19 );
            this.m_label_TargetUnit.TabIndex = 3;
            this.m_label_TargetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_label_TargetUnitName
            // 
            this.m_label_TargetUnitName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_label_TargetUnitName.Location = new System.Drawing.Point( 356, 38 );
            this.m_label_TargetUnitName.Name = "m_label_TargetUnitName";
            this.m_label_TargetUnitName.Size = new System.Drawing.Size( 218, 23 );
            this.m_label_TargetUnitName.TabIndex = 2;
            this.m_label_TargetUnitName.Text = "StartIO";
            this.m_label_TargetUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_groupBox_Preset
            // 
            this.m_groupBox_Preset.Controls.Add( this.m_btn_OutsidePreset );
            this.m_groupBox_Preset.Controls.Add( this.m_btn_Preset );
            this.m_groupBox_Preset.Controls.Add( this.m_btn_PresetValue );
            this.m_groupBox_Preset.Controls.Add( this.m_dataGridView_PresetStatus );
            this.m_groupBox_Preset.Controls.Add( this.m_label_Present );
            this.m_groupBox_Preset.Location = new System.Drawing.Point( 12, 84 );
            this.m_groupBox_Preset.Name = "m_groupBox_Preset";
            this.m_groupBox_Preset.Size = new System.Drawing.Size( 661, 217 );
            this.m_groupBox_Preset.TabIndex = 1;
            this.m_groupBox_Preset.TabStop = false;
            // 
            // m_btn_OutsidePreset
            // 
            this.m_btn_OutsidePreset.Location = new System.Drawing.Point( 536, 157 );
            this.m_btn_OutsidePreset.Name = "m_btn_OutsidePreset";
            this.m_btn_OutsidePreset.Size = new System.Drawing.Size( 119, 45 );
            this.m_btn_OutsidePreset.TabIndex = 3;
            this.m_btn_OutsidePreset.UseVisualStyleBackColor = true;
            this.m_btn_OutsidePreset.Click += new System.EventHandler( this.m_btn_OutsidePreset_Click );
            this.m_btn_OutsidePreset.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.m_btn_OutsidePreset_PreviewKeyDown );
            // 
            // m_btn_Preset
            // 
            this.m_btn_Preset.Location = new System.Drawing.Point( 536, 86 );
            this.m_btn_Preset.Name = "m_btn_Preset";
            this.m_btn_Preset.Size = new System.Drawing.Size( 119, 45 );
            this.m_btn_Preset.TabIndex = 2;
            this.m_btn_Preset.UseVisualStyleBackColor = true;
            this.m_btn_Preset.Click += new System.EventHandler( this.m_btn_Preset_Click );
            // 
            // m_btn_PresetValue
            // 
            this.m_btn_PresetValue.Location = new System.Drawing.Point( 536, 15 );
            this.m_btn_PresetValue.Name = "m_btn_PresetValue";
            this.m_btn_PresetValue.Size = new System.Drawing.Size( 119, 45 );
            this.m_btn_PresetValue.TabIndex = 1;
            this.m_btn_PresetValue.UseVisualStyleBackColor = true;
            this.m_btn_PresetValue.Click += new System.EventHandler( this.m_btn_PresetValue_Click );
            // 
            // m_dataGridView_PresetStatus
            // 
            this.m_dataGridView_PresetStatus.AllowUserToAddRows = false;
            this.m_dataGridView_PresetStatus.AllowUserToDeleteRows = false;
            this.m_dataGridView_PresetStatus.AllowUserToResizeColumns = false;
            this.m_dataGridView_PresetStatus.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
            this.m_dataGridView_PresetStatus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView_PresetStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView_PresetStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView_PresetStatus.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5} );
            this.m_dataGridView_PresetStatus.Location = new System.Drawing.Point( 25, 52 );
            this.m_dataGridView_PresetStatus.MultiSelect = false;
            this.m_dataGridView_PresetStatus.Name = "m_dataGridView_PresetStatus";
            this.m_dataGridView_PresetStatus.ReadOnly = true;
            this.m_dataGridView_PresetStatus.RowHeadersVisible = false;
            this.m_dataGridView_PresetStatus.RowTemplate.Height = 21;
            this.m_dataGridView_PresetStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView_PresetStatus.Size = new System.Drawing.Size( 496, 150 );
            this.m_dataGridView_PresetStatus.TabIndex = 0;
            this.m_dataGridView_PresetStatus.DoubleClick += new System.EventHandler( this.m_dataGridView_PresetStatus_DoubleClick );
            this.m_dataGridView_PresetStatus.Enter += new System.EventHandler( this.m_dataGridView_PresetStatus_Enter );
            this.m_dataGridView_PresetStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.m_dataGridView_PresetStatus_KeyPress );
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 70F;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 90F;
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 90F;
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 150F;
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // m_label_Present
            // 
            this.m_label_Present.Location = new System.Drawing.Point( 6, 27 );
            this.m_label_Present.Name = "m_label_Present";
            this.m_label_Present.Size = new System.Drawing.Size( 218, 23 );
            this.m_label_Present.TabIndex = 4;
            this.m_label_Present.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_btn_Close
            // 
            this.m_btn_Close.Location = new System.Drawing.Point( 582, 307 );
            this.m_btn_Close.Name = "m_btn_Close";
            this.m_btn_Close.Size = new System.Drawing.Size( 91, 23 );
            this.m_btn_Close.TabIndex = 2;
            this.m_btn_Close.UseVisualStyleBackColor = true;
            this.m_btn_Close.Click += new System.EventHandler( this.m_btn_Close_Click );
            // 
            // m_timer_Monitor
            // 
            this.m_timer_Monitor.Interval = 5000;
            this.m_timer_Monitor.Tick += new System.EventHandler( this.m_timer_Monitor_Tick );
            // 
            // PresetLDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 685, 342 );
            this.Controls.Add( this.m_btn_Close );
            this.Controls.Add( this.m_groupBox_Preset );
            this.Controls.Add( this.m_label_TargetUnitName );
            this.Controls.Add( this.m_label_TargetUnit );
            this.Controls.Add( this.m_groupBox_MonitorStatus );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetLDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.PresetLDlg_FormClosing );
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.PresetLDlg_KeyPress );
            this.m_groupBox_MonitorStatus.ResumeLayout( false );
            this.m_groupBox_Preset.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.m_dataGridView_PresetStatus ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox m_groupBox_MonitorStatus;
        private System.Windows.Forms.Button m_btn_Monitor;
        private System.Windows.Forms.Label m_label_MonitorStatus;
        private System.Windows.Forms.Label m_label_TargetUnit;
        private System.Windows.Forms.Label m_label_TargetUnitName;
        private System.Windows.Forms.GroupBox m_groupBox_Preset;
        private System.Windows.Forms.Button m_btn_OutsidePreset;
        private System.Windows.Forms.Button m_btn_Preset;
        private System.Windows.Forms.Button m_btn_PresetValue;
        private System.Windows.Forms.DataGridView m_dataGridView_PresetStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label m_label_Present;
        private System.Windows.Forms.Button m_btn_Close;
        private System.Windows.Forms.Timer m_timer_Monitor;
    }

#pragma warning restore 1591
}
