namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    partial class SafetyPrjHistDtlDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を設定し、その他の場合は false を設定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。コードエディタで変更しないでください。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_fileDetailGroup = new System.Windows.Forms.GroupBox();
            this.m_dataGridViewFilePrj = new System.Windows.Forms.DataGridView();
            this.m_ItemNameFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_CompResultFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_FileIdFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_IdFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_WriteDateFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_WriteUserFilePrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewFileSeq = new System.Windows.Forms.DataGridView();
            this.m_ItemNameFileSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_CompResultSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_FileIdFileSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_IdFileSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_WriteDateFileSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_WriteUserFileSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LabelFilePrj = new System.Windows.Forms.Label();
            this.m_LabelFileSeq = new System.Windows.Forms.Label();
            this.m_SafetyModeGroup = new System.Windows.Forms.GroupBox();
            this.m_dataGridViewSafetyPrj = new System.Windows.Forms.DataGridView();
            this.m_ItemNameSafetyPrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_TransDateSafetyPrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_TransUserSafetyPrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LabelSafetyPrj = new System.Windows.Forms.Label();
            this.m_dataGridViewSafetySeq = new System.Windows.Forms.DataGridView();
            this.m_ItemNameSafetySeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_TransDateSafetySeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_TransUserSafetySeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_LabelSafetySeq = new System.Windows.Forms.Label();
            this.m_fileDetailGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFilePrj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFileSeq)).BeginInit();
            this.m_SafetyModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSafetyPrj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSafetySeq)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(546, 717);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(81, 25);
            this.m_btnClose.TabIndex = 0;
            this.m_btnClose.Text = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // m_fileDetailGroup
            // 
            this.m_fileDetailGroup.Controls.Add(this.m_dataGridViewFilePrj);
            this.m_fileDetailGroup.Controls.Add(this.m_dataGridViewFileSeq);
            this.m_fileDetailGroup.Controls.Add(this.m_LabelFilePrj);
            this.m_fileDetailGroup.Controls.Add(this.m_LabelFileSeq);
            this.m_fileDetailGroup.Location = new System.Drawing.Point(13, 13);
            this.m_fileDetailGroup.Name = "m_fileDetailGroup";
            this.m_fileDetailGroup.Size = new System.Drawing.Size(614, 357);
            this.m_fileDetailGroup.TabIndex = 1;
            this.m_fileDetailGroup.TabStop = false;
            this.m_fileDetailGroup.Text = "m_fileDetailGroup";
            // 
            // m_dataGridViewFilePrj
            // 
            this.m_dataGridViewFilePrj.AllowUserToAddRows = false;
            this.m_dataGridViewFilePrj.AllowUserToDeleteRows = false;
            this.m_dataGridViewFilePrj.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewFilePrj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewFilePrj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFilePrj.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ItemNameFilePrj,
            this.m_CompResultFilePrj,
            this.m_FileIdFilePrj,
            this.m_IdFilePrj,
            this.m_WriteDateFilePrj,
            this.m_WriteUserFilePrj});
            this.m_dataGridViewFilePrj.Location = new System.Drawing.Point(8, 207);
            this.m_dataGridViewFilePrj.MultiSelect = false;
            this.m_dataGridViewFilePrj.Name = "m_dataGridViewFilePrj";
            this.m_dataGridViewFilePrj.ReadOnly = true;
            this.m_dataGridViewFilePrj.RowHeadersVisible = false;
            this.m_dataGridViewFilePrj.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridViewFilePrj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFilePrj.Size = new System.Drawing.Size(593, 144);
            this.m_dataGridViewFilePrj.StandardTab = true;
            this.m_dataGridViewFilePrj.TabIndex = 3;
            // 
            // m_ItemNameFilePrj
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ItemNameFilePrj.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_ItemNameFilePrj.HeaderText = "m_ItemNameFilePrj";
            this.m_ItemNameFilePrj.Name = "m_ItemNameFilePrj";
            this.m_ItemNameFilePrj.ReadOnly = true;
            this.m_ItemNameFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ItemNameFilePrj.Width = 65;
            // 
            // m_CompResultFilePrj
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_CompResultFilePrj.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_CompResultFilePrj.HeaderText = "m_CompResultFilePrj";
            this.m_CompResultFilePrj.Name = "m_CompResultFilePrj";
            this.m_CompResultFilePrj.ReadOnly = true;
            this.m_CompResultFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_CompResultFilePrj.Width = 115;
            // 
            // m_FileIdFilePrj
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_FileIdFilePrj.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_FileIdFilePrj.HeaderText = "m_FileIdFilePrj";
            this.m_FileIdFilePrj.Name = "m_FileIdFilePrj";
            this.m_FileIdFilePrj.ReadOnly = true;
            this.m_FileIdFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_FileIdFilePrj.Width = 105;
            // 
            // m_IdFilePrj
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_IdFilePrj.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_IdFilePrj.HeaderText = "m_IdFilePrj";
            this.m_IdFilePrj.Name = "m_IdFilePrj";
            this.m_IdFilePrj.ReadOnly = true;
            this.m_IdFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_IdFilePrj.Width = 35;
            // 
            // m_WriteDateFilePrj
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_WriteDateFilePrj.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_WriteDateFilePrj.HeaderText = "m_WriteDateFilePrj";
            this.m_WriteDateFilePrj.Name = "m_WriteDateFilePrj";
            this.m_WriteDateFilePrj.ReadOnly = true;
            this.m_WriteDateFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_WriteDateFilePrj.Width = 135;
            // 
            // m_WriteUserFilePrj
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_WriteUserFilePrj.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_WriteUserFilePrj.HeaderText = "m_WriteUserFilePrj";
            this.m_WriteUserFilePrj.Name = "m_WriteUserFilePrj";
            this.m_WriteUserFilePrj.ReadOnly = true;
            this.m_WriteUserFilePrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_WriteUserFilePrj.Width = 135;
            // 
            // m_dataGridViewFileSeq
            // 
            this.m_dataGridViewFileSeq.AllowUserToAddRows = false;
            this.m_dataGridViewFileSeq.AllowUserToDeleteRows = false;
            this.m_dataGridViewFileSeq.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewFileSeq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.m_dataGridViewFileSeq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFileSeq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ItemNameFileSeq,
            this.m_CompResultSeq,
            this.m_FileIdFileSeq,
            this.m_IdFileSeq,
            this.m_WriteDateFileSeq,
            this.m_WriteUserFileSeq});
            this.m_dataGridViewFileSeq.Location = new System.Drawing.Point(8, 39);
            this.m_dataGridViewFileSeq.MultiSelect = false;
            this.m_dataGridViewFileSeq.Name = "m_dataGridViewFileSeq";
            this.m_dataGridViewFileSeq.ReadOnly = true;
            this.m_dataGridViewFileSeq.RowHeadersVisible = false;
            this.m_dataGridViewFileSeq.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridViewFileSeq.RowTemplate.Height = 21;
            this.m_dataGridViewFileSeq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFileSeq.Size = new System.Drawing.Size(593, 144);
            this.m_dataGridViewFileSeq.StandardTab = true;
            this.m_dataGridViewFileSeq.TabIndex = 1;
            // 
            // m_ItemNameFileSeq
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ItemNameFileSeq.DefaultCellStyle = dataGridViewCellStyle10;
            this.m_ItemNameFileSeq.HeaderText = "m_ItemNameFileSeq";
            this.m_ItemNameFileSeq.Name = "m_ItemNameFileSeq";
            this.m_ItemNameFileSeq.ReadOnly = true;
            this.m_ItemNameFileSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ItemNameFileSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ItemNameFileSeq.Width = 65;
            // 
            // m_CompResultSeq
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_CompResultSeq.DefaultCellStyle = dataGridViewCellStyle11;
            this.m_CompResultSeq.HeaderText = "m_CompResultSeq";
            this.m_CompResultSeq.Name = "m_CompResultSeq";
            this.m_CompResultSeq.ReadOnly = true;
            this.m_CompResultSeq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_CompResultSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_CompResultSeq.Width = 115;
            // 
            // m_FileIdFileSeq
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_FileIdFileSeq.DefaultCellStyle = dataGridViewCellStyle12;
            this.m_FileIdFileSeq.HeaderText = "m_FileIdFileSeq";
            this.m_FileIdFileSeq.Name = "m_FileIdFileSeq";
            this.m_FileIdFileSeq.ReadOnly = true;
            this.m_FileIdFileSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_FileIdFileSeq.Width = 105;
            // 
            // m_IdFileSeq
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_IdFileSeq.DefaultCellStyle = dataGridViewCellStyle13;
            this.m_IdFileSeq.HeaderText = "m_IdFileSeq";
            this.m_IdFileSeq.Name = "m_IdFileSeq";
            this.m_IdFileSeq.ReadOnly = true;
            this.m_IdFileSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_IdFileSeq.Width = 35;
            // 
            // m_WriteDateFileSeq
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_WriteDateFileSeq.DefaultCellStyle = dataGridViewCellStyle14;
            this.m_WriteDateFileSeq.HeaderText = "m_WriteDateFileSeq";
            this.m_WriteDateFileSeq.Name = "m_WriteDateFileSeq";
            this.m_WriteDateFileSeq.ReadOnly = true;
            this.m_WriteDateFileSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_WriteDateFileSeq.Width = 135;
            // 
            // m_WriteUserFileSeq
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_WriteUserFileSeq.DefaultCellStyle = dataGridViewCellStyle15;
            this.m_WriteUserFileSeq.HeaderText = "m_WriteUserFileSeq";
            this.m_WriteUserFileSeq.Name = "m_WriteUserFileSeq";
            this.m_WriteUserFileSeq.ReadOnly = true;
            this.m_WriteUserFileSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_WriteUserFileSeq.Width = 135;
            // 
            // m_LabelFilePrj
            // 
            this.m_LabelFilePrj.AutoSize = true;
            this.m_LabelFilePrj.Location = new System.Drawing.Point(11, 192);
            this.m_LabelFilePrj.Name = "m_LabelFilePrj";
            this.m_LabelFilePrj.Size = new System.Drawing.Size(78, 12);
            this.m_LabelFilePrj.TabIndex = 2;
            this.m_LabelFilePrj.Text = "m_LabelFilePrj";
            // 
            // m_LabelFileSeq
            // 
            this.m_LabelFileSeq.AutoSize = true;
            this.m_LabelFileSeq.Location = new System.Drawing.Point(6, 24);
            this.m_LabelFileSeq.Name = "m_LabelFileSeq";
            this.m_LabelFileSeq.Size = new System.Drawing.Size(83, 12);
            this.m_LabelFileSeq.TabIndex = 0;
            this.m_LabelFileSeq.Text = "m_LabelFileSeq";
            // 
            // m_SafetyModeGroup
            // 
            this.m_SafetyModeGroup.Controls.Add(this.m_dataGridViewSafetyPrj);
            this.m_SafetyModeGroup.Controls.Add(this.m_LabelSafetyPrj);
            this.m_SafetyModeGroup.Controls.Add(this.m_dataGridViewSafetySeq);
            this.m_SafetyModeGroup.Controls.Add(this.m_LabelSafetySeq);
            this.m_SafetyModeGroup.Location = new System.Drawing.Point(13, 386);
            this.m_SafetyModeGroup.Name = "m_SafetyModeGroup";
            this.m_SafetyModeGroup.Size = new System.Drawing.Size(614, 325);
            this.m_SafetyModeGroup.TabIndex = 2;
            this.m_SafetyModeGroup.TabStop = false;
            this.m_SafetyModeGroup.Text = "m_SafetyModeGroup";
            // 
            // m_dataGridViewSafetyPrj
            // 
            this.m_dataGridViewSafetyPrj.AllowUserToAddRows = false;
            this.m_dataGridViewSafetyPrj.AllowUserToDeleteRows = false;
            this.m_dataGridViewSafetyPrj.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewSafetyPrj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.m_dataGridViewSafetyPrj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSafetyPrj.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ItemNameSafetyPrj,
            this.m_TransDateSafetyPrj,
            this.m_TransUserSafetyPrj});
            this.m_dataGridViewSafetyPrj.Location = new System.Drawing.Point(8, 188);
            this.m_dataGridViewSafetyPrj.MultiSelect = false;
            this.m_dataGridViewSafetyPrj.Name = "m_dataGridViewSafetyPrj";
            this.m_dataGridViewSafetyPrj.ReadOnly = true;
            this.m_dataGridViewSafetyPrj.RowHeadersVisible = false;
            this.m_dataGridViewSafetyPrj.RowTemplate.Height = 21;
            this.m_dataGridViewSafetyPrj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSafetyPrj.Size = new System.Drawing.Size(288, 130);
            this.m_dataGridViewSafetyPrj.StandardTab = true;
            this.m_dataGridViewSafetyPrj.TabIndex = 3;
            // 
            // m_ItemNameSafetyPrj
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ItemNameSafetyPrj.DefaultCellStyle = dataGridViewCellStyle18;
            this.m_ItemNameSafetyPrj.HeaderText = "m_ItemNameSafetyPrj";
            this.m_ItemNameSafetyPrj.Name = "m_ItemNameSafetyPrj";
            this.m_ItemNameSafetyPrj.ReadOnly = true;
            this.m_ItemNameSafetyPrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ItemNameSafetyPrj.Width = 65;
            // 
            // m_TransDateSafetyPrj
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_TransDateSafetyPrj.DefaultCellStyle = dataGridViewCellStyle16;
            this.m_TransDateSafetyPrj.HeaderText = "m_TransDateSafetyPrj";
            this.m_TransDateSafetyPrj.Name = "m_TransDateSafetyPrj";
            this.m_TransDateSafetyPrj.ReadOnly = true;
            this.m_TransDateSafetyPrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_TransDateSafetyPrj.Width = 110;
            // 
            // m_TransUserSafetyPrj
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_TransUserSafetyPrj.DefaultCellStyle = dataGridViewCellStyle19;
            this.m_TransUserSafetyPrj.HeaderText = "m_TransUserSafetyPrj";
            this.m_TransUserSafetyPrj.Name = "m_TransUserSafetyPrj";
            this.m_TransUserSafetyPrj.ReadOnly = true;
            this.m_TransUserSafetyPrj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_TransUserSafetyPrj.Width = 110;
            // 
            // m_LabelSafetyPrj
            // 
            this.m_LabelSafetyPrj.AutoSize = true;
            this.m_LabelSafetyPrj.Location = new System.Drawing.Point(6, 173);
            this.m_LabelSafetyPrj.Name = "m_LabelSafetyPrj";
            this.m_LabelSafetyPrj.Size = new System.Drawing.Size(92, 12);
            this.m_LabelSafetyPrj.TabIndex = 2;
            this.m_LabelSafetyPrj.Text = "m_LabelSafetyPrj";
            // 
            // m_dataGridViewSafetySeq
            // 
            this.m_dataGridViewSafetySeq.AllowUserToAddRows = false;
            this.m_dataGridViewSafetySeq.AllowUserToDeleteRows = false;
            this.m_dataGridViewSafetySeq.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewSafetySeq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewSafetySeq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSafetySeq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ItemNameSafetySeq,
            this.m_TransDateSafetySeq,
            this.m_TransUserSafetySeq});
            this.m_dataGridViewSafetySeq.Location = new System.Drawing.Point(8, 37);
            this.m_dataGridViewSafetySeq.MultiSelect = false;
            this.m_dataGridViewSafetySeq.Name = "m_dataGridViewSafetySeq";
            this.m_dataGridViewSafetySeq.ReadOnly = true;
            this.m_dataGridViewSafetySeq.RowHeadersVisible = false;
            this.m_dataGridViewSafetySeq.RowTemplate.Height = 21;
            this.m_dataGridViewSafetySeq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSafetySeq.Size = new System.Drawing.Size(288, 130);
            this.m_dataGridViewSafetySeq.StandardTab = true;
            this.m_dataGridViewSafetySeq.TabIndex = 1;
            // 
            // m_ItemNameSafetySeq
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ItemNameSafetySeq.DefaultCellStyle = dataGridViewCellStyle20;
            this.m_ItemNameSafetySeq.HeaderText = "m_ItemNameSafetySeq";
            this.m_ItemNameSafetySeq.Name = "m_ItemNameSafetySeq";
            this.m_ItemNameSafetySeq.ReadOnly = true;
            this.m_ItemNameSafetySeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ItemNameSafetySeq.Width = 65;
            // 
            // m_TransDateSafetySeq
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_TransDateSafetySeq.DefaultCellStyle = dataGridViewCellStyle21;
            this.m_TransDateSafetySeq.HeaderText = "m_TransDateSafetySeq";
            this.m_TransDateSafetySeq.Name = "m_TransDateSafetySeq";
            this.m_TransDateSafetySeq.ReadOnly = true;
            this.m_TransDateSafetySeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_TransDateSafetySeq.Width = 110;
            // 
            // m_TransUserSafetySeq
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_TransUserSafetySeq.DefaultCellStyle = dataGridViewCellStyle22;
            this.m_TransUserSafetySeq.HeaderText = "m_TransUserSafetySeq";
            this.m_TransUserSafetySeq.Name = "m_TransUserSafetySeq";
            this.m_TransUserSafetySeq.ReadOnly = true;
            this.m_TransUserSafetySeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_TransUserSafetySeq.Width = 110;
            // 
            // m_LabelSafetySeq
            // 
            this.m_LabelSafetySeq.AutoSize = true;
            this.m_LabelSafetySeq.Location = new System.Drawing.Point(6, 21);
            this.m_LabelSafetySeq.Name = "m_LabelSafetySeq";
            this.m_LabelSafetySeq.Size = new System.Drawing.Size(97, 12);
            this.m_LabelSafetySeq.TabIndex = 0;
            this.m_LabelSafetySeq.Text = "m_LabelSafetySeq";
            // 
            // SafetyPrjHistDtlDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 752);
            this.Controls.Add(this.m_SafetyModeGroup);
            this.Controls.Add(this.m_fileDetailGroup);
            this.Controls.Add(this.m_btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SafetyPrjHistDtlDlg";
            this.ShowIcon = false;
            this.Text = "SafetyPrjHistDtlDlg";
            this.m_fileDetailGroup.ResumeLayout(false);
            this.m_fileDetailGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFilePrj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFileSeq)).EndInit();
            this.m_SafetyModeGroup.ResumeLayout(false);
            this.m_SafetyModeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSafetyPrj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSafetySeq)).EndInit();
            this.ResumeLayout(false);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
        }

        #endregion

        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.GroupBox m_fileDetailGroup;
        private System.Windows.Forms.DataGridView m_dataGridViewFilePrj;
        private System.Windows.Forms.DataGridView m_dataGridViewFileSeq;
        private System.Windows.Forms.GroupBox m_SafetyModeGroup;
        private System.Windows.Forms.Label m_LabelFilePrj;
        private System.Windows.Forms.Label m_LabelFileSeq;
        private System.Windows.Forms.Label m_LabelSafetySeq;
        private System.Windows.Forms.Label m_LabelSafetyPrj;
        private System.Windows.Forms.DataGridView m_dataGridViewSafetySeq;
        private System.Windows.Forms.DataGridView m_dataGridViewSafetyPrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ItemNameFileSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_CompResultSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_FileIdFileSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_IdFileSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_WriteDateFileSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_WriteUserFileSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ItemNameFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_CompResultFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_FileIdFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_IdFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_WriteDateFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_WriteUserFilePrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ItemNameSafetyPrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_TransDateSafetyPrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_TransUserSafetyPrj;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ItemNameSafetySeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_TransDateSafetySeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_TransUserSafetySeq;
    }
}
