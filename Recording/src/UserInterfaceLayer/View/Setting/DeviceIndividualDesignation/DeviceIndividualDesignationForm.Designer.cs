namespace Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation
{
    partial class DeviceIndividualDesignationForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputModeEndDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputModePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.targetDeviceSizeLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.targetDeviceSizeTextBox = new System.Windows.Forms.TextBox();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.horizontalSeparatorLabel2 = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.deviceHorizontalSeparatorLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.deviceDataGridView = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.deviceTypeComboBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.startDeviceColumn = new Recording.UserInterfaceLayer.View.CustomControls.CustomDataGridViewFilterableTextBoxColumn();
            this.endDeviceColumn = new Recording.UserInterfaceLayer.View.CustomControls.CustomDataGridViewFilterableTextBoxColumn();
            this.pointTextColumn = new Recording.UserInterfaceLayer.View.CustomControls.CustomDataGridViewFilterableTextBoxColumn();
            this.collectRangeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.safetyCycleTimeWarningPictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.safetyCycleTimeWarningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteRowToolStripMenuItem,
            this.inputModeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(234, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.copyToolStripMenuItem.Text = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.pasteToolStripMenuItem.Text = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.deleteRowToolStripMenuItem.Text = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.DeleteRowToolStripMenuItem_Click);
            // 
            // inputModeToolStripMenuItem
            // 
            this.inputModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputModeEndDeviceToolStripMenuItem,
            this.inputModePointToolStripMenuItem});
            this.inputModeToolStripMenuItem.Name = "inputModeToolStripMenuItem";
            this.inputModeToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.inputModeToolStripMenuItem.Text = "inputModeToolStripMenuItem";
            // 
            // inputModeEndDeviceToolStripMenuItem
            // 
            this.inputModeEndDeviceToolStripMenuItem.Name = "inputModeEndDeviceToolStripMenuItem";
            this.inputModeEndDeviceToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.inputModeEndDeviceToolStripMenuItem.Text = "inputModeEndDeviceToolStripMenuItem";
            this.inputModeEndDeviceToolStripMenuItem.Click += new System.EventHandler(this.InputModeEndDeviceToolStripMenuItem_Click);
            // 
            // inputModePointToolStripMenuItem
            // 
            this.inputModePointToolStripMenuItem.Name = "inputModePointToolStripMenuItem";
            this.inputModePointToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.inputModePointToolStripMenuItem.Text = "inputModePointToolStripMenuItem";
            this.inputModePointToolStripMenuItem.Click += new System.EventHandler(this.InputModePointToolStripMenuItem_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(776, 406);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "xxx";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(857, 406);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "xxx";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // targetDeviceSizeLabel
            // 
            this.targetDeviceSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.targetDeviceSizeLabel.AutoSize = true;
            this.targetDeviceSizeLabel.Location = new System.Drawing.Point(12, 391);
            this.targetDeviceSizeLabel.Name = "targetDeviceSizeLabel";
            this.targetDeviceSizeLabel.Size = new System.Drawing.Size(23, 12);
            this.targetDeviceSizeLabel.TabIndex = 3;
            this.targetDeviceSizeLabel.Text = "xxx";
            this.targetDeviceSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitLabel
            // 
            this.unitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.unitLabel.Location = new System.Drawing.Point(118, 410);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(55, 16);
            this.unitLabel.TabIndex = 5;
            this.unitLabel.Text = "xxx";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // targetDeviceSizeTextBox
            // 
            this.targetDeviceSizeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.targetDeviceSizeTextBox.Location = new System.Drawing.Point(12, 409);
            this.targetDeviceSizeTextBox.Name = "targetDeviceSizeTextBox";
            this.targetDeviceSizeTextBox.ReadOnly = true;
            this.targetDeviceSizeTextBox.Size = new System.Drawing.Size(100, 19);
            this.targetDeviceSizeTextBox.TabIndex = 4;
            this.targetDeviceSizeTextBox.TabStop = false;
            this.targetDeviceSizeTextBox.Text = "xxx";
            this.targetDeviceSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.warningPictureBox.Image = global::Recording.Properties.Resources.Warning;
            this.warningPictureBox.Location = new System.Drawing.Point(163, 410);
            this.warningPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.Size = new System.Drawing.Size(16, 16);
            this.warningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.warningPictureBox.TabIndex = 27;
            this.warningPictureBox.TabStop = false;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            // 
            // horizontalSeparatorLabel2
            // 
            this.horizontalSeparatorLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalSeparatorLabel2.Location = new System.Drawing.Point(12, 373);
            this.horizontalSeparatorLabel2.Name = "horizontalSeparatorLabel2";
            this.horizontalSeparatorLabel2.Size = new System.Drawing.Size(920, 13);
            this.horizontalSeparatorLabel2.TabIndex = 2;
            this.horizontalSeparatorLabel2.TabStop = false;
            // 
            // deviceHorizontalSeparatorLabel
            // 
            this.deviceHorizontalSeparatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceHorizontalSeparatorLabel.Location = new System.Drawing.Point(12, 11);
            this.deviceHorizontalSeparatorLabel.Name = "deviceHorizontalSeparatorLabel";
            this.deviceHorizontalSeparatorLabel.Size = new System.Drawing.Size(920, 15);
            this.deviceHorizontalSeparatorLabel.TabIndex = 0;
            this.deviceHorizontalSeparatorLabel.TabStop = false;
            this.deviceHorizontalSeparatorLabel.Text = "xxx";
            // 
            // deviceDataGridView
            // 
            this.deviceDataGridView.AllowUserToAddRows = false;
            this.deviceDataGridView.AllowUserToDeleteRows = false;
            this.deviceDataGridView.AllowUserToResizeRows = false;
            this.deviceDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.deviceDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.deviceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.deviceTypeComboBoxColumn,
            this.startDeviceColumn,
            this.endDeviceColumn,
            this.pointTextColumn,
            this.collectRangeColumn,
            this.sizeTextColumn});
            this.deviceDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.deviceDataGridView.Location = new System.Drawing.Point(12, 31);
            this.deviceDataGridView.Name = "deviceDataGridView";
            this.deviceDataGridView.RowHeadersWidth = 70;
            this.deviceDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.deviceDataGridView.RowTemplate.Height = 21;
            this.deviceDataGridView.Size = new System.Drawing.Size(920, 336);
            this.deviceDataGridView.StandardTab = true;
            this.deviceDataGridView.TabIndex = 1;
            this.deviceDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DeviceDataGridView_CellBeginEdit);
            this.deviceDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DeviceDataGridView_CellFormatting);
            this.deviceDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DeviceDataGridView_CellMouseDown);
            this.deviceDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DeviceDataGridView_CellPainting);
            this.deviceDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DeviceDataGridView_CellValidating);
            this.deviceDataGridView.ColumnDividerDoubleClick += new System.Windows.Forms.DataGridViewColumnDividerDoubleClickEventHandler(this.DeviceDataGridView_ColumnDividerDoubleClick);
            this.deviceDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DeviceDataGridView_EditingControlShowing);
            this.deviceDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DeviceDataGridView_RowsAdded);
            this.deviceDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceDataGridView_KeyDown);
            // 
            // deviceTypeComboBoxColumn
            // 
            this.deviceTypeComboBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deviceTypeComboBoxColumn.HeaderText = "xxx";
            this.deviceTypeComboBoxColumn.MinimumWidth = 50;
            this.deviceTypeComboBoxColumn.Name = "deviceTypeComboBoxColumn";
            this.deviceTypeComboBoxColumn.Width = 180;
            // 
            // startDeviceColumn
            // 
            this.startDeviceColumn.Filter.Pattern = "[#a-zA-Z0-9\\\\]+";
            this.startDeviceColumn.HeaderText = "xxx";
            this.startDeviceColumn.MaxInputLength = 16;
            this.startDeviceColumn.MinimumWidth = 50;
            this.startDeviceColumn.Name = "startDeviceColumn";
            this.startDeviceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.startDeviceColumn.Width = 120;
            // 
            // endDeviceColumn
            // 
            this.endDeviceColumn.Filter.Pattern = "[#a-zA-Z0-9\\\\]+";
            this.endDeviceColumn.HeaderText = "xxx";
            this.endDeviceColumn.MaxInputLength = 16;
            this.endDeviceColumn.MinimumWidth = 50;
            this.endDeviceColumn.Name = "endDeviceColumn";
            this.endDeviceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.endDeviceColumn.Width = 120;
            // 
            // pointTextColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.pointTextColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.pointTextColumn.Filter.Pattern = "[0-9]+";
            this.pointTextColumn.HeaderText = "xxx";
            this.pointTextColumn.MaxInputLength = 10;
            this.pointTextColumn.MinimumWidth = 50;
            this.pointTextColumn.Name = "pointTextColumn";
            this.pointTextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pointTextColumn.Width = 120;
            // 
            // collectRangeColumn
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.collectRangeColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.collectRangeColumn.HeaderText = "xxx";
            this.collectRangeColumn.MinimumWidth = 50;
            this.collectRangeColumn.Name = "collectRangeColumn";
            this.collectRangeColumn.ReadOnly = true;
            this.collectRangeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.collectRangeColumn.Width = 180;
            // 
            // sizeTextColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            this.sizeTextColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.sizeTextColumn.HeaderText = "xxx";
            this.sizeTextColumn.MinimumWidth = 50;
            this.sizeTextColumn.Name = "sizeTextColumn";
            this.sizeTextColumn.ReadOnly = true;
            this.sizeTextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // safetyCycleTimeWarningPictureBox
            // 
            this.safetyCycleTimeWarningPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.safetyCycleTimeWarningPictureBox.Image = global::Recording.Properties.Resources.Warning;
            this.safetyCycleTimeWarningPictureBox.Location = new System.Drawing.Point(191, 410);
            this.safetyCycleTimeWarningPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.safetyCycleTimeWarningPictureBox.Name = "safetyCycleTimeWarningPictureBox";
            this.safetyCycleTimeWarningPictureBox.Size = new System.Drawing.Size(16, 16);
            this.safetyCycleTimeWarningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.safetyCycleTimeWarningPictureBox.TabIndex = 28;
            this.safetyCycleTimeWarningPictureBox.TabStop = false;
            // 
            // DeviceIndividualDesignationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(944, 441);
            this.Controls.Add(this.safetyCycleTimeWarningPictureBox);
            this.Controls.Add(this.warningPictureBox);
            this.Controls.Add(this.horizontalSeparatorLabel2);
            this.Controls.Add(this.deviceHorizontalSeparatorLabel);
            this.Controls.Add(this.targetDeviceSizeTextBox);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.targetDeviceSizeLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.deviceDataGridView);
            this.MinimumSize = new System.Drawing.Size(640, 320);
            this.Name = "DeviceIndividualDesignationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "xxx";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceIndividualDesignationForm_FormClosing);
            this.Load += new System.EventHandler(this.DeviceIndividualDesignationForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.safetyCycleTimeWarningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserInterfaceLayer.Common.CustomDataGridView deviceDataGridView;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label targetDeviceSizeLabel;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.TextBox targetDeviceSizeTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputModeEndDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputModePointToolStripMenuItem;
        private UserInterfaceLayer.Common.HorizontalSeparatorLabel deviceHorizontalSeparatorLabel;
        private UserInterfaceLayer.Common.HorizontalSeparatorLabel horizontalSeparatorLabel2;
        private System.Windows.Forms.PictureBox warningPictureBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.DataGridViewComboBoxColumn deviceTypeComboBoxColumn;
        private CustomControls.CustomDataGridViewFilterableTextBoxColumn startDeviceColumn;
        private CustomControls.CustomDataGridViewFilterableTextBoxColumn endDeviceColumn;
        private CustomControls.CustomDataGridViewFilterableTextBoxColumn pointTextColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn collectRangeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeTextColumn;
        private System.Windows.Forms.PictureBox safetyCycleTimeWarningPictureBox;
    }
}
