namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class MemCapCalcDlg
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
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
            this.gridCalcTargetOffline = new System.Windows.Forms.DataGridView();
            this.colStartOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetFileOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileSizeOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemSize1Offline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemSize2Offline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetMemoryOffline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMode = new System.Windows.Forms.TabControl();
            this.tabOffline = new System.Windows.Forms.TabPage();
            this.m_panelOffline = new System.Windows.Forms.Panel();
            this.BorderSdCardOffline = new System.Windows.Forms.Label();
            this.BorderInnerMemoryOffline = new System.Windows.Forms.Label();
            this.lableSdCardOffline = new System.Windows.Forms.Label();
            this.lableInnerMemoryOffline = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_sdMemSize = new System.Windows.Forms.TextBox();
            this.lbKbyte = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.SdWriteAfterLabelOffline = new System.Windows.Forms.Label();
            this.DevWriteAfterLabelOffline = new System.Windows.Forms.Label();
            this.DataWriteAfterLabelOffline = new System.Windows.Forms.Label();
            this.PgrWriteAfterLabelOffline = new System.Windows.Forms.Label();
            this.labelExsampleGreenOffline = new System.Windows.Forms.Label();
            this.WriteAfterLabelOffline = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.SdEmptyLabelOffline = new System.Windows.Forms.Label();
            this.DevEmptyLabelOffline = new System.Windows.Forms.Label();
            this.DataEmptyLabelOffline = new System.Windows.Forms.Label();
            this.PgrEmptyLabelOffline = new System.Windows.Forms.Label();
            this.labelExsampleWhiteOffline = new System.Windows.Forms.Label();
            this.EmptyLabelOffline = new System.Windows.Forms.Label();
            this.MemoryCapacityCalcResultBar_SDMemOffline = new MemCapCalcResultBar();
            this.MemoryCapacityCalcResultBar_DevMemOffline = new MemCapCalcResultBar();
            this.MemoryCapacityCalcResultBar_DataMemOffline = new MemCapCalcResultBar();
            this.MemoryCapacityCalcResultBar_PrgMemOffline = new MemCapCalcResultBar();
            this.tabOnline = new System.Windows.Forms.TabPage();
            this.m_panelOnline = new System.Windows.Forms.Panel();
            this.MemoryCapacityCalcResultBar_DevMemOnline = new MemCapCalcResultBar();
            this.BorderSdCardOnline = new System.Windows.Forms.Label();
            this.BorderInnerMemoryOnline = new System.Windows.Forms.Label();
            this.lableSdCardOnline = new System.Windows.Forms.Label();
            this.lableInnerMemoryOnline = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SdUsedLabelOnline = new System.Windows.Forms.Label();
            this.DevUsedLabelOnline = new System.Windows.Forms.Label();
            this.DataUsedLabelOnline = new System.Windows.Forms.Label();
            this.PgrUsedLabelOnline = new System.Windows.Forms.Label();
            this.labelExsampleBlueOnline = new System.Windows.Forms.Label();
            this.UsedLabelOnline = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SdWriteAfterLabelOnline = new System.Windows.Forms.Label();
            this.DevWriteAfterLabelOnline = new System.Windows.Forms.Label();
            this.DataWriteAfterLabelOnline = new System.Windows.Forms.Label();
            this.PgrWriteAfterLabelOnline = new System.Windows.Forms.Label();
            this.labelExsampleGreenOnline = new System.Windows.Forms.Label();
            this.WriteAfterLabelOnline = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SdEmptyLabelOnline = new System.Windows.Forms.Label();
            this.DevEmptyLabelOnline = new System.Windows.Forms.Label();
            this.DataEmptyLabelOnline = new System.Windows.Forms.Label();
            this.PgrEmptyLabelOnline = new System.Windows.Forms.Label();
            this.labelExsampleWhiteOnline = new System.Windows.Forms.Label();
            this.EmptyLabelOnline = new System.Windows.Forms.Label();
            this.MemoryCapacityCalcResultBar_DataMemOnline = new MemCapCalcResultBar();
            this.MemoryCapacityCalcResultBar_SDMemOnline = new MemCapCalcResultBar();
            this.MemoryCapacityCalcResultBar_PrgMemOnline = new MemCapCalcResultBar();
            this.gridCalcTargetOnline = new System.Windows.Forms.DataGridView();
            this.colStartOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetFileOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileSizeOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemSize1Online = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemSize2Online = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTargetMemoryOnline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTitle = new System.Windows.Forms.Label();
            this.m_lbDetail = new System.Windows.Forms.Label();
            this.grb_Detail = new System.Windows.Forms.GroupBox();
            this.m_lbDetail2 = new System.Windows.Forms.Label();
            this.m_bmpRequest = new System.Windows.Forms.Label();
            this.Bmp_Use = new System.Windows.Forms.Label();
            this.m_buttonUpdate = new System.Windows.Forms.Button();
            this.grbAttention = new System.Windows.Forms.GroupBox();
            this.lbAttention1 = new System.Windows.Forms.Label();
            this.grpDispOption = new System.Windows.Forms.GroupBox();
            this.lbDispUnit = new System.Windows.Forms.Label();
            this.m_percentRadioButton = new System.Windows.Forms.RadioButton();
            this.m_stepRadioButton = new System.Windows.Forms.RadioButton();
            this.m_killoByteRadioButton = new System.Windows.Forms.RadioButton();
            this.m_panelBottom = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCalcTargetOffline)).BeginInit();
            this.tabMode.SuspendLayout();
            this.tabOffline.SuspendLayout();
            this.m_panelOffline.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabOnline.SuspendLayout();
            this.m_panelOnline.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCalcTargetOnline)).BeginInit();
            this.grb_Detail.SuspendLayout();
            this.grbAttention.SuspendLayout();
            this.grpDispOption.SuspendLayout();
            this.m_panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCalcTargetOffline
            // 
            this.gridCalcTargetOffline.AllowUserToAddRows = false;
            this.gridCalcTargetOffline.AllowUserToDeleteRows = false;
            this.gridCalcTargetOffline.AllowUserToResizeRows = false;
            this.gridCalcTargetOffline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCalcTargetOffline.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCalcTargetOffline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCalcTargetOffline.ColumnHeadersHeight = 19;
            this.gridCalcTargetOffline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCalcTargetOffline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStartOffline,
            this.colTargetOffline,
            this.colTargetFileOffline,
            this.colFileSizeOffline,
            this.colMemSize1Offline,
            this.colMemSize2Offline,
            this.colTargetMemoryOffline});
            this.gridCalcTargetOffline.EnableHeadersVisualStyles = false;
            this.gridCalcTargetOffline.GridColor = System.Drawing.Color.White;
            this.gridCalcTargetOffline.Location = new System.Drawing.Point(3, 3);
            this.gridCalcTargetOffline.Margin = new System.Windows.Forms.Padding(0);
            this.gridCalcTargetOffline.Name = "gridCalcTargetOffline";
            this.gridCalcTargetOffline.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCalcTargetOffline.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridCalcTargetOffline.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.gridCalcTargetOffline.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridCalcTargetOffline.RowTemplate.Height = 10;
            this.gridCalcTargetOffline.Size = new System.Drawing.Size(771, 201);
            this.gridCalcTargetOffline.StandardTab = true;
            this.gridCalcTargetOffline.TabIndex = 0;
            this.gridCalcTargetOffline.TabStop = false;
            this.gridCalcTargetOffline.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGidCellClick);
            // 
            // colStartOffline
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.colStartOffline.DefaultCellStyle = dataGridViewCellStyle4;
            this.colStartOffline.HeaderText = "colStart";
            this.colStartOffline.Name = "colStartOffline";
            this.colStartOffline.ReadOnly = true;
            this.colStartOffline.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStartOffline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartOffline.Width = 30;
            // 
            // colTargetOffline
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.colTargetOffline.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTargetOffline.HeaderText = "colTarget";
            this.colTargetOffline.Name = "colTargetOffline";
            this.colTargetOffline.ReadOnly = true;
            this.colTargetOffline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetOffline.Width = 150;
            // 
            // colTargetFileOffline
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.colTargetFileOffline.DefaultCellStyle = dataGridViewCellStyle6;
            this.colTargetFileOffline.HeaderText = "colTargetFile";
            this.colTargetFileOffline.Name = "colTargetFileOffline";
            this.colTargetFileOffline.ReadOnly = true;
            this.colTargetFileOffline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetFileOffline.Width = 150;
            // 
            // colFileSizeOffline
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.colFileSizeOffline.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFileSizeOffline.HeaderText = "colFileSize";
            this.colFileSizeOffline.Name = "colFileSizeOffline";
            this.colFileSizeOffline.ReadOnly = true;
            this.colFileSizeOffline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMemSize1Offline
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.colMemSize1Offline.DefaultCellStyle = dataGridViewCellStyle8;
            this.colMemSize1Offline.HeaderText = "colMemSize1";
            this.colMemSize1Offline.Name = "colMemSize1Offline";
            this.colMemSize1Offline.ReadOnly = true;
            this.colMemSize1Offline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMemSize2Offline
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            this.colMemSize2Offline.DefaultCellStyle = dataGridViewCellStyle9;
            this.colMemSize2Offline.HeaderText = "colMemSize2";
            this.colMemSize2Offline.Name = "colMemSize2Offline";
            this.colMemSize2Offline.ReadOnly = true;
            this.colMemSize2Offline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTargetMemoryOffline
            // 
            this.colTargetMemoryOffline.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.colTargetMemoryOffline.DefaultCellStyle = dataGridViewCellStyle10;
            this.colTargetMemoryOffline.HeaderText = "colTargetMemory";
            this.colTargetMemoryOffline.Name = "colTargetMemoryOffline";
            this.colTargetMemoryOffline.ReadOnly = true;
            this.colTargetMemoryOffline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabMode
            // 
            this.tabMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMode.Controls.Add(this.tabOffline);
            this.tabMode.Controls.Add(this.tabOnline);
            this.tabMode.Location = new System.Drawing.Point(12, 84);
            this.tabMode.Margin = new System.Windows.Forms.Padding(0);
            this.tabMode.Name = "tabMode";
            this.tabMode.Padding = new System.Drawing.Point(0, 0);
            this.tabMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabMode.SelectedIndex = 0;
            this.tabMode.Size = new System.Drawing.Size(785, 472);
            this.tabMode.TabIndex = 1;
            this.tabMode.SelectedIndexChanged += new System.EventHandler(this.OnChangeModeTab);
            // 
            // tabOffline
            // 
            this.tabOffline.BackColor = System.Drawing.Color.Transparent;
            this.tabOffline.Controls.Add(this.gridCalcTargetOffline);
            this.tabOffline.Controls.Add(this.m_panelOffline);
            this.tabOffline.ForeColor = System.Drawing.Color.Black;
            this.tabOffline.Location = new System.Drawing.Point(4, 22);
            this.tabOffline.Margin = new System.Windows.Forms.Padding(0);
            this.tabOffline.Name = "tabOffline";
            this.tabOffline.Size = new System.Drawing.Size(777, 446);
            this.tabOffline.TabIndex = 0;
            this.tabOffline.Text = "tabOffline";
            // 
            // m_panelOffline
            // 
            this.m_panelOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelOffline.Controls.Add(this.BorderSdCardOffline);
            this.m_panelOffline.Controls.Add(this.BorderInnerMemoryOffline);
            this.m_panelOffline.Controls.Add(this.lableSdCardOffline);
            this.m_panelOffline.Controls.Add(this.lableInnerMemoryOffline);
            this.m_panelOffline.Controls.Add(this.panel4);
            this.m_panelOffline.Controls.Add(this.panel5);
            this.m_panelOffline.Controls.Add(this.panel6);
            this.m_panelOffline.Controls.Add(this.MemoryCapacityCalcResultBar_SDMemOffline);
            this.m_panelOffline.Controls.Add(this.MemoryCapacityCalcResultBar_DevMemOffline);
            this.m_panelOffline.Controls.Add(this.MemoryCapacityCalcResultBar_DataMemOffline);
            this.m_panelOffline.Controls.Add(this.MemoryCapacityCalcResultBar_PrgMemOffline);
            this.m_panelOffline.Location = new System.Drawing.Point(3, 208);
            this.m_panelOffline.Name = "m_panelOffline";
            this.m_panelOffline.Size = new System.Drawing.Size(768, 232);
            this.m_panelOffline.TabIndex = 1;
            // 
            // BorderSdCardOffline
            // 
            this.BorderSdCardOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BorderSdCardOffline.BackColor = System.Drawing.SystemColors.Control;
            this.BorderSdCardOffline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BorderSdCardOffline.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BorderSdCardOffline.Location = new System.Drawing.Point(94, 177);
            this.BorderSdCardOffline.Name = "BorderSdCardOffline";
            this.BorderSdCardOffline.Size = new System.Drawing.Size(669, 1);
            this.BorderSdCardOffline.TabIndex = 0;
            this.BorderSdCardOffline.Text = "label4";
            // 
            // BorderInnerMemoryOffline
            // 
            this.BorderInnerMemoryOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BorderInnerMemoryOffline.BackColor = System.Drawing.SystemColors.Control;
            this.BorderInnerMemoryOffline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BorderInnerMemoryOffline.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BorderInnerMemoryOffline.Location = new System.Drawing.Point(94, 9);
            this.BorderInnerMemoryOffline.Name = "BorderInnerMemoryOffline";
            this.BorderInnerMemoryOffline.Size = new System.Drawing.Size(669, 1);
            this.BorderInnerMemoryOffline.TabIndex = 1;
            this.BorderInnerMemoryOffline.Text = "label1";
            // 
            // lableSdCardOffline
            // 
            this.lableSdCardOffline.AutoSize = true;
            this.lableSdCardOffline.ForeColor = System.Drawing.Color.Blue;
            this.lableSdCardOffline.Location = new System.Drawing.Point(3, 171);
            this.lableSdCardOffline.Name = "lableSdCardOffline";
            this.lableSdCardOffline.Size = new System.Drawing.Size(66, 12);
            this.lableSdCardOffline.TabIndex = 2;
            this.lableSdCardOffline.Text = "lableSdCard";
            // 
            // lableInnerMemoryOffline
            // 
            this.lableInnerMemoryOffline.AutoSize = true;
            this.lableInnerMemoryOffline.ForeColor = System.Drawing.Color.Blue;
            this.lableInnerMemoryOffline.Location = new System.Drawing.Point(3, 4);
            this.lableInnerMemoryOffline.Name = "lableInnerMemoryOffline";
            this.lableInnerMemoryOffline.Size = new System.Drawing.Size(94, 12);
            this.lableInnerMemoryOffline.TabIndex = 3;
            this.lableInnerMemoryOffline.Text = "lableInnerMemory";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.m_sdMemSize);
            this.panel4.Controls.Add(this.lbKbyte);
            this.panel4.Location = new System.Drawing.Point(447, 19);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(104, 210);
            this.panel4.TabIndex = 4;
            // 
            // m_sdMemSize
            // 
            this.m_sdMemSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_sdMemSize.Location = new System.Drawing.Point(-8, 189);
            this.m_sdMemSize.MaxLength = 9;
            this.m_sdMemSize.Name = "m_sdMemSize";
            this.m_sdMemSize.Size = new System.Drawing.Size(69, 19);
            this.m_sdMemSize.TabIndex = 2;
            this.m_sdMemSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_sdMemSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSdCardKMemoryKeyDown);
            this.m_sdMemSize.Leave += new System.EventHandler(this.OnLeaveSdCardMemoryFocus);
            // 
            // lbKbyte
            // 
            this.lbKbyte.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbKbyte.AutoSize = true;
            this.lbKbyte.ForeColor = System.Drawing.Color.Black;
            this.lbKbyte.Location = new System.Drawing.Point(58, 193);
            this.lbKbyte.Name = "lbKbyte";
            this.lbKbyte.Size = new System.Drawing.Size(43, 12);
            this.lbKbyte.TabIndex = 0;
            this.lbKbyte.Text = "lbKbyte";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.SdWriteAfterLabelOffline);
            this.panel5.Controls.Add(this.DevWriteAfterLabelOffline);
            this.panel5.Controls.Add(this.DataWriteAfterLabelOffline);
            this.panel5.Controls.Add(this.PgrWriteAfterLabelOffline);
            this.panel5.Controls.Add(this.labelExsampleGreenOffline);
            this.panel5.Controls.Add(this.WriteAfterLabelOffline);
            this.panel5.Location = new System.Drawing.Point(554, 19);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(104, 210);
            this.panel5.TabIndex = 5;
            // 
            // SdWriteAfterLabelOffline
            // 
            this.SdWriteAfterLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.SdWriteAfterLabelOffline.Location = new System.Drawing.Point(10, 191);
            this.SdWriteAfterLabelOffline.Name = "SdWriteAfterLabelOffline";
            this.SdWriteAfterLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.SdWriteAfterLabelOffline.TabIndex = 0;
            this.SdWriteAfterLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevWriteAfterLabelOffline
            // 
            this.DevWriteAfterLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.DevWriteAfterLabelOffline.Location = new System.Drawing.Point(10, 115);
            this.DevWriteAfterLabelOffline.Name = "DevWriteAfterLabelOffline";
            this.DevWriteAfterLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.DevWriteAfterLabelOffline.TabIndex = 1;
            this.DevWriteAfterLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataWriteAfterLabelOffline
            // 
            this.DataWriteAfterLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.DataWriteAfterLabelOffline.Location = new System.Drawing.Point(10, 72);
            this.DataWriteAfterLabelOffline.Name = "DataWriteAfterLabelOffline";
            this.DataWriteAfterLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.DataWriteAfterLabelOffline.TabIndex = 2;
            this.DataWriteAfterLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PgrWriteAfterLabelOffline
            // 
            this.PgrWriteAfterLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.PgrWriteAfterLabelOffline.Location = new System.Drawing.Point(10, 32);
            this.PgrWriteAfterLabelOffline.Name = "PgrWriteAfterLabelOffline";
            this.PgrWriteAfterLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.PgrWriteAfterLabelOffline.TabIndex = 3;
            this.PgrWriteAfterLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExsampleGreenOffline
            // 
            this.labelExsampleGreenOffline.BackColor = System.Drawing.Color.Lime;
            this.labelExsampleGreenOffline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExsampleGreenOffline.ForeColor = System.Drawing.Color.Lime;
            this.labelExsampleGreenOffline.Location = new System.Drawing.Point(3, 0);
            this.labelExsampleGreenOffline.Name = "labelExsampleGreenOffline";
            this.labelExsampleGreenOffline.Size = new System.Drawing.Size(16, 16);
            this.labelExsampleGreenOffline.TabIndex = 4;
            this.labelExsampleGreenOffline.Text = "   ";
            // 
            // WriteAfterLabelOffline
            // 
            this.WriteAfterLabelOffline.AutoSize = true;
            this.WriteAfterLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.WriteAfterLabelOffline.Location = new System.Drawing.Point(26, 2);
            this.WriteAfterLabelOffline.Name = "WriteAfterLabelOffline";
            this.WriteAfterLabelOffline.Size = new System.Drawing.Size(118, 12);
            this.WriteAfterLabelOffline.TabIndex = 5;
            this.WriteAfterLabelOffline.Text = "WriteAfterLabelOffline";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.SdEmptyLabelOffline);
            this.panel6.Controls.Add(this.DevEmptyLabelOffline);
            this.panel6.Controls.Add(this.DataEmptyLabelOffline);
            this.panel6.Controls.Add(this.PgrEmptyLabelOffline);
            this.panel6.Controls.Add(this.labelExsampleWhiteOffline);
            this.panel6.Controls.Add(this.EmptyLabelOffline);
            this.panel6.Location = new System.Drawing.Point(661, 19);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(104, 210);
            this.panel6.TabIndex = 6;
            // 
            // SdEmptyLabelOffline
            // 
            this.SdEmptyLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.SdEmptyLabelOffline.Location = new System.Drawing.Point(10, 191);
            this.SdEmptyLabelOffline.Name = "SdEmptyLabelOffline";
            this.SdEmptyLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.SdEmptyLabelOffline.TabIndex = 0;
            this.SdEmptyLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevEmptyLabelOffline
            // 
            this.DevEmptyLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.DevEmptyLabelOffline.Location = new System.Drawing.Point(10, 115);
            this.DevEmptyLabelOffline.Name = "DevEmptyLabelOffline";
            this.DevEmptyLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.DevEmptyLabelOffline.TabIndex = 1;
            this.DevEmptyLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataEmptyLabelOffline
            // 
            this.DataEmptyLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.DataEmptyLabelOffline.Location = new System.Drawing.Point(10, 72);
            this.DataEmptyLabelOffline.Name = "DataEmptyLabelOffline";
            this.DataEmptyLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.DataEmptyLabelOffline.TabIndex = 2;
            this.DataEmptyLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PgrEmptyLabelOffline
            // 
            this.PgrEmptyLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.PgrEmptyLabelOffline.Location = new System.Drawing.Point(10, 32);
            this.PgrEmptyLabelOffline.Name = "PgrEmptyLabelOffline";
            this.PgrEmptyLabelOffline.Size = new System.Drawing.Size(92, 12);
            this.PgrEmptyLabelOffline.TabIndex = 3;
            this.PgrEmptyLabelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExsampleWhiteOffline
            // 
            this.labelExsampleWhiteOffline.BackColor = System.Drawing.Color.White;
            this.labelExsampleWhiteOffline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExsampleWhiteOffline.ForeColor = System.Drawing.Color.Lime;
            this.labelExsampleWhiteOffline.Location = new System.Drawing.Point(3, 0);
            this.labelExsampleWhiteOffline.Name = "labelExsampleWhiteOffline";
            this.labelExsampleWhiteOffline.Size = new System.Drawing.Size(16, 16);
            this.labelExsampleWhiteOffline.TabIndex = 4;
            this.labelExsampleWhiteOffline.Text = "   ";
            // 
            // EmptyLabelOffline
            // 
            this.EmptyLabelOffline.AutoSize = true;
            this.EmptyLabelOffline.ForeColor = System.Drawing.Color.Black;
            this.EmptyLabelOffline.Location = new System.Drawing.Point(26, 2);
            this.EmptyLabelOffline.Name = "EmptyLabelOffline";
            this.EmptyLabelOffline.Size = new System.Drawing.Size(98, 12);
            this.EmptyLabelOffline.TabIndex = 5;
            this.EmptyLabelOffline.Text = "EmptyLabelOffline";
            // 
            // MemoryCapacityCalcResultBar_SDMemOffline
            // 
            this.MemoryCapacityCalcResultBar_SDMemOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_SDMemOffline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_SDMemOffline.Error = false;
            this.MemoryCapacityCalcResultBar_SDMemOffline.Location = new System.Drawing.Point(32, 187);
            this.MemoryCapacityCalcResultBar_SDMemOffline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_SDMemOffline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_SDMemOffline.Name = "MemoryCapacityCalcResultBar_SDMemOffline";
            this.MemoryCapacityCalcResultBar_SDMemOffline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_SDMemOffline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_SDMemOffline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_SDMemOffline.TabIndex = 7;
            this.MemoryCapacityCalcResultBar_SDMemOffline.TabStop = false;
            this.MemoryCapacityCalcResultBar_SDMemOffline.UsedCapacity = ((ulong)(30ul));
            // 
            // MemoryCapacityCalcResultBar_DevMemOffline
            // 
            this.MemoryCapacityCalcResultBar_DevMemOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_DevMemOffline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_DevMemOffline.Error = false;
            this.MemoryCapacityCalcResultBar_DevMemOffline.Location = new System.Drawing.Point(32, 110);
            this.MemoryCapacityCalcResultBar_DevMemOffline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_DevMemOffline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_DevMemOffline.Name = "MemoryCapacityCalcResultBar_DevMemOffline";
            this.MemoryCapacityCalcResultBar_DevMemOffline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_DevMemOffline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_DevMemOffline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_DevMemOffline.TabIndex = 8;
            this.MemoryCapacityCalcResultBar_DevMemOffline.TabStop = false;
            this.MemoryCapacityCalcResultBar_DevMemOffline.UsedCapacity = ((ulong)(30ul));
            // 
            // MemoryCapacityCalcResultBar_DataMemOffline
            // 
            this.MemoryCapacityCalcResultBar_DataMemOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_DataMemOffline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_DataMemOffline.Error = false;
            this.MemoryCapacityCalcResultBar_DataMemOffline.Location = new System.Drawing.Point(32, 68);
            this.MemoryCapacityCalcResultBar_DataMemOffline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_DataMemOffline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_DataMemOffline.Name = "MemoryCapacityCalcResultBar_DataMemOffline";
            this.MemoryCapacityCalcResultBar_DataMemOffline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_DataMemOffline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_DataMemOffline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_DataMemOffline.TabIndex = 9;
            this.MemoryCapacityCalcResultBar_DataMemOffline.TabStop = false;
            this.MemoryCapacityCalcResultBar_DataMemOffline.UsedCapacity = ((ulong)(30ul));
            // 
            // MemoryCapacityCalcResultBar_PrgMemOffline
            // 
            this.MemoryCapacityCalcResultBar_PrgMemOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_PrgMemOffline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_PrgMemOffline.Error = false;
            this.MemoryCapacityCalcResultBar_PrgMemOffline.Location = new System.Drawing.Point(32, 25);
            this.MemoryCapacityCalcResultBar_PrgMemOffline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_PrgMemOffline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_PrgMemOffline.Name = "MemoryCapacityCalcResultBar_PrgMemOffline";
            this.MemoryCapacityCalcResultBar_PrgMemOffline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_PrgMemOffline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_PrgMemOffline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_PrgMemOffline.TabIndex = 10;
            this.MemoryCapacityCalcResultBar_PrgMemOffline.TabStop = false;
            this.MemoryCapacityCalcResultBar_PrgMemOffline.UsedCapacity = ((ulong)(30ul));
            // 
            // tabOnline
            // 
            this.tabOnline.BackColor = System.Drawing.Color.Transparent;
            this.tabOnline.Controls.Add(this.m_panelOnline);
            this.tabOnline.Controls.Add(this.gridCalcTargetOnline);
            this.tabOnline.ForeColor = System.Drawing.Color.Black;
            this.tabOnline.Location = new System.Drawing.Point(4, 22);
            this.tabOnline.Margin = new System.Windows.Forms.Padding(0);
            this.tabOnline.Name = "tabOnline";
            this.tabOnline.Size = new System.Drawing.Size(777, 446);
            this.tabOnline.TabIndex = 1;
            this.tabOnline.Text = "tabOnline";
            // 
            // m_panelOnline
            // 
            this.m_panelOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelOnline.Controls.Add(this.MemoryCapacityCalcResultBar_DevMemOnline);
            this.m_panelOnline.Controls.Add(this.BorderSdCardOnline);
            this.m_panelOnline.Controls.Add(this.BorderInnerMemoryOnline);
            this.m_panelOnline.Controls.Add(this.lableSdCardOnline);
            this.m_panelOnline.Controls.Add(this.lableInnerMemoryOnline);
            this.m_panelOnline.Controls.Add(this.panel3);
            this.m_panelOnline.Controls.Add(this.panel2);
            this.m_panelOnline.Controls.Add(this.panel1);
            this.m_panelOnline.Controls.Add(this.MemoryCapacityCalcResultBar_DataMemOnline);
            this.m_panelOnline.Controls.Add(this.MemoryCapacityCalcResultBar_SDMemOnline);
            this.m_panelOnline.Controls.Add(this.MemoryCapacityCalcResultBar_PrgMemOnline);
            this.m_panelOnline.Location = new System.Drawing.Point(3, 208);
            this.m_panelOnline.Name = "m_panelOnline";
            this.m_panelOnline.Size = new System.Drawing.Size(768, 232);
            this.m_panelOnline.TabIndex = 0;
            // 
            // MemoryCapacityCalcResultBar_DevMemOnline
            // 
            this.MemoryCapacityCalcResultBar_DevMemOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_DevMemOnline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_DevMemOnline.Error = false;
            this.MemoryCapacityCalcResultBar_DevMemOnline.Location = new System.Drawing.Point(32, 110);
            this.MemoryCapacityCalcResultBar_DevMemOnline.MaxCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_DevMemOnline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_DevMemOnline.Name = "MemoryCapacityCalcResultBar_DevMemOnline";
            this.MemoryCapacityCalcResultBar_DevMemOnline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_DevMemOnline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_DevMemOnline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_DevMemOnline.TabIndex = 11;
            this.MemoryCapacityCalcResultBar_DevMemOnline.TabStop = false;
            this.MemoryCapacityCalcResultBar_DevMemOnline.UsedCapacity = ((ulong)(0ul));
            // 
            // BorderSdCardOnline
            // 
            this.BorderSdCardOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BorderSdCardOnline.BackColor = System.Drawing.SystemColors.Control;
            this.BorderSdCardOnline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BorderSdCardOnline.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BorderSdCardOnline.Location = new System.Drawing.Point(94, 177);
            this.BorderSdCardOnline.Name = "BorderSdCardOnline";
            this.BorderSdCardOnline.Size = new System.Drawing.Size(669, 1);
            this.BorderSdCardOnline.TabIndex = 0;
            this.BorderSdCardOnline.Text = "label4";
            // 
            // BorderInnerMemoryOnline
            // 
            this.BorderInnerMemoryOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BorderInnerMemoryOnline.BackColor = System.Drawing.SystemColors.Control;
            this.BorderInnerMemoryOnline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BorderInnerMemoryOnline.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BorderInnerMemoryOnline.Location = new System.Drawing.Point(94, 9);
            this.BorderInnerMemoryOnline.Name = "BorderInnerMemoryOnline";
            this.BorderInnerMemoryOnline.Size = new System.Drawing.Size(669, 1);
            this.BorderInnerMemoryOnline.TabIndex = 1;
            this.BorderInnerMemoryOnline.Text = "label1";
            // 
            // lableSdCardOnline
            // 
            this.lableSdCardOnline.AutoSize = true;
            this.lableSdCardOnline.ForeColor = System.Drawing.Color.Blue;
            this.lableSdCardOnline.Location = new System.Drawing.Point(3, 171);
            this.lableSdCardOnline.Name = "lableSdCardOnline";
            this.lableSdCardOnline.Size = new System.Drawing.Size(66, 12);
            this.lableSdCardOnline.TabIndex = 2;
            this.lableSdCardOnline.Text = "lableSdCard";
            // 
            // lableInnerMemoryOnline
            // 
            this.lableInnerMemoryOnline.AutoSize = true;
            this.lableInnerMemoryOnline.ForeColor = System.Drawing.Color.Blue;
            this.lableInnerMemoryOnline.Location = new System.Drawing.Point(3, 4);
            this.lableInnerMemoryOnline.Name = "lableInnerMemoryOnline";
            this.lableInnerMemoryOnline.Size = new System.Drawing.Size(94, 12);
            this.lableInnerMemoryOnline.TabIndex = 3;
            this.lableInnerMemoryOnline.Text = "lableInnerMemory";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.SdUsedLabelOnline);
            this.panel3.Controls.Add(this.DevUsedLabelOnline);
            this.panel3.Controls.Add(this.DataUsedLabelOnline);
            this.panel3.Controls.Add(this.PgrUsedLabelOnline);
            this.panel3.Controls.Add(this.labelExsampleBlueOnline);
            this.panel3.Controls.Add(this.UsedLabelOnline);
            this.panel3.Location = new System.Drawing.Point(447, 19);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(104, 210);
            this.panel3.TabIndex = 4;
            // 
            // SdUsedLabelOnline
            // 
            this.SdUsedLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.SdUsedLabelOnline.Location = new System.Drawing.Point(10, 191);
            this.SdUsedLabelOnline.Name = "SdUsedLabelOnline";
            this.SdUsedLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.SdUsedLabelOnline.TabIndex = 0;
            this.SdUsedLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevUsedLabelOnline
            // 
            this.DevUsedLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DevUsedLabelOnline.Location = new System.Drawing.Point(10, 115);
            this.DevUsedLabelOnline.Name = "DevUsedLabelOnline";
            this.DevUsedLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DevUsedLabelOnline.TabIndex = 1;
            this.DevUsedLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataUsedLabelOnline
            // 
            this.DataUsedLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DataUsedLabelOnline.Location = new System.Drawing.Point(10, 72);
            this.DataUsedLabelOnline.Name = "DataUsedLabelOnline";
            this.DataUsedLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DataUsedLabelOnline.TabIndex = 2;
            this.DataUsedLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PgrUsedLabelOnline
            // 
            this.PgrUsedLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.PgrUsedLabelOnline.Location = new System.Drawing.Point(10, 32);
            this.PgrUsedLabelOnline.Name = "PgrUsedLabelOnline";
            this.PgrUsedLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.PgrUsedLabelOnline.TabIndex = 3;
            this.PgrUsedLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExsampleBlueOnline
            // 
            this.labelExsampleBlueOnline.BackColor = System.Drawing.Color.Blue;
            this.labelExsampleBlueOnline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExsampleBlueOnline.ForeColor = System.Drawing.Color.Lime;
            this.labelExsampleBlueOnline.Location = new System.Drawing.Point(3, 0);
            this.labelExsampleBlueOnline.Name = "labelExsampleBlueOnline";
            this.labelExsampleBlueOnline.Size = new System.Drawing.Size(16, 16);
            this.labelExsampleBlueOnline.TabIndex = 4;
            this.labelExsampleBlueOnline.Text = "   ";
            // 
            // UsedLabelOnline
            // 
            this.UsedLabelOnline.AutoSize = true;
            this.UsedLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.UsedLabelOnline.Location = new System.Drawing.Point(26, 2);
            this.UsedLabelOnline.Name = "UsedLabelOnline";
            this.UsedLabelOnline.Size = new System.Drawing.Size(90, 12);
            this.UsedLabelOnline.TabIndex = 5;
            this.UsedLabelOnline.Text = "UsedLabelOnline";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.SdWriteAfterLabelOnline);
            this.panel2.Controls.Add(this.DevWriteAfterLabelOnline);
            this.panel2.Controls.Add(this.DataWriteAfterLabelOnline);
            this.panel2.Controls.Add(this.PgrWriteAfterLabelOnline);
            this.panel2.Controls.Add(this.labelExsampleGreenOnline);
            this.panel2.Controls.Add(this.WriteAfterLabelOnline);
            this.panel2.Location = new System.Drawing.Point(554, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(104, 210);
            this.panel2.TabIndex = 5;
            // 
            // SdWriteAfterLabelOnline
            // 
            this.SdWriteAfterLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.SdWriteAfterLabelOnline.Location = new System.Drawing.Point(10, 191);
            this.SdWriteAfterLabelOnline.Name = "SdWriteAfterLabelOnline";
            this.SdWriteAfterLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.SdWriteAfterLabelOnline.TabIndex = 0;
            this.SdWriteAfterLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevWriteAfterLabelOnline
            // 
            this.DevWriteAfterLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DevWriteAfterLabelOnline.Location = new System.Drawing.Point(10, 115);
            this.DevWriteAfterLabelOnline.Name = "DevWriteAfterLabelOnline";
            this.DevWriteAfterLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DevWriteAfterLabelOnline.TabIndex = 1;
            this.DevWriteAfterLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataWriteAfterLabelOnline
            // 
            this.DataWriteAfterLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DataWriteAfterLabelOnline.Location = new System.Drawing.Point(10, 72);
            this.DataWriteAfterLabelOnline.Name = "DataWriteAfterLabelOnline";
            this.DataWriteAfterLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DataWriteAfterLabelOnline.TabIndex = 2;
            this.DataWriteAfterLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PgrWriteAfterLabelOnline
            // 
            this.PgrWriteAfterLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.PgrWriteAfterLabelOnline.Location = new System.Drawing.Point(10, 32);
            this.PgrWriteAfterLabelOnline.Name = "PgrWriteAfterLabelOnline";
            this.PgrWriteAfterLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.PgrWriteAfterLabelOnline.TabIndex = 3;
            this.PgrWriteAfterLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExsampleGreenOnline
            // 
            this.labelExsampleGreenOnline.BackColor = System.Drawing.Color.Lime;
            this.labelExsampleGreenOnline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExsampleGreenOnline.ForeColor = System.Drawing.Color.Lime;
            this.labelExsampleGreenOnline.Location = new System.Drawing.Point(3, 0);
            this.labelExsampleGreenOnline.Name = "labelExsampleGreenOnline";
            this.labelExsampleGreenOnline.Size = new System.Drawing.Size(16, 16);
            this.labelExsampleGreenOnline.TabIndex = 4;
            this.labelExsampleGreenOnline.Text = "   ";
            // 
            // WriteAfterLabelOnline
            // 
            this.WriteAfterLabelOnline.AutoSize = true;
            this.WriteAfterLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.WriteAfterLabelOnline.Location = new System.Drawing.Point(26, 2);
            this.WriteAfterLabelOnline.Name = "WriteAfterLabelOnline";
            this.WriteAfterLabelOnline.Size = new System.Drawing.Size(116, 12);
            this.WriteAfterLabelOnline.TabIndex = 5;
            this.WriteAfterLabelOnline.Text = "WriteAfterLabelOnline";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.SdEmptyLabelOnline);
            this.panel1.Controls.Add(this.DevEmptyLabelOnline);
            this.panel1.Controls.Add(this.DataEmptyLabelOnline);
            this.panel1.Controls.Add(this.PgrEmptyLabelOnline);
            this.panel1.Controls.Add(this.labelExsampleWhiteOnline);
            this.panel1.Controls.Add(this.EmptyLabelOnline);
            this.panel1.Location = new System.Drawing.Point(661, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 210);
            this.panel1.TabIndex = 6;
            // 
            // SdEmptyLabelOnline
            // 
            this.SdEmptyLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.SdEmptyLabelOnline.Location = new System.Drawing.Point(10, 191);
            this.SdEmptyLabelOnline.Name = "SdEmptyLabelOnline";
            this.SdEmptyLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.SdEmptyLabelOnline.TabIndex = 0;
            this.SdEmptyLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DevEmptyLabelOnline
            // 
            this.DevEmptyLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DevEmptyLabelOnline.Location = new System.Drawing.Point(10, 115);
            this.DevEmptyLabelOnline.Name = "DevEmptyLabelOnline";
            this.DevEmptyLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DevEmptyLabelOnline.TabIndex = 1;
            this.DevEmptyLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataEmptyLabelOnline
            // 
            this.DataEmptyLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.DataEmptyLabelOnline.Location = new System.Drawing.Point(10, 72);
            this.DataEmptyLabelOnline.Name = "DataEmptyLabelOnline";
            this.DataEmptyLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.DataEmptyLabelOnline.TabIndex = 2;
            this.DataEmptyLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PgrEmptyLabelOnline
            // 
            this.PgrEmptyLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.PgrEmptyLabelOnline.Location = new System.Drawing.Point(10, 32);
            this.PgrEmptyLabelOnline.Name = "PgrEmptyLabelOnline";
            this.PgrEmptyLabelOnline.Size = new System.Drawing.Size(92, 12);
            this.PgrEmptyLabelOnline.TabIndex = 3;
            this.PgrEmptyLabelOnline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExsampleWhiteOnline
            // 
            this.labelExsampleWhiteOnline.BackColor = System.Drawing.Color.White;
            this.labelExsampleWhiteOnline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExsampleWhiteOnline.ForeColor = System.Drawing.Color.Lime;
            this.labelExsampleWhiteOnline.Location = new System.Drawing.Point(3, 0);
            this.labelExsampleWhiteOnline.Name = "labelExsampleWhiteOnline";
            this.labelExsampleWhiteOnline.Size = new System.Drawing.Size(16, 16);
            this.labelExsampleWhiteOnline.TabIndex = 4;
            this.labelExsampleWhiteOnline.Text = "   ";
            // 
            // EmptyLabelOnline
            // 
            this.EmptyLabelOnline.AutoSize = true;
            this.EmptyLabelOnline.ForeColor = System.Drawing.Color.Black;
            this.EmptyLabelOnline.Location = new System.Drawing.Point(26, 2);
            this.EmptyLabelOnline.Name = "EmptyLabelOnline";
            this.EmptyLabelOnline.Size = new System.Drawing.Size(96, 12);
            this.EmptyLabelOnline.TabIndex = 5;
            this.EmptyLabelOnline.Text = "EmptyLabelOnline";
            // 
            // MemoryCapacityCalcResultBar_DataMemOnline
            // 
            this.MemoryCapacityCalcResultBar_DataMemOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_DataMemOnline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_DataMemOnline.Error = false;
            this.MemoryCapacityCalcResultBar_DataMemOnline.Location = new System.Drawing.Point(32, 68);
            this.MemoryCapacityCalcResultBar_DataMemOnline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_DataMemOnline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_DataMemOnline.Name = "MemoryCapacityCalcResultBar_DataMemOnline";
            this.MemoryCapacityCalcResultBar_DataMemOnline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_DataMemOnline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_DataMemOnline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_DataMemOnline.TabIndex = 8;
            this.MemoryCapacityCalcResultBar_DataMemOnline.TabStop = false;
            this.MemoryCapacityCalcResultBar_DataMemOnline.UsedCapacity = ((ulong)(30ul));
            // 
            // MemoryCapacityCalcResultBar_SDMemOnline
            // 
            this.MemoryCapacityCalcResultBar_SDMemOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_SDMemOnline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_SDMemOnline.Error = false;
            this.MemoryCapacityCalcResultBar_SDMemOnline.Location = new System.Drawing.Point(32, 187);
            this.MemoryCapacityCalcResultBar_SDMemOnline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_SDMemOnline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_SDMemOnline.Name = "MemoryCapacityCalcResultBar_SDMemOnline";
            this.MemoryCapacityCalcResultBar_SDMemOnline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_SDMemOnline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_SDMemOnline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_SDMemOnline.TabIndex = 9;
            this.MemoryCapacityCalcResultBar_SDMemOnline.TabStop = false;
            this.MemoryCapacityCalcResultBar_SDMemOnline.UsedCapacity = ((ulong)(30ul));
            // 
            // MemoryCapacityCalcResultBar_PrgMemOnline
            // 
            this.MemoryCapacityCalcResultBar_PrgMemOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoryCapacityCalcResultBar_PrgMemOnline.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCapacityCalcResultBar_PrgMemOnline.Error = false;
            this.MemoryCapacityCalcResultBar_PrgMemOnline.Location = new System.Drawing.Point(32, 25);
            this.MemoryCapacityCalcResultBar_PrgMemOnline.MaxCapacity = ((ulong)(100ul));
            this.MemoryCapacityCalcResultBar_PrgMemOnline.MemoryName = "";
            this.MemoryCapacityCalcResultBar_PrgMemOnline.Name = "MemoryCapacityCalcResultBar_PrgMemOnline";
            this.MemoryCapacityCalcResultBar_PrgMemOnline.RequestCapacity = ((ulong)(0ul));
            this.MemoryCapacityCalcResultBar_PrgMemOnline.SelectColor = false;
            this.MemoryCapacityCalcResultBar_PrgMemOnline.Size = new System.Drawing.Size(395, 45);
            this.MemoryCapacityCalcResultBar_PrgMemOnline.TabIndex = 10;
            this.MemoryCapacityCalcResultBar_PrgMemOnline.TabStop = false;
            this.MemoryCapacityCalcResultBar_PrgMemOnline.UsedCapacity = ((ulong)(30ul));
            // 
            // gridCalcTargetOnline
            // 
            this.gridCalcTargetOnline.AllowUserToAddRows = false;
            this.gridCalcTargetOnline.AllowUserToDeleteRows = false;
            this.gridCalcTargetOnline.AllowUserToResizeRows = false;
            this.gridCalcTargetOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCalcTargetOnline.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCalcTargetOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gridCalcTargetOnline.ColumnHeadersHeight = 19;
            this.gridCalcTargetOnline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCalcTargetOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStartOnline,
            this.colTargetOnline,
            this.colTargetFileOnline,
            this.colFileSizeOnline,
            this.colMemSize1Online,
            this.colMemSize2Online,
            this.colTargetMemoryOnline});
            this.gridCalcTargetOnline.EnableHeadersVisualStyles = false;
            this.gridCalcTargetOnline.GridColor = System.Drawing.Color.White;
            this.gridCalcTargetOnline.Location = new System.Drawing.Point(3, 3);
            this.gridCalcTargetOnline.Margin = new System.Windows.Forms.Padding(0);
            this.gridCalcTargetOnline.Name = "gridCalcTargetOnline";
            this.gridCalcTargetOnline.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCalcTargetOnline.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridCalcTargetOnline.RowHeadersVisible = false;
            this.gridCalcTargetOnline.RowTemplate.Height = 10;
            this.gridCalcTargetOnline.Size = new System.Drawing.Size(771, 201);
            this.gridCalcTargetOnline.StandardTab = true;
            this.gridCalcTargetOnline.TabIndex = 1;
            this.gridCalcTargetOnline.TabStop = false;
            this.gridCalcTargetOnline.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGidCellClick);
            // 
            // colStartOnline
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            this.colStartOnline.DefaultCellStyle = dataGridViewCellStyle13;
            this.colStartOnline.HeaderText = "colStart";
            this.colStartOnline.Name = "colStartOnline";
            this.colStartOnline.ReadOnly = true;
            this.colStartOnline.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStartOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartOnline.Width = 30;
            // 
            // colTargetOnline
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            this.colTargetOnline.DefaultCellStyle = dataGridViewCellStyle14;
            this.colTargetOnline.HeaderText = "colTarget";
            this.colTargetOnline.Name = "colTargetOnline";
            this.colTargetOnline.ReadOnly = true;
            this.colTargetOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetOnline.Width = 150;
            // 
            // colTargetFileOnline
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            this.colTargetFileOnline.DefaultCellStyle = dataGridViewCellStyle15;
            this.colTargetFileOnline.HeaderText = "colTargetFile";
            this.colTargetFileOnline.Name = "colTargetFileOnline";
            this.colTargetFileOnline.ReadOnly = true;
            this.colTargetFileOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetFileOnline.Width = 150;
            // 
            // colFileSizeOnline
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            this.colFileSizeOnline.DefaultCellStyle = dataGridViewCellStyle16;
            this.colFileSizeOnline.HeaderText = "colFileSize";
            this.colFileSizeOnline.Name = "colFileSizeOnline";
            this.colFileSizeOnline.ReadOnly = true;
            this.colFileSizeOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMemSize1Online
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            this.colMemSize1Online.DefaultCellStyle = dataGridViewCellStyle17;
            this.colMemSize1Online.HeaderText = "colMemSize1";
            this.colMemSize1Online.Name = "colMemSize1Online";
            this.colMemSize1Online.ReadOnly = true;
            this.colMemSize1Online.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMemSize2Online
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            this.colMemSize2Online.DefaultCellStyle = dataGridViewCellStyle18;
            this.colMemSize2Online.HeaderText = "colMemSize2";
            this.colMemSize2Online.Name = "colMemSize2Online";
            this.colMemSize2Online.ReadOnly = true;
            // 
            // colTargetMemoryOnline
            // 
            this.colTargetMemoryOnline.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            this.colTargetMemoryOnline.DefaultCellStyle = dataGridViewCellStyle19;
            this.colTargetMemoryOnline.HeaderText = "colTargetMemory";
            this.colTargetMemoryOnline.Name = "colTargetMemoryOnline";
            this.colTargetMemoryOnline.ReadOnly = true;
            this.colTargetMemoryOnline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(9, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(796, 17);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "lbTitle";
            // 
            // m_lbDetail
            // 
            this.m_lbDetail.AutoSize = true;
            this.m_lbDetail.ForeColor = System.Drawing.Color.Red;
            this.m_lbDetail.Location = new System.Drawing.Point(22, 24);
            this.m_lbDetail.Name = "m_lbDetail";
            this.m_lbDetail.Size = new System.Drawing.Size(57, 12);
            this.m_lbDetail.TabIndex = 1;
            this.m_lbDetail.Text = "m_lbDetail";
            // 
            // grb_Detail
            // 
            this.grb_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_Detail.Controls.Add(this.m_lbDetail2);
            this.grb_Detail.Controls.Add(this.m_lbDetail);
            this.grb_Detail.Controls.Add(this.m_bmpRequest);
            this.grb_Detail.Controls.Add(this.Bmp_Use);
            this.grb_Detail.ForeColor = System.Drawing.Color.Blue;
            this.grb_Detail.Location = new System.Drawing.Point(4, 5);
            this.grb_Detail.Name = "grb_Detail";
            this.grb_Detail.Size = new System.Drawing.Size(580, 78);
            this.grb_Detail.TabIndex = 2;
            this.grb_Detail.TabStop = false;
            this.grb_Detail.Text = "grb_Detail";
            // 
            // m_lbDetail2
            // 
            this.m_lbDetail2.AutoSize = true;
            this.m_lbDetail2.ForeColor = System.Drawing.Color.Black;
            this.m_lbDetail2.Location = new System.Drawing.Point(22, 36);
            this.m_lbDetail2.Name = "m_lbDetail2";
            this.m_lbDetail2.Size = new System.Drawing.Size(63, 12);
            this.m_lbDetail2.TabIndex = 0;
            this.m_lbDetail2.Text = "m_lbDetail2";
            // 
            // m_bmpRequest
            // 
            this.m_bmpRequest.AutoSize = true;
            this.m_bmpRequest.Location = new System.Drawing.Point(7, 48);
            this.m_bmpRequest.Name = "m_bmpRequest";
            this.m_bmpRequest.Size = new System.Drawing.Size(17, 12);
            this.m_bmpRequest.TabIndex = 2;
            this.m_bmpRequest.Text = "   ";
            // 
            // Bmp_Use
            // 
            this.Bmp_Use.AutoSize = true;
            this.Bmp_Use.Location = new System.Drawing.Point(7, 24);
            this.Bmp_Use.Name = "Bmp_Use";
            this.Bmp_Use.Size = new System.Drawing.Size(17, 12);
            this.Bmp_Use.TabIndex = 3;
            this.Bmp_Use.Text = "   ";
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonUpdate.Location = new System.Drawing.Point(635, 18);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(140, 25);
            this.m_buttonUpdate.TabIndex = 3;
            this.m_buttonUpdate.Text = "btn_Update";
            this.m_buttonUpdate.UseVisualStyleBackColor = true;
            this.m_buttonUpdate.Click += new System.EventHandler(this.OnUpdateClick);
            // 
            // grbAttention
            // 
            this.grbAttention.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAttention.Controls.Add(this.lbAttention1);
            this.grbAttention.ForeColor = System.Drawing.Color.Blue;
            this.grbAttention.Location = new System.Drawing.Point(4, 89);
            this.grbAttention.Name = "grbAttention";
            this.grbAttention.Size = new System.Drawing.Size(771, 104);
            this.grbAttention.TabIndex = 3;
            this.grbAttention.TabStop = false;
            this.grbAttention.Text = "grbAttention";
            // 
            // lbAttention1
            // 
            this.lbAttention1.AutoSize = true;
            this.lbAttention1.ForeColor = System.Drawing.Color.Black;
            this.lbAttention1.Location = new System.Drawing.Point(19, 24);
            this.lbAttention1.Name = "lbAttention1";
            this.lbAttention1.Size = new System.Drawing.Size(67, 12);
            this.lbAttention1.TabIndex = 0;
            this.lbAttention1.Text = "lbAttention1";
            // 
            // grpDispOption
            // 
            this.grpDispOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDispOption.Controls.Add(this.lbDispUnit);
            this.grpDispOption.Controls.Add(this.m_percentRadioButton);
            this.grpDispOption.Controls.Add(this.m_stepRadioButton);
            this.grpDispOption.Controls.Add(this.m_killoByteRadioButton);
            this.grpDispOption.ForeColor = System.Drawing.Color.Blue;
            this.grpDispOption.Location = new System.Drawing.Point(406, 35);
            this.grpDispOption.Name = "grpDispOption";
            this.grpDispOption.Size = new System.Drawing.Size(391, 46);
            this.grpDispOption.TabIndex = 0;
            this.grpDispOption.TabStop = false;
            this.grpDispOption.Text = "grpDispOption";
            // 
            // lbDispUnit
            // 
            this.lbDispUnit.AutoSize = true;
            this.lbDispUnit.ForeColor = System.Drawing.Color.Black;
            this.lbDispUnit.Location = new System.Drawing.Point(20, 22);
            this.lbDispUnit.Name = "lbDispUnit";
            this.lbDispUnit.Size = new System.Drawing.Size(58, 12);
            this.lbDispUnit.TabIndex = 3;
            this.lbDispUnit.Text = "lbDispUnit";
            // 
            // m_percentRadioButton
            // 
            this.m_percentRadioButton.AutoSize = true;
            this.m_percentRadioButton.ForeColor = System.Drawing.Color.Black;
            this.m_percentRadioButton.Location = new System.Drawing.Point(306, 19);
            this.m_percentRadioButton.Name = "m_percentRadioButton";
            this.m_percentRadioButton.Size = new System.Drawing.Size(137, 16);
            this.m_percentRadioButton.TabIndex = 2;
            this.m_percentRadioButton.Text = "m_percentRadioButton";
            this.m_percentRadioButton.UseVisualStyleBackColor = false;
            this.m_percentRadioButton.CheckedChanged += new System.EventHandler(this.OnUnitCheckedChangedPercent);
            // 
            // m_stepRadioButton
            // 
            this.m_stepRadioButton.AutoSize = true;
            this.m_stepRadioButton.ForeColor = System.Drawing.Color.Black;
            this.m_stepRadioButton.Location = new System.Drawing.Point(212, 19);
            this.m_stepRadioButton.Name = "m_stepRadioButton";
            this.m_stepRadioButton.Size = new System.Drawing.Size(121, 16);
            this.m_stepRadioButton.TabIndex = 1;
            this.m_stepRadioButton.Text = "m_stepRadioButton";
            this.m_stepRadioButton.UseVisualStyleBackColor = false;
            this.m_stepRadioButton.CheckedChanged += new System.EventHandler(this.OnUnitCheckedChangedStep);
            // 
            // m_killoByteRadioButton
            // 
            this.m_killoByteRadioButton.AutoSize = true;
            this.m_killoByteRadioButton.Checked = true;
            this.m_killoByteRadioButton.ForeColor = System.Drawing.Color.Black;
            this.m_killoByteRadioButton.Location = new System.Drawing.Point(114, 19);
            this.m_killoByteRadioButton.Name = "m_killoByteRadioButton";
            this.m_killoByteRadioButton.Size = new System.Drawing.Size(144, 16);
            this.m_killoByteRadioButton.TabIndex = 0;
            this.m_killoByteRadioButton.TabStop = true;
            this.m_killoByteRadioButton.Text = "m_killoByteRadioButton";
            this.m_killoByteRadioButton.UseVisualStyleBackColor = false;
            this.m_killoByteRadioButton.CheckedChanged += new System.EventHandler(this.OnUnitCheckedChangedKiloByte);
            // 
            // m_panelBottom
            // 
            this.m_panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelBottom.Controls.Add(this.btn_close);
            this.m_panelBottom.Controls.Add(this.grbAttention);
            this.m_panelBottom.Controls.Add(this.m_buttonUpdate);
            this.m_panelBottom.Controls.Add(this.grb_Detail);
            this.m_panelBottom.Location = new System.Drawing.Point(12, 559);
            this.m_panelBottom.Name = "m_panelBottom";
            this.m_panelBottom.Size = new System.Drawing.Size(785, 236);
            this.m_panelBottom.TabIndex = 2;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(700, 210);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // MemCapCalcDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(809, 802);
            this.Controls.Add(this.m_panelBottom);
            this.Controls.Add(this.grpDispOption);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tabMode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoryCapacityCalcResultDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Memory Capacity Calcuration Result";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Resize += new System.EventHandler(this.OnFormResizing);
            ((System.ComponentModel.ISupportInitialize)(this.gridCalcTargetOffline)).EndInit();
            this.tabMode.ResumeLayout(false);
            this.tabOffline.ResumeLayout(false);
            this.m_panelOffline.ResumeLayout(false);
            this.m_panelOffline.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabOnline.ResumeLayout(false);
            this.m_panelOnline.ResumeLayout(false);
            this.m_panelOnline.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCalcTargetOnline)).EndInit();
            this.grb_Detail.ResumeLayout(false);
            this.grb_Detail.PerformLayout();
            this.grbAttention.ResumeLayout(false);
            this.grbAttention.PerformLayout();
            this.grpDispOption.ResumeLayout(false);
            this.grpDispOption.PerformLayout();
            this.m_panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridCalcTargetOffline;
        private System.Windows.Forms.TabControl tabMode;
        private System.Windows.Forms.TabPage tabOffline;
        private System.Windows.Forms.TabPage tabOnline;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label m_lbDetail;
        private System.Windows.Forms.GroupBox grb_Detail;
        private System.Windows.Forms.Label m_bmpRequest;
        private System.Windows.Forms.Label Bmp_Use;
        private System.Windows.Forms.Button m_buttonUpdate;
        private System.Windows.Forms.GroupBox grbAttention;
        private System.Windows.Forms.Label lbAttention1;
        private System.Windows.Forms.GroupBox grpDispOption;
        private System.Windows.Forms.Label lbDispUnit;
        private System.Windows.Forms.RadioButton m_percentRadioButton;
        private System.Windows.Forms.RadioButton m_stepRadioButton;
        private System.Windows.Forms.RadioButton m_killoByteRadioButton;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_SDMemOnline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_DataMemOnline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_PrgMemOnline;
        private System.Windows.Forms.DataGridView gridCalcTargetOnline;
        private System.Windows.Forms.Panel m_panelOffline;
        private System.Windows.Forms.Label lbKbyte;
        private System.Windows.Forms.TextBox m_sdMemSize;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_SDMemOffline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_DevMemOffline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_DataMemOffline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_PrgMemOffline;
        private System.Windows.Forms.Panel m_panelBottom;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Panel m_panelOnline;
        private System.Windows.Forms.Label m_lbDetail2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label SdUsedLabelOnline;
        private System.Windows.Forms.Label DevUsedLabelOnline;
        private System.Windows.Forms.Label DataUsedLabelOnline;
        private System.Windows.Forms.Label PgrUsedLabelOnline;
        private System.Windows.Forms.Label labelExsampleBlueOnline;
        private System.Windows.Forms.Label UsedLabelOnline;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label SdWriteAfterLabelOnline;
        private System.Windows.Forms.Label DevWriteAfterLabelOnline;
        private System.Windows.Forms.Label DataWriteAfterLabelOnline;
        private System.Windows.Forms.Label PgrWriteAfterLabelOnline;
        private System.Windows.Forms.Label labelExsampleGreenOnline;
        private System.Windows.Forms.Label WriteAfterLabelOnline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label SdEmptyLabelOnline;
        private System.Windows.Forms.Label DevEmptyLabelOnline;
        private System.Windows.Forms.Label DataEmptyLabelOnline;
        private System.Windows.Forms.Label PgrEmptyLabelOnline;
        private System.Windows.Forms.Label labelExsampleWhiteOnline;
        private System.Windows.Forms.Label EmptyLabelOnline;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label SdWriteAfterLabelOffline;
        private System.Windows.Forms.Label DevWriteAfterLabelOffline;
        private System.Windows.Forms.Label DataWriteAfterLabelOffline;
        private System.Windows.Forms.Label PgrWriteAfterLabelOffline;
        private System.Windows.Forms.Label labelExsampleGreenOffline;
        private System.Windows.Forms.Label WriteAfterLabelOffline;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label SdEmptyLabelOffline;
        private System.Windows.Forms.Label DevEmptyLabelOffline;
        private System.Windows.Forms.Label DataEmptyLabelOffline;
        private System.Windows.Forms.Label PgrEmptyLabelOffline;
        private System.Windows.Forms.Label labelExsampleWhiteOffline;
        private System.Windows.Forms.Label EmptyLabelOffline;
        private System.Windows.Forms.Label lableInnerMemoryOffline;
        private System.Windows.Forms.Label lableSdCardOffline;
        private System.Windows.Forms.Label BorderSdCardOffline;
        private System.Windows.Forms.Label BorderInnerMemoryOffline;
        private System.Windows.Forms.Label lableSdCardOnline;
        private System.Windows.Forms.Label lableInnerMemoryOnline;
        private System.Windows.Forms.Label BorderInnerMemoryOnline;
        private System.Windows.Forms.Label BorderSdCardOnline;
        private MemCapCalcResultBar MemoryCapacityCalcResultBar_DevMemOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartOffline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetOffline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetFileOffline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileSizeOffline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemSize1Offline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemSize2Offline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetMemoryOffline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetFileOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileSizeOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemSize1Online;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemSize2Online;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTargetMemoryOnline;
    }
}
