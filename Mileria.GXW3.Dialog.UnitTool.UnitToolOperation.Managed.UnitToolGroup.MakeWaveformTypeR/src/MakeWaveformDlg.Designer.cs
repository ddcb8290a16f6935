namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    partial class MakeWaveformDlg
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeWaveformDlg));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelUnitType = new System.Windows.Forms.Label();
            this.comboUnitType = new System.Windows.Forms.ComboBox();
            this.labelWavePattern = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelWavePatternGuide = new System.Windows.Forms.Label();
            this.gridWavePattern = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelWaveOutputTitle = new System.Windows.Forms.Label();
            this.labelWaveOutputGuide = new System.Windows.Forms.Label();
            this.gridChSetting = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelGuidance = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelOpenSave = new System.Windows.Forms.Label();
            this.labelOpenSaveGuide = new System.Windows.Forms.Label();
            this.buttonFileOpen = new System.Windows.Forms.Button();
            this.buttonFileSave = new System.Windows.Forms.Button();
            this.groupOpen = new System.Windows.Forms.GroupBox();
            this.buttonReadCard = new System.Windows.Forms.Button();
            this.buttonDeviceRead = new System.Windows.Forms.Button();
            this.labelOpenGuide = new System.Windows.Forms.Label();
            this.buttonWriteCard = new System.Windows.Forms.Button();
            this.buttonWriteDevice = new System.Windows.Forms.Button();
            this.labelSaveGuide = new System.Windows.Forms.Label();
            this.groupSave = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelDataCountTitle = new System.Windows.Forms.Label();
            this.labelFreeCountTitle = new System.Windows.Forms.Label();
            this.labelFreeCount = new System.Windows.Forms.Label();
            this.labelDataCount = new System.Windows.Forms.Label();
            this.labelOverIcon = new System.Windows.Forms.Label();
            this.labelOverText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChSetting)).BeginInit();
            this.groupOpen.SuspendLayout();
            this.groupSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(235, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 5);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelUnitType
            // 
            this.labelUnitType.AutoSize = true;
            this.labelUnitType.Location = new System.Drawing.Point(16, 9);
            this.labelUnitType.Name = "labelUnitType";
            this.labelUnitType.Size = new System.Drawing.Size(0, 13);
            this.labelUnitType.TabIndex = 1;
            // 
            // comboUnitType
            // 
            this.comboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnitType.FormattingEnabled = true;
            this.comboUnitType.Items.AddRange(new object[] {
            "",
            ""});
            this.comboUnitType.Location = new System.Drawing.Point(105, 6);
            this.comboUnitType.Name = "comboUnitType";
            this.comboUnitType.Size = new System.Drawing.Size(116, 21);
            this.comboUnitType.TabIndex = 100;
            // 
            // labelWavePattern
            // 
            this.labelWavePattern.AutoSize = true;
            this.labelWavePattern.Location = new System.Drawing.Point(36, 34);
            this.labelWavePattern.Name = "labelWavePattern";
            this.labelWavePattern.Size = new System.Drawing.Size(0, 13);
            this.labelWavePattern.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(133, 37);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(740, 5);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // labelWavePatternGuide
            // 
            this.labelWavePatternGuide.AutoSize = true;
            this.labelWavePatternGuide.Location = new System.Drawing.Point(51, 52);
            this.labelWavePatternGuide.Name = "labelWavePatternGuide";
            this.labelWavePatternGuide.Size = new System.Drawing.Size(0, 13);
            this.labelWavePatternGuide.TabIndex = 5;
            // 
            // gridWavePattern
            // 
            this.gridWavePattern.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridWavePattern.Location = new System.Drawing.Point(49, 68);
            this.gridWavePattern.Name = "gridWavePattern";
            this.gridWavePattern.Rows.DefaultSize = 19;
            this.gridWavePattern.Rows.MinSize = 18;
            this.gridWavePattern.Size = new System.Drawing.Size(809, 181);
            this.gridWavePattern.StyleInfo = resources.GetString("gridWavePattern.StyleInfo");
            this.gridWavePattern.TabIndex = 101;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(150, 260);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(720, 5);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // labelWaveOutputTitle
            // 
            this.labelWaveOutputTitle.AutoSize = true;
            this.labelWaveOutputTitle.Location = new System.Drawing.Point(36, 257);
            this.labelWaveOutputTitle.Name = "labelWaveOutputTitle";
            this.labelWaveOutputTitle.Size = new System.Drawing.Size(0, 13);
            this.labelWaveOutputTitle.TabIndex = 7;
            // 
            // labelWaveOutputGuide
            // 
            this.labelWaveOutputGuide.AutoSize = true;
            this.labelWaveOutputGuide.Location = new System.Drawing.Point(51, 275);
            this.labelWaveOutputGuide.Name = "labelWaveOutputGuide";
            this.labelWaveOutputGuide.Size = new System.Drawing.Size(0, 13);
            this.labelWaveOutputGuide.TabIndex = 9;
            // 
            // gridChSetting
            // 
            this.gridChSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridChSetting.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridChSetting.Location = new System.Drawing.Point(49, 290);
            this.gridChSetting.Name = "gridChSetting";
            this.gridChSetting.Rows.DefaultSize = 19;
            this.gridChSetting.Rows.MinSize = 18;
            this.gridChSetting.Size = new System.Drawing.Size(835, 165);
            this.gridChSetting.StyleInfo = resources.GetString("gridChSetting.StyleInfo");
            this.gridChSetting.TabIndex = 102;
            // 
            // labelGuidance
            // 
            this.labelGuidance.Location = new System.Drawing.Point(51, 458);
            this.labelGuidance.Name = "labelGuidance";
            this.labelGuidance.Size = new System.Drawing.Size(460, 55);
            this.labelGuidance.TabIndex = 11;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(230, 515);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(640, 5);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            // 
            // labelOpenSave
            // 
            this.labelOpenSave.AutoSize = true;
            this.labelOpenSave.Location = new System.Drawing.Point(36, 512);
            this.labelOpenSave.Name = "labelOpenSave";
            this.labelOpenSave.Size = new System.Drawing.Size(0, 13);
            this.labelOpenSave.TabIndex = 12;
            // 
            // labelOpenSaveGuide
            // 
            this.labelOpenSaveGuide.AutoSize = true;
            this.labelOpenSaveGuide.Location = new System.Drawing.Point(51, 534);
            this.labelOpenSaveGuide.Name = "labelOpenSaveGuide";
            this.labelOpenSaveGuide.Size = new System.Drawing.Size(0, 13);
            this.labelOpenSaveGuide.TabIndex = 14;
            // 
            // buttonFileOpen
            // 
            this.buttonFileOpen.Location = new System.Drawing.Point(462, 526);
            this.buttonFileOpen.Name = "buttonFileOpen";
            this.buttonFileOpen.Size = new System.Drawing.Size(205, 24);
            this.buttonFileOpen.TabIndex = 103;
            this.buttonFileOpen.UseVisualStyleBackColor = true;
            // 
            // buttonFileSave
            // 
            this.buttonFileSave.Location = new System.Drawing.Point(673, 526);
            this.buttonFileSave.Name = "buttonFileSave";
            this.buttonFileSave.Size = new System.Drawing.Size(205, 24);
            this.buttonFileSave.TabIndex = 104;
            this.buttonFileSave.UseVisualStyleBackColor = true;
            // 
            // groupOpen
            // 
            this.groupOpen.Controls.Add(this.buttonReadCard);
            this.groupOpen.Controls.Add(this.buttonDeviceRead);
            this.groupOpen.Controls.Add(this.labelOpenGuide);
            this.groupOpen.Location = new System.Drawing.Point(458, 569);
            this.groupOpen.Name = "groupOpen";
            this.groupOpen.Size = new System.Drawing.Size(430, 92);
            this.groupOpen.TabIndex = 108;
            // 
            // buttonReadCard
            // 
            this.buttonReadCard.Location = new System.Drawing.Point(217, 60);
            this.buttonReadCard.Name = "buttonReadCard";
            this.buttonReadCard.Size = new System.Drawing.Size(183, 24);
            this.buttonReadCard.TabIndex = 110;
            this.buttonReadCard.UseVisualStyleBackColor = true;
            // 
            // buttonDeviceRead
            // 
            this.buttonDeviceRead.Location = new System.Drawing.Point(20, 60);
            this.buttonDeviceRead.Name = "buttonDeviceRead";
            this.buttonDeviceRead.Size = new System.Drawing.Size(183, 24);
            this.buttonDeviceRead.TabIndex = 109;
            this.buttonDeviceRead.UseVisualStyleBackColor = true;
            // 
            // labelOpenGuide
            // 
            this.labelOpenGuide.Location = new System.Drawing.Point(18, 15);
            this.labelOpenGuide.Name = "labelOpenGuide";
            this.labelOpenGuide.Size = new System.Drawing.Size(406, 42);
            this.labelOpenGuide.TabIndex = 1;
            // 
            // buttonWriteCard
            // 
            this.buttonWriteCard.Location = new System.Drawing.Point(217, 60);
            this.buttonWriteCard.Name = "buttonWriteCard";
            this.buttonWriteCard.Size = new System.Drawing.Size(183, 24);
            this.buttonWriteCard.TabIndex = 107;
            this.buttonWriteCard.UseVisualStyleBackColor = true;
            // 
            // buttonWriteDevice
            // 
            this.buttonWriteDevice.Location = new System.Drawing.Point(20, 60);
            this.buttonWriteDevice.Name = "buttonWriteDevice";
            this.buttonWriteDevice.Size = new System.Drawing.Size(183, 24);
            this.buttonWriteDevice.TabIndex = 106;
            this.buttonWriteDevice.UseVisualStyleBackColor = true;
            // 
            // labelSaveGuide
            // 
            this.labelSaveGuide.Location = new System.Drawing.Point(18, 15);
            this.labelSaveGuide.Name = "labelSaveGuide";
            this.labelSaveGuide.Size = new System.Drawing.Size(397, 42);
            this.labelSaveGuide.TabIndex = 0;
            // 
            // groupSave
            // 
            this.groupSave.Controls.Add(this.buttonWriteCard);
            this.groupSave.Controls.Add(this.buttonWriteDevice);
            this.groupSave.Controls.Add(this.labelSaveGuide);
            this.groupSave.Location = new System.Drawing.Point(18, 569);
            this.groupSave.Name = "groupSave";
            this.groupSave.Size = new System.Drawing.Size(430, 92);
            this.groupSave.TabIndex = 105;
            // 
            // groupBox7
            // 
            this.groupBox7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox7.Location = new System.Drawing.Point(18, 555);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(870, 5);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(803, 668);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 24);
            this.buttonClose.TabIndex = 111;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // labelDataCountTitle
            // 
            this.labelDataCountTitle.AutoSize = true;
            this.labelDataCountTitle.Location = new System.Drawing.Point(673, 465);
            this.labelDataCountTitle.Name = "labelDataCountTitle";
            this.labelDataCountTitle.Size = new System.Drawing.Size(0, 13);
            this.labelDataCountTitle.TabIndex = 26;
            // 
            // labelFreeCountTitle
            // 
            this.labelFreeCountTitle.AutoSize = true;
            this.labelFreeCountTitle.Location = new System.Drawing.Point(673, 484);
            this.labelFreeCountTitle.Name = "labelFreeCountTitle";
            this.labelFreeCountTitle.Size = new System.Drawing.Size(0, 13);
            this.labelFreeCountTitle.TabIndex = 27;
            // 
            // labelFreeCount
            // 
            this.labelFreeCount.Location = new System.Drawing.Point(781, 484);
            this.labelFreeCount.Name = "labelFreeCount";
            this.labelFreeCount.Size = new System.Drawing.Size(63, 13);
            this.labelFreeCount.TabIndex = 29;
            this.labelFreeCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDataCount
            // 
            this.labelDataCount.Location = new System.Drawing.Point(781, 465);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(63, 13);
            this.labelDataCount.TabIndex = 28;
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelOverIcon
            // 
            this.labelOverIcon.BackColor = System.Drawing.Color.White;
            this.labelOverIcon.Location = new System.Drawing.Point(548, 465);
            this.labelOverIcon.Name = "labelOverIcon";
            this.labelOverIcon.Size = new System.Drawing.Size(32, 32);
            this.labelOverIcon.TabIndex = 26;
            // 
            // labelOverText
            // 
            this.labelOverText.AutoSize = true;
            this.labelOverText.Location = new System.Drawing.Point(580, 469);
            this.labelOverText.Name = "labelOverText";
            this.labelOverText.Size = new System.Drawing.Size(0, 13);
            this.labelOverText.TabIndex = 26;
            // 
            // MakeWaveformDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(907, 694);
            this.Controls.Add(this.labelFreeCount);
            this.Controls.Add(this.labelDataCount);
            this.Controls.Add(this.labelFreeCountTitle);
            this.Controls.Add(this.labelDataCountTitle);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupOpen);
            this.Controls.Add(this.groupSave);
            this.Controls.Add(this.buttonFileSave);
            this.Controls.Add(this.buttonFileOpen);
            this.Controls.Add(this.labelOpenSaveGuide);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.labelOpenSave);
            this.Controls.Add(this.labelGuidance);
            this.Controls.Add(this.gridChSetting);
            this.Controls.Add(this.labelWaveOutputGuide);
            this.Controls.Add(this.labelWaveOutputTitle);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gridWavePattern);
            this.Controls.Add(this.labelWavePatternGuide);
            this.Controls.Add(this.labelWavePattern);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboUnitType);
            this.Controls.Add(this.labelUnitType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelOverIcon);
            this.Controls.Add(this.labelOverText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeWaveformDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridWavePattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChSetting)).EndInit();
            this.groupOpen.ResumeLayout(false);
            this.groupSave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelUnitType;
        private System.Windows.Forms.ComboBox comboUnitType;
        private System.Windows.Forms.Label labelWavePattern;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelWavePatternGuide;
        private C1.Win.C1FlexGrid.C1FlexGrid gridWavePattern;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelWaveOutputTitle;
        private System.Windows.Forms.Label labelWaveOutputGuide;
        private C1.Win.C1FlexGrid.C1FlexGrid gridChSetting;
        private System.Windows.Forms.Label labelGuidance;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelOpenSave;
        private System.Windows.Forms.Label labelOpenSaveGuide;
        private System.Windows.Forms.Button buttonFileOpen;
        private System.Windows.Forms.Button buttonFileSave;
        private System.Windows.Forms.GroupBox groupSave;
        private System.Windows.Forms.GroupBox groupOpen;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button buttonWriteCard;
        private System.Windows.Forms.Button buttonWriteDevice;
        private System.Windows.Forms.Label labelSaveGuide;
        private System.Windows.Forms.Button buttonReadCard;
        private System.Windows.Forms.Button buttonDeviceRead;
        private System.Windows.Forms.Label labelOpenGuide;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelDataCountTitle;
        private System.Windows.Forms.Label labelFreeCountTitle;
        private System.Windows.Forms.Label labelFreeCount;
        private System.Windows.Forms.Label labelDataCount;
        private System.Windows.Forms.Label labelOverIcon;
        private System.Windows.Forms.Label labelOverText;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
