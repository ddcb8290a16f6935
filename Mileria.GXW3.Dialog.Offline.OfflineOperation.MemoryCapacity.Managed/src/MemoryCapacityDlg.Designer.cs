namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    partial class MemoryCapacityDlg
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.ChoiceDrive != null)
            {
                this.ChoiceDrive.Dispose();
                this.ChoiceDrive = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryCapacityDlg));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.m_ToolStripMenuItem_FileSize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Fabarite = new System.Windows.Forms.ToolStripMenuItem();
            this.WritePanel = new System.Windows.Forms.Panel();
            this.groupBox_Memory = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_RemainingCapa = new System.Windows.Forms.Label();
            this.label_Use = new System.Windows.Forms.Label();
            this.Bmp_RemainingCapa = new System.Windows.Forms.Label();
            this.Bmp_Use = new System.Windows.Forms.Label();
            this.m_btn_CalcSize = new System.Windows.Forms.Button();
            this.m_button_Close = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_EasyVerify = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeItemList = new System.Windows.Forms.ImageList(this.components);
            this.MemoryCapacityTab = new System.Windows.Forms.TabControl();
            this.tabPage_Write = new System.Windows.Forms.TabPage();
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.button_Do = new System.Windows.Forms.Button();
            this.memoryCapacityBar_SDMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DevMemLoc = new MemoryCapacityBar();
            this.memoryCapacityBar_DevMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DataMem = new MemoryCapacityBar();
            this.memoryCapacityBar_PrgMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DataMem_Prg = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Rst = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Prm = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Dvc = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_DvcLoc = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Prg = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Rst = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Prm = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Dvc = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_DvcLoc = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SafetyDevMemLoc = new MemoryCapacityBar();
            this.memoryCapacityBar_Memory_Program = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_Memory_Label = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_Memory_Latch = new MemoryCapacityBarDtl();
            this.label_DataType = new System.Windows.Forms.Label();
            this.memoryCapacityBar_Memory_LabelEX = new MemoryCapacityBar();
            this.memoryCapacityBar_Memory_LatchEX = new MemoryCapacityBar();
            this.memoryCapacityBar_Memory_SafetyLabel = new MemoryCapacityBar();
            this.memoryCapacityBar_Memory_SafetyCommonLabel = new MemoryCapacityBar();
            this.memoryCapacityBar_Memory_ProgramCacheMemory = new MemoryCapacityBar();
            this.menuStrip1.SuspendLayout();
            this.groupBox_Memory.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.MemoryCapacityTab.SuspendLayout();
            this.tabPage_Write.SuspendLayout();
            this.WritePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // WritePanel
            // 
            this.WritePanel.BackColor = System.Drawing.SystemColors.Control;
            this.WritePanel.Location = new System.Drawing.Point(0, 26);
            this.WritePanel.Name = "WritePanel";
            this.WritePanel.Size = new System.Drawing.Size(999, 360);
            this.WritePanel.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_Setting});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(999, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // m_ToolStripMenuItem_FileSize
            // 
            this.m_ToolStripMenuItem_FileSize.Checked = true;
            // 
            // m_ToolStripMenuItem_Setting
            // 
            this.m_ToolStripMenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_Fabarite});
            this.m_ToolStripMenuItem_Setting.Name = "m_ToolStripMenuItem_Setting";
            this.m_ToolStripMenuItem_Setting.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItem_Setting.Text = "m_ToolStripMenuItem_Setting";
            // 
            // m_ToolStripMenuItem_Fabarite
            // 
            this.m_ToolStripMenuItem_Fabarite.Name = "m_ToolStripMenuItem_Fabarite";
            this.m_ToolStripMenuItem_Fabarite.Size = new System.Drawing.Size(262, 22);
            this.m_ToolStripMenuItem_Fabarite.Text = "m_ToolStripMenuItem_Fabarite";
            this.m_ToolStripMenuItem_Fabarite.Click += new System.EventHandler(this.ToolStripMenuItemFabarite_Click);
            // 
            // groupBox_Memory
            // 
            this.groupBox_Memory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Memory.Controls.Add(this.groupBox1);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DevMemLoc);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DevMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_PrgMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SafetyDevMemLoc);
            this.groupBox_Memory.Controls.Add(this.label_DataType);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_LabelEX);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_LatchEX);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_SafetyLabel);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_SafetyCommonLabel);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_ProgramCacheMemory);
            this.groupBox_Memory.Location = new System.Drawing.Point(15, 386);
            this.groupBox_Memory.Name = "groupBox_Memory";
            this.groupBox_Memory.Size = new System.Drawing.Size(969, 239);
            this.groupBox_Memory.TabIndex = 4;
            this.groupBox_Memory.TabStop = false;
            this.groupBox_Memory.Text = "groupBox_Memory";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_RemainingCapa);
            this.groupBox1.Controls.Add(this.label_Use);
            this.groupBox1.Controls.Add(this.Bmp_RemainingCapa);
            this.groupBox1.Controls.Add(this.Bmp_Use);
            this.groupBox1.Location = new System.Drawing.Point(6, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(141, 82);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // label_RemainingCapa
            // 
            this.label_RemainingCapa.AutoSize = true;
            this.label_RemainingCapa.Location = new System.Drawing.Point(28, 47);
            this.label_RemainingCapa.Name = "label_RemainingCapa";
            this.label_RemainingCapa.Size = new System.Drawing.Size(110, 12);
            this.label_RemainingCapa.TabIndex = 7;
            this.label_RemainingCapa.Text = "label_RemainingCapa";
            // 
            // label_Use
            // 
            this.label_Use.AutoSize = true;
            this.label_Use.Location = new System.Drawing.Point(28, 26);
            this.label_Use.Name = "label_Use";
            this.label_Use.Size = new System.Drawing.Size(51, 12);
            this.label_Use.TabIndex = 4;
            this.label_Use.Text = "label_Use";
            // 
            // Bmp_RemainingCapa
            // 
            this.Bmp_RemainingCapa.AutoSize = true;
            this.Bmp_RemainingCapa.Location = new System.Drawing.Point(7, 45);
            this.Bmp_RemainingCapa.Name = "Bmp_RemainingCapa";
            this.Bmp_RemainingCapa.Size = new System.Drawing.Size(17, 12);
            this.Bmp_RemainingCapa.TabIndex = 3;
            this.Bmp_RemainingCapa.Text = "   ";
            // 
            // Bmp_Use
            // 
            this.Bmp_Use.AutoSize = true;
            this.Bmp_Use.Location = new System.Drawing.Point(7, 24);
            this.Bmp_Use.Name = "Bmp_Use";
            this.Bmp_Use.Size = new System.Drawing.Size(17, 12);
            this.Bmp_Use.TabIndex = 0;
            this.Bmp_Use.Text = "   ";
            // 
            // memoryCapacityBar_SDMem
            // 
            this.memoryCapacityBar_SDMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem.Error = false;
            this.memoryCapacityBar_SDMem.Location = new System.Drawing.Point(153, 190);
            this.memoryCapacityBar_SDMem.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_SDMem.MemoryName = "";
            this.memoryCapacityBar_SDMem.Name = "memoryCapacityBar_SDMem";
            this.memoryCapacityBar_SDMem.OpenCapacity = "";
            this.memoryCapacityBar_SDMem.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem.SelectColor = false;
            this.memoryCapacityBar_SDMem.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_SDMem.TabIndex = 6;
            this.memoryCapacityBar_SDMem.TabStop = false;
            this.memoryCapacityBar_SDMem.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_SDMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DevMemLoc
            // 
            this.memoryCapacityBar_DevMemLoc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DevMemLoc.Error = false;
            this.memoryCapacityBar_DevMemLoc.Location = new System.Drawing.Point(153, 145);
            this.memoryCapacityBar_DevMemLoc.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_DevMemLoc.MemoryName = "";
            this.memoryCapacityBar_DevMemLoc.Name = "memoryCapacityBar_DevMemLoc";
            this.memoryCapacityBar_DevMemLoc.OpenCapacity = "";
            this.memoryCapacityBar_DevMemLoc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DevMemLoc.SelectColor = false;
            this.memoryCapacityBar_DevMemLoc.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_DevMemLoc.TabIndex = 5;
            this.memoryCapacityBar_DevMemLoc.TabStop = false;
            this.memoryCapacityBar_DevMemLoc.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_DevMemLoc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SafetyDevMemLoc
            // 
            this.memoryCapacityBar_SafetyDevMemLoc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SafetyDevMemLoc.Error = false;
            this.memoryCapacityBar_SafetyDevMemLoc.Location = new System.Drawing.Point(153, 145);
            this.memoryCapacityBar_SafetyDevMemLoc.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_SafetyDevMemLoc.MemoryName = "";
            this.memoryCapacityBar_SafetyDevMemLoc.Name = "memoryCapacityBar_SafetyDevMemLoc";
            this.memoryCapacityBar_SafetyDevMemLoc.OpenCapacity = "";
            this.memoryCapacityBar_SafetyDevMemLoc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SafetyDevMemLoc.SelectColor = false;
            this.memoryCapacityBar_SafetyDevMemLoc.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_SafetyDevMemLoc.TabIndex = 5;
            this.memoryCapacityBar_SafetyDevMemLoc.TabStop = false;
            this.memoryCapacityBar_SafetyDevMemLoc.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_SafetyDevMemLoc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DevMem
            // 
            this.memoryCapacityBar_DevMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DevMem.Error = false;
            this.memoryCapacityBar_DevMem.Location = new System.Drawing.Point(153, 100);
            this.memoryCapacityBar_DevMem.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_DevMem.MemoryName = "";
            this.memoryCapacityBar_DevMem.Name = "memoryCapacityBar_DevMem";
            this.memoryCapacityBar_DevMem.OpenCapacity = "";
            this.memoryCapacityBar_DevMem.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DevMem.SelectColor = false;
            this.memoryCapacityBar_DevMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_DevMem.TabIndex = 4;
            this.memoryCapacityBar_DevMem.TabStop = false;
            this.memoryCapacityBar_DevMem.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_DevMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem
            // 
            this.memoryCapacityBar_DataMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem.Error = false;
            this.memoryCapacityBar_DataMem.Location = new System.Drawing.Point(153, 55);
            this.memoryCapacityBar_DataMem.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_DataMem.MemoryName = "";
            this.memoryCapacityBar_DataMem.Name = "memoryCapacityBar_DataMem";
            this.memoryCapacityBar_DataMem.OpenCapacity = "";
            this.memoryCapacityBar_DataMem.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem.SelectColor = false;
            this.memoryCapacityBar_DataMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_DataMem.TabIndex = 3;
            this.memoryCapacityBar_DataMem.TabStop = false;
            this.memoryCapacityBar_DataMem.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_DataMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_PrgMem
            // 
            this.memoryCapacityBar_PrgMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_PrgMem.Error = false;
            this.memoryCapacityBar_PrgMem.Location = new System.Drawing.Point(153, 10);
            this.memoryCapacityBar_PrgMem.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_PrgMem.MemoryName = "";
            this.memoryCapacityBar_PrgMem.Name = "memoryCapacityBar_PrgMem";
            this.memoryCapacityBar_PrgMem.OpenCapacity = "";
            this.memoryCapacityBar_PrgMem.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_PrgMem.SelectColor = false;
            this.memoryCapacityBar_PrgMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_PrgMem.TabIndex = 2;
            this.memoryCapacityBar_PrgMem.TabStop = false;
            this.memoryCapacityBar_PrgMem.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_PrgMem.UseOpenCapacity = "";
            // 
            // m_btn_CalcSize
            // 
            this.m_btn_CalcSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_CalcSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_CalcSize.Location = new System.Drawing.Point(610, 626);
            this.m_btn_CalcSize.Name = "m_btn_CalcSize";
            this.m_btn_CalcSize.Size = new System.Drawing.Size(141, 26);
            this.m_btn_CalcSize.TabIndex = 0;
            this.m_btn_CalcSize.Text = "m_btn_CalcSize";
            this.m_btn_CalcSize.UseVisualStyleBackColor = true;
            this.m_btn_CalcSize.Click += new System.EventHandler(this.ToolStripMenuItem_FileSize_Click);
            // 
            // m_button_Close
            // 
            this.m_button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Close.Location = new System.Drawing.Point(772, 626);
            this.m_button_Close.Name = "m_button_Close";
            this.m_button_Close.Size = new System.Drawing.Size(141, 25);
            this.m_button_Close.TabIndex = 0;
            this.m_button_Close.Text = "m_button_Close";
            this.m_button_Close.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_EasyVerify});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(256, 26);
            // 
            // ToolStripMenuItem_EasyVerify
            // 
            this.ToolStripMenuItem_EasyVerify.Name = "ToolStripMenuItem_EasyVerify";
            this.ToolStripMenuItem_EasyVerify.Size = new System.Drawing.Size(255, 22);
            this.ToolStripMenuItem_EasyVerify.Text = "ToolStripMenuItem_EasyVerify";
            // 
            // TreeItemList
            // 
            this.TreeItemList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeItemList.ImageStream")));
            this.TreeItemList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeItemList.Images.SetKeyName(0, "00_ProjectFolder.ico");
            this.TreeItemList.Images.SetKeyName(1, "01_CPUmemory.ico");
            this.TreeItemList.Images.SetKeyName(2, "02_SDMemory.ico");
            this.TreeItemList.Images.SetKeyName(3, "03_ProgramAllFolder.ico");
            this.TreeItemList.Images.SetKeyName(4, "04_ProgramFolder.ico");
            this.TreeItemList.Images.SetKeyName(5, "05_Program.ico");
            this.TreeItemList.Images.SetKeyName(6, "06_ParameterAllFolder.ico");
            this.TreeItemList.Images.SetKeyName(7, "07_SystemParameter.ico");
            this.TreeItemList.Images.SetKeyName(8, "08_CPUParameter.ico");
            this.TreeItemList.Images.SetKeyName(9, "09_UnitParameter.ico");
            this.TreeItemList.Images.SetKeyName(10, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(11, "11_MemoryCardParameter.ico");
            this.TreeItemList.Images.SetKeyName(12, "12_GlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(13, "13_GlobalLabel.ico");
            this.TreeItemList.Images.SetKeyName(14, "14_ProgramFunctionFolder.ico");
            this.TreeItemList.Images.SetKeyName(15, "15_FBFUNFolder.ico");
            this.TreeItemList.Images.SetKeyName(16, "16_FBFile.ico");
            this.TreeItemList.Images.SetKeyName(17, "17_DeviceMemoryFolder.ico");
            this.TreeItemList.Images.SetKeyName(18, "18_DeviceMemory.ico");
            this.TreeItemList.Images.SetKeyName(19, "19_DeviceInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(20, "20_DeviceInit.ico");
            this.TreeItemList.Images.SetKeyName(21, "21_GlobalDeviceComment.ico");
            this.TreeItemList.Images.SetKeyName(22, "22_LocalDeviceCommentFolder.ico");
            this.TreeItemList.Images.SetKeyName(23, "23_LocalDeviceComment.ico");
            this.TreeItemList.Images.SetKeyName(24, "24_RemotePass.ico");
            this.TreeItemList.Images.SetKeyName(25, "25_GlobalLabelInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(26, "26_GlobalLabelInit.ico");
            this.TreeItemList.Images.SetKeyName(27, "27_LocalLabelInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(28, "28_LocalLabelInit.ico");
            this.TreeItemList.Images.SetKeyName(29, "29_SourceInfo.ico");
            this.TreeItemList.Images.SetKeyName(30, "30_CallTreeInfo.ico");
            this.TreeItemList.Images.SetKeyName(31, "31_UserDateFolder.ico");
            this.TreeItemList.Images.SetKeyName(32, "32_UserData.ico");
            this.TreeItemList.Images.SetKeyName(33, "33_FileRegistorFolder.ico");
            this.TreeItemList.Images.SetKeyName(34, "34_FileRegistor.ico");
            this.TreeItemList.Images.SetKeyName(35, "35_GlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(36, "36_FUNFile.ico");
            this.TreeItemList.Images.SetKeyName(37, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(38, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(39, "39_SafetySystemParameter.bmp");
            this.TreeItemList.Images.SetKeyName(40, "40_SafetyCPUParameter.bmp");
            this.TreeItemList.Images.SetKeyName(41, "41_SafetyUnitParameter.bmp");
            this.TreeItemList.Images.SetKeyName(42, "42_SafetyGlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(43, "43_SafetyGlobalLabel.bmp");
            this.TreeItemList.Images.SetKeyName(44, "44_SafetyGlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(45, "45_SafetyCommonGlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(46, "46_SafetyCommonGlobalLabel.bmp");
            this.TreeItemList.Images.SetKeyName(47, "47_SafetyCommonGlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(48, "48_SafetyProgram.bmp");
            this.TreeItemList.Images.SetKeyName(49, "49_SafetyFBFile.bmp");
            this.TreeItemList.Images.SetKeyName(50, "50_SafetyFUNFile.bmp");
            this.TreeItemList.Images.SetKeyName(51, "51_EventHistory.bmp");
            this.TreeItemList.Images.SetKeyName(52, "52_iccard.ico");
            this.TreeItemList.Images.SetKeyName(53, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(55, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(56, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(57, "33_FileRegistorFolder.ico");
            this.TreeItemList.Images.SetKeyName(58, "34_FileRegistor.ico");
            this.TreeItemList.Images.SetKeyName(59, "10_UnitData.ico");
            if (this.TreeItemList.Images.Count > 60)
            {
                this.TreeItemList.Images.SetKeyName(60, "06_ParameterAllFolder.ico");
                this.TreeItemList.Images.SetKeyName(61, "09_UnitParameter.ico");
            }
            this.TreeItemList.Images.SetKeyName(62, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(63, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(64, "10_UnitData.ico");
            if (this.TreeItemList.Images.Count > 65)
            {
                this.TreeItemList.Images.SetKeyName(65, "41_SafetyUnitParameter.bmp");
            }
            if (this.TreeItemList.Images.Count > 66)
            {
                this.TreeItemList.Images.SetKeyName(66, "52_RecordingFolder.ico");
            }
            if (this.TreeItemList.Images.Count > 67)
            {
                this.TreeItemList.Images.SetKeyName(67, "53_RecordingSetting.ico");
            }
            if (this.TreeItemList.Images.Count > 68)
            {
                this.TreeItemList.Images.SetKeyName(68, "10_UnitData.ico");
            }
            if (this.TreeItemList.Images.Count > 69)
            {
                this.TreeItemList.Images.SetKeyName(69, "10_UnitData.ico");
            }
            if (this.TreeItemList.Images.Count > 70)
            {
                this.TreeItemList.Images.SetKeyName(70, "10_UnitData.ico");
            }
            this.TreeItemList.Images.SetKeyName(71, "54_MotionSetting.bmp");
            this.TreeItemList.Images.SetKeyName(72, "55_CalculationProfile.bmp");
            // 
            // tabPage_Write
            // 
            this.tabPage_Write.Location = new System.Drawing.Point(0, 0);
            this.tabPage_Write.Name = "tabPage_Write";
            this.tabPage_Write.Size = new System.Drawing.Size(200, 100);
            this.tabPage_Write.TabIndex = 0;
            // 
            // viewFilterImageList
            // 
            this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
            this.viewFilterImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.viewFilterImageList.Images.SetKeyName(0, "DetailInfoOpenBtn.ico");
            this.viewFilterImageList.Images.SetKeyName(1, "DetailInfoCloseBtn.ico");
            // 
            // memoryCapacityBar_DataMem_Prg
            // 
            this.memoryCapacityBar_DataMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prg.Error = false;
            this.memoryCapacityBar_DataMem_Prg.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Prg.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prg.Name = "memoryCapacityBar_DataMem_Prg";
            this.memoryCapacityBar_DataMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prg.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prg.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prg.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Prg.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Prg.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prg.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Rst
            // 
            this.memoryCapacityBar_DataMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Rst.Error = false;
            this.memoryCapacityBar_DataMem_Rst.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Rst.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Rst.Name = "memoryCapacityBar_DataMem_Rst";
            this.memoryCapacityBar_DataMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Rst.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Rst.SelectColor = false;
            this.memoryCapacityBar_DataMem_Rst.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Rst.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Rst.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Rst.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Prm
            // 
            this.memoryCapacityBar_DataMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prm.Error = false;
            this.memoryCapacityBar_DataMem_Prm.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Prm.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prm.Name = "memoryCapacityBar_DataMem_Prm";
            this.memoryCapacityBar_DataMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prm.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prm.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prm.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Prm.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Prm.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Prm.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Dvc
            // 
            this.memoryCapacityBar_DataMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Dvc.Error = false;
            this.memoryCapacityBar_DataMem_Dvc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Dvc.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Dvc.Name = "memoryCapacityBar_DataMem_Dvc";
            this.memoryCapacityBar_DataMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Dvc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Dvc.SelectColor = false;
            this.memoryCapacityBar_DataMem_Dvc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Dvc.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Dvc.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_Dvc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_DvcLoc
            // 
            this.memoryCapacityBar_DataMem_DvcLoc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_DvcLoc.Error = false;
            this.memoryCapacityBar_DataMem_DvcLoc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_DvcLoc.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_DvcLoc.Name = "memoryCapacityBar_DataMem_Dvc";
            this.memoryCapacityBar_DataMem_DvcLoc.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_DvcLoc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_DvcLoc.SelectColor = false;
            this.memoryCapacityBar_DataMem_DvcLoc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_DvcLoc.TabIndex = 0;
            this.memoryCapacityBar_DataMem_DvcLoc.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_DataMem_DvcLoc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Prg
            // 
            this.memoryCapacityBar_SDMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prg.Error = false;
            this.memoryCapacityBar_SDMem_Prg.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Prg.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prg.Name = "memoryCapacityBar_SDMem_Prg";
            this.memoryCapacityBar_SDMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prg.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prg.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prg.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Prg.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Prg.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prg.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Rst
            // 
            this.memoryCapacityBar_SDMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Rst.Error = false;
            this.memoryCapacityBar_SDMem_Rst.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Rst.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Rst.Name = "memoryCapacityBar_SDMem_Rst";
            this.memoryCapacityBar_SDMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Rst.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Rst.SelectColor = false;
            this.memoryCapacityBar_SDMem_Rst.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Rst.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Rst.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Rst.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Prm
            // 
            this.memoryCapacityBar_SDMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prm.Error = false;
            this.memoryCapacityBar_SDMem_Prm.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Prm.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prm.Name = "memoryCapacityBar_SDMem_Prm";
            this.memoryCapacityBar_SDMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prm.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prm.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prm.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Prm.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Prm.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Prm.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Dvc
            // 
            this.memoryCapacityBar_SDMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Dvc.Error = false;
            this.memoryCapacityBar_SDMem_Dvc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Dvc.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Dvc.Name = "memoryCapacityBar_SDMem_Dvc";
            this.memoryCapacityBar_SDMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Dvc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Dvc.SelectColor = false;
            this.memoryCapacityBar_SDMem_Dvc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Dvc.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Dvc.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_Dvc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_DvcLoc
            // 
            this.memoryCapacityBar_SDMem_DvcLoc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_DvcLoc.Error = false;
            this.memoryCapacityBar_SDMem_DvcLoc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_DvcLoc.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_DvcLoc.Name = "memoryCapacityBar_SDMem_Dvc";
            this.memoryCapacityBar_SDMem_DvcLoc.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_DvcLoc.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_DvcLoc.SelectColor = false;
            this.memoryCapacityBar_SDMem_DvcLoc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_DvcLoc.TabIndex = 0;
            this.memoryCapacityBar_SDMem_DvcLoc.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_SDMem_DvcLoc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_Program
            // 
            this.memoryCapacityBar_Memory_Program.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_Program.Error = false;
            this.memoryCapacityBar_Memory_Program.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_Memory_Program.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Program.Name = "memoryCapacityBar_Memory_Program";
            this.memoryCapacityBar_Memory_Program.OpenCapacity = "";
            this.memoryCapacityBar_Memory_Program.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Program.SelectColor = false;
            this.memoryCapacityBar_Memory_Program.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_Memory_Program.TabIndex = 0;
            this.memoryCapacityBar_Memory_Program.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Program.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_Label
            // 
            this.memoryCapacityBar_Memory_Label.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_Label.Error = false;
            this.memoryCapacityBar_Memory_Label.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_Memory_Label.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Label.Name = "memoryCapacityBar_Memory_Label";
            this.memoryCapacityBar_Memory_Label.OpenCapacity = "";
            this.memoryCapacityBar_Memory_Label.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Label.SelectColor = false;
            this.memoryCapacityBar_Memory_Label.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_Memory_Label.TabIndex = 0;
            this.memoryCapacityBar_Memory_Label.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Label.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_Latch
            // 
            this.memoryCapacityBar_Memory_Latch.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_Latch.Error = false;
            this.memoryCapacityBar_Memory_Latch.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_Memory_Latch.MaxCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Latch.Name = "memoryCapacityBar_Memory_Latch";
            this.memoryCapacityBar_Memory_Latch.OpenCapacity = "";
            this.memoryCapacityBar_Memory_Latch.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Latch.SelectColor = false;
            this.memoryCapacityBar_Memory_Latch.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_Memory_Latch.TabIndex = 0;
            this.memoryCapacityBar_Memory_Latch.UsedCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_Latch.UseOpenCapacity = "";
            // 
            // label_DataType
            // 
            this.label_DataType.AutoSize = true;
            this.label_DataType.Location = new System.Drawing.Point(6, 18);
            this.label_DataType.Name = "label_DataType";
            this.label_DataType.Size = new System.Drawing.Size(141, 12);
            this.label_DataType.TabIndex = 0;
            this.label_DataType.Text = "label_DataType";
            this.label_DataType.Visible = false;
            // 
            // memoryCapacityBar_Memory_LabelEX
            // 
            this.memoryCapacityBar_Memory_LabelEX.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_LabelEX.Error = false;
            this.memoryCapacityBar_Memory_LabelEX.Location = new System.Drawing.Point(153, 55);
            this.memoryCapacityBar_Memory_LabelEX.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_Memory_LabelEX.Name = "memoryCapacityBar_Memory_LabelEX";
            this.memoryCapacityBar_Memory_LabelEX.OpenCapacity = "";
            this.memoryCapacityBar_Memory_LabelEX.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_LabelEX.SelectColor = false;
            this.memoryCapacityBar_Memory_LabelEX.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_Memory_LabelEX.TabIndex = 0;
            this.memoryCapacityBar_Memory_LabelEX.TabStop = false;
            this.memoryCapacityBar_Memory_LabelEX.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_Memory_LabelEX.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_LatchEX
            // 
            this.memoryCapacityBar_Memory_LatchEX.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_LatchEX.Error = false;
            this.memoryCapacityBar_Memory_LatchEX.Location = new System.Drawing.Point(558, 55);
            this.memoryCapacityBar_Memory_LatchEX.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_Memory_LatchEX.Name = "memoryCapacityBar_Memory_LatchEX";
            this.memoryCapacityBar_Memory_LatchEX.OpenCapacity = "";
            this.memoryCapacityBar_Memory_LatchEX.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_LatchEX.SelectColor = false;
            this.memoryCapacityBar_Memory_LatchEX.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_Memory_LatchEX.TabIndex = 0;
            this.memoryCapacityBar_Memory_LatchEX.TabStop = false;
            this.memoryCapacityBar_Memory_LatchEX.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_Memory_LatchEX.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_SafetyLabel
            // 
            this.memoryCapacityBar_Memory_SafetyLabel.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_SafetyLabel.Error = false;
            this.memoryCapacityBar_Memory_SafetyLabel.Location = new System.Drawing.Point(153, 100);
            this.memoryCapacityBar_Memory_SafetyLabel.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_Memory_SafetyLabel.Name = "memoryCapacityBar_Memory_SafetyLabel";
            this.memoryCapacityBar_Memory_SafetyLabel.OpenCapacity = "";
            this.memoryCapacityBar_Memory_SafetyLabel.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_SafetyLabel.SelectColor = false;
            this.memoryCapacityBar_Memory_SafetyLabel.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_Memory_SafetyLabel.TabIndex = 0;
            this.memoryCapacityBar_Memory_SafetyLabel.TabStop = false;
            this.memoryCapacityBar_Memory_SafetyLabel.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_Memory_SafetyLabel.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_SafetyCommonLabel
            // 
            this.memoryCapacityBar_Memory_SafetyCommonLabel.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_SafetyCommonLabel.Error = false;
            this.memoryCapacityBar_Memory_SafetyCommonLabel.Location = new System.Drawing.Point(558, 100);
            this.memoryCapacityBar_Memory_SafetyCommonLabel.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_Memory_SafetyCommonLabel.Name = "memoryCapacityBar_Memory_SafetyCommonLabel";
            this.memoryCapacityBar_Memory_SafetyCommonLabel.OpenCapacity = "";
            this.memoryCapacityBar_Memory_SafetyCommonLabel.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_SafetyCommonLabel.SelectColor = false;
            this.memoryCapacityBar_Memory_SafetyCommonLabel.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_Memory_SafetyCommonLabel.TabIndex = 0;
            this.memoryCapacityBar_Memory_SafetyCommonLabel.TabStop = false;
            this.memoryCapacityBar_Memory_SafetyCommonLabel.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_Memory_SafetyCommonLabel.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_Memory_ProgramCacheMemory
            // 
            this.memoryCapacityBar_Memory_ProgramCacheMemory.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_Memory_ProgramCacheMemory.Error = false;
            this.memoryCapacityBar_Memory_ProgramCacheMemory.Location = new System.Drawing.Point(558, 190);
            this.memoryCapacityBar_Memory_ProgramCacheMemory.MaxCapacity = ((long)(100));
            this.memoryCapacityBar_Memory_ProgramCacheMemory.Name = "memoryCapacityBar_Memory_ProgramCacheMemory";
            this.memoryCapacityBar_Memory_ProgramCacheMemory.OpenCapacity = "";
            this.memoryCapacityBar_Memory_ProgramCacheMemory.RequestCapacity = ((long)(0));
            this.memoryCapacityBar_Memory_ProgramCacheMemory.SelectColor = false;
            this.memoryCapacityBar_Memory_ProgramCacheMemory.Size = new System.Drawing.Size(405, 45);
            this.memoryCapacityBar_Memory_ProgramCacheMemory.TabIndex = 0;
            this.memoryCapacityBar_Memory_ProgramCacheMemory.TabStop = false;
            this.memoryCapacityBar_Memory_ProgramCacheMemory.UsedCapacity = ((long)(30));
            this.memoryCapacityBar_Memory_ProgramCacheMemory.UseOpenCapacity = "";
            // 
            // MemoryCapacityDlg
            // 
            this.Activated += new System.EventHandler(this.MemoryCapacityDlg_Activated);
            this.AcceptButton = this.m_button_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_button_Close;
            this.ClientSize = new System.Drawing.Size(999, 655);
            this.Controls.Add(this.WritePanel);
            this.Controls.Add(this.groupBox_Memory);
            this.Controls.Add(this.m_btn_CalcSize);
            this.Controls.Add(this.m_button_Close);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MemoryCapacityDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCReadWriteDlg";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_Memory.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.MemoryCapacityTab.ResumeLayout(false);
            this.tabPage_Write.ResumeLayout(false);
            this.tabPage_Write.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_FileSize;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Setting;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Fabarite;
        private System.Windows.Forms.GroupBox groupBox_Memory;
        private System.Windows.Forms.Button m_btn_CalcSize;
        private System.Windows.Forms.Button m_button_Close;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EasyVerify;
        private System.Windows.Forms.ImageList TreeItemList;
        protected MemoryCapacityBar memoryCapacityBar_SDMem;
        protected MemoryCapacityBar memoryCapacityBar_DevMemLoc;
        protected MemoryCapacityBar memoryCapacityBar_DevMem;
        protected MemoryCapacityBar memoryCapacityBar_DataMem;
        protected MemoryCapacityBar memoryCapacityBar_PrgMem;
        protected MemoryCapacityBar memoryCapacityBar_SafetyDevMemLoc;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Prg;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Rst;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Prm;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Dvc;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_DvcLoc;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Prg;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Rst;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Prm;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Dvc;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_DvcLoc;
        private MemoryCapacityBarDtl memoryCapacityBar_Memory_Program;
        private MemoryCapacityBarDtl memoryCapacityBar_Memory_Label;
        private MemoryCapacityBarDtl memoryCapacityBar_Memory_Latch;
        private System.Windows.Forms.Label label_DataType;
        private MemoryCapacityBar memoryCapacityBar_Memory_LabelEX;
        private MemoryCapacityBar memoryCapacityBar_Memory_LatchEX;
        private MemoryCapacityBar memoryCapacityBar_Memory_SafetyLabel;
        private MemoryCapacityBar memoryCapacityBar_Memory_SafetyCommonLabel;
        private MemoryCapacityBar memoryCapacityBar_Memory_ProgramCacheMemory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_RemainingCapa;
        private System.Windows.Forms.Label label_Use;
        protected System.Windows.Forms.Label Bmp_RemainingCapa;
        protected System.Windows.Forms.Label Bmp_Use;
        protected System.Windows.Forms.TabControl MemoryCapacityTab;
        public System.Windows.Forms.TabPage tabPage_Write;
        private System.Windows.Forms.ImageList viewFilterImageList;
        private System.Windows.Forms.Button button_Do;
        private System.Windows.Forms.Panel WritePanel;
    }
}
