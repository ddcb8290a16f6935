namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    partial class MemoryDumpFilterControl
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryDumpFilterControl));
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.viewItemPanel = new System.Windows.Forms.Panel();
            this.viewItemDevicePanel = new System.Windows.Forms.Panel();
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.conditions = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.deviceNameCombo = new BaseComboBox();
            this.viewItemBottomPanel = new System.Windows.Forms.Panel();
            this.viewItemRightPanel = new System.Windows.Forms.Panel();
            this.viewItemLeftPanel = new System.Windows.Forms.Panel();
            this.fileSelectPanel = new System.Windows.Forms.Panel();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.memoryFilterGroup = new System.Windows.Forms.GroupBox();
            this.registerfileSelectCommentLabel = new System.Windows.Forms.Label();
            this.programfileSelectCommentLabel = new System.Windows.Forms.Label();
            this.filterProgramNameCombo = new BaseComboBox();
            this.filterFileRegisterCombo = new BaseComboBox();
            this.memoryDumpFileNameTextBox = new System.Windows.Forms.TextBox();
            this.fileSelectButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.fileSelectCommentLabel = new System.Windows.Forms.Label();
            this.MemoryDumpFileInfo = new System.Windows.Forms.GroupBox();
            this.triggerInfoTextBox = new System.Windows.Forms.TextBox();
            this.triggerInfoLabel = new System.Windows.Forms.Label();
            this.triggerFactorTextBox = new System.Windows.Forms.TextBox();
            this.triggerFactorLabel = new System.Windows.Forms.Label();
            this.MemoryDumpDateTimeOfFileTextBox = new System.Windows.Forms.TextBox();
            this.MemoryDumpDateTimeOfFileLabel = new System.Windows.Forms.Label();
            this.fileSelectRightPanel = new System.Windows.Forms.Panel();
            this.fileSelectLeftPanel = new System.Windows.Forms.Panel();
            this.fileSelectBottomPanel = new System.Windows.Forms.Panel();
            this.resultReadToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openMemoryDumpFileSelectDialog = new System.Windows.Forms.OpenFileDialog();
            this.viewItemPanel.SuspendLayout();
            this.viewItemDevicePanel.SuspendLayout();
            this.fileSelectPanel.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            this.memoryFilterGroup.SuspendLayout();
            this.MemoryDumpFileInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewFilterImageList
            // 
            this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
            this.viewFilterImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.viewFilterImageList.Images.SetKeyName(0, "Expand_large.bmp");
            this.viewFilterImageList.Images.SetKeyName(1, "Collapse_large.bmp");
            // 
            // viewItemPanel
            // 
            this.viewItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemPanel.Controls.Add(this.viewItemDevicePanel);
            this.viewItemPanel.Controls.Add(this.viewItemBottomPanel);
            this.viewItemPanel.Controls.Add(this.viewItemRightPanel);
            this.viewItemPanel.Controls.Add(this.viewItemLeftPanel);
            this.viewItemPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewItemPanel.Location = new System.Drawing.Point(0, 0);
            this.viewItemPanel.Name = "viewItemPanel";
            this.viewItemPanel.Size = new System.Drawing.Size(834, 42);
            this.viewItemPanel.TabIndex = 0;
            // 
            // viewItemDevicePanel
            // 
            this.viewItemDevicePanel.Controls.Add(this.deviceNameLabel);
            this.viewItemDevicePanel.Controls.Add(this.conditions);
            this.viewItemDevicePanel.Controls.Add(this.deviceNameCombo);
            this.viewItemDevicePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewItemDevicePanel.Location = new System.Drawing.Point(4, 0);
            this.viewItemDevicePanel.Name = "viewItemDevicePanel";
            this.viewItemDevicePanel.Size = new System.Drawing.Size(357, 40);
            this.viewItemDevicePanel.TabIndex = 3;
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.AutoSize = true;
            this.deviceNameLabel.Location = new System.Drawing.Point(7, 15);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(0, 12);
            this.deviceNameLabel.TabIndex = 0;
            // 
            // conditions
            // 
            this.conditions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.conditions.ImageIndex = 0;
            this.conditions.ImageList = this.viewFilterImageList;
            this.conditions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.conditions.Location = new System.Drawing.Point(238, 8);
            this.conditions.Name = "conditions";
            this.conditions.Size = new System.Drawing.Size(104, 26);
            this.conditions.TabIndex = 2;
            this.conditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.conditions.UseVisualStyleBackColor = true;
            this.conditions.Click += new System.EventHandler(this.conditions_Click);
            // 
            // deviceNameCombo
            // 
            this.deviceNameCombo.DropDownHeight = 60;
            this.deviceNameCombo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.deviceNameCombo.FormattingEnabled = true;
            this.deviceNameCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.deviceNameCombo.IntegralHeight = false;
            this.deviceNameCombo.Location = new System.Drawing.Point(102, 11);
            this.deviceNameCombo.MaxDropDownItems = 10;
            this.deviceNameCombo.Name = "deviceNameCombo";
            this.deviceNameCombo.Size = new System.Drawing.Size(130, 20);
            this.deviceNameCombo.TabIndex = 1;
            this.deviceNameCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceNameCombo_KeyDown);
            // 
            // viewItemBottomPanel
            // 
            this.viewItemBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewItemBottomPanel.Location = new System.Drawing.Point(4, 40);
            this.viewItemBottomPanel.Name = "viewItemBottomPanel";
            this.viewItemBottomPanel.Size = new System.Drawing.Size(826, 2);
            this.viewItemBottomPanel.TabIndex = 1;
            // 
            // viewItemRightPanel
            // 
            this.viewItemRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.viewItemRightPanel.Location = new System.Drawing.Point(830, 0);
            this.viewItemRightPanel.Name = "viewItemRightPanel";
            this.viewItemRightPanel.Size = new System.Drawing.Size(4, 42);
            this.viewItemRightPanel.TabIndex = 2;
            // 
            // viewItemLeftPanel
            // 
            this.viewItemLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewItemLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.viewItemLeftPanel.Name = "viewItemLeftPanel";
            this.viewItemLeftPanel.Size = new System.Drawing.Size(4, 42);
            this.viewItemLeftPanel.TabIndex = 0;
            // 
            // fileSelectPanel
            // 
            this.fileSelectPanel.BackColor = System.Drawing.Color.Transparent;
            this.fileSelectPanel.Controls.Add(this.viewTableLayoutPanel);
            this.fileSelectPanel.Controls.Add(this.fileSelectRightPanel);
            this.fileSelectPanel.Controls.Add(this.fileSelectLeftPanel);
            this.fileSelectPanel.Controls.Add(this.fileSelectBottomPanel);
            this.fileSelectPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileSelectPanel.Location = new System.Drawing.Point(0, 42);
            this.fileSelectPanel.Name = "fileSelectPanel";
            this.fileSelectPanel.Size = new System.Drawing.Size(834, 100);
            this.fileSelectPanel.TabIndex = 1;
            this.fileSelectPanel.Visible = false;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.63196F));
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.36804F));
            this.viewTableLayoutPanel.Controls.Add(this.memoryFilterGroup, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.MemoryDumpFileInfo, 1, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(4, 0);
            this.viewTableLayoutPanel.MinimumSize = new System.Drawing.Size(834, 100);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.RowCount = 1;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(834, 100);
            this.viewTableLayoutPanel.TabIndex = 5;
            // 
            // memoryFilterGroup
            // 
            this.memoryFilterGroup.Controls.Add(this.registerfileSelectCommentLabel);
            this.memoryFilterGroup.Controls.Add(this.programfileSelectCommentLabel);
            this.memoryFilterGroup.Controls.Add(this.filterProgramNameCombo);
            this.memoryFilterGroup.Controls.Add(this.filterFileRegisterCombo);
            this.memoryFilterGroup.Controls.Add(this.memoryDumpFileNameTextBox);
            this.memoryFilterGroup.Controls.Add(this.fileSelectButton);
            this.memoryFilterGroup.Controls.Add(this.fileSelectCommentLabel);
            this.memoryFilterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoryFilterGroup.Location = new System.Drawing.Point(3, 3);
            this.memoryFilterGroup.Name = "memoryFilterGroup";
            this.memoryFilterGroup.Size = new System.Drawing.Size(441, 94);
            this.memoryFilterGroup.TabIndex = 3;
            this.memoryFilterGroup.TabStop = false;
            // 
            // registerfileSelectCommentLabel
            // 
            this.registerfileSelectCommentLabel.AutoSize = true;
            this.registerfileSelectCommentLabel.Location = new System.Drawing.Point(23, 72);
            this.registerfileSelectCommentLabel.Name = "registerfileSelectCommentLabel";
            this.registerfileSelectCommentLabel.Size = new System.Drawing.Size(0, 12);
            this.registerfileSelectCommentLabel.TabIndex = 8;
            // 
            // programfileSelectCommentLabel
            // 
            this.programfileSelectCommentLabel.AutoSize = true;
            this.programfileSelectCommentLabel.Location = new System.Drawing.Point(23, 49);
            this.programfileSelectCommentLabel.Name = "programfileSelectCommentLabel";
            this.programfileSelectCommentLabel.Size = new System.Drawing.Size(0, 12);
            this.programfileSelectCommentLabel.TabIndex = 7;
            // 
            // filterProgramNameCombo
            // 
            this.filterProgramNameCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterProgramNameCombo.FormattingEnabled = true;
            this.filterProgramNameCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.filterProgramNameCombo.IntegralHeight = false;
            this.filterProgramNameCombo.Location = new System.Drawing.Point(218, 45);
            this.filterProgramNameCombo.MaxDropDownItems = 5;
            this.filterProgramNameCombo.Name = "filterProgramNameCombo";
            this.filterProgramNameCombo.Size = new System.Drawing.Size(198, 20);
            this.filterProgramNameCombo.TabIndex = 5;
            this.filterProgramNameCombo.SelectedIndexChanged += new System.EventHandler(this.filterProgramNameCombo_SelectedIndexChanged);
            // 
            // filterFileRegisterCombo
            // 
            this.filterFileRegisterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterFileRegisterCombo.FormattingEnabled = true;
            this.filterFileRegisterCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.filterFileRegisterCombo.IntegralHeight = false;
            this.filterFileRegisterCombo.Location = new System.Drawing.Point(218, 67);
            this.filterFileRegisterCombo.MaxDropDownItems = 5;
            this.filterFileRegisterCombo.Name = "filterFileRegisterCombo";
            this.filterFileRegisterCombo.Size = new System.Drawing.Size(198, 20);
            this.filterFileRegisterCombo.TabIndex = 6;
            this.filterFileRegisterCombo.SelectedIndexChanged += new System.EventHandler(this.filterFileRegisterCombo_SelectedIndexChanged);
            // 
            // memoryDumpFileNameTextBox
            // 
            this.memoryDumpFileNameTextBox.Location = new System.Drawing.Point(218, 19);
            this.memoryDumpFileNameTextBox.Name = "memoryDumpFileNameTextBox";
            this.memoryDumpFileNameTextBox.Size = new System.Drawing.Size(185, 19);
            this.memoryDumpFileNameTextBox.TabIndex = 2;
            this.memoryDumpFileNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoryDumpFileNameText_KeyDown);
            // 
            // fileSelectButton
            // 
            this.fileSelectButton.Location = new System.Drawing.Point(405, 17);
            this.fileSelectButton.Name = "fileSelectButton";
            this.fileSelectButton.Size = new System.Drawing.Size(32, 23);
            this.fileSelectButton.TabIndex = 3;
            this.fileSelectButton.Text = "...";
            this.fileSelectButton.UseVisualStyleBackColor = true;
            this.fileSelectButton.Click += new System.EventHandler(this.fileSelectButton_Click);
            // 
            // fileSelectCommentLabel
            // 
            this.fileSelectCommentLabel.AutoSize = true;
            this.fileSelectCommentLabel.Location = new System.Drawing.Point(23, 23);
            this.fileSelectCommentLabel.Name = "fileSelectCommentLabel";
            this.fileSelectCommentLabel.Size = new System.Drawing.Size(0, 12);
            this.fileSelectCommentLabel.TabIndex = 1;
            // 
            // MemoryDumpFileInfo
            // 
            this.MemoryDumpFileInfo.Controls.Add(this.triggerInfoTextBox);
            this.MemoryDumpFileInfo.Controls.Add(this.triggerInfoLabel);
            this.MemoryDumpFileInfo.Controls.Add(this.triggerFactorTextBox);
            this.MemoryDumpFileInfo.Controls.Add(this.triggerFactorLabel);
            this.MemoryDumpFileInfo.Controls.Add(this.MemoryDumpDateTimeOfFileTextBox);
            this.MemoryDumpFileInfo.Controls.Add(this.MemoryDumpDateTimeOfFileLabel);
            this.MemoryDumpFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemoryDumpFileInfo.Location = new System.Drawing.Point(450, 3);
            this.MemoryDumpFileInfo.Name = "MemoryDumpFileInfo";
            this.MemoryDumpFileInfo.Size = new System.Drawing.Size(381, 94);
            this.MemoryDumpFileInfo.TabIndex = 4;
            this.MemoryDumpFileInfo.TabStop = false;
            // 
            // triggerInfoTextBox
            // 
            this.triggerInfoTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.triggerInfoTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.triggerInfoTextBox.Location = new System.Drawing.Point(159, 67);
            this.triggerInfoTextBox.Name = "triggerInfoTextBox";
            this.triggerInfoTextBox.ReadOnly = true;
            this.triggerInfoTextBox.Size = new System.Drawing.Size(149, 19);
            this.triggerInfoTextBox.TabIndex = 5;
            this.triggerInfoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // triggerInfoLabel
            // 
            this.triggerInfoLabel.AutoSize = true;
            this.triggerInfoLabel.Location = new System.Drawing.Point(23, 72);
            this.triggerInfoLabel.Name = "triggerInfoLabel";
            this.triggerInfoLabel.Size = new System.Drawing.Size(0, 12);
            this.triggerInfoLabel.TabIndex = 4;
            // 
            // triggerFactorTextBox
            // 
            this.triggerFactorTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.triggerFactorTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.triggerFactorTextBox.Location = new System.Drawing.Point(159, 43);
            this.triggerFactorTextBox.Name = "triggerFactorTextBox";
            this.triggerFactorTextBox.ReadOnly = true;
            this.triggerFactorTextBox.Size = new System.Drawing.Size(149, 19);
            this.triggerFactorTextBox.TabIndex = 3;
            this.triggerFactorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // triggerFactorLabel
            // 
            this.triggerFactorLabel.AutoSize = true;
            this.triggerFactorLabel.Location = new System.Drawing.Point(23, 47);
            this.triggerFactorLabel.Name = "triggerFactorLabel";
            this.triggerFactorLabel.Size = new System.Drawing.Size(0, 12);
            this.triggerFactorLabel.TabIndex = 2;
            // 
            // MemoryDumpDateTimeOfFileTextBox
            // 
            this.MemoryDumpDateTimeOfFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.MemoryDumpDateTimeOfFileTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MemoryDumpDateTimeOfFileTextBox.Location = new System.Drawing.Point(159, 19);
            this.MemoryDumpDateTimeOfFileTextBox.Name = "MemoryDumpDateTimeOfFileTextBox";
            this.MemoryDumpDateTimeOfFileTextBox.ReadOnly = true;
            this.MemoryDumpDateTimeOfFileTextBox.Size = new System.Drawing.Size(149, 19);
            this.MemoryDumpDateTimeOfFileTextBox.TabIndex = 1;
            this.MemoryDumpDateTimeOfFileTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MemoryDumpDateTimeOfFileLabel
            // 
            this.MemoryDumpDateTimeOfFileLabel.AutoSize = true;
            this.MemoryDumpDateTimeOfFileLabel.Location = new System.Drawing.Point(23, 23);
            this.MemoryDumpDateTimeOfFileLabel.Name = "MemoryDumpDateTimeOfFileLabel";
            this.MemoryDumpDateTimeOfFileLabel.Size = new System.Drawing.Size(0, 12);
            this.MemoryDumpDateTimeOfFileLabel.TabIndex = 0;
            // 
            // fileSelectRightPanel
            // 
            this.fileSelectRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.fileSelectRightPanel.Location = new System.Drawing.Point(830, 0);
            this.fileSelectRightPanel.Name = "fileSelectRightPanel";
            this.fileSelectRightPanel.Size = new System.Drawing.Size(4, 100);
            this.fileSelectRightPanel.TabIndex = 2;
            // 
            // fileSelectLeftPanel
            // 
            this.fileSelectLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.fileSelectLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.fileSelectLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.fileSelectLeftPanel.Name = "fileSelectLeftPanel";
            this.fileSelectLeftPanel.Size = new System.Drawing.Size(4, 100);
            this.fileSelectLeftPanel.TabIndex = 0;
            // 
            // fileSelectBottomPanel
            // 
            this.fileSelectBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.fileSelectBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileSelectBottomPanel.Location = new System.Drawing.Point(0, 100);
            this.fileSelectBottomPanel.Name = "fileSelectBottomPanel";
            this.fileSelectBottomPanel.Size = new System.Drawing.Size(834, 0);
            this.fileSelectBottomPanel.TabIndex = 1;
            // 
            // MemoryDumpFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fileSelectPanel);
            this.Controls.Add(this.viewItemPanel);
            this.Name = "MemoryDumpFilterControl";
            this.Size = new System.Drawing.Size(834, 145);
            this.viewItemPanel.ResumeLayout(false);
            this.viewItemDevicePanel.ResumeLayout(false);
            this.viewItemDevicePanel.PerformLayout();
            this.fileSelectPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.memoryFilterGroup.ResumeLayout(false);
            this.memoryFilterGroup.PerformLayout();
            this.MemoryDumpFileInfo.ResumeLayout(false);
            this.MemoryDumpFileInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList viewFilterImageList;
        private System.Windows.Forms.Panel viewItemPanel;
        private System.Windows.Forms.Panel fileSelectPanel;
        private System.Windows.Forms.Panel fileSelectRightPanel;
        private System.Windows.Forms.Panel fileSelectLeftPanel;
        private System.Windows.Forms.Panel viewItemRightPanel;
        private System.Windows.Forms.Panel viewItemLeftPanel;
        private System.Windows.Forms.Panel viewItemBottomPanel;
        private System.Windows.Forms.Panel fileSelectBottomPanel;
        private System.Windows.Forms.GroupBox memoryFilterGroup;
        private System.Windows.Forms.ToolTip resultReadToolTip;
        private System.Windows.Forms.Panel viewItemDevicePanel;
        private Mileria.GXW3.Standard.Managed.ButtonEx conditions;
        private BaseComboBox deviceNameCombo;
        private System.Windows.Forms.Label fileSelectCommentLabel;
        private System.Windows.Forms.Label deviceNameLabel;
        private Mileria.GXW3.Standard.Managed.ButtonEx fileSelectButton;
        private System.Windows.Forms.OpenFileDialog openMemoryDumpFileSelectDialog;
        private System.Windows.Forms.TextBox memoryDumpFileNameTextBox;
        private BaseComboBox filterProgramNameCombo;
        private BaseComboBox filterFileRegisterCombo;
        private System.Windows.Forms.Label registerfileSelectCommentLabel;
        private System.Windows.Forms.Label programfileSelectCommentLabel;
        private System.Windows.Forms.GroupBox MemoryDumpFileInfo;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private System.Windows.Forms.Label MemoryDumpDateTimeOfFileLabel;
        private System.Windows.Forms.TextBox MemoryDumpDateTimeOfFileTextBox;
        private System.Windows.Forms.TextBox triggerFactorTextBox;
        private System.Windows.Forms.Label triggerFactorLabel;
        private System.Windows.Forms.Label triggerInfoLabel;
        private System.Windows.Forms.TextBox triggerInfoTextBox;
    }
}
