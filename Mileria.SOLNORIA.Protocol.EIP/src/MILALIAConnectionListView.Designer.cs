namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIAConnectionListView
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MILALIAConnectionListView));
            this.m_cGroupBox = new System.Windows.Forms.GroupBox();
            this.m_cTabControl = new System.Windows.Forms.TabControl();
            this.m_cTreeTabPage = new System.Windows.Forms.TabPage();
            this.m_cConnectionTreeView = new System.Windows.Forms.TreeView();
            this.m_cTableTabPage = new System.Windows.Forms.TabPage();
            this.m_cConnectionDataGridView = new Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionDataGridView();
            this.m_cPPSTableTabPage = new System.Windows.Forms.TabPage();
            this.m_cConnectionPPSGridViewSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_cConnectionPPSDataGridView = new Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionPPSDataGridView();
            this.m_cPPSDescriptionRichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_cPPSDescriptionLabel = new System.Windows.Forms.Label();
            this.m_cAddConnectionButton = new System.Windows.Forms.Button();
            this.m_cDeleteConnectionButton = new System.Windows.Forms.Button();
            this.m_TreeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_TreeToolStripMenuItemN = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeToolStripMenuItemD = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeToolStripMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeToolStripMenuItemP = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_TreeToolStripMenuItemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeToolStripMenuItemConfigurationImport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeToolStripMenuItemConfigurationDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cConnectionListDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.m_GridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_GridToolStripMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.m_GridToolStripMenuItemA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_GridToolStripMenuItemD = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PPSGridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PPSGridToolStripMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PPSGridToolStripMenuItemA = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_PPSGridToolStripMenuItemD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_PPSGridToolStripMenuItemT = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PPSGridToolStripMenuItemP = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_cGroupBox.SuspendLayout();
            this.m_cTabControl.SuspendLayout();
            this.m_cTreeTabPage.SuspendLayout();
            this.m_cTableTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDataGridView)).BeginInit();
            this.m_cPPSTableTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionPPSGridViewSplitContainer)).BeginInit();
            this.m_cConnectionPPSGridViewSplitContainer.Panel1.SuspendLayout();
            this.m_cConnectionPPSGridViewSplitContainer.Panel2.SuspendLayout();
            this.m_cConnectionPPSGridViewSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionPPSDataGridView)).BeginInit();
            this.m_TreeContextMenuStrip.SuspendLayout();
            this.m_GridContextMenuStrip.SuspendLayout();
            this.m_PPSGridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cGroupBox
            // 
            resources.ApplyResources(this.m_cGroupBox, "m_cGroupBox");
            this.m_cGroupBox.Controls.Add(this.m_cTabControl);
            this.m_cGroupBox.Controls.Add(this.m_cAddConnectionButton);
            this.m_cGroupBox.Controls.Add(this.m_cDeleteConnectionButton);
            this.m_cGroupBox.Name = "m_cGroupBox";
            this.m_cGroupBox.TabStop = false;
            // 
            // m_cTabControl
            // 
            resources.ApplyResources(this.m_cTabControl, "m_cTabControl");
            this.m_cTabControl.Controls.Add(this.m_cTreeTabPage);
            this.m_cTabControl.Controls.Add(this.m_cTableTabPage);
            this.m_cTabControl.Controls.Add(this.m_cPPSTableTabPage);
            this.m_cTabControl.Name = "m_cTabControl";
            this.m_cTabControl.SelectedIndex = 0;
            this.m_cTabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // m_cTreeTabPage
            // 
            this.m_cTreeTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_cTreeTabPage.Controls.Add(this.m_cConnectionTreeView);
            resources.ApplyResources(this.m_cTreeTabPage, "m_cTreeTabPage");
            this.m_cTreeTabPage.Name = "m_cTreeTabPage";
            // 
            // m_cConnectionTreeView
            // 
            resources.ApplyResources(this.m_cConnectionTreeView, "m_cConnectionTreeView");
            this.m_cConnectionTreeView.HideSelection = false;
            this.m_cConnectionTreeView.ImageList = this.m_TreeImageList;
            this.m_cConnectionTreeView.Name = "m_cConnectionTreeView";
            this.m_cConnectionTreeView.ShowNodeToolTips = true;
            this.m_cConnectionTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelectConnection);
            this.m_cConnectionTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownConnectionTreeView);
            this.m_cConnectionTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnConnectionTreeViewMouseDown);
            // 
            // m_cTableTabPage
            // 
            this.m_cTableTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_cTableTabPage.Controls.Add(this.m_cConnectionDataGridView);
            resources.ApplyResources(this.m_cTableTabPage, "m_cTableTabPage");
            this.m_cTableTabPage.Name = "m_cTableTabPage";
            // 
            // m_cConnectionDataGridView
            // 
            resources.ApplyResources(this.m_cConnectionDataGridView, "m_cConnectionDataGridView");
            this.m_cConnectionDataGridView.Name = "m_cConnectionDataGridView";
            this.m_cConnectionDataGridView.RowTemplate.Height = 21;
            this.m_cConnectionDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellMouseDownConnectionDataGridView);
            this.m_cConnectionDataGridView.CurrentCellChanged += new System.EventHandler(this.OnCurrentCellChangedConnectionDataGridView);
            this.m_cConnectionDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnRowsAddedDownConnectionDataGridView);
            this.m_cConnectionDataGridView.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            this.m_cConnectionDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownConnectionDataGridView);
            // 
            // m_cPPSTableTabPage
            // 
            this.m_cPPSTableTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_cPPSTableTabPage.Controls.Add(this.m_cConnectionPPSGridViewSplitContainer);
            resources.ApplyResources(this.m_cPPSTableTabPage, "m_cPPSTableTabPage");
            this.m_cPPSTableTabPage.Name = "m_cPPSTableTabPage";
            // 
            // m_cConnectionPPSGridViewSplitContainer
            // 
            this.m_cConnectionPPSGridViewSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_cConnectionPPSGridViewSplitContainer, "m_cConnectionPPSGridViewSplitContainer");
            this.m_cConnectionPPSGridViewSplitContainer.Name = "m_cConnectionPPSGridViewSplitContainer";
            // 
            // m_cConnectionPPSGridViewSplitContainer.Panel1
            // 
            this.m_cConnectionPPSGridViewSplitContainer.Panel1.Controls.Add(this.m_cConnectionPPSDataGridView);
            // 
            // m_cConnectionPPSGridViewSplitContainer.Panel2
            // 
            this.m_cConnectionPPSGridViewSplitContainer.Panel2.Controls.Add(this.m_cPPSDescriptionRichTextBox);
            this.m_cConnectionPPSGridViewSplitContainer.Panel2.Controls.Add(this.m_cPPSDescriptionLabel);
            this.m_cConnectionPPSGridViewSplitContainer.TabStop = false;
            // 
            // m_cConnectionPPSDataGridView
            // 
            this.m_cConnectionPPSDataGridView.AllowUserToOrderColumns = true;
            this.m_cConnectionPPSDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.m_cConnectionPPSDataGridView, "m_cConnectionPPSDataGridView");
            this.m_cConnectionPPSDataGridView.Name = "m_cConnectionPPSDataGridView";
            this.m_cConnectionPPSDataGridView.RowTemplate.Height = 21;
            this.m_cConnectionPPSDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellMouseDownConnectionPPSDataGridView);
            this.m_cConnectionPPSDataGridView.CurrentCellChanged += new System.EventHandler(this.OnCurrentCellChangedConnectionPPSDataGridView);
            this.m_cConnectionPPSDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnRowsAddedDownConnectionPPSDataGridView);
            this.m_cConnectionPPSDataGridView.SelectionChanged += new System.EventHandler(this.OnPPSSelectionChanged);
            this.m_cConnectionPPSDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownConnectionPPSDataGridView);
            // 
            // m_cPPSDescriptionRichTextBox
            // 
            resources.ApplyResources(this.m_cPPSDescriptionRichTextBox, "m_cPPSDescriptionRichTextBox");
            this.m_cPPSDescriptionRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_cPPSDescriptionRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_cPPSDescriptionRichTextBox.Name = "m_cPPSDescriptionRichTextBox";
            this.m_cPPSDescriptionRichTextBox.ReadOnly = true;
            this.m_cPPSDescriptionRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownPPSDescriptionRichTextBox);
            // 
            // m_cPPSDescriptionLabel
            // 
            resources.ApplyResources(this.m_cPPSDescriptionLabel, "m_cPPSDescriptionLabel");
            this.m_cPPSDescriptionLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_cPPSDescriptionLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_cPPSDescriptionLabel.Name = "m_cPPSDescriptionLabel";
            // 
            // m_cAddConnectionButton
            // 
            resources.ApplyResources(this.m_cAddConnectionButton, "m_cAddConnectionButton");
            this.m_cAddConnectionButton.Name = "m_cAddConnectionButton";
            this.m_cAddConnectionButton.UseVisualStyleBackColor = true;
            this.m_cAddConnectionButton.Click += new System.EventHandler(this.OnClickAddConnection);
            // 
            // m_cDeleteConnectionButton
            // 
            resources.ApplyResources(this.m_cDeleteConnectionButton, "m_cDeleteConnectionButton");
            this.m_cDeleteConnectionButton.Name = "m_cDeleteConnectionButton";
            this.m_cDeleteConnectionButton.UseVisualStyleBackColor = true;
            this.m_cDeleteConnectionButton.Click += new System.EventHandler(this.OnClickDeleteConnection);
            // 
            // m_TreeContextMenuStrip
            // 
            this.m_TreeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_TreeToolStripMenuItemN,
            this.m_TreeToolStripMenuItemD,
            this.m_TreeToolStripMenuItemC,
            this.m_TreeToolStripMenuItemP,
            this.m_toolStripSeparator1,
            this.m_TreeToolStripMenuItemConfiguration});
            this.m_TreeContextMenuStrip.Name = "m_TreeContextMenuStrip";
            resources.ApplyResources(this.m_TreeContextMenuStrip, "m_TreeContextMenuStrip");
            this.m_TreeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnTreeContextMenuOpening);
            // 
            // m_TreeToolStripMenuItemN
            // 
            this.m_TreeToolStripMenuItemN.Name = "m_TreeToolStripMenuItemN";
            resources.ApplyResources(this.m_TreeToolStripMenuItemN, "m_TreeToolStripMenuItemN");
            this.m_TreeToolStripMenuItemN.DropDownOpening += new System.EventHandler(this.OnTreeContextMenuOpening);
            this.m_TreeToolStripMenuItemN.Click += new System.EventHandler(this.OnClickAddConnection);
            // 
            // m_TreeToolStripMenuItemD
            // 
            this.m_TreeToolStripMenuItemD.Name = "m_TreeToolStripMenuItemD";
            resources.ApplyResources(this.m_TreeToolStripMenuItemD, "m_TreeToolStripMenuItemD");
            this.m_TreeToolStripMenuItemD.DropDownOpening += new System.EventHandler(this.OnTreeContextMenuOpening);
            this.m_TreeToolStripMenuItemD.Click += new System.EventHandler(this.OnClickDeleteConnection);
            // 
            // m_TreeToolStripMenuItemC
            // 
            this.m_TreeToolStripMenuItemC.Name = "m_TreeToolStripMenuItemC";
            resources.ApplyResources(this.m_TreeToolStripMenuItemC, "m_TreeToolStripMenuItemC");
            this.m_TreeToolStripMenuItemC.DropDownOpening += new System.EventHandler(this.OnTreeContextMenuOpening);
            this.m_TreeToolStripMenuItemC.Click += new System.EventHandler(this.OnClickCopyConnection);
            // 
            // m_TreeToolStripMenuItemP
            // 
            this.m_TreeToolStripMenuItemP.Name = "m_TreeToolStripMenuItemP";
            resources.ApplyResources(this.m_TreeToolStripMenuItemP, "m_TreeToolStripMenuItemP");
            this.m_TreeToolStripMenuItemP.DropDownOpening += new System.EventHandler(this.OnTreeContextMenuOpening);
            this.m_TreeToolStripMenuItemP.Click += new System.EventHandler(this.OnClickPasteConnection);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            resources.ApplyResources(this.m_toolStripSeparator1, "m_toolStripSeparator1");
            // 
            // m_TreeToolStripMenuItemConfiguration
            // 
            this.m_TreeToolStripMenuItemConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_TreeToolStripMenuItemConfigurationImport,
            this.m_TreeToolStripMenuItemConfigurationDelete});
            this.m_TreeToolStripMenuItemConfiguration.Name = "m_TreeToolStripMenuItemConfiguration";
            resources.ApplyResources(this.m_TreeToolStripMenuItemConfiguration, "m_TreeToolStripMenuItemConfiguration");
            // 
            // m_TreeToolStripMenuItemConfigurationImport
            // 
            this.m_TreeToolStripMenuItemConfigurationImport.Name = "m_TreeToolStripMenuItemConfigurationImport";
            resources.ApplyResources(this.m_TreeToolStripMenuItemConfigurationImport, "m_TreeToolStripMenuItemConfigurationImport");
            this.m_TreeToolStripMenuItemConfigurationImport.Click += new System.EventHandler(this.OnClickConfigurationImport);
            // 
            // m_TreeToolStripMenuItemConfigurationDelete
            // 
            this.m_TreeToolStripMenuItemConfigurationDelete.Name = "m_TreeToolStripMenuItemConfigurationDelete";
            resources.ApplyResources(this.m_TreeToolStripMenuItemConfigurationDelete, "m_TreeToolStripMenuItemConfigurationDelete");
            this.m_TreeToolStripMenuItemConfigurationDelete.Click += new System.EventHandler(this.OnClickConfigurationDelete);
            // 
            // m_cConnectionListDelayTimer
            // 
            this.m_cConnectionListDelayTimer.Interval = 500;
            this.m_cConnectionListDelayTimer.Tick += new System.EventHandler(this.OnItemTick);
            // 
            // m_GridContextMenuStrip
            // 
            this.m_GridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_GridToolStripMenuItemC,
            this.m_GridToolStripMenuItemA,
            this.toolStripMenuItem1,
            this.m_GridToolStripMenuItemD});
            this.m_GridContextMenuStrip.Name = "m_GridContextMenuStrip";
            resources.ApplyResources(this.m_GridContextMenuStrip, "m_GridContextMenuStrip");
            this.m_GridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnGridContextMenuOpening);
            // 
            // m_GridToolStripMenuItemC
            // 
            this.m_GridToolStripMenuItemC.Name = "m_GridToolStripMenuItemC";
            resources.ApplyResources(this.m_GridToolStripMenuItemC, "m_GridToolStripMenuItemC");
            this.m_GridToolStripMenuItemC.DropDownOpening += new System.EventHandler(this.OnGridContextMenuOpening);
            this.m_GridToolStripMenuItemC.Click += new System.EventHandler(this.OnClickConnectionDataGridViewCopy);
            // 
            // m_GridToolStripMenuItemA
            // 
            this.m_GridToolStripMenuItemA.Name = "m_GridToolStripMenuItemA";
            resources.ApplyResources(this.m_GridToolStripMenuItemA, "m_GridToolStripMenuItemA");
            this.m_GridToolStripMenuItemA.DropDownOpening += new System.EventHandler(this.OnGridContextMenuOpening);
            this.m_GridToolStripMenuItemA.Click += new System.EventHandler(this.OnClickConnectionDataGridViewSelectAll);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // m_GridToolStripMenuItemD
            // 
            this.m_GridToolStripMenuItemD.Name = "m_GridToolStripMenuItemD";
            resources.ApplyResources(this.m_GridToolStripMenuItemD, "m_GridToolStripMenuItemD");
            this.m_GridToolStripMenuItemD.DropDownOpening += new System.EventHandler(this.OnGridContextMenuOpening);
            this.m_GridToolStripMenuItemD.Click += new System.EventHandler(this.OnClickDeleteConnection);
            // 
            // m_PPSGridContextMenuStrip
            // 
            this.m_PPSGridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_PPSGridToolStripMenuItemC,
            this.m_PPSGridToolStripMenuItemA,
            this.toolStripSeparator1,
            this.m_PPSGridToolStripMenuItemD,
            this.toolStripSeparator2,
            this.m_PPSGridToolStripMenuItemT,
            this.m_PPSGridToolStripMenuItemP});
            this.m_PPSGridContextMenuStrip.Name = "m_PPSGridContextMenuStrip";
            resources.ApplyResources(this.m_PPSGridContextMenuStrip, "m_PPSGridContextMenuStrip");
            this.m_PPSGridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnPPSGridContextMenuOpening);
            // 
            // m_PPSGridToolStripMenuItemC
            // 
            this.m_PPSGridToolStripMenuItemC.Name = "m_PPSGridToolStripMenuItemC";
            resources.ApplyResources(this.m_PPSGridToolStripMenuItemC, "m_PPSGridToolStripMenuItemC");
            this.m_PPSGridToolStripMenuItemC.DropDownOpening += new System.EventHandler(this.OnPPSGridContextMenuOpening);
            this.m_PPSGridToolStripMenuItemC.Click += new System.EventHandler(this.OnClickConnectionPPSDataGridViewCopy);
            // 
            // m_PPSGridToolStripMenuItemA
            // 
            this.m_PPSGridToolStripMenuItemA.Name = "m_PPSGridToolStripMenuItemA";
            resources.ApplyResources(this.m_PPSGridToolStripMenuItemA, "m_PPSGridToolStripMenuItemA");
            this.m_PPSGridToolStripMenuItemA.DropDownOpening += new System.EventHandler(this.OnPPSGridContextMenuOpening);
            this.m_PPSGridToolStripMenuItemA.Click += new System.EventHandler(this.OnClickConnectionPPSDataGridViewSelectAll);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_PPSGridToolStripMenuItemD
            // 
            this.m_PPSGridToolStripMenuItemD.Name = "m_PPSGridToolStripMenuItemD";
            resources.ApplyResources(this.m_PPSGridToolStripMenuItemD, "m_PPSGridToolStripMenuItemD");
            this.m_PPSGridToolStripMenuItemD.DropDownOpening += new System.EventHandler(this.OnPPSGridContextMenuOpening);
            this.m_PPSGridToolStripMenuItemD.Click += new System.EventHandler(this.OnClickDeleteConnection);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // m_PPSGridToolStripMenuItemT
            // 
            this.m_PPSGridToolStripMenuItemT.Name = "m_PPSGridToolStripMenuItemT";
            resources.ApplyResources(this.m_PPSGridToolStripMenuItemT, "m_PPSGridToolStripMenuItemT");
            this.m_PPSGridToolStripMenuItemT.DropDownOpening += new System.EventHandler(this.OnPPSGridContextMenuOpening);
            this.m_PPSGridToolStripMenuItemT.Click += new System.EventHandler(this.OnClickConnectionDataTORPIView);
            // 
            // m_PPSGridToolStripMenuItemP
            // 
            this.m_PPSGridToolStripMenuItemP.Name = "m_PPSGridToolStripMenuItemP";
            resources.ApplyResources(this.m_PPSGridToolStripMenuItemP, "m_PPSGridToolStripMenuItemP");
            this.m_PPSGridToolStripMenuItemP.DropDownOpening += new System.EventHandler(this.OnPPSGridContextMenuOpening);
            this.m_PPSGridToolStripMenuItemP.Click += new System.EventHandler(this.OnClickConnectionDataOTRPIView);
            // 
            // m_TreeImageList
            // 
            this.m_TreeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.m_TreeImageList, "m_TreeImageList");
            this.m_TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MILALIAConnectionListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cGroupBox);
            this.Name = "MILALIAConnectionListView";
            this.m_cGroupBox.ResumeLayout(false);
            this.m_cTabControl.ResumeLayout(false);
            this.m_cTreeTabPage.ResumeLayout(false);
            this.m_cTableTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDataGridView)).EndInit();
            this.m_cPPSTableTabPage.ResumeLayout(false);
            this.m_cConnectionPPSGridViewSplitContainer.Panel1.ResumeLayout(false);
            this.m_cConnectionPPSGridViewSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionPPSGridViewSplitContainer)).EndInit();
            this.m_cConnectionPPSGridViewSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionPPSDataGridView)).EndInit();
            this.m_TreeContextMenuStrip.ResumeLayout(false);
            this.m_GridContextMenuStrip.ResumeLayout(false);
            this.m_PPSGridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_cGroupBox;
        private System.Windows.Forms.Button m_cAddConnectionButton;
        private System.Windows.Forms.Button m_cDeleteConnectionButton;
        private System.Windows.Forms.TabControl m_cTabControl;
        private System.Windows.Forms.TabPage m_cTreeTabPage;
        private System.Windows.Forms.TabPage m_cTableTabPage;
        private System.Windows.Forms.TreeView m_cConnectionTreeView;
        private System.Windows.Forms.ContextMenuStrip m_TreeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemN;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemD;
        private System.Windows.Forms.Timer m_cConnectionListDelayTimer;
        private MILALIAConnectionDataGridView m_cConnectionDataGridView;
        private System.Windows.Forms.ContextMenuStrip m_GridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_GridToolStripMenuItemC;
        private System.Windows.Forms.ToolStripMenuItem m_GridToolStripMenuItemA;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_GridToolStripMenuItemD;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemC;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemP;
        private System.Windows.Forms.TabPage m_cPPSTableTabPage;
        private System.Windows.Forms.SplitContainer m_cConnectionPPSGridViewSplitContainer;
        private MILALIAConnectionPPSDataGridView m_cConnectionPPSDataGridView;
        private System.Windows.Forms.RichTextBox m_cPPSDescriptionRichTextBox;
        private System.Windows.Forms.Label m_cPPSDescriptionLabel;
        private System.Windows.Forms.ContextMenuStrip m_PPSGridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_PPSGridToolStripMenuItemC;
        private System.Windows.Forms.ToolStripMenuItem m_PPSGridToolStripMenuItemA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_PPSGridToolStripMenuItemD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_PPSGridToolStripMenuItemT;
        private System.Windows.Forms.ToolStripMenuItem m_PPSGridToolStripMenuItemP;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemConfiguration;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemConfigurationImport;
        private System.Windows.Forms.ToolStripMenuItem m_TreeToolStripMenuItemConfigurationDelete;
        private System.Windows.Forms.ImageList m_TreeImageList;
    }
}
