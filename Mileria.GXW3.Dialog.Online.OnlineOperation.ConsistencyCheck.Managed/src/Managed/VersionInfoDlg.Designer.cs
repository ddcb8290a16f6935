namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    partial class VersionInfoDlg
    {
        /// <summary>required components</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Free resources used
        /// </summary>
        /// <param name="disposing">If you want to release through managed resources is true, or to discard the false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated code

        /// <summary>
        /// It is a method that is necessary to designer supports, do not Do not change under code whether or contents of this method in the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_exportButton = new System.Windows.Forms.Button();
            this.m_showAllCheckBox = new System.Windows.Forms.CheckBox();
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_closeButton
            // 
            this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_closeButton.Location = new System.Drawing.Point(693, 485);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dialogTextLabel.Location = new System.Drawing.Point(25, 9);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(755, 143);
            this.m_dialogTextLabel.TabIndex = 1;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(12, 178);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.ReadOnly = true;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(781, 300);
            this.m_dataGridView.TabIndex = 3;
            this.m_dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dataGridView_CellPainting);
            // 
            // m_exportButton
            // 
            this.m_exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_exportButton.Location = new System.Drawing.Point(12, 485);
            this.m_exportButton.Name = "m_exportButton";
            this.m_exportButton.Size = new System.Drawing.Size(150, 23);
            this.m_exportButton.TabIndex = 4;
            this.m_exportButton.UseVisualStyleBackColor = true;
            this.m_exportButton.Click += new System.EventHandler(this.m_exportButton_Click);
            // 
            // m_showAllCheckBox
            // 
            this.m_showAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_showAllCheckBox.AutoSize = true;
            this.m_showAllCheckBox.Location = new System.Drawing.Point(615, 156);
            this.m_showAllCheckBox.Name = "m_showAllCheckBox";
            this.m_showAllCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_showAllCheckBox.TabIndex = 2;
            this.m_showAllCheckBox.UseVisualStyleBackColor = true;
            this.m_showAllCheckBox.CheckedChanged += new System.EventHandler(this.m_showAllCheckBox_CheckedChanged);
            // 
            // VersionInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(805, 520);
            this.Controls.Add(this.m_showAllCheckBox);
            this.Controls.Add(this.m_exportButton);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_dialogTextLabel);
            this.Controls.Add(this.m_closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInfoDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionInfoDlg_FormClosing);
            this.Load += new System.EventHandler(this.VersionInfoDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>Version information display window [Close] button</summary>
        private System.Windows.Forms.Button m_closeButton;
        /// <summary>Label that displays the message in the dialog box</summary>
        private System.Windows.Forms.Label m_dialogTextLabel;
        /// <summary>Version information display window table definition</summary>
        private System.Windows.Forms.DataGridView m_dataGridView;
        /// <summary>Version information display window [Export Version] button</summary>
        private System.Windows.Forms.Button m_exportButton;
        /// <summary>[All Display] Check box</summary>
        private System.Windows.Forms.CheckBox m_showAllCheckBox;
        /// <summary>"File save dialog" definition</summary>
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
    }

}
