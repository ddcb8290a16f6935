namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	partial class ProgramDetailSetting
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_Grid = new DataGridViewEx();
			this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Range = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column_RUNStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_DriveNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_AllocateMemoryForOnlineChange = new System.Windows.Forms.Button();
			this.groupBox_Option = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel_Option = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBox_Specify = new System.Windows.Forms.CheckBox();
			this.checkBox_Reading = new System.Windows.Forms.CheckBox();
			this.checkBox_Merge = new System.Windows.Forms.CheckBox();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
			this.groupBox_Option.SuspendLayout();
			this.flowLayoutPanel_Option.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_Grid
			// 
			this.m_Grid.AllowUserToAddRows = false;
			this.m_Grid.AllowUserToDeleteRows = false;
			this.m_Grid.AllowUserToResizeColumns = false;
			this.m_Grid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.m_Grid.ColumnHeadersHeight = 22;
			this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column_Name,
			this.Column_Range,
			this.Column_RUNStep,
			this.Column_DriveNo});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.m_Grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.m_Grid.GridColor = System.Drawing.Color.Black;
			this.m_Grid.Location = new System.Drawing.Point(14, 16);
			this.m_Grid.Name = "m_Grid";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.m_Grid.RowHeadersVisible = false;
			this.m_Grid.RowTemplate.Height = 20;
			this.m_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_Grid.Size = new System.Drawing.Size(778, 175);
			this.m_Grid.TabIndex = 1;
			this.m_Grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_Grid_CellValidating);
			this.m_Grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_Grid_EditingControlShowing);
			this.m_Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Grid_KeyDown);
			this.m_Grid.StandardTab = true;
			// 
			// Column_Name
			// 
			this.Column_Name.HeaderText = "Column1";
			this.Column_Name.Name = "Column_Name";
			this.Column_Name.ReadOnly = true;
			this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_Name.Width = 245;
			// 
			// Column_Range
			// 
			this.Column_Range.HeaderText = "Column1";
			this.Column_Range.Name = "Column_Range";
			this.Column_Range.Width = 130;
			this.Column_Range.ReadOnly = true;
			// 
			// Column_RUNStep
			// 
			dataGridViewCellStyle4.NullValue = "500";
			this.Column_RUNStep.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column_RUNStep.HeaderText = "Column1";
			this.Column_RUNStep.MaxInputLength = 7;
			this.Column_RUNStep.Name = "Column_RUNStep";
			this.Column_RUNStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_RUNStep.Width = 400;
			// 
			// Column_DriveNo
			// 
			this.Column_DriveNo.HeaderText = "Column1";
			this.Column_DriveNo.Name = "Column_DriveNo";
			this.Column_DriveNo.ReadOnly = true;
			this.Column_DriveNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_DriveNo.Visible = false;
			// 
			// button_AllocateMemoryForOnlineChange
			// 
			this.button_AllocateMemoryForOnlineChange.Location = new System.Drawing.Point(14, 235);
			this.button_AllocateMemoryForOnlineChange.Name = "button_AllocateMemoryForOnlineChange";
			this.button_AllocateMemoryForOnlineChange.Size = new System.Drawing.Size(226, 31);
			this.button_AllocateMemoryForOnlineChange.TabIndex = 2;
			this.button_AllocateMemoryForOnlineChange.UseVisualStyleBackColor = true;
			this.button_AllocateMemoryForOnlineChange.Click += new System.EventHandler(this.button_AllocateMemoryForOnlineChange_Click);
			// 
			// groupBox_Option
			// 
			this.groupBox_Option.Controls.Add(this.flowLayoutPanel_Option);
			this.groupBox_Option.Location = new System.Drawing.Point(246, 206);
			this.groupBox_Option.Name = "groupBox_Option";
			this.groupBox_Option.Size = new System.Drawing.Size(620, 91);
			this.groupBox_Option.TabIndex = 3;
			this.groupBox_Option.TabStop = false;
			this.groupBox_Option.Text = "オプション";
			// 
			// flowLayoutPanel_Option
			// 
			this.flowLayoutPanel_Option.Controls.Add(this.checkBox_Specify);
			this.flowLayoutPanel_Option.Controls.Add(this.checkBox_Reading);
			this.flowLayoutPanel_Option.Controls.Add(this.checkBox_Merge);
			this.flowLayoutPanel_Option.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel_Option.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel_Option.Location = new System.Drawing.Point(3, 15);
			this.flowLayoutPanel_Option.Name = "flowLayoutPanel_Option";
			this.flowLayoutPanel_Option.Size = new System.Drawing.Size(614, 73);
			this.flowLayoutPanel_Option.TabIndex = 0;
			// 
			// checkBox_Specify
			// 
			this.checkBox_Specify.AutoSize = true;
			this.checkBox_Specify.Location = new System.Drawing.Point(10, 3);
			this.checkBox_Specify.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.checkBox_Specify.Name = "checkBox_Specify";
			this.checkBox_Specify.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Specify.TabIndex = 0;
			this.checkBox_Specify.UseVisualStyleBackColor = true;
			this.checkBox_Specify.CheckedChanged += new System.EventHandler(this.checkBox_Specify_CheckedChanged);
			// 
			// checkBox_Reading
			// 
			this.checkBox_Reading.AutoSize = true;
			this.checkBox_Reading.Location = new System.Drawing.Point(10, 23);
			this.checkBox_Reading.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.checkBox_Reading.Name = "checkBox_Reading";
			this.checkBox_Reading.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Reading.TabIndex = 1;
			this.checkBox_Reading.UseVisualStyleBackColor = true;
			this.checkBox_Reading.Visible = false;
			// 
			// checkBox_Merge
			// 
			this.checkBox_Merge.AutoSize = true;
			this.checkBox_Merge.Location = new System.Drawing.Point(10, 43);
			this.checkBox_Merge.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.checkBox_Merge.Name = "checkBox_Merge";
			this.checkBox_Merge.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Merge.TabIndex = 2;
			this.checkBox_Merge.UseVisualStyleBackColor = true;
			this.checkBox_Merge.Visible = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(782, 319);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(87, 27);
			this.button_Cancel.TabIndex = 0;
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(670, 320);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(92, 26);
			this.button_OK.TabIndex = 4;
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// ProgramDetailSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(886, 358);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.groupBox_Option);
			this.Controls.Add(this.button_AllocateMemoryForOnlineChange);
			this.Controls.Add(this.m_Grid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgramDetailSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgramDetailSetting_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.m_Grid)).EndInit();
			this.groupBox_Option.ResumeLayout(false);
			this.flowLayoutPanel_Option.ResumeLayout(false);
			this.flowLayoutPanel_Option.PerformLayout();
			this.ResumeLayout(false);
		}

		private DataGridViewEx m_Grid;
		private System.Windows.Forms.Button button_AllocateMemoryForOnlineChange;
		private System.Windows.Forms.GroupBox groupBox_Option;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Option;
		private System.Windows.Forms.CheckBox checkBox_Specify;
		private System.Windows.Forms.CheckBox checkBox_Reading;
		private System.Windows.Forms.CheckBox checkBox_Merge;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column_Range;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_RUNStep;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_DriveNo;
	}
}
