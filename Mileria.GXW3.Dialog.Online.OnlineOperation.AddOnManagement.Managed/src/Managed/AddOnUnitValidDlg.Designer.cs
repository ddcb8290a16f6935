namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed {
    partial class AddOnUnitValidDlg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// dispose処理重複実行防止用
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (!m_disposed) {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
                m_disposed = true;
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent() {
            this.m_updateButton = new System.Windows.Forms.Button();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_updateButton
            // 
            this.m_updateButton.Location = new System.Drawing.Point(204, 324);
            this.m_updateButton.Name = "m_updateButton";
            this.m_updateButton.Size = new System.Drawing.Size(105, 23);
            this.m_updateButton.TabIndex = 3;
            this.m_updateButton.UseVisualStyleBackColor = true;
            this.m_updateButton.Click += new System.EventHandler(this.m_updateButton_Click);
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(370, 358);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(105, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.m_closeButton_Click);
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.Location = new System.Drawing.Point(32, 18);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(443, 34);
            this.m_dialogTextLabel.TabIndex = 1;
            // 
            //m_dataGridView
            //
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.GridColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_dataGridView.Location = new System.Drawing.Point(34, 55);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.Size = new System.Drawing.Size(441, 263);
            this.m_dataGridView.TabIndex = 2;
            this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            //
            // AddOnUnitValidDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(512, 393);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_dialogTextLabel);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_updateButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOnUnitValidDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AddOnUnitValidDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 更新ボタン
        /// </summary>
        protected System.Windows.Forms.Button m_updateButton;
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        protected System.Windows.Forms.Button m_closeButton;
        /// <summary>
        /// ダイアログ説明ラベル
        /// </summary>
        protected System.Windows.Forms.Label m_dialogTextLabel;
        /// <summary>
        /// アドオン一覧グリッド
        /// </summary>
        protected System.Windows.Forms.DataGridView m_dataGridView;
    }
}
