namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class DetailDlg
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.gridControl1 = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SumTotalNameLabel = new System.Windows.Forms.Label();
            this.SumTotalLabel = new System.Windows.Forms.Label();
            this.ViewSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.ByteRadioButton = new System.Windows.Forms.RadioButton();
            this.MemoryDetailChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.MemoryGraphlabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MemoryDetaillabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.panel1.SuspendLayout();
            this.ViewSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoryDetailChart)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.None;
            this.gridControl1.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.None;
            this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridControl1.ColCount = 2;
            this.gridControl1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 200),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 150)});
            this.gridControl1.Location = new System.Drawing.Point(12, 331);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Properties.MarkColHeader = false;
            this.gridControl1.Properties.MarkRowHeader = false;
            this.gridControl1.Properties.RowHeaders = false;
            this.gridControl1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridControl1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAll;
            this.gridControl1.Size = new System.Drawing.Size(421, 211);
            this.gridControl1.SmartSizeBox = false;
            this.gridControl1.TabIndex = 11;
            this.gridControl1.TabStop = false;
            this.gridControl1.Text = "gridControl1";
            this.gridControl1.UseRightToLeftCompatibleTextBox = true;
            this.gridControl1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.gridControl1.CurrentCellStartEditing += new System.ComponentModel.CancelEventHandler(this.GridCurrentCellStartEditing);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SumTotalNameLabel);
            this.panel1.Controls.Add(this.SumTotalLabel);
            this.panel1.Location = new System.Drawing.Point(80, 269);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 32);
            this.panel1.TabIndex = 2;
            // 
            // SumTotalNameLabel
            // 
            this.SumTotalNameLabel.AutoSize = true;
            this.SumTotalNameLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SumTotalNameLabel.Location = new System.Drawing.Point(3, 3);
            this.SumTotalNameLabel.Name = "SumTotalNameLabel";
            this.SumTotalNameLabel.Size = new System.Drawing.Size(5, 12);
            this.SumTotalNameLabel.TabIndex = 3;
            this.SumTotalNameLabel.Text = "\r\n";
            this.SumTotalNameLabel.Visible = false;
            // 
            // SumTotalLabel
            // 
            this.SumTotalLabel.AutoSize = true;
            this.SumTotalLabel.Location = new System.Drawing.Point(9, 20);
            this.SumTotalLabel.Name = "SumTotalLabel";
            this.SumTotalLabel.Size = new System.Drawing.Size(0, 12);
            this.SumTotalLabel.TabIndex = 4;
            this.SumTotalLabel.Visible = false;
            // 
            // ViewSettingGroupBox
            // 
            this.ViewSettingGroupBox.Controls.Add(this.PercentRadioButton);
            this.ViewSettingGroupBox.Controls.Add(this.ByteRadioButton);
            this.ViewSettingGroupBox.Location = new System.Drawing.Point(259, 271);
            this.ViewSettingGroupBox.Name = "ViewSettingGroupBox";
            this.ViewSettingGroupBox.Size = new System.Drawing.Size(155, 38);
            this.ViewSettingGroupBox.TabIndex = 5;
            this.ViewSettingGroupBox.TabStop = false;
            // 
            // PercentRadioButton
            // 
            this.PercentRadioButton.AutoSize = true;
            this.PercentRadioButton.Location = new System.Drawing.Point(62, 13);
            this.PercentRadioButton.Name = "PercentRadioButton";
            this.PercentRadioButton.Size = new System.Drawing.Size(14, 13);
            this.PercentRadioButton.TabIndex = 6;
            this.PercentRadioButton.UseVisualStyleBackColor = true;
            this.PercentRadioButton.CheckedChanged += new System.EventHandler(this.PercentRadioButton_CheckedChanged);
            // 
            // ByteRadioButton
            // 
            this.ByteRadioButton.AutoSize = true;
            this.ByteRadioButton.Checked = true;
            this.ByteRadioButton.Location = new System.Drawing.Point(6, 13);
            this.ByteRadioButton.Name = "ByteRadioButton";
            this.ByteRadioButton.Size = new System.Drawing.Size(14, 13);
            this.ByteRadioButton.TabIndex = 7;
            this.ByteRadioButton.TabStop = true;
            this.ByteRadioButton.UseVisualStyleBackColor = true;
            this.ByteRadioButton.CheckedChanged += new System.EventHandler(this.ByteRadioButton_CheckedChanged);
            // 
            // MemoryDetailChart
            // 
            this.MemoryDetailChart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.MemoryDetailChart.BorderlineColor = System.Drawing.Color.Empty;
            chartArea1.BackColor = System.Drawing.SystemColors.ButtonFace;
            chartArea1.Name = "ChartArea1";
            this.MemoryDetailChart.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.SystemColors.ButtonFace;
            legend1.Name = "Legend1";
            this.MemoryDetailChart.Legends.Add(legend1);
            this.MemoryDetailChart.Location = new System.Drawing.Point(0, 20);
            this.MemoryDetailChart.Name = "MemoryDetailChart";
            this.MemoryDetailChart.Size = new System.Drawing.Size(422, 260);
            this.MemoryDetailChart.TabIndex = 10;
            this.MemoryDetailChart.TabStop = false;
            this.MemoryDetailChart.Text = "chart1";
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(358, 545);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 26);
            this.CloseBtn.TabIndex = 12;
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // MemoryGraphlabel
            // 
            this.MemoryGraphlabel.AutoSize = true;
            this.MemoryGraphlabel.Location = new System.Drawing.Point(12, 9);
            this.MemoryGraphlabel.Name = "MemoryGraphlabel";
            this.MemoryGraphlabel.Size = new System.Drawing.Size(35, 12);
            this.MemoryGraphlabel.TabIndex = 0;
            this.MemoryGraphlabel.Text = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox1.Location = new System.Drawing.Point(125, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 1);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // MemoryDetaillabel
            // 
            this.MemoryDetaillabel.AutoSize = true;
            this.MemoryDetaillabel.Location = new System.Drawing.Point(12, 309);
            this.MemoryDetaillabel.Name = "MemoryDetaillabel";
            this.MemoryDetaillabel.Size = new System.Drawing.Size(35, 12);
            this.MemoryDetaillabel.TabIndex = 8;
            this.MemoryDetaillabel.Text = "label2";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox2.Location = new System.Drawing.Point(132, 315);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 1);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // DetailDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(445, 574);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.MemoryDetaillabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.MemoryGraphlabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ViewSettingGroupBox);
            this.Controls.Add(this.MemoryDetailChart);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DetailDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ViewSettingGroupBox.ResumeLayout(false);
            this.ViewSettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemoryDetailChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Syncfusion.Windows.Forms.Grid.GridControl gridControl1;
        private System.Windows.Forms.Label SumTotalNameLabel;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.GroupBox ViewSettingGroupBox;
        private System.Windows.Forms.RadioButton PercentRadioButton;
        private System.Windows.Forms.RadioButton ByteRadioButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart MemoryDetailChart;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label SumTotalLabel;
        private System.Windows.Forms.Label MemoryGraphlabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label MemoryDetaillabel;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
