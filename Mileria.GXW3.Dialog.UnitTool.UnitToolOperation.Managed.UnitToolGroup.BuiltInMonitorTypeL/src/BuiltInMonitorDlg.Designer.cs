namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    partial class BuiltInMonitorDlg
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelActAxisMonitor = new System.Windows.Forms.Label();
            this.m_gridCounter = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_labelInputSignal = new System.Windows.Forms.Label();
            this.m_gridInputMonitor = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_gridOutputMonitor = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_labelOpeAxisMonitor = new System.Windows.Forms.Label();
            this.m_groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.m_buttonAxisOriginOffRequest = new System.Windows.Forms.Button();
            this.m_buttonAxisErrWanReset = new System.Windows.Forms.Button();
            this.m_labelAxisGuidance = new System.Windows.Forms.Label();
            this.m_labelAxisTarget = new System.Windows.Forms.Label();
            this.m_comboAxisTarget = new System.Windows.Forms.ComboBox();
            this.m_gridAxis = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_groupBoxCounter = new System.Windows.Forms.GroupBox();
            this.m_labelCounterGuidance = new System.Windows.Forms.Label();
            this.m_textCounterValuePreset = new System.Windows.Forms.TextBox();
            this.m_labelCounterValuePreset = new System.Windows.Forms.Label();
            this.m_buttonCounterErrWanReset = new System.Windows.Forms.Button();
            this.m_buttonCounterPresetReflected = new System.Windows.Forms.Button();
            this.m_comboCounterTarget = new System.Windows.Forms.ComboBox();
            this.m_labelCounterTarget = new System.Windows.Forms.Label();
            this.m_labelOpeCounterMonitor = new System.Windows.Forms.Label();
            this.m_labelActCounterMonitor = new System.Windows.Forms.Label();
            this.m_labelOutputSignal = new System.Windows.Forms.Label();
            this.m_groupBoxIOMonitor = new System.Windows.Forms.GroupBox();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridInputMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridOutputMonitor)).BeginInit();
            this.m_groupBoxAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAxis)).BeginInit();
            this.m_groupBoxCounter.SuspendLayout();
            this.m_groupBoxIOMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelActAxisMonitor
            // 
            this.m_labelActAxisMonitor.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelActAxisMonitor.ForeColor = System.Drawing.Color.White;
            this.m_labelActAxisMonitor.Location = new System.Drawing.Point(14, 17);
            this.m_labelActAxisMonitor.Name = "m_labelActAxisMonitor";
            this.m_labelActAxisMonitor.Size = new System.Drawing.Size(425, 22);
            this.m_labelActAxisMonitor.TabIndex = 0;
            this.m_labelActAxisMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_gridCounter
            // 
            this.m_gridCounter.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_gridCounter.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.m_gridCounter.Location = new System.Drawing.Point(14, 42);
            this.m_gridCounter.Name = "m_gridCounter";
            this.m_gridCounter.Rows.DefaultSize = 18;
            this.m_gridCounter.Size = new System.Drawing.Size(423, 164);
            this.m_gridCounter.TabIndex = 1;
            this.m_gridCounter.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseEnterCell);
            this.m_gridCounter.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseLeaveCell);
            this.m_gridCounter.DoubleClick += new System.EventHandler(this.m_gridCounter_DoubleClick);
            // 
            // m_labelInputSignal
            // 
            this.m_labelInputSignal.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelInputSignal.ForeColor = System.Drawing.Color.White;
            this.m_labelInputSignal.Location = new System.Drawing.Point(13, 18);
            this.m_labelInputSignal.Name = "m_labelInputSignal";
            this.m_labelInputSignal.Size = new System.Drawing.Size(425, 22);
            this.m_labelInputSignal.TabIndex = 0;
            this.m_labelInputSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_gridInputMonitor
            // 
            this.m_gridInputMonitor.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_gridInputMonitor.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.m_gridInputMonitor.Location = new System.Drawing.Point(14, 44);
            this.m_gridInputMonitor.Name = "m_gridInputMonitor";
            this.m_gridInputMonitor.Rows.DefaultSize = 18;
            this.m_gridInputMonitor.Size = new System.Drawing.Size(423, 166);
            this.m_gridInputMonitor.TabIndex = 3;
            this.m_gridInputMonitor.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseEnterCell);
            this.m_gridInputMonitor.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseLeaveCell);
            // 
            // m_gridOutputMonitor
            // 
            this.m_gridOutputMonitor.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_gridOutputMonitor.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.m_gridOutputMonitor.Location = new System.Drawing.Point(472, 44);
            this.m_gridOutputMonitor.Name = "m_gridOutputMonitor";
            this.m_gridOutputMonitor.Rows.DefaultSize = 18;
            this.m_gridOutputMonitor.Size = new System.Drawing.Size(423, 166);
            this.m_gridOutputMonitor.TabIndex = 4;
            this.m_gridOutputMonitor.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseEnterCell);
            this.m_gridOutputMonitor.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseLeaveCell);
            // 
            // m_labelOpeAxisMonitor
            // 
            this.m_labelOpeAxisMonitor.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelOpeAxisMonitor.ForeColor = System.Drawing.Color.White;
            this.m_labelOpeAxisMonitor.Location = new System.Drawing.Point(14, 254);
            this.m_labelOpeAxisMonitor.Name = "m_labelOpeAxisMonitor";
            this.m_labelOpeAxisMonitor.Size = new System.Drawing.Size(427, 22);
            this.m_labelOpeAxisMonitor.TabIndex = 3;
            this.m_labelOpeAxisMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_groupBoxAxis
            // 
            this.m_groupBoxAxis.Controls.Add(this.m_buttonAxisOriginOffRequest);
            this.m_groupBoxAxis.Controls.Add(this.m_buttonAxisErrWanReset);
            this.m_groupBoxAxis.Controls.Add(this.m_labelAxisGuidance);
            this.m_groupBoxAxis.Controls.Add(this.m_labelAxisTarget);
            this.m_groupBoxAxis.Controls.Add(this.m_comboAxisTarget);
            this.m_groupBoxAxis.Controls.Add(this.m_gridAxis);
            this.m_groupBoxAxis.Controls.Add(this.m_labelOpeAxisMonitor);
            this.m_groupBoxAxis.Controls.Add(this.m_labelActAxisMonitor);
            this.m_groupBoxAxis.Location = new System.Drawing.Point(12, 239);
            this.m_groupBoxAxis.Name = "m_groupBoxAxis";
            this.m_groupBoxAxis.Size = new System.Drawing.Size(453, 353);
            this.m_groupBoxAxis.TabIndex = 2;
            this.m_groupBoxAxis.TabStop = false;
            // 
            // m_buttonAxisOriginOffRequest
            // 
            this.m_buttonAxisOriginOffRequest.Location = new System.Drawing.Point(240, 321);
            this.m_buttonAxisOriginOffRequest.Name = "m_buttonAxisOriginOffRequest";
            this.m_buttonAxisOriginOffRequest.Size = new System.Drawing.Size(198, 23);
            this.m_buttonAxisOriginOffRequest.TabIndex = 6;
            this.m_buttonAxisOriginOffRequest.UseVisualStyleBackColor = true;
            this.m_buttonAxisOriginOffRequest.Click += new System.EventHandler(this.m_buttonAxisOriginOffRequest_Click);
            // 
            // m_buttonAxisErrWanReset
            // 
            this.m_buttonAxisErrWanReset.Location = new System.Drawing.Point(241, 292);
            this.m_buttonAxisErrWanReset.Name = "m_buttonAxisErrWanReset";
            this.m_buttonAxisErrWanReset.Size = new System.Drawing.Size(198, 23);
            this.m_buttonAxisErrWanReset.TabIndex = 5;
            this.m_buttonAxisErrWanReset.UseVisualStyleBackColor = true;
            this.m_buttonAxisErrWanReset.Click += new System.EventHandler(this.m_buttonAxisErrWanReset_Click);
            // 
            // m_labelAxisGuidance
            // 
            this.m_labelAxisGuidance.Location = new System.Drawing.Point(14, 212);
            this.m_labelAxisGuidance.Name = "m_labelAxisGuidance";
            this.m_labelAxisGuidance.Size = new System.Drawing.Size(431, 38);
            this.m_labelAxisGuidance.TabIndex = 2;
            // 
            // m_labelAxisTarget
            // 
            this.m_labelAxisTarget.AutoSize = true;
            this.m_labelAxisTarget.Location = new System.Drawing.Point(16, 297);
            this.m_labelAxisTarget.Name = "m_labelAxisTarget";
            this.m_labelAxisTarget.Size = new System.Drawing.Size(0, 12);
            this.m_labelAxisTarget.TabIndex = 3;
            // 
            // m_comboAxisTarget
            // 
            this.m_comboAxisTarget.FormattingEnabled = true;
            this.m_comboAxisTarget.Location = new System.Drawing.Point(103, 295);
            this.m_comboAxisTarget.Name = "m_comboAxisTarget";
            this.m_comboAxisTarget.Size = new System.Drawing.Size(61, 20);
            this.m_comboAxisTarget.TabIndex = 4;
            this.m_comboAxisTarget.SelectedIndexChanged += new System.EventHandler(this.m_comboAxisTarget_SelectedIndexChanged);
            // 
            // m_gridAxis
            // 
            this.m_gridAxis.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_gridAxis.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.m_gridAxis.Location = new System.Drawing.Point(15, 42);
            this.m_gridAxis.Name = "m_gridAxis";
            this.m_gridAxis.Rows.DefaultSize = 18;
            this.m_gridAxis.Size = new System.Drawing.Size(423, 164);
            this.m_gridAxis.TabIndex = 1;
            this.m_gridAxis.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseEnterCell);
            this.m_gridAxis.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_MouseLeaveCell);
            this.m_gridAxis.DoubleClick += new System.EventHandler(this.m_gridAxis_DoubleClick);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(762, 598);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(161, 23);
            this.m_buttonClose.TabIndex = 0;
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_groupBoxCounter
            // 
            this.m_groupBoxCounter.Controls.Add(this.m_labelCounterGuidance);
            this.m_groupBoxCounter.Controls.Add(this.m_textCounterValuePreset);
            this.m_groupBoxCounter.Controls.Add(this.m_labelCounterValuePreset);
            this.m_groupBoxCounter.Controls.Add(this.m_buttonCounterErrWanReset);
            this.m_groupBoxCounter.Controls.Add(this.m_buttonCounterPresetReflected);
            this.m_groupBoxCounter.Controls.Add(this.m_comboCounterTarget);
            this.m_groupBoxCounter.Controls.Add(this.m_labelCounterTarget);
            this.m_groupBoxCounter.Controls.Add(this.m_labelOpeCounterMonitor);
            this.m_groupBoxCounter.Controls.Add(this.m_labelActCounterMonitor);
            this.m_groupBoxCounter.Controls.Add(this.m_gridCounter);
            this.m_groupBoxCounter.Location = new System.Drawing.Point(470, 239);
            this.m_groupBoxCounter.Name = "m_groupBoxCounter";
            this.m_groupBoxCounter.Size = new System.Drawing.Size(453, 353);
            this.m_groupBoxCounter.TabIndex = 3;
            this.m_groupBoxCounter.TabStop = false;
            // 
            // m_labelCounterGuidance
            // 
            this.m_labelCounterGuidance.Location = new System.Drawing.Point(14, 212);
            this.m_labelCounterGuidance.Name = "m_labelCounterGuidance";
            this.m_labelCounterGuidance.Size = new System.Drawing.Size(421, 38);
            this.m_labelCounterGuidance.TabIndex = 2;
            // 
            // m_textCounterValuePreset
            // 
            this.m_textCounterValuePreset.Location = new System.Drawing.Point(125, 323);
            this.m_textCounterValuePreset.Name = "m_textCounterValuePreset";
            this.m_textCounterValuePreset.Size = new System.Drawing.Size(92, 19);
            this.m_textCounterValuePreset.TabIndex = 8;
            this.m_textCounterValuePreset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textCounterValuePreset_KeyPress);
            // 
            // m_labelCounterValuePreset
            // 
            this.m_labelCounterValuePreset.AutoSize = true;
            this.m_labelCounterValuePreset.Location = new System.Drawing.Point(18, 326);
            this.m_labelCounterValuePreset.Name = "m_labelCounterValuePreset";
            this.m_labelCounterValuePreset.Size = new System.Drawing.Size(0, 12);
            this.m_labelCounterValuePreset.TabIndex = 7;
            // 
            // m_buttonCounterErrWanReset
            // 
            this.m_buttonCounterErrWanReset.Location = new System.Drawing.Point(239, 292);
            this.m_buttonCounterErrWanReset.Name = "m_buttonCounterErrWanReset";
            this.m_buttonCounterErrWanReset.Size = new System.Drawing.Size(198, 23);
            this.m_buttonCounterErrWanReset.TabIndex = 6;
            this.m_buttonCounterErrWanReset.UseVisualStyleBackColor = true;
            this.m_buttonCounterErrWanReset.Click += new System.EventHandler(this.m_buttonCounterErrWanReset_Click);
            // 
            // m_buttonCounterPresetReflected
            // 
            this.m_buttonCounterPresetReflected.Location = new System.Drawing.Point(239, 321);
            this.m_buttonCounterPresetReflected.Name = "m_buttonCounterPresetReflected";
            this.m_buttonCounterPresetReflected.Size = new System.Drawing.Size(198, 23);
            this.m_buttonCounterPresetReflected.TabIndex = 9;
            this.m_buttonCounterPresetReflected.UseVisualStyleBackColor = true;
            this.m_buttonCounterPresetReflected.Click += new System.EventHandler(this.m_buttonCounterPresetReflected_Click);
            // 
            // m_comboCounterTarget
            // 
            this.m_comboCounterTarget.FormattingEnabled = true;
            this.m_comboCounterTarget.Location = new System.Drawing.Point(125, 293);
            this.m_comboCounterTarget.Name = "m_comboCounterTarget";
            this.m_comboCounterTarget.Size = new System.Drawing.Size(61, 20);
            this.m_comboCounterTarget.TabIndex = 5;
            this.m_comboCounterTarget.SelectedIndexChanged += new System.EventHandler(this.m_comboCounterTarget_SelectedIndexChanged);
            // 
            // m_labelCounterTarget
            // 
            this.m_labelCounterTarget.AutoSize = true;
            this.m_labelCounterTarget.Location = new System.Drawing.Point(18, 297);
            this.m_labelCounterTarget.Name = "m_labelCounterTarget";
            this.m_labelCounterTarget.Size = new System.Drawing.Size(0, 12);
            this.m_labelCounterTarget.TabIndex = 4;
            // 
            // m_labelOpeCounterMonitor
            // 
            this.m_labelOpeCounterMonitor.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelOpeCounterMonitor.ForeColor = System.Drawing.Color.White;
            this.m_labelOpeCounterMonitor.Location = new System.Drawing.Point(14, 254);
            this.m_labelOpeCounterMonitor.Name = "m_labelOpeCounterMonitor";
            this.m_labelOpeCounterMonitor.Size = new System.Drawing.Size(427, 22);
            this.m_labelOpeCounterMonitor.TabIndex = 3;
            this.m_labelOpeCounterMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelActCounterMonitor
            // 
            this.m_labelActCounterMonitor.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelActCounterMonitor.ForeColor = System.Drawing.Color.White;
            this.m_labelActCounterMonitor.Location = new System.Drawing.Point(14, 17);
            this.m_labelActCounterMonitor.Name = "m_labelActCounterMonitor";
            this.m_labelActCounterMonitor.Size = new System.Drawing.Size(425, 22);
            this.m_labelActCounterMonitor.TabIndex = 0;
            this.m_labelActCounterMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOutputSignal
            // 
            this.m_labelOutputSignal.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.m_labelOutputSignal.ForeColor = System.Drawing.Color.White;
            this.m_labelOutputSignal.Location = new System.Drawing.Point(470, 18);
            this.m_labelOutputSignal.Name = "m_labelOutputSignal";
            this.m_labelOutputSignal.Size = new System.Drawing.Size(425, 22);
            this.m_labelOutputSignal.TabIndex = 1;
            this.m_labelOutputSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_groupBoxIOMonitor
            // 
            this.m_groupBoxIOMonitor.Controls.Add(this.m_labelInputSignal);
            this.m_groupBoxIOMonitor.Controls.Add(this.m_gridInputMonitor);
            this.m_groupBoxIOMonitor.Controls.Add(this.m_labelOutputSignal);
            this.m_groupBoxIOMonitor.Controls.Add(this.m_gridOutputMonitor);
            this.m_groupBoxIOMonitor.Location = new System.Drawing.Point(12, 10);
            this.m_groupBoxIOMonitor.Name = "m_groupBoxIOMonitor";
            this.m_groupBoxIOMonitor.Size = new System.Drawing.Size(911, 223);
            this.m_groupBoxIOMonitor.TabIndex = 1;
            this.m_groupBoxIOMonitor.TabStop = false;
            // 
            // BuiltInMonitorDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(937, 626);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_groupBoxIOMonitor);
            this.Controls.Add(this.m_groupBoxAxis);
            this.Controls.Add(this.m_groupBoxCounter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuiltInMonitorDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BuiltInMonitorDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuiltInMonitorDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridInputMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridOutputMonitor)).EndInit();
            this.m_groupBoxAxis.ResumeLayout(false);
            this.m_groupBoxAxis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAxis)).EndInit();
            this.m_groupBoxCounter.ResumeLayout(false);
            this.m_groupBoxCounter.PerformLayout();
            this.m_groupBoxIOMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #endregion

        private System.Windows.Forms.Label m_labelActAxisMonitor;
        private C1.Win.C1FlexGrid.C1FlexGrid m_gridCounter;
        private System.Windows.Forms.Label m_labelInputSignal;
        private C1.Win.C1FlexGrid.C1FlexGrid m_gridInputMonitor;
        private C1.Win.C1FlexGrid.C1FlexGrid m_gridOutputMonitor;
        private System.Windows.Forms.Label m_labelOpeAxisMonitor;
        private System.Windows.Forms.GroupBox m_groupBoxAxis;
        private System.Windows.Forms.Button m_buttonAxisOriginOffRequest;
        private System.Windows.Forms.Button m_buttonAxisErrWanReset;
        private System.Windows.Forms.ComboBox m_comboAxisTarget;
        private System.Windows.Forms.Label m_labelAxisTarget;
        private System.Windows.Forms.Button m_buttonClose;
        private C1.Win.C1FlexGrid.C1FlexGrid m_gridAxis;
        private System.Windows.Forms.GroupBox m_groupBoxCounter;
        private System.Windows.Forms.Button m_buttonCounterErrWanReset;
        private System.Windows.Forms.Button m_buttonCounterPresetReflected;
        private System.Windows.Forms.ComboBox m_comboCounterTarget;
        private System.Windows.Forms.Label m_labelCounterTarget;
        private System.Windows.Forms.TextBox m_textCounterValuePreset;
        private System.Windows.Forms.Label m_labelCounterValuePreset;
        private System.Windows.Forms.Label m_labelAxisGuidance;
        private System.Windows.Forms.Label m_labelActCounterMonitor;
        private System.Windows.Forms.Label m_labelOutputSignal;
        private System.Windows.Forms.Label m_labelOpeCounterMonitor;
        private System.Windows.Forms.Label m_labelCounterGuidance;
        private System.Windows.Forms.GroupBox m_groupBoxIOMonitor;
        private System.Windows.Forms.ToolTip m_toolTip;
    }
}
