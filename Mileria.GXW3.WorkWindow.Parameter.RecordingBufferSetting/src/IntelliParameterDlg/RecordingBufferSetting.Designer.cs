namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    partial class RecordingBufferSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を設定し、破棄しない場合は false を設定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.checkButton = new System.Windows.Forms.Button();
			this.defaultButton = new System.Windows.Forms.Button();
			this.guidanceLabel = new System.Windows.Forms.Label();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.ParameterSettingGrid = new System.Windows.Forms.DataGridView();
			this.label_TotalBuffer = new System.Windows.Forms.Label();
			this.textBoxTotalBuffer = new System.Windows.Forms.TextBox();
			this.BottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(286, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 24);
			this.okButton.TabIndex = 2;
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OK_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(382, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 24);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// checkButton
			// 
			this.checkButton.Location = new System.Drawing.Point(4, 3);
			this.checkButton.Name = "checkButton";
			this.checkButton.Size = new System.Drawing.Size(90, 24);
			this.checkButton.TabIndex = 0;
			this.checkButton.UseVisualStyleBackColor = true;
			this.checkButton.Click += new System.EventHandler(this.Check_Click);
			// 
			// defaultButton
			// 
			this.defaultButton.Location = new System.Drawing.Point(100, 3);
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.Size = new System.Drawing.Size(180, 24);
			this.defaultButton.TabIndex = 1;
			this.defaultButton.UseVisualStyleBackColor = true;
			this.defaultButton.Click += new System.EventHandler(this.Default_Click);
			// 
			// guidanceLabel
			// 
			this.guidanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.guidanceLabel.Location = new System.Drawing.Point(10, 189);
			this.guidanceLabel.Name = "guidanceLabel";
			this.guidanceLabel.Size = new System.Drawing.Size(480, 135);
			this.guidanceLabel.TabIndex = 1;
			// 
			// BottomPanel
			// 
			this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.BottomPanel.AutoSize = true;
			this.BottomPanel.Controls.Add(this.checkButton);
			this.BottomPanel.Controls.Add(this.cancelButton);
			this.BottomPanel.Controls.Add(this.okButton);
			this.BottomPanel.Controls.Add(this.defaultButton);
			this.BottomPanel.Location = new System.Drawing.Point(16, 342);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(480, 30);
			this.BottomPanel.TabIndex = 1;
			// 
			// ParameterSettingGrid
			// 
			this.ParameterSettingGrid.AllowUserToAddRows = false;
			this.ParameterSettingGrid.AllowUserToDeleteRows = false;
			this.ParameterSettingGrid.AllowUserToResizeColumns = false;
			this.ParameterSettingGrid.AllowUserToResizeRows = false;
			this.ParameterSettingGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ParameterSettingGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;//フォント色を黒にする
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ParameterSettingGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.ParameterSettingGrid.ColumnHeadersHeight = 22;
			this.ParameterSettingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ParameterSettingGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.ParameterSettingGrid.EnableHeadersVisualStyles = false;
			this.ParameterSettingGrid.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.ParameterSettingGrid.Location = new System.Drawing.Point(10, 61);
			this.ParameterSettingGrid.MultiSelect = false;
			this.ParameterSettingGrid.Name = "ParameterSettingGrid";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ParameterSettingGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.ParameterSettingGrid.RowHeadersVisible = false;
			this.ParameterSettingGrid.RowHeadersWidth = 60;
			this.ParameterSettingGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.ParameterSettingGrid.RowTemplate.Height = 23;
			this.ParameterSettingGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.ParameterSettingGrid.Size = new System.Drawing.Size(480, 116);
			this.ParameterSettingGrid.TabIndex = 0;
			this.ParameterSettingGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellEnter);
			this.ParameterSettingGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParameterSettingGrid_CellValidated);
			this.ParameterSettingGrid.CurrentCellChanged += new System.EventHandler(this.ParameterSettingGrid_CurrentCellChanged);
			this.ParameterSettingGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ParameterSettingGrid_EditingControlShowing);
			this.ParameterSettingGrid.SelectionChanged += new System.EventHandler(this.ParameterSettingGrid_SelectionChanged);
			this.ParameterSettingGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParameterSettingGrid_KeyDown);
			// 
			// label_TotalBuffer
			// 
			this.label_TotalBuffer.AutoSize = true;
			this.label_TotalBuffer.Location = new System.Drawing.Point(16, 23);
			this.label_TotalBuffer.Name = "label_TotalBuffer";
			this.label_TotalBuffer.Size = new System.Drawing.Size(53, 12);
			this.label_TotalBuffer.TabIndex = 2;
			this.label_TotalBuffer.Text = "合計容量";
			// 
			// textBoxTotalBuffer
			// 
			this.textBoxTotalBuffer.Location = new System.Drawing.Point(84, 20);
			this.textBoxTotalBuffer.Name = "textBoxTotalBuffer";
			this.textBoxTotalBuffer.ReadOnly = true;
			this.textBoxTotalBuffer.Size = new System.Drawing.Size(406, 19);
			this.textBoxTotalBuffer.TabIndex = 3;
			this.textBoxTotalBuffer.TabStop = false;
			// 
			// RecordingBufferSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(507, 382);
			this.Controls.Add(this.textBoxTotalBuffer);
			this.Controls.Add(this.label_TotalBuffer);
			this.Controls.Add(this.guidanceLabel);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.ParameterSettingGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RecordingBufferSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Shown += new System.EventHandler(this.RecordingBufferSetting_Shown);
			this.BottomPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ParameterSettingGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.DataGridView ParameterSettingGrid;
        private System.Windows.Forms.Label label_TotalBuffer;
        private System.Windows.Forms.TextBox textBoxTotalBuffer;
    }
}
