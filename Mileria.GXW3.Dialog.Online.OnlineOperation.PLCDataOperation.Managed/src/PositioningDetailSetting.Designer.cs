namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class PositioningDetailSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.bFlashRomWritingChckBox = new System.Windows.Forms.CheckBox();
            this.PstngDataGroupBox = new System.Windows.Forms.GroupBox();
            this.bPstngDataWritingChckBox = new System.Windows.Forms.CheckBox();
            this.FlashRomWritingTextLabel = new System.Windows.Forms.Label();
            this.BlckDataGroupBox = new System.Windows.Forms.GroupBox();
            this.bBlckDataWritingChckBox = new System.Windows.Forms.CheckBox();
            this.ParameterDataGroupBox = new System.Windows.Forms.GroupBox();
            this.bParameterWritingChckBox = new System.Windows.Forms.CheckBox();
            this.m_ParameterGrid = new DataGridViewEx();
            this.Column_ParameterDataCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_ParameterDatatype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_BlockStartDataGrid = new DataGridViewEx();
            this.Column_BlckStartDataCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_BlckStartDatatype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BlckStartDataRange = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_PositioningDataGrid = new DataGridViewEx();
            this.Column_PstngDataCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_PstngDatatype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PstngHead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PstngTail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PstngDataGroupBox.SuspendLayout();
            this.BlckDataGroupBox.SuspendLayout();
            this.ParameterDataGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ParameterGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BlockStartDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PositioningDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(220, 572);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(110, 29);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "button1";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(336, 572);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(98, 29);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "button2";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // bFlashRomWritingChckBox
            // 
            this.bFlashRomWritingChckBox.AutoSize = true;
            this.bFlashRomWritingChckBox.Location = new System.Drawing.Point(20, 26);
            this.bFlashRomWritingChckBox.Name = "bFlashRomWritingChckBox";
            this.bFlashRomWritingChckBox.Size = new System.Drawing.Size(80, 16);
            this.bFlashRomWritingChckBox.TabIndex = 1;
            this.bFlashRomWritingChckBox.Text = "checkBox1";
            this.bFlashRomWritingChckBox.UseVisualStyleBackColor = true;
            // 
            // PstngDataGroupBox
            // 
            this.PstngDataGroupBox.Controls.Add(this.bPstngDataWritingChckBox);
            this.PstngDataGroupBox.Controls.Add(this.m_PositioningDataGrid);
            this.PstngDataGroupBox.Location = new System.Drawing.Point(12, 48);
            this.PstngDataGroupBox.Name = "PstngDataGroupBox";
            this.PstngDataGroupBox.Size = new System.Drawing.Size(422, 165);
            this.PstngDataGroupBox.TabIndex = 2;
            this.PstngDataGroupBox.TabStop = false;
            this.PstngDataGroupBox.Text = "groupBox1";
            // 
            // bPstngDataWritingChckBox
            // 
            this.bPstngDataWritingChckBox.AutoSize = true;
            this.bPstngDataWritingChckBox.Location = new System.Drawing.Point(8, 23);
            this.bPstngDataWritingChckBox.Name = "bPstngDataWritingChckBox";
            this.bPstngDataWritingChckBox.Size = new System.Drawing.Size(80, 16);
            this.bPstngDataWritingChckBox.TabIndex = 2;
            this.bPstngDataWritingChckBox.Text = "checkBox2";
            this.bPstngDataWritingChckBox.UseVisualStyleBackColor = true;
            this.bPstngDataWritingChckBox.CheckedChanged += new System.EventHandler(this.PstngDataWritingChck_CheckedChanged);
            // 
            // FlashRomWritingTextLabel
            // 
            this.FlashRomWritingTextLabel.AutoSize = true;
            this.FlashRomWritingTextLabel.Location = new System.Drawing.Point(12, 8);
            this.FlashRomWritingTextLabel.Name = "FlashRomWritingTextLabel";
            this.FlashRomWritingTextLabel.Size = new System.Drawing.Size(35, 12);
            this.FlashRomWritingTextLabel.TabIndex = 0;
            this.FlashRomWritingTextLabel.Text = "label1";
            // 
            // BlckDataGroupBox
            // 
            this.BlckDataGroupBox.Controls.Add(this.bBlckDataWritingChckBox);
            this.BlckDataGroupBox.Controls.Add(this.m_BlockStartDataGrid);
            this.BlckDataGroupBox.Location = new System.Drawing.Point(12, 223);
            this.BlckDataGroupBox.Name = "BlckDataGroupBox";
            this.BlckDataGroupBox.Size = new System.Drawing.Size(422, 165);
            this.BlckDataGroupBox.TabIndex = 3;
            this.BlckDataGroupBox.TabStop = false;
            this.BlckDataGroupBox.Text = "groupBox2";
            // 
            // bBlckDataWritingChckBox
            // 
            this.bBlckDataWritingChckBox.AutoSize = true;
            this.bBlckDataWritingChckBox.Location = new System.Drawing.Point(8, 23);
            this.bBlckDataWritingChckBox.Name = "bBlckDataWritingChckBox";
            this.bBlckDataWritingChckBox.Size = new System.Drawing.Size(80, 16);
            this.bBlckDataWritingChckBox.TabIndex = 3;
            this.bBlckDataWritingChckBox.Text = "checkBox3";
            this.bBlckDataWritingChckBox.UseVisualStyleBackColor = true;
            this.bBlckDataWritingChckBox.CheckedChanged += new System.EventHandler(this.BlckDataWritingChck_CheckedChanged);
            // 
            // ParameterDataGroupBox
            // 
            this.ParameterDataGroupBox.Controls.Add(this.bParameterWritingChckBox);
            this.ParameterDataGroupBox.Controls.Add(this.m_ParameterGrid);
            this.ParameterDataGroupBox.Location = new System.Drawing.Point(12, 400);
            this.ParameterDataGroupBox.Name = "ParameterDataGroupBox";
            this.ParameterDataGroupBox.Size = new System.Drawing.Size(422, 165);
            this.ParameterDataGroupBox.TabIndex = 4;
            this.ParameterDataGroupBox.TabStop = false;
            this.ParameterDataGroupBox.Text = "groupBox3";
            // 
            // bParameterWritingChckBox
            // 
            this.bParameterWritingChckBox.AutoSize = true;
            this.bParameterWritingChckBox.Location = new System.Drawing.Point(8, 23);
            this.bParameterWritingChckBox.Name = "bParameterWritingChckBox";
            this.bParameterWritingChckBox.Size = new System.Drawing.Size(80, 16);
            this.bParameterWritingChckBox.TabIndex = 4;
            this.bParameterWritingChckBox.Text = "checkBox4";
            this.bParameterWritingChckBox.UseVisualStyleBackColor = true;
            this.bParameterWritingChckBox.CheckedChanged += new System.EventHandler(this.ParameterWritingChck_CheckedChanged);
            // 
            // m_ParameterGrid
            // 
            this.m_ParameterGrid.AllowUserToAddRows = false;
            this.m_ParameterGrid.AllowUserToDeleteRows = false;
            this.m_ParameterGrid.AllowUserToResizeColumns = false;
            this.m_ParameterGrid.AllowUserToResizeRows = false;
            this.m_ParameterGrid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ParameterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_ParameterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ParameterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ParameterDataCheck,
            this.Column_ParameterDatatype});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ParameterGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ParameterGrid.GridColor = System.Drawing.Color.Black;
            this.m_ParameterGrid.Location = new System.Drawing.Point(11, 46);
            this.m_ParameterGrid.MultiSelect = false;
            this.m_ParameterGrid.Name = "m_ParameterGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ParameterGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_ParameterGrid.RowHeadersVisible = false;
            this.m_ParameterGrid.RowTemplate.Height = 20;
            this.m_ParameterGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_ParameterGrid.Size = new System.Drawing.Size(398, 105);
            this.m_ParameterGrid.TabIndex = 4;
            // 
            // Column_ParameterDataCheck
            // 
            this.Column_ParameterDataCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_ParameterDataCheck.HeaderText = "Column_ParameterDataCheck";
            this.Column_ParameterDataCheck.Name = "Column_ParameterDataCheck";
            this.Column_ParameterDataCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ParameterDataCheck.Width = 30;
            // 
            // Column_ParameterDatatype
            // 
            this.Column_ParameterDatatype.HeaderText = "Column_ParameterDatatype";
            this.Column_ParameterDatatype.Name = "Column_ParameterDatatype";
            this.Column_ParameterDatatype.ReadOnly = true;
            this.Column_ParameterDatatype.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ParameterDatatype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParameterDatatype.Width = 365;
            // 
            // m_BlockStartDataGrid
            // 
            this.m_BlockStartDataGrid.AllowUserToAddRows = false;
            this.m_BlockStartDataGrid.AllowUserToDeleteRows = false;
            this.m_BlockStartDataGrid.AllowUserToResizeColumns = false;
            this.m_BlockStartDataGrid.AllowUserToResizeRows = false;
            this.m_BlockStartDataGrid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_BlockStartDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_BlockStartDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_BlockStartDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_BlckStartDataCheck,
            this.Column_BlckStartDatatype,
            this.Column_BlckStartDataRange});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_BlockStartDataGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_BlockStartDataGrid.GridColor = System.Drawing.Color.Black;
            this.m_BlockStartDataGrid.Location = new System.Drawing.Point(11, 46);
            this.m_BlockStartDataGrid.MultiSelect = false;
            this.m_BlockStartDataGrid.Name = "m_BlockStartDataGrid";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_BlockStartDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_BlockStartDataGrid.RowHeadersVisible = false;
            this.m_BlockStartDataGrid.RowTemplate.Height = 20;
            this.m_BlockStartDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_BlockStartDataGrid.Size = new System.Drawing.Size(398, 105);
            this.m_BlockStartDataGrid.TabIndex = 3;
            // 
            // Column_BlckStartDataCheck
            // 
            this.Column_BlckStartDataCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_BlckStartDataCheck.HeaderText = "Column_BlckStartDataCheck";
            this.Column_BlckStartDataCheck.Name = "Column_BlckStartDataCheck";
            this.Column_BlckStartDataCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_BlckStartDataCheck.Width = 30;
            // 
            // Column_BlckStartDatatype
            // 
            this.Column_BlckStartDatatype.HeaderText = "Column_BlckStartDatatype";
            this.Column_BlckStartDatatype.Name = "Column_BlckStartDatatype";
            this.Column_BlckStartDatatype.ReadOnly = true;
            this.Column_BlckStartDatatype.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_BlckStartDatatype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_BlckStartDatatype.Width = 160;
            // 
            // Column_BlckStartDataRange
            // 
            this.Column_BlckStartDataRange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_BlckStartDataRange.HeaderText = "Column_BlckStartDataRange";
            this.Column_BlckStartDataRange.Name = "Column_BlckStartDataRange";
            this.Column_BlckStartDataRange.ReadOnly = true;
            this.Column_BlckStartDataRange.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_BlckStartDataRange.Width = 205;
            // 
            // m_PositioningDataGrid
            // 
            this.m_PositioningDataGrid.AllowUserToAddRows = false;
            this.m_PositioningDataGrid.AllowUserToDeleteRows = false;
            this.m_PositioningDataGrid.AllowUserToResizeColumns = false;
            this.m_PositioningDataGrid.AllowUserToResizeRows = false;
            this.m_PositioningDataGrid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_PositioningDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.m_PositioningDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_PositioningDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_PstngDataCheck,
            this.Column_PstngDatatype,
            this.Column_PstngHead,
            this.Column_PstngTail});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_PositioningDataGrid.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_PositioningDataGrid.GridColor = System.Drawing.Color.Black;
            this.m_PositioningDataGrid.Location = new System.Drawing.Point(11, 46);
            this.m_PositioningDataGrid.MultiSelect = false;
            this.m_PositioningDataGrid.Name = "m_PositioningDataGrid";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_PositioningDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.m_PositioningDataGrid.RowHeadersVisible = false;
            this.m_PositioningDataGrid.RowTemplate.Height = 20;
            this.m_PositioningDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_PositioningDataGrid.Size = new System.Drawing.Size(398, 105);
            this.m_PositioningDataGrid.TabIndex = 2;
            this.m_PositioningDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_PositioningDataGrid_EditingContolShowing);
            // 
            // Column_PstngDataCheck
            // 
            this.Column_PstngDataCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_PstngDataCheck.HeaderText = "Column_PstngDataCheck";
            this.Column_PstngDataCheck.Name = "Column_PstngDataCheck";
            this.Column_PstngDataCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PstngDataCheck.Width = 30;
            // 
            // Column_PstngDatatype
            // 
            this.Column_PstngDatatype.HeaderText = "Column_PstngDatatype";
            this.Column_PstngDatatype.Name = "Column_PstngDatatype";
            this.Column_PstngDatatype.ReadOnly = true;
            this.Column_PstngDatatype.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PstngDatatype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_PstngDatatype.Width = 160;
            // 
            // Column_PstngHead
            // 
            this.Column_PstngHead.HeaderText = "Column_PstngHead";
            this.Column_PstngHead.Name = "Column_PstngHead";
            this.Column_PstngHead.ReadOnly = true;
            this.Column_PstngHead.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PstngHead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_PstngHead.Width = 102;
            // 
            // Column_PstngTail
            // 
            this.Column_PstngTail.HeaderText = "Column_PstngTail";
            this.Column_PstngTail.Name = "Column_PstngTail";
            this.Column_PstngTail.ReadOnly = true;
            this.Column_PstngTail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PstngTail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_PstngTail.Width = 102;
            // 
            // PositioningDetailSetting
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(446, 608);
            this.Controls.Add(this.ParameterDataGroupBox);
            this.Controls.Add(this.BlckDataGroupBox);
            this.Controls.Add(this.FlashRomWritingTextLabel);
            this.Controls.Add(this.bFlashRomWritingChckBox);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.PstngDataGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositioningDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PstngDtlSttngDlg_FormClosing);
            this.PstngDataGroupBox.ResumeLayout(false);
            this.PstngDataGroupBox.PerformLayout();
            this.BlckDataGroupBox.ResumeLayout(false);
            this.BlckDataGroupBox.PerformLayout();
            this.ParameterDataGroupBox.ResumeLayout(false);
            this.ParameterDataGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ParameterGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BlockStartDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PositioningDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private DataGridViewEx m_PositioningDataGrid;
        private System.Windows.Forms.CheckBox bFlashRomWritingChckBox;
        private System.Windows.Forms.GroupBox PstngDataGroupBox;
        private System.Windows.Forms.CheckBox bPstngDataWritingChckBox;
        private System.Windows.Forms.Label FlashRomWritingTextLabel;
        private System.Windows.Forms.GroupBox BlckDataGroupBox;
        private System.Windows.Forms.CheckBox bBlckDataWritingChckBox;
        private DataGridViewEx m_BlockStartDataGrid;
        private System.Windows.Forms.GroupBox ParameterDataGroupBox;
        private System.Windows.Forms.CheckBox bParameterWritingChckBox;
        private DataGridViewEx m_ParameterGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_PstngDataCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PstngDatatype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PstngHead;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PstngTail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_BlckStartDataCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BlckStartDatatype;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_BlckStartDataRange;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_ParameterDataCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParameterDatatype;
    }
}
