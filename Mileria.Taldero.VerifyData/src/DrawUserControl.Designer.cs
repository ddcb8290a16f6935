namespace Mileria.Taldero.VerifyData
{
    partial class DrawUserControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawUserControl));
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.ToolStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusUnMatch = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusUnMatchNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusSourceOnly = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusSourceOnlyNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusDestinationOnly = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusDestinationOnlyNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.DrawAreaAndVScrollBar = new System.Windows.Forms.SplitContainer();
            this.SrcDrawAreaAndDstDrawArea = new System.Windows.Forms.SplitContainer();
            this.SrcDrawAreaAndHSrcScrollBar = new System.Windows.Forms.SplitContainer();
            this.SrcImage = new System.Windows.Forms.PictureBox();
            this.SrcHScrollBar = new System.Windows.Forms.HScrollBar();
            this.DstDrawAreaAndHDstScrollBar = new System.Windows.Forms.SplitContainer();
            this.DstImage = new System.Windows.Forms.PictureBox();
            this.DstHScrollBar = new System.Windows.Forms.HScrollBar();
            this.VScrollBar = new System.Windows.Forms.VScrollBar();
            this.DrawAreaAndStatusBar = new System.Windows.Forms.SplitContainer();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.BtnPrint = new System.Windows.Forms.ToolStripButton();
            this.BtnAlignWidthPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnNextDiff = new System.Windows.Forms.ToolStripButton();
            this.BtnPrevDiff = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.BtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.BtnAlignWidthZoom = new System.Windows.Forms.ToolStripButton();
            this.LblZoom = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDisplaySwitching = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnMargeModeSwitching = new System.Windows.Forms.ToolStripButton();
            this.BtnMargeAll = new System.Windows.Forms.ToolStripButton();
            this.BtnMargeSelecting = new System.Windows.Forms.ToolStripButton();
            this.StatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrawAreaAndVScrollBar)).BeginInit();
            this.DrawAreaAndVScrollBar.Panel1.SuspendLayout();
            this.DrawAreaAndVScrollBar.Panel2.SuspendLayout();
            this.DrawAreaAndVScrollBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).BeginInit();
            this.SrcDrawAreaAndDstDrawArea.Panel1.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.Panel2.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).BeginInit();
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).BeginInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawAreaAndStatusBar)).BeginInit();
            this.DrawAreaAndStatusBar.Panel1.SuspendLayout();
            this.DrawAreaAndStatusBar.Panel2.SuspendLayout();
            this.DrawAreaAndStatusBar.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusStrip
            // 
            this.StatusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStatus,
            this.StatusUnMatch,
            this.StatusUnMatchNumber,
            this.StatusSourceOnly,
            this.StatusSourceOnlyNumber,
            this.StatusDestinationOnly,
            this.StatusDestinationOnlyNumber});
            this.StatusStrip.Location = new System.Drawing.Point(0, 0);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(1305, 27);
            this.StatusStrip.TabIndex = 3;
            this.StatusStrip.Text = "statusStrip1";
            // 
            // ToolStatus
            // 
            this.ToolStatus.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.ToolStatus.Name = "ToolStatus";
            this.ToolStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ToolStatus.Size = new System.Drawing.Size(1074, 22);
            this.ToolStatus.Spring = true;
            this.ToolStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusUnMatch
            // 
            this.StatusUnMatch.BackColor = System.Drawing.Color.FromArgb(255, 153, 204);
            this.StatusUnMatch.Name = "StatusUnMatch";
            this.StatusUnMatch.Size = new System.Drawing.Size(56, 22);
            this.StatusUnMatch.Text = "UnMatch";
            // 
            // StatusUnMatchNumber
            // 
            this.StatusUnMatchNumber.BackColor = System.Drawing.Color.FromArgb(255, 153, 204);
            this.StatusUnMatchNumber.Name = "StatusUnMatchNumber";
            this.StatusUnMatchNumber.Size = new System.Drawing.Size(0, 22);
            // 
            // StatusSourceOnly
            // 
            this.StatusSourceOnly.BackColor = System.Drawing.Color.FromArgb(153, 204, 255);
            this.StatusSourceOnly.Name = "StatusSourceOnly";
            this.StatusSourceOnly.Size = new System.Drawing.Size(68, 22);
            this.StatusSourceOnly.Text = "SourceOnly";
            // 
            // StatusSourceOnlyNumber
            // 
            this.StatusSourceOnlyNumber.BackColor = System.Drawing.Color.FromArgb(153, 204, 255);
            this.StatusSourceOnlyNumber.Name = "StatusSourceOnlyNumber";
            this.StatusSourceOnlyNumber.Size = new System.Drawing.Size(0, 22);
            // 
            // StatusDestinationOnly
            // 
            this.StatusDestinationOnly.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            this.StatusDestinationOnly.Name = "StatusDestinationOnly";
            this.StatusDestinationOnly.Size = new System.Drawing.Size(92, 22);
            this.StatusDestinationOnly.Text = "DestinationOnly";
            // 
            // StatusDestinationOnlyNumber
            // 
            this.StatusDestinationOnlyNumber.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            this.StatusDestinationOnlyNumber.Name = "StatusDestinationOnlyNumber";
            this.StatusDestinationOnlyNumber.Size = new System.Drawing.Size(0, 22);
            // 
            // DrawAreaAndVScrollBar
            // 
            this.DrawAreaAndVScrollBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DrawAreaAndVScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawAreaAndVScrollBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DrawAreaAndVScrollBar.IsSplitterFixed = true;
            this.DrawAreaAndVScrollBar.Location = new System.Drawing.Point(0, 0);
            this.DrawAreaAndVScrollBar.Margin = new System.Windows.Forms.Padding(0);
            this.DrawAreaAndVScrollBar.Name = "DrawAreaAndVScrollBar";
            // 
            // DrawAreaAndVScrollBar.Panel1
            // 
            this.DrawAreaAndVScrollBar.Panel1.Controls.Add(this.SrcDrawAreaAndDstDrawArea);
            this.DrawAreaAndVScrollBar.Panel1MinSize = 15;
            // 
            // DrawAreaAndVScrollBar.Panel2
            // 
            this.DrawAreaAndVScrollBar.Panel2.Controls.Add(this.VScrollBar);
            this.DrawAreaAndVScrollBar.Panel2.Padding = new System.Windows.Forms.Padding(0, 25, 0, 1);
            this.DrawAreaAndVScrollBar.Panel2MinSize = 15;
            this.DrawAreaAndVScrollBar.Size = new System.Drawing.Size(1305, 448);
            this.DrawAreaAndVScrollBar.SplitterDistance = 1276;
            this.DrawAreaAndVScrollBar.TabIndex = 7;
            this.DrawAreaAndVScrollBar.TabStop = false;
            // 
            // SrcDrawAreaAndDstDrawArea
            // 
            this.SrcDrawAreaAndDstDrawArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SrcDrawAreaAndDstDrawArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SrcDrawAreaAndDstDrawArea.Location = new System.Drawing.Point(0, 0);
            this.SrcDrawAreaAndDstDrawArea.Margin = new System.Windows.Forms.Padding(0);
            this.SrcDrawAreaAndDstDrawArea.Name = "SrcDrawAreaAndDstDrawArea";
            // 
            // SrcDrawAreaAndDstDrawArea.Panel1
            // 
            this.SrcDrawAreaAndDstDrawArea.Panel1.Controls.Add(this.SrcDrawAreaAndHSrcScrollBar);
            // 
            // SrcDrawAreaAndDstDrawArea.Panel2
            // 
            this.SrcDrawAreaAndDstDrawArea.Panel2.Controls.Add(this.DstDrawAreaAndHDstScrollBar);
            this.SrcDrawAreaAndDstDrawArea.Size = new System.Drawing.Size(1276, 448);
            this.SrcDrawAreaAndDstDrawArea.SplitterDistance = 634;
            this.SrcDrawAreaAndDstDrawArea.TabIndex = 5;
            this.SrcDrawAreaAndDstDrawArea.TabStop = false;
            this.SrcDrawAreaAndDstDrawArea.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseWheel);
            // 
            // SrcDrawAreaAndHSrcScrollBar
            // 
            this.SrcDrawAreaAndHSrcScrollBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SrcDrawAreaAndHSrcScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SrcDrawAreaAndHSrcScrollBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SrcDrawAreaAndHSrcScrollBar.IsSplitterFixed = true;
            this.SrcDrawAreaAndHSrcScrollBar.Location = new System.Drawing.Point(0, 0);
            this.SrcDrawAreaAndHSrcScrollBar.Margin = new System.Windows.Forms.Padding(0);
            this.SrcDrawAreaAndHSrcScrollBar.Name = "SrcDrawAreaAndHSrcScrollBar";
            this.SrcDrawAreaAndHSrcScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SrcDrawAreaAndHSrcScrollBar.Panel1
            // 
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.Controls.Add(this.SrcImage);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1MinSize = 15;
            // 
            // SrcDrawAreaAndHSrcScrollBar.Panel2
            // 
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.Controls.Add(this.SrcHScrollBar);
            this.SrcDrawAreaAndHSrcScrollBar.Panel2MinSize = 15;
            this.SrcDrawAreaAndHSrcScrollBar.Size = new System.Drawing.Size(634, 448);
            this.SrcDrawAreaAndHSrcScrollBar.SplitterDistance = 419;
            this.SrcDrawAreaAndHSrcScrollBar.TabIndex = 2;
            this.SrcDrawAreaAndHSrcScrollBar.TabStop = false;
            // 
            // SrcImage
            // 
            this.SrcImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrcImage.Location = new System.Drawing.Point(-1, 0);
            this.SrcImage.Name = "SrcImage";
            this.SrcImage.Size = new System.Drawing.Size(635, 415);
            this.SrcImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SrcImage.TabIndex = 0;
            this.SrcImage.TabStop = false;
            this.SrcImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseClick);
            this.SrcImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseDoubleClick);
            this.SrcImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseDown);
            this.SrcImage.MouseLeave += new System.EventHandler(this.OnImageMouseLeave);
            this.SrcImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseMove);
            this.SrcImage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseWheel);
            // 
            // SrcHScrollBar
            // 
            this.SrcHScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SrcHScrollBar.Enabled = false;
            this.SrcHScrollBar.Location = new System.Drawing.Point(0, 3);
            this.SrcHScrollBar.Name = "SrcHScrollBar";
            this.SrcHScrollBar.Size = new System.Drawing.Size(632, 20);
            this.SrcHScrollBar.TabIndex = 0;
            this.SrcHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnHScrollBarScroll);
            // 
            // DstDrawAreaAndHDstScrollBar
            // 
            this.DstDrawAreaAndHDstScrollBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DstDrawAreaAndHDstScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DstDrawAreaAndHDstScrollBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DstDrawAreaAndHDstScrollBar.IsSplitterFixed = true;
            this.DstDrawAreaAndHDstScrollBar.Location = new System.Drawing.Point(0, 0);
            this.DstDrawAreaAndHDstScrollBar.Margin = new System.Windows.Forms.Padding(0);
            this.DstDrawAreaAndHDstScrollBar.Name = "DstDrawAreaAndHDstScrollBar";
            this.DstDrawAreaAndHDstScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DstDrawAreaAndHDstScrollBar.Panel1
            // 
            this.DstDrawAreaAndHDstScrollBar.Panel1.Controls.Add(this.DstImage);
            this.DstDrawAreaAndHDstScrollBar.Panel1.SizeChanged += new System.EventHandler(this.OnImageSizeChanged);
            this.DstDrawAreaAndHDstScrollBar.Panel1MinSize = 15;
            // 
            // DstDrawAreaAndHDstScrollBar.Panel2
            // 
            this.DstDrawAreaAndHDstScrollBar.Panel2.Controls.Add(this.DstHScrollBar);
            this.DstDrawAreaAndHDstScrollBar.Panel2MinSize = 15;
            this.DstDrawAreaAndHDstScrollBar.Size = new System.Drawing.Size(638, 448);
            this.DstDrawAreaAndHDstScrollBar.SplitterDistance = 419;
            this.DstDrawAreaAndHDstScrollBar.TabIndex = 3;
            this.DstDrawAreaAndHDstScrollBar.TabStop = false;
            // 
            // DstImage
            // 
            this.DstImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DstImage.Location = new System.Drawing.Point(0, 0);
            this.DstImage.Name = "DstImage";
            this.DstImage.Size = new System.Drawing.Size(635, 415);
            this.DstImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DstImage.TabIndex = 1;
            this.DstImage.TabStop = false;
            this.DstImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseClick);
            this.DstImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseDoubleClick);
            this.DstImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseDown);
            this.DstImage.MouseLeave += new System.EventHandler(this.OnImageMouseLeave);
            this.DstImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseMove);
            this.DstImage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnImageMouseWheel);
            // 
            // DstHScrollBar
            // 
            this.DstHScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DstHScrollBar.Location = new System.Drawing.Point(0, 3);
            this.DstHScrollBar.Name = "DstHScrollBar";
            this.DstHScrollBar.Size = new System.Drawing.Size(636, 20);
            this.DstHScrollBar.TabIndex = 0;
            this.DstHScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnHScrollBarScroll);
            // 
            // VScrollBar
            // 
            this.VScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VScrollBar.Location = new System.Drawing.Point(2, 0);
            this.VScrollBar.Name = "VScrollBar";
            this.VScrollBar.Padding = new System.Windows.Forms.Padding(0, 0, 0, 25);
            this.VScrollBar.Size = new System.Drawing.Size(20, 415);
            this.VScrollBar.TabIndex = 6;
            this.VScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnVScrollBarScroll);
            // 
            // DrawAreaAndStatusBar
            // 
            this.DrawAreaAndStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DrawAreaAndStatusBar.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DrawAreaAndStatusBar.IsSplitterFixed = true;
            this.DrawAreaAndStatusBar.Location = new System.Drawing.Point(0, 25);
            this.DrawAreaAndStatusBar.Name = "DrawAreaAndStatusBar";
            this.DrawAreaAndStatusBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DrawAreaAndStatusBar.Panel1
            // 
            this.DrawAreaAndStatusBar.Panel1.Controls.Add(this.DrawAreaAndVScrollBar);
            // 
            // DrawAreaAndStatusBar.Panel2
            // 
            this.DrawAreaAndStatusBar.Panel2.Controls.Add(this.StatusStrip);
            this.DrawAreaAndStatusBar.Size = new System.Drawing.Size(1305, 479);
            this.DrawAreaAndStatusBar.SplitterDistance = 448;
            this.DrawAreaAndStatusBar.TabIndex = 7;
            this.DrawAreaAndStatusBar.TabStop = false;
            // 
            // ToolStrip
            // 
            this.ToolStrip.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnPrint,
            this.BtnAlignWidthPrint,
            this.toolStripSeparator1,
            this.BtnNextDiff,
            this.BtnPrevDiff,
            this.toolStripSeparator2,
            this.BtnZoomIn,
            this.BtnZoomOut,
            this.BtnAlignWidthZoom,
            this.LblZoom,
            this.toolStripSeparator3,
            this.BtnDisplaySwitching,
            this.toolStripSeparator4,
            this.BtnMargeModeSwitching,
            this.BtnMargeAll,
            this.BtnMargeSelecting});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(1305, 25);
            this.ToolStrip.TabIndex = 7;
            this.ToolStrip.Text = "ToolStrip";
            // 
            // BtnPrint
            // 
            this.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrint.Image = global::Mileria.Taldero.Properties.Resources.Print;
            this.BtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(23, 22);
            this.BtnPrint.Text = "Print";
            this.BtnPrint.Click += new System.EventHandler(this.OnPrint);
            // 
            // BtnAlignWidthPrint
            // 
            this.BtnAlignWidthPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAlignWidthPrint.Image = global::Mileria.Taldero.Properties.Resources.AlignWidthPrint;
            this.BtnAlignWidthPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnAlignWidthPrint.Name = "BtnAlignWidthPrint";
            this.BtnAlignWidthPrint.Size = new System.Drawing.Size(23, 22);
            this.BtnAlignWidthPrint.Text = "AlignWidthPrint";
            this.BtnAlignWidthPrint.Click += new System.EventHandler(this.OnAlignWidthPrint);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnNextDiff
            // 
            this.BtnNextDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNextDiff.Image = global::Mileria.Taldero.Properties.Resources.ComparisonNextDiff;
            this.BtnNextDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNextDiff.Name = "BtnNextDiff";
            this.BtnNextDiff.Size = new System.Drawing.Size(23, 22);
            this.BtnNextDiff.Text = "NextDiff";
            this.BtnNextDiff.Click += new System.EventHandler(this.OnJumpNextDiff);
            // 
            // BtnPrevDiff
            // 
            this.BtnPrevDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrevDiff.Image = global::Mileria.Taldero.Properties.Resources.ComparisonPrevDiff;
            this.BtnPrevDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPrevDiff.Name = "BtnPrevDiff";
            this.BtnPrevDiff.Size = new System.Drawing.Size(23, 22);
            this.BtnPrevDiff.Text = "PrevDiff";
            this.BtnPrevDiff.Click += new System.EventHandler(this.OnJumpPrevDiff);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnZoomIn.Image = global::Mileria.Taldero.Properties.Resources.ZoomIn;
            this.BtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.BtnZoomIn.Text = "ZoomIn";
            this.BtnZoomIn.Click += new System.EventHandler(this.OnZoomIn);
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnZoomOut.Image = global::Mileria.Taldero.Properties.Resources.ZoomOut;
            this.BtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.BtnZoomOut.Text = "ZoomOut";
            this.BtnZoomOut.Click += new System.EventHandler(this.OnZoomOut);
            // 
            // BtnAlignWidthZoom
            // 
            this.BtnAlignWidthZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAlignWidthZoom.Image = global::Mileria.Taldero.Properties.Resources.AlignWidthZoom;
            this.BtnAlignWidthZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnAlignWidthZoom.Name = "BtnAlignWidthZoom";
            this.BtnAlignWidthZoom.Size = new System.Drawing.Size(23, 22);
            this.BtnAlignWidthZoom.Text = "AlignWidthZoom";
            this.BtnAlignWidthZoom.Click += new System.EventHandler(this.OnAlignWidthZoom);
            // 
            // LblZoom
            // 
            this.LblZoom.Name = "LblZoom";
            this.LblZoom.Size = new System.Drawing.Size(35, 22);
            this.LblZoom.Text = "100%";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnDisplaySwitching
            // 
            this.BtnDisplaySwitching.CheckOnClick = true;
            this.BtnDisplaySwitching.Image = global::Mileria.Taldero.Properties.Resources.ComparisonDisplaySwitching;
            this.BtnDisplaySwitching.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnDisplaySwitching.Name = "BtnDisplaySwitching";
            this.BtnDisplaySwitching.Size = new System.Drawing.Size(108, 22);
            this.BtnDisplaySwitching.Text = "不一致のみ表示";
            this.BtnDisplaySwitching.CheckedChanged += new System.EventHandler(this.OnDisplaySwitchingChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnMargeModeSwitching
            // 
            this.BtnMargeModeSwitching.CheckOnClick = true;
            this.BtnMargeModeSwitching.Image = global::Mileria.Taldero.Properties.Resources.MargeModeSwithching;
            this.BtnMargeModeSwitching.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnMargeModeSwitching.Name = "BtnMargeModeSwitching";
            this.BtnMargeModeSwitching.RightToLeftAutoMirrorImage = true;
            this.BtnMargeModeSwitching.Size = new System.Drawing.Size(79, 22);
            this.BtnMargeModeSwitching.Text = "マージモード";
            this.BtnMargeModeSwitching.CheckedChanged += new System.EventHandler(this.OnMergeModeChanged);
            // 
            // BtnMargeAll
            // 
            this.BtnMargeAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnMargeAll.Image = global::Mileria.Taldero.Properties.Resources.MargeAll;
            this.BtnMargeAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnMargeAll.Name = "BtnMargeAll";
            this.BtnMargeAll.Size = new System.Drawing.Size(23, 22);
            this.BtnMargeAll.Text = "toolStripButton1";
            this.BtnMargeAll.ToolTipText = "すてべ反映";
            this.BtnMargeAll.Click += new System.EventHandler(this.OnMergeAll);
            // 
            // BtnMargeSelecting
            // 
            this.BtnMargeSelecting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnMargeSelecting.Image = global::Mileria.Taldero.Properties.Resources.MargeSelectingPart;
            this.BtnMargeSelecting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnMargeSelecting.Name = "BtnMargeSelecting";
            this.BtnMargeSelecting.Size = new System.Drawing.Size(23, 22);
            this.BtnMargeSelecting.Text = "toolStripButton1";
            this.BtnMargeSelecting.ToolTipText = "選択範囲をマージ";
            this.BtnMargeSelecting.Click += new System.EventHandler(this.OnMergeSelecting);
            // 
            // DrawUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ToolStrip);
            this.Controls.Add(this.DrawAreaAndStatusBar);
            this.Name = "DrawUserControl";
            this.Size = new System.Drawing.Size(1305, 504);
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
            this.Disposed += new System.EventHandler(this.OnDisposed);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.DrawAreaAndVScrollBar.Panel1.ResumeLayout(false);
            this.DrawAreaAndVScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DrawAreaAndVScrollBar)).EndInit();
            this.DrawAreaAndVScrollBar.ResumeLayout(false);
            this.SrcDrawAreaAndDstDrawArea.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndDstDrawArea.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).EndInit();
            this.SrcDrawAreaAndDstDrawArea.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.PerformLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).EndInit();
            this.SrcDrawAreaAndHSrcScrollBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.ResumeLayout(false);
            this.DstDrawAreaAndHDstScrollBar.Panel1.PerformLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).EndInit();
            this.DrawAreaAndStatusBar.Panel1.ResumeLayout(false);
            this.DrawAreaAndStatusBar.Panel2.ResumeLayout(false);
            this.DrawAreaAndStatusBar.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrawAreaAndStatusBar)).EndInit();
            this.DrawAreaAndStatusBar.ResumeLayout(false);
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer DrawAreaAndVScrollBar;
        private System.Windows.Forms.SplitContainer DrawAreaAndStatusBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel StatusUnMatch;
        private System.Windows.Forms.ToolStripStatusLabel StatusSourceOnly;
        private System.Windows.Forms.ToolStripStatusLabel StatusDestinationOnly;
        protected System.Windows.Forms.PictureBox SrcImage;
        protected System.Windows.Forms.SplitContainer SrcDrawAreaAndDstDrawArea;
        protected System.Windows.Forms.HScrollBar SrcHScrollBar;
        protected System.Windows.Forms.PictureBox DstImage;
        protected System.Windows.Forms.VScrollBar VScrollBar;
        protected System.Windows.Forms.ToolStripLabel LblZoom;
        protected System.Windows.Forms.SplitContainer DstDrawAreaAndHDstScrollBar;
        protected System.Windows.Forms.SplitContainer SrcDrawAreaAndHSrcScrollBar;
        protected System.Windows.Forms.HScrollBar DstHScrollBar;
        protected System.Windows.Forms.ToolStripStatusLabel ToolStatus;
        protected System.Windows.Forms.ToolStripStatusLabel StatusUnMatchNumber;
        protected System.Windows.Forms.ToolStripStatusLabel StatusSourceOnlyNumber;
        protected System.Windows.Forms.ToolStripStatusLabel StatusDestinationOnlyNumber;
        protected System.Windows.Forms.StatusStrip StatusStrip;
        protected System.Windows.Forms.ToolStripButton BtnNextDiff;
        protected System.Windows.Forms.ToolStripButton BtnPrevDiff;
        protected System.Windows.Forms.ToolStripButton BtnZoomIn;
        protected System.Windows.Forms.ToolStripButton BtnZoomOut;
        protected System.Windows.Forms.ToolStripButton BtnPrint;
        protected System.Windows.Forms.ToolStrip ToolStrip;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BtnDisplaySwitching;
        protected System.Windows.Forms.ToolStripButton BtnAlignWidthPrint;
        protected System.Windows.Forms.ToolStripButton BtnAlignWidthZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.ToolStripButton BtnMargeAll;
        protected System.Windows.Forms.ToolStripButton BtnMargeSelecting;
        protected System.Windows.Forms.ToolStripButton BtnMargeModeSwitching;
    }
}
