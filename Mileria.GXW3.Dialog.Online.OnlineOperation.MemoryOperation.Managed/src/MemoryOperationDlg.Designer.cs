namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    partial class MemoryOperationDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryOperationDlg));
            this.treeView = new System.Windows.Forms.TreeView();
            this.BtnPanel = new System.Windows.Forms.Panel();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.DetailBtn = new System.Windows.Forms.Button();
            this.InitializeBtn = new System.Windows.Forms.Button();
            this.StatusUpdateBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.BackupRestoreBtn = new System.Windows.Forms.Button();
            this.CPUPanel = new System.Windows.Forms.Panel();
            this.MemoryUsedCapacity3 = new Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed.MemoryCapacity();
            this.MemoryUsedCapacity2 = new Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed.MemoryCapacity();
            this.MemoryUsedCapacity1 = new Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed.MemoryCapacity();
            this.CPUPictureBox = new System.Windows.Forms.PictureBox();
            this.CPUTitleBarLabel = new System.Windows.Forms.Label();
            this.SDCardPanel = new System.Windows.Forms.Panel();
            this.MemoryUsedCapacity4 = new Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed.MemoryCapacity();
            this.SDCardPictureBox = new System.Windows.Forms.PictureBox();
            this.SDCardTitleBarLabel = new System.Windows.Forms.Label();
            this.SDCardTitleLabel = new System.Windows.Forms.Label();
            this.TitleChangeBtn = new System.Windows.Forms.Button();
            this.SDTitleTextBox = new System.Windows.Forms.TextBox();
            this.BtnPanel.SuspendLayout();
            this.CPUPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CPUPictureBox)).BeginInit();
            this.SDCardPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SDCardPictureBox)).BeginInit();
            this.SuspendLayout();



            this.MemoryCapacityDetailCPU = new MemoryCapDetail();
            this.MemoryCapacityDetailSD = new MemoryCapDetail();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.treeView.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.Name = "treeView";
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.Size = new System.Drawing.Size(this.treeView.Size.Width + 10, this.treeView.Size.Height);

            // 
            // BtnPanel
            // 
            this.BtnPanel.BackColor = System.Drawing.SystemColors.Control;
            this.BtnPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnPanel.Controls.Add(this.BackupRestoreBtn);
            this.BtnPanel.Controls.Add(this.ClearBtn);
            this.BtnPanel.Controls.Add(this.DetailBtn);
            this.BtnPanel.Controls.Add(this.InitializeBtn);
            this.BtnPanel.Controls.Add(this.StatusUpdateBtn);
            this.BtnPanel.Controls.Add(this.CloseBtn);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            this.BtnPanel.Name = "BtnPanel";
            // 
            // ClearBtn
            // 
            resources.ApplyResources(this.ClearBtn, "ClearBtn");
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            this.ClearBtn.Location = new System.Drawing.Point(369, 6);
            // 
            // DetailBtn
            // 
            resources.ApplyResources(this.DetailBtn, "DetailBtn");
            this.DetailBtn.Name = "DetailBtn";
            this.DetailBtn.UseVisualStyleBackColor = true;
            this.DetailBtn.Click += new System.EventHandler(this.DetailBtn_Click);
            // 
            // InitializeBtn
            // 
            resources.ApplyResources(this.InitializeBtn, "InitializeBtn");
            this.InitializeBtn.Name = "InitializeBtn";
            this.InitializeBtn.UseVisualStyleBackColor = true;
            this.InitializeBtn.Click += new System.EventHandler(this.InitializeBtn_Click);
            // 
            // StatusUpdateBtn
            // 
            resources.ApplyResources(this.StatusUpdateBtn, "StatusUpdateBtn");
            this.StatusUpdateBtn.Name = "StatusUpdateBtn";
            this.StatusUpdateBtn.UseVisualStyleBackColor = true;
            this.StatusUpdateBtn.Click += new System.EventHandler(this.StatusUpdateBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);

            // 
            // BackupRestoreBtn
            // 
            resources.ApplyResources(this.BackupRestoreBtn, "BackupRestoreBtn");
            this.BackupRestoreBtn.Name = "BackupRestoreBtn";
            this.BackupRestoreBtn.UseVisualStyleBackColor = true;
            this.BackupRestoreBtn.Click += new System.EventHandler(this.BackupRestoreBtn_Click);

            // 
            // CPUPanel
            // 
            this.CPUPanel.BackColor = System.Drawing.Color.White;
            this.CPUPanel.Controls.Add(this.MemoryUsedCapacity3);
            this.CPUPanel.Controls.Add(this.MemoryUsedCapacity2);
            this.CPUPanel.Controls.Add(this.MemoryUsedCapacity1);
            this.CPUPanel.Controls.Add(this.CPUPictureBox);
            this.CPUPanel.Controls.Add(this.CPUTitleBarLabel);
            resources.ApplyResources(this.CPUPanel, "CPUPanel");
            this.CPUPanel.Name = "CPUPanel";

            // Panelにコントロールを追加

            this.CPUPanel.Controls.Add(this.MemoryCapacityDetailCPU);

            // XZ.00a [GOT互換]移動
            this.CPUPanel.Location = new System.Drawing.Point(this.CPUPanel.Location.X + 10, this.CPUPanel.Location.Y);

            // 
            // MemoryUsedCapacity3
            // 
            this.MemoryUsedCapacity3.BackColor = System.Drawing.Color.White;
            this.MemoryUsedCapacity3.Error = false;
            resources.ApplyResources(this.MemoryUsedCapacity3, "MemoryUsedCapacity3");
            this.MemoryUsedCapacity3.MaxCapacity = ((ulong)(100));
            this.MemoryUsedCapacity3.MemoryName = "";
            this.MemoryUsedCapacity3.Name = "MemoryUsedCapacity3";
            this.MemoryUsedCapacity3.OpenCapacity = "";
            this.MemoryUsedCapacity3.SelectColor = false;
            this.MemoryUsedCapacity3.UsedCapacity = ((ulong)(30));
            this.MemoryUsedCapacity3.UseOpenCapacity = "";
            // 
            // MemoryUsedCapacity2
            // 
            this.MemoryUsedCapacity2.BackColor = System.Drawing.Color.White;
            this.MemoryUsedCapacity2.Error = false;
            resources.ApplyResources(this.MemoryUsedCapacity2, "MemoryUsedCapacity2");
            this.MemoryUsedCapacity2.MaxCapacity = ((ulong)(100));
            this.MemoryUsedCapacity2.MemoryName = "";
            this.MemoryUsedCapacity2.Name = "MemoryUsedCapacity2";
            this.MemoryUsedCapacity2.OpenCapacity = "";
            this.MemoryUsedCapacity2.SelectColor = false;
            this.MemoryUsedCapacity2.UsedCapacity = ((ulong)(30));
            this.MemoryUsedCapacity2.UseOpenCapacity = "";
            // 
            // MemoryUsedCapacity1
            // 
            this.MemoryUsedCapacity1.BackColor = System.Drawing.Color.White;
            this.MemoryUsedCapacity1.Error = false;
            resources.ApplyResources(this.MemoryUsedCapacity1, "MemoryUsedCapacity1");
            this.MemoryUsedCapacity1.MaxCapacity = ((ulong)(100));
            this.MemoryUsedCapacity1.MemoryName = "";
            this.MemoryUsedCapacity1.Name = "MemoryUsedCapacity1";
            this.MemoryUsedCapacity1.OpenCapacity = "";
            this.MemoryUsedCapacity1.SelectColor = false;
            this.MemoryUsedCapacity1.UsedCapacity = ((ulong)(30));
            this.MemoryUsedCapacity1.UseOpenCapacity = "";
            // 
            // CPUPictureBox
            // 
            resources.ApplyResources(this.CPUPictureBox, "CPUPictureBox");
            this.CPUPictureBox.Name = "CPUPictureBox";
            this.CPUPictureBox.TabStop = false;
            // 
            // CPUTitleBarLabel
            // 
            resources.ApplyResources(this.CPUTitleBarLabel, "CPUTitleBarLabel");
            this.CPUTitleBarLabel.ForeColor = System.Drawing.Color.White;
            this.CPUTitleBarLabel.Name = "CPUTitleBarLabel";
            // 
            // SDCardPanel
            // 
            this.SDCardPanel.BackColor = System.Drawing.Color.White;
            this.SDCardPanel.Controls.Add(this.MemoryUsedCapacity4);
            this.SDCardPanel.Controls.Add(this.SDCardPictureBox);
            this.SDCardPanel.Controls.Add(this.SDCardTitleBarLabel);
            this.SDCardPanel.Controls.Add(this.SDCardTitleLabel);
            this.SDCardPanel.Controls.Add(this.TitleChangeBtn);
            this.SDCardPanel.Controls.Add(this.SDTitleTextBox);
            resources.ApplyResources(this.SDCardPanel, "SDCardPanel");
            this.SDCardPanel.Name = "SDCardPanel";

            // Panelにコントロールを追加

            this.SDCardPanel.Controls.Add(this.MemoryCapacityDetailSD);

            // XZ.00a [GOT互換]移動
            this.SDCardPanel.Location = new System.Drawing.Point(this.SDCardPanel.Location.X + 10, this.SDCardPanel.Location.Y);

            // 
            // MemoryUsedCapacity4
            // 
            this.MemoryUsedCapacity4.BackColor = System.Drawing.Color.White;
            this.MemoryUsedCapacity4.Error = false;
            resources.ApplyResources(this.MemoryUsedCapacity4, "MemoryUsedCapacity4");
            this.MemoryUsedCapacity4.MaxCapacity = ((ulong)(100));
            this.MemoryUsedCapacity4.MemoryName = "";
            this.MemoryUsedCapacity4.Name = "MemoryUsedCapacity4";
            this.MemoryUsedCapacity4.OpenCapacity = "";
            this.MemoryUsedCapacity4.SelectColor = false;
            this.MemoryUsedCapacity4.UsedCapacity = ((ulong)(30));
            this.MemoryUsedCapacity4.UseOpenCapacity = "";
            // 
            // SDCardPictureBox
            // 
            resources.ApplyResources(this.SDCardPictureBox, "SDCardPictureBox");
            this.SDCardPictureBox.Name = "SDCardPictureBox";
            this.SDCardPictureBox.TabStop = false;
            this.SDCardPictureBox.Tag = "";
            // 
            // SDCardTitleBarLabel
            // 
            this.SDCardTitleBarLabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.SDCardTitleBarLabel, "SDCardTitleBarLabel");
            this.SDCardTitleBarLabel.ForeColor = System.Drawing.Color.White;
            this.SDCardTitleBarLabel.Name = "SDCardTitleBarLabel";
            this.SDCardTitleBarLabel.Tag = "";
            // 
            // SDCardTitleLabel
            // 
            resources.ApplyResources(this.SDCardTitleLabel, "SDCardTitleLabel");
            this.SDCardTitleLabel.Name = "SDCardTitleLabel";
            this.SDCardTitleLabel.Tag = "";
            // 
            // TitleChangeBtn
            // 
            resources.ApplyResources(this.TitleChangeBtn, "TitleChangeBtn");
            this.TitleChangeBtn.Name = "TitleChangeBtn";
            this.TitleChangeBtn.Tag = "";
            this.TitleChangeBtn.UseVisualStyleBackColor = true;
            this.TitleChangeBtn.Click += new System.EventHandler(this.TitleChangeBtn_Click);
            // 
            // SDTitleTextBox
            // 
            resources.ApplyResources(this.SDTitleTextBox, "SDTitleTextBox");
            this.SDTitleTextBox.Name = "SDTitleTextBox";
            this.SDTitleTextBox.ReadOnly = true;
            this.SDTitleTextBox.TabStop = false;
            this.SDTitleTextBox.Tag = "";
            // 
            // MemoryOperationDlg
            // 
            this.AcceptButton = this.CloseBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SDCardPanel);
            this.Controls.Add(this.CPUPanel);
            this.Controls.Add(this.BtnPanel);
            this.Controls.Add(this.treeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoryOperationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MemoryOperationDlg_FormClosed);
            this.Load += new System.EventHandler(this.MemoryOperationDlg_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MemoryOperationDlg_KeyUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MemoryOperationDlg_PreviewKeyDown);
            this.BtnPanel.ResumeLayout(false);
            this.CPUPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CPUPictureBox)).EndInit();
            this.SDCardPanel.ResumeLayout(false);
            this.SDCardPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SDCardPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// some TreeView display on a screen.
        /// </summary>
        private System.Windows.Forms.TreeView treeView;

        /// <summary>
        /// This panel is a button display panel.
        /// </summary>
        private System.Windows.Forms.Panel BtnPanel;

        /// <summary>
        /// The button that performs a clear.
        /// </summary>
        private System.Windows.Forms.Button ClearBtn;

        /// <summary>
        /// The button that performs a detail.
        /// </summary>
        private System.Windows.Forms.Button DetailBtn;

        /// <summary>
        /// The button that performs a initialize.
        /// </summary>
        private System.Windows.Forms.Button InitializeBtn;

        /// <summary>
        /// The button that performs a update display.
        /// </summary>
        private System.Windows.Forms.Button StatusUpdateBtn;

        /// <summary>
        /// The button that performs a close dialog.
        /// </summary>
        private System.Windows.Forms.Button CloseBtn;

        /// <summary>
        /// This panel is a CPU memory display panel.
        /// </summary>
        private System.Windows.Forms.Panel CPUPanel;

        /// <summary>
        /// This PictureBox displays a figure.
        /// </summary>
        private System.Windows.Forms.PictureBox CPUPictureBox;

        /// <summary>
        /// This TitleBar is CPU memory System Title.
        /// </summary>
        private System.Windows.Forms.Label CPUTitleBarLabel;

        /// <summary>
        /// This panel is a SD card display panel.
        /// </summary>
        private System.Windows.Forms.Panel SDCardPanel;

        /// <summary>
        /// This PictureBox displays a figure.
        /// </summary>
        private System.Windows.Forms.PictureBox SDCardPictureBox;

        /// <summary>
        /// This TitleBar is SDCard System Title.
        /// </summary>
        private System.Windows.Forms.Label SDCardTitleBarLabel;

        /// <summary>
        /// This Label is SDCard Title.
        /// </summary>
        private System.Windows.Forms.Label SDCardTitleLabel;

        /// <summary>
        /// The button that performs a Change Title.
        /// </summary>
        private System.Windows.Forms.Button TitleChangeBtn;

        /// <summary>
        /// This is SDCard Title.
        /// </summary>
        private System.Windows.Forms.TextBox SDTitleTextBox;

        /// <summary>
        /// Memory Capacity 1.
        /// </summary>
        private MemoryCapacity MemoryUsedCapacity1;

        /// <summary>
        /// Memory Capacity 3.
        /// </summary>
        private MemoryCapacity MemoryUsedCapacity3;

        /// <summary>
        /// Memory Capacity 2.
        /// </summary>
        private MemoryCapacity MemoryUsedCapacity2;

        /// <summary>
        /// Memory Capacity 4.
        /// </summary>
        private MemoryCapacity MemoryUsedCapacity4;

        /// <summary>
        /// Memory Capacity detail CPU memory 1.
        /// </summary>
        private MemoryCapDetail MemoryCapacityDetailCPU;

        /// <summary>
        /// Memory Capacity detail SD memory 1.
        /// </summary>
        private MemoryCapDetail MemoryCapacityDetailSD;

        /// <summary>
        /// The button that performs Back% Restore.
        /// </summary>
        private System.Windows.Forms.Button BackupRestoreBtn;
    }
}
