namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    partial class BodyExecuteOrderDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BodyExecuteOrderDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.dgvBodyExecuteOrder = new System.Windows.Forms.DataGridView();
            this.buttonResetOrder = new System.Windows.Forms.Button();
            this.cmbPou = new System.Windows.Forms.ComboBox();
            this.labelOrder = new System.Windows.Forms.Label();
            this.labelBoarder = new System.Windows.Forms.Label();
            this.buttonMoveSpecify = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBodyExecuteOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // dgvBodyExecuteOrder
            // 
            this.dgvBodyExecuteOrder.AllowDrop = true;
            this.dgvBodyExecuteOrder.AllowUserToAddRows = false;
            this.dgvBodyExecuteOrder.AllowUserToDeleteRows = false;
            this.dgvBodyExecuteOrder.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvBodyExecuteOrder, "dgvBodyExecuteOrder");
            this.dgvBodyExecuteOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvBodyExecuteOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBodyExecuteOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOrder,
            this.ColumnIcon,
            this.ColumnProgramName});
            this.dgvBodyExecuteOrder.EnableHeadersVisualStyles = false;
            this.dgvBodyExecuteOrder.Name = "dgvBodyExecuteOrder";
            this.dgvBodyExecuteOrder.RowHeadersVisible = false;
            this.dgvBodyExecuteOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBodyExecuteOrder.RowTemplate.Height = SINGLE_LINE_HEIGHT;
            this.dgvBodyExecuteOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBodyExecuteOrder.StandardTab = true;
            this.dgvBodyExecuteOrder.VirtualMode = true;
            this.dgvBodyExecuteOrder.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBodyExecuteOrder_CellMouseDown);
            this.dgvBodyExecuteOrder.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvBodyExecuteOrder_CellPainting);
            this.dgvBodyExecuteOrder.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dgvBodyExecuteOrder_CellToolTipTextNeeded);
            this.dgvBodyExecuteOrder.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBodyExecuteOrder_RowPostPaint);
            this.dgvBodyExecuteOrder.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvBodyExecuteOrder_DragDrop);
            this.dgvBodyExecuteOrder.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvBodyExecuteOrder_DragOver);
            this.dgvBodyExecuteOrder.DragLeave += new System.EventHandler(this.dgvBodyExecuteOrder_DragLeave);
            this.dgvBodyExecuteOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvBodyExecuteOrder_MouseDown);
            this.dgvBodyExecuteOrder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvBodyExecuteOrder_MouseMove);
            // 
            // buttonResetOrder
            // 
            resources.ApplyResources(this.buttonResetOrder, "buttonResetOrder");
            this.buttonResetOrder.Name = "buttonResetOrder";
            this.buttonResetOrder.UseVisualStyleBackColor = true;
            this.buttonResetOrder.Click += new System.EventHandler(this.buttonResetOrder_Click);
            // 
            // cmbPou
            // 
            this.cmbPou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPou.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPou, "cmbPou");
            this.cmbPou.Name = "cmbPou";
            this.cmbPou.DropDown += new System.EventHandler(this.cmbPou_DropDown);
            this.cmbPou.SelectedIndexChanged += new System.EventHandler(this.cmbPou_SelectedIndexChanged);
            this.cmbPou.DropDownClosed += new System.EventHandler(this.cmbPou_DropDownClosed);
            // 
            // labelOrder
            // 
            resources.ApplyResources(this.labelOrder, "labelOrder");
            this.labelOrder.Name = "labelOrder";
            // 
            // labelBoarder
            // 
            resources.ApplyResources(this.labelBoarder, "labelBoarder");
            this.labelBoarder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBoarder.Name = "labelBoarder";
            // 
            // buttonMoveSpecify
            // 
            resources.ApplyResources(this.buttonMoveSpecify, "buttonMoveSpecify");
            this.buttonMoveSpecify.Name = "buttonMoveSpecify";
            this.buttonMoveSpecify.UseVisualStyleBackColor = true;
            this.buttonMoveSpecify.Click += new System.EventHandler(this.buttonMoveSpecify_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 32;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOrder
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnOrder.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnOrder.Frozen = true;
            resources.ApplyResources(this.ColumnOrder, "ColumnOrder");
            this.ColumnOrder.Name = "ColumnOrder";
            this.ColumnOrder.ReadOnly = true;
            this.ColumnOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnIcon
            // 
            this.ColumnIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnIcon.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ColumnIcon, "ColumnIcon");
            this.ColumnIcon.Name = "ColumnIcon";
            this.ColumnIcon.ReadOnly = true;
            this.ColumnIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnProgramName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnProgramName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ColumnProgramName, "ColumnProgramName");
            this.ColumnProgramName.Name = "ColumnProgramName";
            this.ColumnProgramName.ReadOnly = true;
            this.ColumnProgramName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BodyExecuteOrderDlg
            // 
            this.AcceptButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelBoarder);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.cmbPou);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.dgvBodyExecuteOrder);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMoveSpecify);
            this.Controls.Add(this.buttonResetOrder);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BodyExecuteOrderDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BodyExecuteOrderDlg_FormClosing);
            this.Load += new System.EventHandler(this.BodyExecuteOrderDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBodyExecuteOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.DataGridView dgvBodyExecuteOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button buttonResetOrder;
        private System.Windows.Forms.ComboBox cmbPou;
        private System.Windows.Forms.Label labelOrder;
        private System.Windows.Forms.Label labelBoarder;
        private System.Windows.Forms.Button buttonMoveSpecify;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrder;
        private System.Windows.Forms.DataGridViewImageColumn ColumnIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProgramName;
    }
}
