namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    partial class AddOnDetailedListDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            m_disposed = true;
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_exportButton = new System.Windows.Forms.Button();
            this.m_dialogTextlabel = new System.Windows.Forms.Label();
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(15, 75);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.ReadOnly = true;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.Size = new System.Drawing.Size(645, 399);
            this.m_dataGridView.TabIndex = 2;
            this.m_dataGridView.VirtualMode = true;
            this.m_dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dataGridView_CellPainting);
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(567, 493);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(93, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.m_closeButton_Click);
            // 
            // m_exportButton
            // 
            this.m_exportButton.Location = new System.Drawing.Point(12, 493);
            this.m_exportButton.Name = "m_exportButton";
            this.m_exportButton.Size = new System.Drawing.Size(93, 23);
            this.m_exportButton.TabIndex = 1;
            this.m_exportButton.UseVisualStyleBackColor = true;
            this.m_exportButton.Click += new System.EventHandler(this.m_exportButton_Click);
            // 
            // m_dialogTextlabel
            // 
            this.m_dialogTextlabel.Location = new System.Drawing.Point(15, 9);
            this.m_dialogTextlabel.Name = "m_dialogTextlabel";
            this.m_dialogTextlabel.Size = new System.Drawing.Size(645, 59);
            this.m_dialogTextlabel.TabIndex = 3;
            // 
            // AddOnDetailedListDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(672, 528);
            this.Controls.Add(this.m_dialogTextlabel);
            this.Controls.Add(this.m_exportButton);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOnDetailedListDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddOnDetailedListDlg_FormClosing);
            this.Load += new System.EventHandler(this.AddOnDetailedListDlg_Load);
            this.Shown += new System.EventHandler(this.AddOnDetailedListDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Button m_exportButton;
        protected System.Windows.Forms.Label m_dialogTextlabel;
        private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
    }
}
