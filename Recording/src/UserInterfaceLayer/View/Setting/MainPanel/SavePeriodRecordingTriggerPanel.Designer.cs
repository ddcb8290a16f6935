namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    using Recording.UserInterfaceLayer.Common;
    using Recording.UserInterfaceLayer.View.CustomControls;
    partial class SavePeriodRecordingTriggerPanel
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.legendLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.recordingTriggerDataGridView = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.columnSavePeriodDevice = new Recording.UserInterfaceLayer.View.CustomControls.CustomDataGridViewFilterableTextBoxColumn();
            this.columnTriggerType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.legend6PictureBox = new System.Windows.Forms.PictureBox();
            this.legend5PictureBox = new System.Windows.Forms.PictureBox();
            this.legend4PictureBox = new System.Windows.Forms.PictureBox();
            this.legend3PictureBox = new System.Windows.Forms.PictureBox();
            this.legend2PictureBox = new System.Windows.Forms.PictureBox();
            this.legend1PictureBox = new System.Windows.Forms.PictureBox();
            this.waitTimeComboBox = new Recording.UserInterfaceLayer.Common.CustomComboBox();
            this.afterStartTimeComboBox = new Recording.UserInterfaceLayer.Common.CustomComboBox();
            this.recordingTypePictureBox = new System.Windows.Forms.PictureBox();
            this.waitTimeTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.afterStartTimeTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.afterStartTimeLabel = new System.Windows.Forms.Label();
            this.legend3Label = new System.Windows.Forms.Label();
            this.legend2Label = new System.Windows.Forms.Label();
            this.legend6Label = new System.Windows.Forms.Label();
            this.legend5Label = new System.Windows.Forms.Label();
            this.legend4Label = new System.Windows.Forms.Label();
            this.legend1Label = new System.Windows.Forms.Label();
            this.recordingTriggerLabel = new System.Windows.Forms.Label();
            this.waitSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.waitTimeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.recordingTriggerDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend4PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordingTypePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // legendLabel
            // 
            this.legendLabel.Location = new System.Drawing.Point(6, 259);
            this.legendLabel.Name = "legendLabel";
            this.legendLabel.Size = new System.Drawing.Size(669, 16);
            this.legendLabel.TabIndex = 25;
            this.legendLabel.TabStop = false;
            this.legendLabel.Text = "XXX";
            // 
            // recordingTriggerDataGridView
            // 
            this.recordingTriggerDataGridView.AllowUserToAddRows = false;
            this.recordingTriggerDataGridView.AllowUserToDeleteRows = false;
            this.recordingTriggerDataGridView.AllowUserToResizeColumns = false;
            this.recordingTriggerDataGridView.AllowUserToResizeRows = false;
            this.recordingTriggerDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.recordingTriggerDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.recordingTriggerDataGridView.ColumnHeadersHeight = 20;
            this.recordingTriggerDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.recordingTriggerDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSavePeriodDevice,
            this.columnTriggerType});
            this.recordingTriggerDataGridView.Location = new System.Drawing.Point(30, 23);
            this.recordingTriggerDataGridView.MultiSelect = false;
            this.recordingTriggerDataGridView.Name = "recordingTriggerDataGridView";
            this.recordingTriggerDataGridView.RowHeadersVisible = false;
            this.recordingTriggerDataGridView.RowHeadersWidth = 60;
            this.recordingTriggerDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.recordingTriggerDataGridView.RowTemplate.Height = 21;
            this.recordingTriggerDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.recordingTriggerDataGridView.Size = new System.Drawing.Size(250, 43);
            this.recordingTriggerDataGridView.StandardTab = true;
            this.recordingTriggerDataGridView.TabIndex = 10;
            // 
            // columnSavePeriodDevice
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.columnSavePeriodDevice.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnSavePeriodDevice.MaxInputLength = 16;
            this.columnSavePeriodDevice.Filter.Pattern = @"[a-zA-Z0-9\.]+";
            this.columnSavePeriodDevice.HeaderText = "XXX";
            this.columnSavePeriodDevice.Name = "columnSavePeriodDevice";
            this.columnSavePeriodDevice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSavePeriodDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnTriggerType
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnTriggerType.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnTriggerType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.columnTriggerType.HeaderText = "XXX";
            this.columnTriggerType.Name = "columnTriggerType";
            this.columnTriggerType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnTriggerType.Width = 146;
            // 
            // legend6PictureBox
            // 
            this.legend6PictureBox.Image = global::Recording.Properties.Resources.T1;
            this.legend6PictureBox.Location = new System.Drawing.Point(444, 307);
            this.legend6PictureBox.Name = "legend6PictureBox";
            this.legend6PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend6PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend6PictureBox.TabIndex = 24;
            this.legend6PictureBox.TabStop = false;
            // 
            // legend5PictureBox
            // 
            this.legend5PictureBox.Image = global::Recording.Properties.Resources.SaveStart;
            this.legend5PictureBox.Location = new System.Drawing.Point(201, 307);
            this.legend5PictureBox.Name = "legend5PictureBox";
            this.legend5PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend5PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend5PictureBox.TabIndex = 24;
            this.legend5PictureBox.TabStop = false;
            // 
            // legend4PictureBox
            // 
            this.legend4PictureBox.Image = global::Recording.Properties.Resources.FileSaveTrigger;
            this.legend4PictureBox.Location = new System.Drawing.Point(6, 307);
            this.legend4PictureBox.Name = "legend4PictureBox";
            this.legend4PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend4PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend4PictureBox.TabIndex = 24;
            this.legend4PictureBox.TabStop = false;
            // 
            // legend3PictureBox
            // 
            this.legend3PictureBox.Image = global::Recording.Properties.Resources.SaveTarget;
            this.legend3PictureBox.Location = new System.Drawing.Point(444, 278);
            this.legend3PictureBox.Name = "legend3PictureBox";
            this.legend3PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend3PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend3PictureBox.TabIndex = 24;
            this.legend3PictureBox.TabStop = false;
            // 
            // legend2PictureBox
            // 
            this.legend2PictureBox.Image = global::Recording.Properties.Resources.SaveExclude;
            this.legend2PictureBox.Location = new System.Drawing.Point(201, 278);
            this.legend2PictureBox.Name = "legend2PictureBox";
            this.legend2PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend2PictureBox.TabIndex = 24;
            this.legend2PictureBox.TabStop = false;
            // 
            // legend1PictureBox
            // 
            this.legend1PictureBox.Image = global::Recording.Properties.Resources.RecordingTrigger;
            this.legend1PictureBox.Location = new System.Drawing.Point(6, 278);
            this.legend1PictureBox.Name = "legend1PictureBox";
            this.legend1PictureBox.Size = new System.Drawing.Size(20, 20);
            this.legend1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.legend1PictureBox.TabIndex = 24;
            this.legend1PictureBox.TabStop = false;
            // 
            // waitTimeComboBox
            // 
            this.waitTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waitTimeComboBox.FormattingEnabled = true;
            this.waitTimeComboBox.Location = new System.Drawing.Point(575, 92);
            this.waitTimeComboBox.Name = "waitTimeComboBox";
            this.waitTimeComboBox.Size = new System.Drawing.Size(75, 20);
            this.waitTimeComboBox.TabIndex = 23;
            // 
            // afterStartTimeComboBox
            // 
            this.afterStartTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.afterStartTimeComboBox.FormattingEnabled = true;
            this.afterStartTimeComboBox.Location = new System.Drawing.Point(575, 23);
            this.afterStartTimeComboBox.Name = "afterStartTimeComboBox";
            this.afterStartTimeComboBox.Size = new System.Drawing.Size(75, 20);
            this.afterStartTimeComboBox.TabIndex = 17;
            // 
            // recordingTypePictureBox
            // 
            this.recordingTypePictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.recordingTypePictureBox.Image = global::Recording.Properties.Resources.RecordingTriggerNotAutoSave;
            this.recordingTypePictureBox.Location = new System.Drawing.Point(27, 121);
            this.recordingTypePictureBox.Name = "recordingTypePictureBox";
            this.recordingTypePictureBox.Size = new System.Drawing.Size(605, 132);
            this.recordingTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.recordingTypePictureBox.TabIndex = 22;
            this.recordingTypePictureBox.TabStop = false;
            // 
            // waitTimeTextBox
            // 
            this.waitTimeTextBox.Location = new System.Drawing.Point(504, 92);
            this.waitTimeTextBox.MaxLength = 5;
            this.waitTimeTextBox.Name = "waitTimeTextBox";
            this.waitTimeTextBox.Size = new System.Drawing.Size(65, 19);
            this.waitTimeTextBox.TabIndex = 22;
            this.waitTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // afterStartTimeTextBox
            // 
            this.afterStartTimeTextBox.Location = new System.Drawing.Point(504, 23);
            this.afterStartTimeTextBox.MaxLength = 5;
            this.afterStartTimeTextBox.Name = "afterStartTimeTextBox";
            this.afterStartTimeTextBox.Size = new System.Drawing.Size(65, 19);
            this.afterStartTimeTextBox.TabIndex = 16;
            this.afterStartTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // afterStartTimeLabel
            // 
            this.afterStartTimeLabel.Location = new System.Drawing.Point(286, 26);
            this.afterStartTimeLabel.Name = "afterStartTimeLabel";
            this.afterStartTimeLabel.Size = new System.Drawing.Size(212, 16);
            this.afterStartTimeLabel.TabIndex = 15;
            this.afterStartTimeLabel.Text = "XXX";
            this.afterStartTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // legend3Label
            // 
            this.legend3Label.Location = new System.Drawing.Point(469, 282);
            this.legend3Label.Name = "legend3Label";
            this.legend3Label.Size = new System.Drawing.Size(180, 16);
            this.legend3Label.TabIndex = 13;
            this.legend3Label.Text = "XXX";
            this.legend3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legend2Label
            // 
            this.legend2Label.Location = new System.Drawing.Point(224, 282);
            this.legend2Label.Name = "legend2Label";
            this.legend2Label.Size = new System.Drawing.Size(220, 16);
            this.legend2Label.TabIndex = 13;
            this.legend2Label.Text = "XXX";
            this.legend2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legend6Label
            // 
            this.legend6Label.Location = new System.Drawing.Point(467, 311);
            this.legend6Label.Name = "legend6Label";
            this.legend6Label.Size = new System.Drawing.Size(220, 16);
            this.legend6Label.TabIndex = 13;
            this.legend6Label.Text = "XXX";
            this.legend6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legend5Label
            // 
            this.legend5Label.Location = new System.Drawing.Point(225, 311);
            this.legend5Label.Name = "legend5Label";
            this.legend5Label.Size = new System.Drawing.Size(250, 16);
            this.legend5Label.TabIndex = 13;
            this.legend5Label.Text = "XXX";
            this.legend5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legend4Label
            // 
            this.legend4Label.Location = new System.Drawing.Point(30, 311);
            this.legend4Label.Name = "legend4Label";
            this.legend4Label.Size = new System.Drawing.Size(180, 16);
            this.legend4Label.TabIndex = 13;
            this.legend4Label.Text = "XXX";
            this.legend4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // legend1Label
            // 
            this.legend1Label.Location = new System.Drawing.Point(29, 282);
            this.legend1Label.Name = "legend1Label";
            this.legend1Label.Size = new System.Drawing.Size(180, 16);
            this.legend1Label.TabIndex = 13;
            this.legend1Label.Text = "XXX";
            this.legend1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // recordingTriggerLabel
            // 
            this.recordingTriggerLabel.Location = new System.Drawing.Point(13, 6);
            this.recordingTriggerLabel.Name = "recordingTriggerLabel";
            this.recordingTriggerLabel.Size = new System.Drawing.Size(200, 16);
            this.recordingTriggerLabel.TabIndex = 9;
            this.recordingTriggerLabel.Text = "XXX";
            this.recordingTriggerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // waitSaveCheckBox
            // 
            this.waitSaveCheckBox.AutoSize = true;
            this.waitSaveCheckBox.Location = new System.Drawing.Point(30, 78);
            this.waitSaveCheckBox.Name = "waitSaveCheckBox";
            this.waitSaveCheckBox.Size = new System.Drawing.Size(45, 16);
            this.waitSaveCheckBox.TabIndex = 20;
            this.waitSaveCheckBox.Text = "XXX";
            this.waitSaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // waitTimeLabel
            // 
            this.waitTimeLabel.Location = new System.Drawing.Point(398, 95);
            this.waitTimeLabel.Name = "waitTimeLabel";
            this.waitTimeLabel.Size = new System.Drawing.Size(100, 16);
            this.waitTimeLabel.TabIndex = 21;
            this.waitTimeLabel.Text = "XXX";
            this.waitTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SavePeriodRecordingTriggerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.legendLabel);
            this.Controls.Add(this.recordingTriggerDataGridView);
            this.Controls.Add(this.legend6PictureBox);
            this.Controls.Add(this.legend5PictureBox);
            this.Controls.Add(this.legend4PictureBox);
            this.Controls.Add(this.legend3PictureBox);
            this.Controls.Add(this.legend2PictureBox);
            this.Controls.Add(this.legend1PictureBox);
            this.Controls.Add(this.waitTimeComboBox);
            this.Controls.Add(this.afterStartTimeComboBox);
            this.Controls.Add(this.recordingTypePictureBox);
            this.Controls.Add(this.waitTimeTextBox);
            this.Controls.Add(this.afterStartTimeTextBox);
            this.Controls.Add(this.afterStartTimeLabel);
            this.Controls.Add(this.legend3Label);
            this.Controls.Add(this.legend2Label);
            this.Controls.Add(this.legend6Label);
            this.Controls.Add(this.legend5Label);
            this.Controls.Add(this.legend4Label);
            this.Controls.Add(this.legend1Label);
            this.Controls.Add(this.recordingTriggerLabel);
            this.Controls.Add(this.waitSaveCheckBox);
            this.Controls.Add(this.waitTimeLabel);
            this.Name = "SavePeriodRecordingTriggerPanel";
            this.Size = new System.Drawing.Size(685, 335);
            ((System.ComponentModel.ISupportInitialize)(this.recordingTriggerDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordingTypePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label waitTimeLabel;
        private System.Windows.Forms.CheckBox waitSaveCheckBox;
        private System.Windows.Forms.Label recordingTriggerLabel;
        private System.Windows.Forms.Label afterStartTimeLabel;
        private Recording.UserInterfaceLayer.Common.CustomTextBox afterStartTimeTextBox;
        private Recording.UserInterfaceLayer.Common.CustomTextBox waitTimeTextBox;
        private System.Windows.Forms.PictureBox recordingTypePictureBox;
        private Recording.UserInterfaceLayer.Common.CustomComboBox afterStartTimeComboBox;
        private Recording.UserInterfaceLayer.Common.CustomComboBox waitTimeComboBox;
        private System.Windows.Forms.PictureBox legend1PictureBox;
        private System.Windows.Forms.PictureBox legend4PictureBox;
        private Recording.UserInterfaceLayer.Common.CustomDataGridView recordingTriggerDataGridView;
        private System.Windows.Forms.Label legend1Label;
        private System.Windows.Forms.PictureBox legend2PictureBox;
        private System.Windows.Forms.PictureBox legend5PictureBox;
        private System.Windows.Forms.PictureBox legend3PictureBox;
        private System.Windows.Forms.PictureBox legend6PictureBox;
        private System.Windows.Forms.Label legend2Label;
        private System.Windows.Forms.Label legend3Label;
        private System.Windows.Forms.Label legend4Label;
        private System.Windows.Forms.Label legend5Label;
        private System.Windows.Forms.Label legend6Label;
        private HorizontalSeparatorLabel legendLabel;
        private Recording.UserInterfaceLayer.View.CustomControls.CustomDataGridViewFilterableTextBoxColumn columnSavePeriodDevice;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTriggerType;
    }
}
