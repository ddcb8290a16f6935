using Recording.Properties;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.View.Online
{
    partial class RecordingFileReadView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components                      = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1                          = new System.Windows.Forms.Label();
            this.summary                         = new System.Windows.Forms.Label();
            this.Setting1                        = new System.Windows.Forms.CheckBox();
            this.Setting2                        = new System.Windows.Forms.CheckBox();
            this.Setting3                        = new System.Windows.Forms.CheckBox();
            this.Setting4                        = new System.Windows.Forms.CheckBox();
            this.UpdateButton                    = new System.Windows.Forms.Button();
            this.binding                         = new System.Windows.Forms.BindingSource(this.components);
            this.SelectAllButton                 = new System.Windows.Forms.Button();
            this.RemoveAllButton                 = new System.Windows.Forms.Button();
            this.DeleteButton                    = new System.Windows.Forms.Button();
            this.CalcButton                      = new System.Windows.Forms.Button();
            this.ReadButton                      = new System.Windows.Forms.Button();
            this.CloseButton                     = new System.Windows.Forms.Button();
            this.targetLabel                     = new System.Windows.Forms.Label();
            this.RecordingFileListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SelectAllToolStripMenuItem      = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1             = new System.Windows.Forms.ToolStripSeparator();
            this.CheckSelectedToolStripMenuItem  = new System.Windows.Forms.ToolStripMenuItem();
            this.UncheckSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProjectDataInformationBox = new System.Windows.Forms.PictureBox();
            this.projectDataInformationToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ProjectDataCheckBox       = new System.Windows.Forms.CheckBox();
            this.RecordingFileList         = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            this.RecordingFileListContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectDataInformationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingFileList)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "レコーディングファイル一覧";
            // 
            // summary
            // 
            this.summary.AutoSize = true;
            this.summary.Location = new System.Drawing.Point(29, 32);
            this.summary.Name = "summary";
            this.summary.Size = new System.Drawing.Size(146, 12);
            this.summary.TabIndex = 1;
            this.summary.Text = "読出し対象を選択してください";
            // 
            // Setting1
            // 
            this.Setting1.AutoSize = true;
            this.Setting1.Checked = true;
            this.Setting1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Setting1.Location = new System.Drawing.Point(159, 66);
            this.Setting1.Name = "Setting1";
            this.Setting1.Size = new System.Drawing.Size(56, 16);
            this.Setting1.TabIndex = 1;
            this.Setting1.Tag = "1";
            this.Setting1.Text = "設定１";
            this.Setting1.UseVisualStyleBackColor = true;
            this.Setting1.CheckedChanged += new System.EventHandler(this.Setting_CheckedChanged);
            // 
            // Setting2
            // 
            this.Setting2.AutoSize = true;
            this.Setting2.Checked = true;
            this.Setting2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Setting2.Location = new System.Drawing.Point(256, 66);
            this.Setting2.Name = "Setting2";
            this.Setting2.Size = new System.Drawing.Size(56, 16);
            this.Setting2.TabIndex = 2;
            this.Setting2.Tag = "2";
            this.Setting2.Text = "設定２";
            this.Setting2.UseVisualStyleBackColor = true;
            this.Setting2.CheckedChanged += new System.EventHandler(this.Setting_CheckedChanged);
            // 
            // Setting3
            // 
            this.Setting3.AutoSize = true;
            this.Setting3.Checked = true;
            this.Setting3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Setting3.Location = new System.Drawing.Point(353, 66);
            this.Setting3.Name = "Setting3";
            this.Setting3.Size = new System.Drawing.Size(56, 16);
            this.Setting3.TabIndex = 3;
            this.Setting3.Tag = "3";
            this.Setting3.Text = "設定３";
            this.Setting3.UseVisualStyleBackColor = true;
            this.Setting3.CheckedChanged += new System.EventHandler(this.Setting_CheckedChanged);
            // 
            // Setting4
            // 
            this.Setting4.AutoSize = true;
            this.Setting4.Checked = true;
            this.Setting4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Setting4.Location = new System.Drawing.Point(450, 66);
            this.Setting4.Name = "Setting4";
            this.Setting4.Size = new System.Drawing.Size(56, 16);
            this.Setting4.TabIndex = 4;
            this.Setting4.Tag = "4";
            this.Setting4.Text = "設定４";
            this.Setting4.UseVisualStyleBackColor = true;
            this.Setting4.CheckedChanged += new System.EventHandler(this.Setting_CheckedChanged);
            // 
            // UpdateButton
            // 
            this.UpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateButton.Location = new System.Drawing.Point(548, 59);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(132, 23);
            this.UpdateButton.TabIndex = 5;
            this.UpdateButton.Text = "最新の情報に更新";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // binding
            // 
            this.binding.DataSource = typeof(System.Collections.Generic.List<Recording.BusinessLogicLayer.ModelData.Online.RecordingFileInfo>);
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SelectAllButton.Location = new System.Drawing.Point(20, 378);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(132, 23);
            this.SelectAllButton.TabIndex = 7;
            this.SelectAllButton.Text = "全選択";
            this.SelectAllButton.UseVisualStyleBackColor = true;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // RemoveAllButton
            // 
            this.RemoveAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RemoveAllButton.Location = new System.Drawing.Point(158, 378);
            this.RemoveAllButton.Name = "RemoveAllButton";
            this.RemoveAllButton.Size = new System.Drawing.Size(132, 23);
            this.RemoveAllButton.TabIndex = 8;
            this.RemoveAllButton.Text = "全解除";
            this.RemoveAllButton.UseVisualStyleBackColor = true;
            this.RemoveAllButton.Click += new System.EventHandler(this.RemoveAll_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeleteButton.Location = new System.Drawing.Point(20, 460);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(132, 23);
            this.DeleteButton.TabIndex = 10;
            this.DeleteButton.Text = "削除";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // CalcButton
            // 
            this.CalcButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CalcButton.Location = new System.Drawing.Point(519, 378);
            this.CalcButton.Name = "CalcButton";
            this.CalcButton.Size = new System.Drawing.Size(161, 23);
            this.CalcButton.TabIndex = 9;
            this.CalcButton.Text = "サイズ計算";
            this.CalcButton.UseVisualStyleBackColor = true;
            this.CalcButton.Click += new System.EventHandler(this.Calc_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(327, 460);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(187, 23);
            this.ReadButton.TabIndex = 12;
            this.ReadButton.Text = "パソコンへ読出し";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.Read_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(519, 460);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(161, 23);
            this.CloseButton.TabIndex = 13;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // targetLabel
            // 
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(20, 64);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(53, 12);
            this.targetLabel.TabIndex = 2;
            this.targetLabel.Text = "表示対象";
            // 
            // RecordingFileListContextMenuStrip
            // 
            this.RecordingFileListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.CheckSelectedToolStripMenuItem,
            this.UncheckSelectedToolStripMenuItem});
            this.RecordingFileListContextMenuStrip.Name = "RecordingFileListContextMenuStrip";
            this.RecordingFileListContextMenuStrip.Size = new System.Drawing.Size(158, 76);
            // 
            // SelectAllToolStripMenuItem
            // 
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.SelectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.SelectAllToolStripMenuItem.ShowShortcutKeys = false;
            this.SelectAllToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.SelectAllToolStripMenuItem.Text = "SelectAll";
            this.SelectAllToolStripMenuItem.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // CheckSelectedToolStripMenuItem
            // 
            this.CheckSelectedToolStripMenuItem.Name = "CheckSelectedToolStripMenuItem";
            this.CheckSelectedToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.CheckSelectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.CheckSelectedToolStripMenuItem.ShowShortcutKeys = false;
            this.CheckSelectedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.CheckSelectedToolStripMenuItem.Text = "CheckSelected";
            this.CheckSelectedToolStripMenuItem.Click += new System.EventHandler(this.CheckSelectedToolStripMenuItem_Click);
            // 
            // UncheckSelectedToolStripMenuItem
            // 
            this.UncheckSelectedToolStripMenuItem.Name = "UncheckSelectedToolStripMenuItem";
            this.UncheckSelectedToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.UncheckSelectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.UncheckSelectedToolStripMenuItem.ShowShortcutKeys = false;
            this.UncheckSelectedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.UncheckSelectedToolStripMenuItem.Text = "UncheckSelected";
            this.UncheckSelectedToolStripMenuItem.Click += new System.EventHandler(this.UncheckSelectedToolStripMenuItem_Click);
            // 
            // ProjectDataInformationBox
            // 
            this.ProjectDataInformationBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ProjectDataInformationBox.Image = global::Recording.Properties.Resources.Information;
            this.ProjectDataInformationBox.Location = new System.Drawing.Point(327, 434);
            this.ProjectDataInformationBox.Name = "ProjectDataInformationBox";
            this.ProjectDataInformationBox.Size = new System.Drawing.Size(20, 20);
            this.ProjectDataInformationBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ProjectDataInformationBox.TabIndex = 14;
            this.ProjectDataInformationBox.TabStop = false;
            // 
            // projectDataInformationToolTip
            // 
            this.projectDataInformationToolTip.AutoPopDelay = 30000;
            this.projectDataInformationToolTip.InitialDelay = 100;
            this.projectDataInformationToolTip.ReshowDelay = 100;
            // 
            // ProjectDataCheckBox
            // 
            this.ProjectDataCheckBox.AutoSize = true;
            this.ProjectDataCheckBox.Location = new System.Drawing.Point(353, 436);
            this.ProjectDataCheckBox.Name = "ProjectDataCheckBox";
            this.ProjectDataCheckBox.Size = new System.Drawing.Size(146, 16);
            this.ProjectDataCheckBox.TabIndex = 11;
            this.ProjectDataCheckBox.Text = "プロジェクトデータを読出す";
            this.ProjectDataCheckBox.UseVisualStyleBackColor = true;
            this.ProjectDataCheckBox.CheckedChanged += new System.EventHandler(this.ProjectDataCheckBox_CheckedChanged);
            // 
            // RecordingFileList
            // 
            this.RecordingFileList.AllowUserToAddRows = false;
            this.RecordingFileList.AllowUserToDeleteRows = false;
            this.RecordingFileList.AllowUserToResizeRows = false;
            this.RecordingFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RecordingFileList.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.RecordingFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.RecordingFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.RecordingFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.RecordingFileList.ContextMenuStrip = this.RecordingFileListContextMenuStrip;
            this.RecordingFileList.DataSource = this.binding;
            this.RecordingFileList.DoubleBuffered = false;
            this.RecordingFileList.Location = new System.Drawing.Point(20, 88);
            this.RecordingFileList.Name = "RecordingFileList";
            this.RecordingFileList.RowHeadersVisible = false;
            this.RecordingFileList.RowTemplate.Height = 21;
            this.RecordingFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RecordingFileList.Size = new System.Drawing.Size(660, 284);
            this.RecordingFileList.StandardTab = true;
            this.RecordingFileList.TabIndex = 6;
            this.RecordingFileList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RecordingFileList_CellMouseDown);
            this.RecordingFileList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RecordingFileList_ColumnHeaderMouseClick);
            this.RecordingFileList.CurrentCellDirtyStateChanged += new System.EventHandler(this.RecordingFileList_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Selected";
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 20;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SettingNo";
            this.dataGridViewTextBoxColumn1.HeaderText = "SettingNo";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "RecordingFileName";
            this.dataGridViewTextBoxColumn2.HeaderText = "RecordingFileName";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LastModifiedString";
            this.dataGridViewTextBoxColumn3.HeaderText = "LastModifiedDateTime";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Size";
            this.dataGridViewTextBoxColumn4.HeaderText = "Size";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // RecordingFileReadView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(704, 491);
            this.Controls.Add(this.ProjectDataCheckBox);
            this.Controls.Add(this.ProjectDataInformationBox);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RecordingFileList);
            this.Controls.Add(this.CalcButton);
            this.Controls.Add(this.summary);
            this.Controls.Add(this.targetLabel);
            this.Controls.Add(this.Setting1);
            this.Controls.Add(this.Setting2);
            this.Controls.Add(this.RemoveAllButton);
            this.Controls.Add(this.Setting3);
            this.Controls.Add(this.SelectAllButton);
            this.Controls.Add(this.Setting4);
            this.Controls.Add(this.UpdateButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordingFileReadView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レコーディングファイル読出し";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordingFileSelectView_FormClosed);
            this.Load += new System.EventHandler(this.RecordingFileSelectView_Load);
            this.Shown += new System.EventHandler(this.RecordingFileSelectView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            this.RecordingFileListContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectDataInformationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordingFileList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label summary;
        private System.Windows.Forms.CheckBox Setting1;
        private System.Windows.Forms.CheckBox Setting2;
        private System.Windows.Forms.CheckBox Setting3;
        private System.Windows.Forms.CheckBox Setting4;
        private System.Windows.Forms.Button UpdateButton;
        private Common.CustomDataGridView RecordingFileList;
        private System.Windows.Forms.Button SelectAllButton;
        private System.Windows.Forms.Button RemoveAllButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button CalcButton;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.BindingSource binding;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ContextMenuStrip RecordingFileListContextMenuStrip;
        private ToolStripMenuItem SelectAllToolStripMenuItem;
        private ToolStripMenuItem CheckSelectedToolStripMenuItem;
        private ToolStripMenuItem UncheckSelectedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private PictureBox ProjectDataInformationBox;
        private ToolTip projectDataInformationToolTip;
        private CheckBox ProjectDataCheckBox;
    }
}
