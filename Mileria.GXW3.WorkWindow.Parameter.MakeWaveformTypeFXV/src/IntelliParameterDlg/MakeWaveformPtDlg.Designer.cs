namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    partial class MakeWaveformPtDlg
    {
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>使用中のリソースをすべてクリーンアップ</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッド</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuClickOnGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insLineStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delLineStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClickOnTerm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delTermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separateOnTermMenu1 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClickNoTerm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addTermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDialogInfo = new System.Windows.Forms.Label();
            this.groupWavePatternInfo = new System.Windows.Forms.GroupBox();
            this.gridWavePatternInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelWavePatternInfo = new System.Windows.Forms.Label();
            this.groupMagnify = new System.Windows.Forms.GroupBox();
            this.button100Percent = new System.Windows.Forms.Button();
            this.comboVert = new System.Windows.Forms.ComboBox();
            this.labelPercentV = new System.Windows.Forms.Label();
            this.labelVertMagnify = new System.Windows.Forms.Label();
            this.comboHoriz = new System.Windows.Forms.ComboBox();
            this.labelPercentH = new System.Windows.Forms.Label();
            this.labelHorizMagnify = new System.Windows.Forms.Label();
            this.groupDigitalValue = new System.Windows.Forms.GroupBox();
            this.buttonDigitalValue = new System.Windows.Forms.Button();
            this.groupWaveGraph = new System.Windows.Forms.GroupBox();
            this.pictureWaveGraph = new System.Windows.Forms.PictureBox();
            this.horizScrollBar = new System.Windows.Forms.HScrollBar();
            this.vertScrollBar = new System.Windows.Forms.VScrollBar();
            this.buttonInitGraph = new System.Windows.Forms.Button();
            this.labelCoordinates = new System.Windows.Forms.Label();
            this.labelDigitalValue = new System.Windows.Forms.Label();
            this.labelGraphGuide = new System.Windows.Forms.Label();
            this.labelVscaleMid = new System.Windows.Forms.Label();
            this.labelVscaleMin = new System.Windows.Forms.Label();
            this.labelVscaleMax = new System.Windows.Forms.Label();
            this.labelHscale3q = new System.Windows.Forms.Label();
            this.labelHscaleMid = new System.Windows.Forms.Label();
            this.labelHscale1q = new System.Windows.Forms.Label();
            this.labelHscaleMin = new System.Windows.Forms.Label();
            this.labelHscaleMax = new System.Windows.Forms.Label();
            this.labelDataCount = new System.Windows.Forms.Label();
            this.groupWaveDetail = new System.Windows.Forms.GroupBox();
            this.gridWaveDetail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelWaveDetailInfo = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonReadCard = new System.Windows.Forms.Button();
            this.buttonWriteCard = new System.Windows.Forms.Button();
            this.buttonReadCsvFile = new System.Windows.Forms.Button();
            this.buttonWriteCsvFile = new System.Windows.Forms.Button();
            this.panelHscale = new System.Windows.Forms.Panel();
            this.panelVscale = new System.Windows.Forms.Panel();
            this.groupWavePatternInfo.SuspendLayout();
            this.groupMagnify.SuspendLayout();
            this.groupDigitalValue.SuspendLayout();
            this.groupWaveGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWaveGraph)).BeginInit();
            this.groupWaveDetail.SuspendLayout();
            this.menuClickNoTerm.SuspendLayout();
            this.menuClickOnTerm.SuspendLayout();
            this.menuClickOnGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuClickOnGrid
            // 
            this.menuClickOnGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insLineStripMenuItem,
            this.delLineStripMenuItem});
            this.menuClickOnGrid.Name = "menuClickOnGrid";
            this.menuClickOnGrid.Size = new System.Drawing.Size(137, 200);
            // 
            // insLineStripMenuItem
            // 
            this.insLineStripMenuItem.Name = "insLineStripMenuItem";
            this.insLineStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.insLineStripMenuItem.Text = "";
            // 
            // delLineStripMenuItem
            // 
            this.delLineStripMenuItem.Name = "delLineStripMenuItem";
            this.delLineStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.delLineStripMenuItem.Text = "";
            // 
            // menuClickOnTerm
            // 
            this.menuClickOnTerm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delTermToolStripMenuItem,
            this.separateOnTermMenu1,
            this.defaultToolStripMenuItem,
            this.arcToolStripMenuItem,
            this.lineToolStripMenuItem,
            this.expToolStripMenuItem,
            this.logToolStripMenuItem,
            this.sinToolStripMenuItem,
            this.cosToolStripMenuItem,
            this.sshToolStripMenuItem});
            this.menuClickOnTerm.Name = "menuClickOnTerm";
            this.menuClickOnTerm.Size = new System.Drawing.Size(137, 200);
            // 
            // delTermToolStripMenuItem
            // 
            this.delTermToolStripMenuItem.Name = "delTermToolStripMenuItem";
            this.delTermToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.delTermToolStripMenuItem.Text = "";
            // 
            // separateOnTermMenu1
            // 
            this.separateOnTermMenu1.Name = "separateOnTermMenu1";
            this.separateOnTermMenu1.Size = new System.Drawing.Size(145, 6);
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.defaultToolStripMenuItem.Text = "";
            // 
            // arcToolStripMenuItem
            // 
            this.arcToolStripMenuItem.Name = "arcToolStripMenuItem";
            this.arcToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.arcToolStripMenuItem.Text = "";
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.lineToolStripMenuItem.Text = "";
            // 
            // expToolStripMenuItem
            // 
            this.expToolStripMenuItem.Name = "expToolStripMenuItem";
            this.expToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.expToolStripMenuItem.Text = "";
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.logToolStripMenuItem.Text = "";
            // 
            // sinToolStripMenuItem
            // 
            this.sinToolStripMenuItem.Name = "sinToolStripMenuItem";
            this.sinToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.sinToolStripMenuItem.Text = "";
            // 
            // cosToolStripMenuItem
            // 
            this.cosToolStripMenuItem.Name = "cosToolStripMenuItem";
            this.cosToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.cosToolStripMenuItem.Text = "";
            // 
            // sshToolStripMenuItem
            // 
            this.sshToolStripMenuItem.Name = "sshToolStripMenuItem";
            this.sshToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.sshToolStripMenuItem.Text = "";
            // 
            // menuClickNoTerm
            // 
            this.menuClickNoTerm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTermToolStripMenuItem});
            this.menuClickNoTerm.Name = "menuClickNoTerm";
            this.menuClickNoTerm.Size = new System.Drawing.Size(137, 200);
            // 
            // addTermToolStripMenuItem
            // 
            this.addTermToolStripMenuItem.Name = "addTermToolStripMenuItem";
            this.addTermToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.addTermToolStripMenuItem.Text = "";
            // 
            // labelDialogInfo
            // 
            this.labelDialogInfo.AutoSize = true;
            this.labelDialogInfo.Location = new System.Drawing.Point(14, 11);
            this.labelDialogInfo.Name = "label1";
            this.labelDialogInfo.Size = new System.Drawing.Size(158, 12);
            this.labelDialogInfo.TabIndex = 0;
            this.labelDialogInfo.Text = "";
            // 
            // groupWavePatternInfo
            // 
            this.groupWavePatternInfo.Controls.Add(this.gridWavePatternInfo);
            this.groupWavePatternInfo.Controls.Add(this.labelWavePatternInfo);
            this.groupWavePatternInfo.Location = new System.Drawing.Point(16, 28);
            this.groupWavePatternInfo.Name = "groupBox1";
            this.groupWavePatternInfo.Size = new System.Drawing.Size(274, 136);
            this.groupWavePatternInfo.TabIndex = 1000;
            this.groupWavePatternInfo.TabStop = true;
            this.groupWavePatternInfo.Text = "";
            // 
            // gridWavePatternInfo
            // 
            this.gridWavePatternInfo.Location = new System.Drawing.Point(8, 35);
            this.gridWavePatternInfo.Name = "infoGrid";
            this.gridWavePatternInfo.Size = new System.Drawing.Size(246, 95);
            this.gridWavePatternInfo.TabIndex = 1010;
            this.gridWavePatternInfo.Rows.MinSize = 18;
            // 
            // labelWavePatternInfo
            // 
            this.labelWavePatternInfo.AutoSize = true;
            this.labelWavePatternInfo.Location = new System.Drawing.Point(6, 16);
            this.labelWavePatternInfo.Name = "label2";
            this.labelWavePatternInfo.Size = new System.Drawing.Size(182, 12);
            this.labelWavePatternInfo.TabIndex = 0;
            this.labelWavePatternInfo.Text = "";
            // 
            // groupMagnify
            // 
            this.groupMagnify.Controls.Add(this.button100Percent);
            this.groupMagnify.Controls.Add(this.comboVert);
            this.groupMagnify.Controls.Add(this.labelPercentV);
            this.groupMagnify.Controls.Add(this.labelVertMagnify);
            this.groupMagnify.Controls.Add(this.comboHoriz);
            this.groupMagnify.Controls.Add(this.labelPercentH);
            this.groupMagnify.Controls.Add(this.labelHorizMagnify);
            this.groupMagnify.Location = new System.Drawing.Point(300, 97);
            this.groupMagnify.Name = "groupBox2";
            this.groupMagnify.Size = new System.Drawing.Size(478, 67);
            this.groupMagnify.TabIndex = 1020;
            this.groupMagnify.TabStop = true;
            this.groupMagnify.Text = "";
            // 
            // button100Percent
            // 
            this.button100Percent.Location = new System.Drawing.Point(323, 24);
            this.button100Percent.Name = "button1";
            this.button100Percent.Size = new System.Drawing.Size(138, 24);
            this.button100Percent.TabIndex = 1050;
            this.button100Percent.Text = "";
            this.button100Percent.UseVisualStyleBackColor = true;
            // 
            // labelPercentV
            // 
            this.labelPercentV.AutoSize = true;
            this.labelPercentV.Location = new System.Drawing.Point(294, 30);
            this.labelPercentV.Name = "label5";
            this.labelPercentV.Size = new System.Drawing.Size(17, 12);
            this.labelPercentV.TabIndex = 4;
            this.labelPercentV.Text = "";
            // 
            // labelVertMagnify
            // 
            this.labelVertMagnify.AutoSize = true;
            this.labelVertMagnify.Location = new System.Drawing.Point(174, 30);
            this.labelVertMagnify.Name = "label6";
            this.labelVertMagnify.Size = new System.Drawing.Size(35, 12);
            this.labelVertMagnify.TabIndex = 1039;
            this.labelVertMagnify.Text = "";
            this.labelVertMagnify.UseMnemonic = true;
            // 
            // comboVert
            // 
            this.comboVert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVert.FormattingEnabled = true;
            this.comboVert.Items.AddRange(new object[0]);
            this.comboVert.Location = new System.Drawing.Point(218, 26);
            this.comboVert.Name = "comboVert";
            this.comboVert.Size = new System.Drawing.Size(66, 20);
            this.comboVert.TabIndex = 1040;
            // 
            // labelPercentH
            // 
            this.labelPercentH.AutoSize = true;
            this.labelPercentH.Location = new System.Drawing.Point(133, 29);
            this.labelPercentH.Name = "label4";
            this.labelPercentH.Size = new System.Drawing.Size(17, 12);
            this.labelPercentH.TabIndex = 1;
            this.labelPercentH.Text = "";
            // 
            // labelHorizMagnify
            // 
            this.labelHorizMagnify.AutoSize = true;
            this.labelHorizMagnify.Location = new System.Drawing.Point(13, 29);
            this.labelHorizMagnify.Name = "label3";
            this.labelHorizMagnify.Size = new System.Drawing.Size(35, 12);
            this.labelHorizMagnify.TabIndex = 1029;
            this.labelHorizMagnify.Text = "";
            this.labelHorizMagnify.UseMnemonic = true;
            // 
            // comboHoriz
            // 
            this.comboHoriz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHoriz.FormattingEnabled = true;
            this.comboHoriz.Items.AddRange(new object[0]);
            this.comboHoriz.Location = new System.Drawing.Point(57, 25);
            this.comboHoriz.Name = "comboHoriz";
            this.comboHoriz.Size = new System.Drawing.Size(66, 20);
            this.comboHoriz.TabIndex = 1030;
            // 
            // groupDigitalValue
            // 
            this.groupDigitalValue.Controls.Add(this.buttonDigitalValue);
            this.groupDigitalValue.Location = new System.Drawing.Point(788, 97);
            this.groupDigitalValue.Name = "groupBox3";
            this.groupDigitalValue.Size = new System.Drawing.Size(161, 67);
            this.groupDigitalValue.TabIndex = 1060;
            this.groupDigitalValue.TabStop = false;
            this.groupDigitalValue.Text = "";
            // 
            // buttonDigitalValue
            // 
            this.buttonDigitalValue.Location = new System.Drawing.Point(20, 24);
            this.buttonDigitalValue.Name = "button2";
            this.buttonDigitalValue.Size = new System.Drawing.Size(121, 24);
            this.buttonDigitalValue.TabIndex = 1070;
            this.buttonDigitalValue.Text = "";
            this.buttonDigitalValue.UseVisualStyleBackColor = true;
            // 
            // groupWaveGraph
            // 
            this.groupWaveGraph.Controls.Add(this.pictureWaveGraph);
            this.groupWaveGraph.Controls.Add(this.buttonInitGraph);
            this.groupWaveGraph.Controls.Add(this.horizScrollBar);
            this.groupWaveGraph.Controls.Add(this.vertScrollBar);
            this.groupWaveGraph.Controls.Add(this.labelCoordinates);
            this.groupWaveGraph.Controls.Add(this.labelDigitalValue);
            this.groupWaveGraph.Controls.Add(this.labelGraphGuide);
            this.groupWaveGraph.Controls.Add(this.panelHscale);
            this.groupWaveGraph.Controls.Add(this.panelVscale);
            this.groupWaveGraph.Controls.Add(this.labelDataCount);
            this.groupWaveGraph.Location = new System.Drawing.Point(16, 172);
            this.groupWaveGraph.Name = "groupWaveGraph";
            this.groupWaveGraph.Size = new System.Drawing.Size(932, 350);
            this.groupWaveGraph.TabIndex = 1080;
            this.groupWaveGraph.TabStop = true;
            this.groupWaveGraph.Text = "";
            // 
            // pictureWaveGraph
            // 
            this.pictureWaveGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureWaveGraph.Location = new System.Drawing.Point(53, 59);
            this.pictureWaveGraph.Name = "pictureWaveGraph";
            this.pictureWaveGraph.Size = new System.Drawing.Size(860, 250);
            this.pictureWaveGraph.TabIndex = 1100;
            this.pictureWaveGraph.TabStop = false;
            // 
            // horizScrollBar
            // 
            this.horizScrollBar.Location = new System.Drawing.Point(69, 463);
            this.horizScrollBar.Name = "horizScrollBar";
            this.horizScrollBar.Size = new System.Drawing.Size(860, 16);
            this.horizScrollBar.TabIndex = 6;
            // 
            // vertScrollBar
            // 
            this.vertScrollBar.Location = new System.Drawing.Point(913, 227);
            this.vertScrollBar.Name = "vertScrollBar";
            this.vertScrollBar.Size = new System.Drawing.Size(16, 234);
            this.vertScrollBar.TabIndex = 7;
            // 
            // buttonInitGraph
            // 
            this.buttonInitGraph.Location = new System.Drawing.Point(792, 20);
            this.buttonInitGraph.Name = "buttonInitGraph";
            this.buttonInitGraph.Size = new System.Drawing.Size(121, 24);
            this.buttonInitGraph.TabIndex = 1090;
            this.buttonInitGraph.Text = "";
            this.buttonInitGraph.UseVisualStyleBackColor = true;
            // 
            // labelCoordinates
            // 
            this.labelCoordinates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCoordinates.Location = new System.Drawing.Point(698, 329);
            this.labelCoordinates.Name = "labelCoordinates";
            this.labelCoordinates.Size = new System.Drawing.Size(117, 17);
            this.labelCoordinates.TabIndex = 12;
            this.labelCoordinates.Text = "";
            this.labelCoordinates.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelDigitalValue
            // 
            this.labelDigitalValue.AutoSize = true;
            this.labelDigitalValue.Location = new System.Drawing.Point(6, 45);
            this.labelDigitalValue.Name = "labelDigitalValue";
            this.labelDigitalValue.Size = new System.Drawing.Size(70, 12);
            this.labelDigitalValue.TabIndex = 11;
            this.labelDigitalValue.Text = "";
            // 
            // labelGraphGuide
            // 
            this.labelGraphGuide.AutoSize = true;
            this.labelGraphGuide.Location = new System.Drawing.Point(7, 15);
            this.labelGraphGuide.Name = "labelGraphGuide";
            this.labelGraphGuide.Size = new System.Drawing.Size(343, 24);
            this.labelGraphGuide.TabIndex = 10;
            this.labelGraphGuide.Text = "";
            // 
            // labelVscaleMid
            // 
            this.labelVscaleMid.Location = new System.Drawing.Point(-6, 180);
            this.labelVscaleMid.Name = "labelVscaleMid";
            this.labelVscaleMid.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMid.TabIndex = 9;
            this.labelVscaleMid.Text = "";
            this.labelVscaleMid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVscaleMin
            // 
            this.labelVscaleMin.Location = new System.Drawing.Point(-6, 295);
            this.labelVscaleMin.Name = "labelVscaleMin";
            this.labelVscaleMin.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMin.TabIndex = 9;
            this.labelVscaleMin.Text = "";
            this.labelVscaleMin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVscaleMax
            // 
            this.labelVscaleMax.Location = new System.Drawing.Point(-6, 0);
            this.labelVscaleMax.Name = "labelVscaleMax";
            this.labelVscaleMax.Size = new System.Drawing.Size(46, 16);
            this.labelVscaleMax.TabIndex = 9;
            this.labelVscaleMax.Text = "";
            this.labelVscaleMax.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // labelHscale3q
            // 
            this.labelHscale3q.Location = new System.Drawing.Point(678, 0);
            this.labelHscale3q.Name = "labelHscale3q";
            this.labelHscale3q.Size = new System.Drawing.Size(40, 16);
            this.labelHscale3q.TabIndex = 8;
            this.labelHscale3q.Text = "";
            this.labelHscale3q.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHscaleMid
            // 
            this.labelHscaleMid.Location = new System.Drawing.Point(463, 0);
            this.labelHscaleMid.Name = "labelHscaleMid";
            this.labelHscaleMid.Size = new System.Drawing.Size(40, 16);
            this.labelHscaleMid.TabIndex = 7;
            this.labelHscaleMid.Text = "";
            this.labelHscaleMid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHscale1q
            // 
            this.labelHscale1q.Location = new System.Drawing.Point(248, 0);
            this.labelHscale1q.Name = "labelHscale1q";
            this.labelHscale1q.Size = new System.Drawing.Size(40, 16);
            this.labelHscale1q.TabIndex = 6;
            this.labelHscale1q.Text = "";
            this.labelHscale1q.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHscaleMin
            // 
            this.labelHscaleMin.Location = new System.Drawing.Point(51, 0);
            this.labelHscaleMin.Name = "labelHscaleMin";
            this.labelHscaleMin.Size = new System.Drawing.Size(40, 16);
            this.labelHscaleMin.TabIndex = 5;
            this.labelHscaleMin.Text = "";
            // 
            // labelHscaleMax
            // 
            this.labelHscaleMax.Location = new System.Drawing.Point(871, 0);
            this.labelHscaleMax.Name = "labelHscaleMax";
            this.labelHscaleMax.Size = new System.Drawing.Size(40, 16);
            this.labelHscaleMax.TabIndex = 4;
            this.labelHscaleMax.Text = "";
            this.labelHscaleMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDataCount
            // 
            this.labelDataCount.AutoSize = false;
            this.labelDataCount.Location = new System.Drawing.Point(833, 332);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(95, 16);
            this.labelDataCount.TabIndex = 3;
            this.labelDataCount.Text = "";
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupWaveDetail
            // 
            this.groupWaveDetail.Controls.Add(this.gridWaveDetail);
            this.groupWaveDetail.Controls.Add(this.labelWaveDetailInfo);
            this.groupWaveDetail.Location = new System.Drawing.Point(16, 530);
            this.groupWaveDetail.Name = "groupWaveDetail";
            this.groupWaveDetail.Size = new System.Drawing.Size(932, 133);
            this.groupWaveDetail.TabIndex = 1110;
            this.groupWaveDetail.TabStop = false;
            this.groupWaveDetail.Text = "";
            // 
            // gridWaveDetail
            // 
            this.gridWaveDetail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridWaveDetail.Location = new System.Drawing.Point(24, 33);
            this.gridWaveDetail.Name = "gridWaveDetail";
            this.gridWaveDetail.Size = new System.Drawing.Size(716, 93);
            this.gridWaveDetail.TabIndex = 1120;
            this.gridWaveDetail.Rows.MinSize = 18;
            // 
            // labelWaveDetailInfo
            // 
            this.labelWaveDetailInfo.AutoSize = true;
            this.labelWaveDetailInfo.Location = new System.Drawing.Point(14, 17);
            this.labelWaveDetailInfo.Name = "labelWaveDetailInfo";
            this.labelWaveDetailInfo.Size = new System.Drawing.Size(356, 12);
            this.labelWaveDetailInfo.TabIndex = 0;
            this.labelWaveDetailInfo.Text = "";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(770, 668);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(85, 24);
            this.buttonOk.TabIndex = 1150;
            this.buttonOk.Text = "";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(864, 668);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 1160;
            this.buttonCancel.Text = "";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonWriteCard
            // 
            this.buttonWriteCard.Location = new System.Drawing.Point(185, 668);
            this.buttonWriteCard.Name = "buttonWriteCard";
            this.buttonWriteCard.Size = new System.Drawing.Size(160, 23);
            this.buttonWriteCard.TabIndex = 1140;
            this.buttonWriteCard.Text = "";
            this.buttonWriteCard.UseVisualStyleBackColor = true;
            // 
            // buttonReadCard
            // 
            this.buttonReadCard.Location = new System.Drawing.Point(16, 668);
            this.buttonReadCard.Name = "buttonReadCard";
            this.buttonReadCard.Size = new System.Drawing.Size(160, 23);
            this.buttonReadCard.TabIndex = 1130;
            this.buttonReadCard.Text = "";
            this.buttonReadCard.UseVisualStyleBackColor = true;
            // 
            // buttonWriteCsvFile
            // 
            this.buttonWriteCsvFile.Location = new System.Drawing.Point(535, 668);
            this.buttonWriteCsvFile.Name = "buttonWriteCsvFile";
            this.buttonWriteCsvFile.Size = new System.Drawing.Size(160, 23);
            this.buttonWriteCsvFile.TabIndex = 1142;
            this.buttonWriteCsvFile.Text = "";
            this.buttonWriteCsvFile.UseVisualStyleBackColor = true;
            // 
            // buttonReadCsvFile
            // 
            this.buttonReadCsvFile.Location = new System.Drawing.Point(366, 668);
            this.buttonReadCsvFile.Name = "buttonReadCsvFile";
            this.buttonReadCsvFile.Size = new System.Drawing.Size(160, 23);
            this.buttonReadCsvFile.TabIndex = 1141;
            this.buttonReadCsvFile.Text = "";
            this.buttonReadCsvFile.UseVisualStyleBackColor = true;
            // 
            // panelVscale
            // 
            this.panelVscale.Controls.Add(this.labelVscaleMin);
            this.panelVscale.Controls.Add(this.labelVscaleMid);
            this.panelVscale.Controls.Add(this.labelVscaleMax);
            this.panelVscale.Location = new System.Drawing.Point(13, 59);
            this.panelVscale.Name = "panelVscale";
            this.panelVscale.Size = new System.Drawing.Size(40, 250);
            this.panelVscale.TabIndex = 1101;
            // 
            // panelHscale
            // 
            this.panelHscale.Controls.Add(this.labelHscaleMin);
            this.panelHscale.Controls.Add(this.labelHscale1q);
            this.panelHscale.Controls.Add(this.labelHscaleMid);
            this.panelHscale.Controls.Add(this.labelHscale3q);
            this.panelHscale.Controls.Add(this.labelHscaleMax);
            this.panelHscale.Location = new System.Drawing.Point(53, 314);
            this.panelHscale.Name = "panelHscale";
            this.panelHscale.Size = new System.Drawing.Size(860, 16);
            this.panelHscale.TabIndex = 1102;
            // 
            // MakeWaveformPtDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(975, 699);
            this.Controls.Add(this.vertScrollBar);
            this.Controls.Add(this.horizScrollBar);
            this.Controls.Add(this.buttonWriteCard);
            this.Controls.Add(this.buttonReadCard);
            this.Controls.Add(this.buttonWriteCsvFile);
            this.Controls.Add(this.buttonReadCsvFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupWaveDetail);
            this.Controls.Add(this.groupWaveGraph);
            this.Controls.Add(this.groupDigitalValue);
            this.Controls.Add(this.groupMagnify);
            this.Controls.Add(this.groupWavePatternInfo);
            this.Controls.Add(this.labelDialogInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeWaveformPtDlg";
            this.ShowIcon = false;
            this.Text = "";
            this.groupWavePatternInfo.ResumeLayout(false);
            this.groupWavePatternInfo.PerformLayout();
            this.groupMagnify.ResumeLayout(false);
            this.groupMagnify.PerformLayout();
            this.groupDigitalValue.ResumeLayout(false);
            this.groupWaveGraph.ResumeLayout(false);
            this.groupWaveGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWaveGraph)).EndInit();
            this.menuClickOnTerm.ResumeLayout(false);
            this.menuClickNoTerm.ResumeLayout(false);
            this.menuClickOnGrid.ResumeLayout(false);
            this.groupWaveDetail.ResumeLayout(false);
            this.groupWaveDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        private System.Windows.Forms.Label labelDialogInfo;
        private System.Windows.Forms.GroupBox groupWavePatternInfo;
        private System.Windows.Forms.Label labelWavePatternInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid gridWavePatternInfo;
        private System.Windows.Forms.GroupBox groupMagnify;
        private System.Windows.Forms.ComboBox comboVert;
        private System.Windows.Forms.Label labelPercentV;
        private System.Windows.Forms.Label labelVertMagnify;
        private System.Windows.Forms.ComboBox comboHoriz;
        private System.Windows.Forms.Label labelPercentH;
        private System.Windows.Forms.Label labelHorizMagnify;
        private System.Windows.Forms.Button button100Percent;
        private System.Windows.Forms.GroupBox groupDigitalValue;
        private System.Windows.Forms.Button buttonDigitalValue;
        private System.Windows.Forms.GroupBox groupWaveGraph;
        private System.Windows.Forms.Label labelHscale3q;
        private System.Windows.Forms.Label labelHscaleMid;
        private System.Windows.Forms.Label labelHscale1q;
        private System.Windows.Forms.Label labelHscaleMin;
        private System.Windows.Forms.Label labelHscaleMax;
        private System.Windows.Forms.Label labelDataCount;
        private System.Windows.Forms.Label labelVscaleMid;
        private System.Windows.Forms.Label labelVscaleMin;
        private System.Windows.Forms.Label labelVscaleMax;
        private System.Windows.Forms.Label labelDigitalValue;
        private System.Windows.Forms.Label labelGraphGuide;
        private System.Windows.Forms.Label labelCoordinates;
        private System.Windows.Forms.GroupBox groupWaveDetail;
        private C1.Win.C1FlexGrid.C1FlexGrid gridWaveDetail;
        private System.Windows.Forms.Label labelWaveDetailInfo;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonInitGraph;
        private System.Windows.Forms.PictureBox pictureWaveGraph;
        private System.Windows.Forms.Button buttonWriteCard;
        private System.Windows.Forms.Button buttonReadCard;
        private System.Windows.Forms.Button buttonWriteCsvFile;
        private System.Windows.Forms.Button buttonReadCsvFile;
        private System.Windows.Forms.ContextMenuStrip menuClickOnTerm;
        private System.Windows.Forms.ToolStripMenuItem delTermToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separateOnTermMenu1;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cosToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuClickNoTerm;
        private System.Windows.Forms.ToolStripMenuItem addTermToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuClickOnGrid;
        private System.Windows.Forms.ToolStripMenuItem insLineStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delLineStripMenuItem;
        private System.Windows.Forms.HScrollBar horizScrollBar;
        private System.Windows.Forms.VScrollBar vertScrollBar;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelHscale;
        private System.Windows.Forms.Panel panelVscale;
    }
}
