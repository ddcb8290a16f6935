using System.Drawing;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal partial class MILALIABaseEdit
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MILALIABaseEdit));
            this.m_cOutputWindowSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_cUnitCatalogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_PanelList = new System.Windows.Forms.Panel();
            this.m_PanelStation = new System.Windows.Forms.Panel();
            this.m_PanelTop = new System.Windows.Forms.Panel();
            this.m_DetectDeviceButton = new System.Windows.Forms.Button();
            this.m_PanelLeft = new System.Windows.Forms.Panel();
            this.m_MoveDownButton = new System.Windows.Forms.Button();
            this.m_MoveUpButton = new System.Windows.Forms.Button();
            this.m_PanelFigure = new System.Windows.Forms.Panel();
            this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_ToolStripMenuItemI = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemK = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemO = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemT2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cDestructionExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cSaveExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemE = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemC = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemD = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemV = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemW = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemU = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemO1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemT = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cRegsterProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cDeleteProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cManagementProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemH = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemH1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cDestructionExitTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cSaveExitTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ContextStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextStripMenuItemVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextStripMenuItemBotttom = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextStripMenuItemCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextStripMenuItemSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextStripMenuItemSystemForm = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextStripMenuItemModule = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextStripMenuItemConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cStationDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_FigureContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_FigureConTextDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.FigureContextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_FigureConTextSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FigureConTextModule = new System.Windows.Forms.ToolStripMenuItem();
            this.FigureContextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_FigureConTextConnection = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_cOutputWindowSplitContainer)).BeginInit();
            this.m_cOutputWindowSplitContainer.Panel1.SuspendLayout();
            this.m_cOutputWindowSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitCatalogSplitContainer)).BeginInit();
            this.m_cUnitCatalogSplitContainer.Panel1.SuspendLayout();
            this.m_cUnitCatalogSplitContainer.SuspendLayout();
            this.m_PanelList.SuspendLayout();
            this.m_PanelTop.SuspendLayout();
            this.m_PanelStation.SuspendLayout();
            this.m_PanelLeft.SuspendLayout();
            this.m_MenuStrip.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cStationDataBindingSource)).BeginInit();
            this.m_FigureContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cOutputWindowSplitContainer
            // 
            resources.ApplyResources(this.m_cOutputWindowSplitContainer, "m_cOutputWindowSplitContainer");
            this.m_cOutputWindowSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cOutputWindowSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_cOutputWindowSplitContainer.Name = "m_cOutputWindowSplitContainer";
            // 
            // m_cOutputWindowSplitContainer.Panel1
            // 
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_cUnitCatalogSplitContainer);
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_MenuStrip);
            this.m_cOutputWindowSplitContainer.TabStop = false;
            // 
            // m_cUnitCatalogSplitContainer
            // 
            resources.ApplyResources(this.m_cUnitCatalogSplitContainer, "m_cUnitCatalogSplitContainer");
            this.m_cUnitCatalogSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cUnitCatalogSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_cUnitCatalogSplitContainer.Name = "m_cUnitCatalogSplitContainer";
            // 
            // m_cUnitCatalogSplitContainer.Panel1
            // 
            this.m_cUnitCatalogSplitContainer.Panel1.Controls.Add(this.m_PanelList);
            this.m_cUnitCatalogSplitContainer.Panel1.Controls.Add(this.m_PanelFigure);
            this.m_cUnitCatalogSplitContainer.TabStop = false;
            // 
            // m_PanelList
            // 
            this.m_PanelList.Controls.Add(this.m_PanelStation);
            this.m_PanelList.Controls.Add(this.m_PanelTop);
            resources.ApplyResources(this.m_PanelList, "m_PanelList");
            this.m_PanelList.Name = "m_PanelList";
            // 
            // m_PanelTop
            // 
            this.m_PanelTop.Controls.Add(this.m_DetectDeviceButton);
            resources.ApplyResources(this.m_PanelTop, "m_PanelTop");
            this.m_PanelTop.Name = "m_PanelTop";
            // 
            // m_DetectDeviceButton
            // 
            resources.ApplyResources(this.m_DetectDeviceButton, "m_DetectDeviceButton");
            this.m_DetectDeviceButton.Name = "m_DetectDeviceButton";
            this.m_DetectDeviceButton.UseVisualStyleBackColor = true;
            this.m_DetectDeviceButton.Click += new System.EventHandler(this.OnDetectDevice_Click);
            // 
            // m_PanelStation
            // 
            this.m_PanelStation.Controls.Add(this.m_PanelLeft);
            resources.ApplyResources(this.m_PanelStation, "m_PanelStation");
            this.m_PanelStation.Name = "m_PanelStation";
            // 
            // m_PanelLeft
            // 
            this.m_PanelLeft.Controls.Add(this.m_MoveDownButton);
            this.m_PanelLeft.Controls.Add(this.m_MoveUpButton);
            resources.ApplyResources(this.m_PanelLeft, "m_PanelLeft");
            this.m_PanelLeft.Name = "m_PanelLeft";
            // 
            // m_MoveDownButton
            // 
            resources.ApplyResources(this.m_MoveDownButton, "m_MoveDownButton");
            this.m_MoveDownButton.Name = "m_MoveDownButton";
            this.m_MoveDownButton.UseVisualStyleBackColor = true;
            this.m_MoveDownButton.Click += new System.EventHandler(this.OnContextMenuItemBottom_Click);
            // 
            // m_MoveUpButton
            // 
            resources.ApplyResources(this.m_MoveUpButton, "m_MoveUpButton");
            this.m_MoveUpButton.Name = "m_MoveUpButton";
            this.m_MoveUpButton.UseVisualStyleBackColor = true;
            this.m_MoveUpButton.Click += new System.EventHandler(this.OnContextMenuItemVertical_Click);
            // 
            // m_PanelFigure
            // 
            resources.ApplyResources(this.m_PanelFigure, "m_PanelFigure");
            this.m_PanelFigure.Name = "m_PanelFigure";
            // 
            // m_MenuStrip
            // 
            this.m_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemI,
            this.m_ToolStripMenuItemE,
            this.m_ToolStripMenuItemV,
            this.m_ToolStripMenuItemT,
            this.m_ToolStripMenuItemH,
            this.m_cDestructionExitTopMenuItem,
            this.m_cSaveExitTopMenuItem});
            resources.ApplyResources(this.m_MenuStrip, "m_MenuStrip");
            this.m_MenuStrip.Name = "m_MenuStrip";
            // 
            // m_ToolStripMenuItemI
            // 
            this.m_ToolStripMenuItemI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemP3,
            this.toolStripMenuItem6,
            this.m_ToolStripMenuItemK,
            this.toolStripMenuItem3,
            this.m_ToolStripMenuItemO,
            this.toolStripMenuItem7,
            this.m_cDestructionExitMenuItem,
            this.m_cSaveExitMenuItem});
            this.m_ToolStripMenuItemI.Name = "m_ToolStripMenuItemI";
            resources.ApplyResources(this.m_ToolStripMenuItemI, "m_ToolStripMenuItemI");
            this.m_ToolStripMenuItemI.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_DropDownOpening);
            // 
            // m_ToolStripMenuItemP3
            // 
            this.m_ToolStripMenuItemP3.Name = "m_ToolStripMenuItemP3";
            resources.ApplyResources(this.m_ToolStripMenuItemP3, "m_ToolStripMenuItemP3");
            this.m_ToolStripMenuItemP3.Click += new System.EventHandler(this.OnSortStationIPAddress_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // m_ToolStripMenuItemK
            // 
            this.m_ToolStripMenuItemK.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemS});
            this.m_ToolStripMenuItemK.Name = "m_ToolStripMenuItemK";
            resources.ApplyResources(this.m_ToolStripMenuItemK, "m_ToolStripMenuItemK");
            // 
            // m_ToolStripMenuItemS
            // 
            this.m_ToolStripMenuItemS.Name = "m_ToolStripMenuItemS";
            resources.ApplyResources(this.m_ToolStripMenuItemS, "m_ToolStripMenuItemS");
            this.m_ToolStripMenuItemS.Click += new System.EventHandler(this.OnSystemCheck_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // m_ToolStripMenuItemO
            // 
            this.m_ToolStripMenuItemO.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemT2});
            this.m_ToolStripMenuItemO.Name = "m_ToolStripMenuItemO";
            resources.ApplyResources(this.m_ToolStripMenuItemO, "m_ToolStripMenuItemO");
            // 
            // m_ToolStripMenuItemT2
            // 
            this.m_ToolStripMenuItemT2.Name = "m_ToolStripMenuItemT2";
            resources.ApplyResources(this.m_ToolStripMenuItemT2, "m_ToolStripMenuItemT2");
            this.m_ToolStripMenuItemT2.Click += new System.EventHandler(this.OnDetectDevice_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // m_cDestructionExitMenuItem
            // 
            this.m_cDestructionExitMenuItem.Name = "m_cDestructionExitMenuItem";
            resources.ApplyResources(this.m_cDestructionExitMenuItem, "m_cDestructionExitMenuItem");
            // 
            // m_cSaveExitMenuItem
            // 
            this.m_cSaveExitMenuItem.Name = "m_cSaveExitMenuItem";
            resources.ApplyResources(this.m_cSaveExitMenuItem, "m_cSaveExitMenuItem");
            // 
            // m_ToolStripMenuItemE
            // 
            this.m_ToolStripMenuItemE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemC,
            this.m_ToolStripMenuItemP,
            this.toolStripMenuItem4,
            this.m_ToolStripMenuItemA1,
            this.m_ToolStripMenuItemD});
            this.m_ToolStripMenuItemE.Name = "m_ToolStripMenuItemE";
            resources.ApplyResources(this.m_ToolStripMenuItemE, "m_ToolStripMenuItemE");
            this.m_ToolStripMenuItemE.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_DropDownOpening);
            // 
            // m_ToolStripMenuItemC
            // 
            this.m_ToolStripMenuItemC.Name = "m_ToolStripMenuItemC";
            resources.ApplyResources(this.m_ToolStripMenuItemC, "m_ToolStripMenuItemC");
            this.m_ToolStripMenuItemC.Click += new System.EventHandler(this.OnToolMenuItemC_Click);
            // 
            // m_ToolStripMenuItemP
            // 
            this.m_ToolStripMenuItemP.Name = "m_ToolStripMenuItemP";
            resources.ApplyResources(this.m_ToolStripMenuItemP, "m_ToolStripMenuItemP");
            this.m_ToolStripMenuItemP.Click += new System.EventHandler(this.OnToolMenuItemP_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // m_ToolStripMenuItemA1
            // 
            this.m_ToolStripMenuItemA1.Name = "m_ToolStripMenuItemA1";
            resources.ApplyResources(this.m_ToolStripMenuItemA1, "m_ToolStripMenuItemA1");
            this.m_ToolStripMenuItemA1.Click += new System.EventHandler(this.OnToolMenuItemAll_Click);
            // 
            // m_ToolStripMenuItemD
            // 
            this.m_ToolStripMenuItemD.Name = "m_ToolStripMenuItemD";
            resources.ApplyResources(this.m_ToolStripMenuItemD, "m_ToolStripMenuItemD");
            this.m_ToolStripMenuItemD.Click += new System.EventHandler(this.OnToolMenuItemDel_Click);
            // 
            // m_ToolStripMenuItemV
            // 
            this.m_ToolStripMenuItemV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemW});
            this.m_ToolStripMenuItemV.Name = "m_ToolStripMenuItemV";
            resources.ApplyResources(this.m_ToolStripMenuItemV, "m_ToolStripMenuItemV");
            this.m_ToolStripMenuItemV.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_DropDownOpening);
            // 
            // m_ToolStripMenuItemW
            // 
            this.m_ToolStripMenuItemW.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemU,
            this.m_ToolStripMenuItemO1});
            this.m_ToolStripMenuItemW.Name = "m_ToolStripMenuItemW";
            resources.ApplyResources(this.m_ToolStripMenuItemW, "m_ToolStripMenuItemW");
            // 
            // m_ToolStripMenuItemU
            // 
            this.m_ToolStripMenuItemU.Checked = true;
            this.m_ToolStripMenuItemU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemU.Name = "m_ToolStripMenuItemU";
            resources.ApplyResources(this.m_ToolStripMenuItemU, "m_ToolStripMenuItemU");
            this.m_ToolStripMenuItemU.Click += new System.EventHandler(this.OnToolMenuItemU_Click);
            // 
            // m_ToolStripMenuItemO1
            // 
            this.m_ToolStripMenuItemO1.Checked = true;
            this.m_ToolStripMenuItemO1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemO1.Name = "m_ToolStripMenuItemO1";
            resources.ApplyResources(this.m_ToolStripMenuItemO1, "m_ToolStripMenuItemO1");
            this.m_ToolStripMenuItemO1.Click += new System.EventHandler(this.OnToolMenuItemO1_Click);
            // 
            // m_ToolStripMenuItemT
            // 
            this.m_ToolStripMenuItemT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemP1});
            this.m_ToolStripMenuItemT.Name = "m_ToolStripMenuItemT";
            resources.ApplyResources(this.m_ToolStripMenuItemT, "m_ToolStripMenuItemT");
            this.m_ToolStripMenuItemT.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_DropDownOpening);
            // 
            // m_ToolStripMenuItemP1
            // 
            this.m_ToolStripMenuItemP1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cRegsterProfileMenuItem,
            this.m_cDeleteProfileMenuItem,
            this.m_cManagementProfileMenuItem});
            this.m_ToolStripMenuItemP1.Name = "m_ToolStripMenuItemP1";
            resources.ApplyResources(this.m_ToolStripMenuItemP1, "m_ToolStripMenuItemP1");
            // 
            // m_cRegsterProfileMenuItem
            // 
            this.m_cRegsterProfileMenuItem.Name = "m_cRegsterProfileMenuItem";
            resources.ApplyResources(this.m_cRegsterProfileMenuItem, "m_cRegsterProfileMenuItem");
            this.m_cRegsterProfileMenuItem.Click += new System.EventHandler(this.OnRegisterProfileMenuItemClick);
            // 
            // m_cDeleteProfileMenuItem
            // 
            this.m_cDeleteProfileMenuItem.Name = "m_cDeleteProfileMenuItem";
            resources.ApplyResources(this.m_cDeleteProfileMenuItem, "m_cDeleteProfileMenuItem");
            this.m_cDeleteProfileMenuItem.Click += new System.EventHandler(this.OnDeleteProfileMenuItemClick);
            // 
            // m_cManagementProfileMenuItem
            // 
            this.m_cManagementProfileMenuItem.Name = "m_cManagementProfileMenuItem";
            resources.ApplyResources(this.m_cManagementProfileMenuItem, "m_cManagementProfileMenuItem");
            this.m_cManagementProfileMenuItem.Click += new System.EventHandler(this.OnManagementProfileMenuItemClick);
            // 
            // m_ToolStripMenuItemH
            // 
            this.m_ToolStripMenuItemH.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemH1,
            this.m_ToolStripMenuItemA2});
            this.m_ToolStripMenuItemH.Name = "m_ToolStripMenuItemH";
            resources.ApplyResources(this.m_ToolStripMenuItemH, "m_ToolStripMenuItemH");
            // 
            // m_ToolStripMenuItemH1
            // 
            this.m_ToolStripMenuItemH1.Name = "m_ToolStripMenuItemH1";
            resources.ApplyResources(this.m_ToolStripMenuItemH1, "m_ToolStripMenuItemH1");
            this.m_ToolStripMenuItemH1.Click += new System.EventHandler(this.OnHelpMenuItemClick);
            // 
            // m_ToolStripMenuItemA2
            // 
            this.m_ToolStripMenuItemA2.Name = "m_ToolStripMenuItemA2";
            resources.ApplyResources(this.m_ToolStripMenuItemA2, "m_ToolStripMenuItemA2");
            this.m_ToolStripMenuItemA2.Click += new System.EventHandler(this.OnShowVersionDig);
            // 
            // m_cDestructionExitTopMenuItem
            // 
            this.m_cDestructionExitTopMenuItem.Name = "m_cDestructionExitTopMenuItem";
            resources.ApplyResources(this.m_cDestructionExitTopMenuItem, "m_cDestructionExitTopMenuItem");
            // 
            // m_cSaveExitTopMenuItem
            // 
            this.m_cSaveExitTopMenuItem.Name = "m_cSaveExitTopMenuItem";
            resources.ApplyResources(this.m_cSaveExitTopMenuItem, "m_cSaveExitTopMenuItem");
            // 
            // m_ToolTip
            // 
            this.m_ToolTip.AutoPopDelay = 5000;
            this.m_ToolTip.InitialDelay = 1000;
            this.m_ToolTip.ReshowDelay = 100;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ContextStripMenuItemCopy,
            this.m_ContextStripMenuItemPaste,
            this.ContextSeparator1,
            this.m_ContextStripMenuItemAll,
            this.m_ContextStripMenuItemDelete,
            this.ContextSeparator2,
            this.m_ContextStripMenuItemVertical,
            this.m_ContextStripMenuItemBotttom,
            this.ContextSeparator3,
            this.m_ContextStripMenuItemCheck,
            this.ContextSeparator5,
            this.m_ContextStripMenuItemSystemForm,
            this.ContextSeparator6,
            this.m_ContextStripMenuItemConnection});
            this.m_ContextMenuStrip.Name = "m_contextMenuStrip";
            resources.ApplyResources(this.m_ContextMenuStrip, "m_ContextMenuStrip");
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ToolStripMenuItem_DropDownOpening);
            // 
            // m_ContextStripMenuItemCopy
            // 
            this.m_ContextStripMenuItemCopy.Name = "m_ContextStripMenuItemCopy";
            resources.ApplyResources(this.m_ContextStripMenuItemCopy, "m_ContextStripMenuItemCopy");
            this.m_ContextStripMenuItemCopy.Click += new System.EventHandler(this.OnContextMenuItemCopy_Click);
            // 
            // m_ContextStripMenuItemPaste
            // 
            this.m_ContextStripMenuItemPaste.Name = "m_ContextStripMenuItemPaste";
            resources.ApplyResources(this.m_ContextStripMenuItemPaste, "m_ContextStripMenuItemPaste");
            this.m_ContextStripMenuItemPaste.Click += new System.EventHandler(this.OnContextMenuItemPaste_Click);
            // 
            // ContextSeparator1
            // 
            this.ContextSeparator1.Name = "ContextSeparator1";
            resources.ApplyResources(this.ContextSeparator1, "ContextSeparator1");
            // 
            // m_ContextStripMenuItemAll
            // 
            this.m_ContextStripMenuItemAll.Name = "m_ContextStripMenuItemAll";
            resources.ApplyResources(this.m_ContextStripMenuItemAll, "m_ContextStripMenuItemAll");
            this.m_ContextStripMenuItemAll.Click += new System.EventHandler(this.OnContextMenuItemAll_Click);
            // 
            // m_ContextStripMenuItemDelete
            // 
            this.m_ContextStripMenuItemDelete.Name = "m_ContextStripMenuItemDelete";
            resources.ApplyResources(this.m_ContextStripMenuItemDelete, "m_ContextStripMenuItemDelete");
            this.m_ContextStripMenuItemDelete.Click += new System.EventHandler(this.OnContextMenuItemDelete_Click);
            // 
            // ContextSeparator2
            // 
            this.ContextSeparator2.Name = "ContextSeparator2";
            resources.ApplyResources(this.ContextSeparator2, "ContextSeparator2");
            // 
            // m_ContextStripMenuItemVertical
            // 
            this.m_ContextStripMenuItemVertical.Name = "m_ContextStripMenuItemVertical";
            resources.ApplyResources(this.m_ContextStripMenuItemVertical, "m_ContextStripMenuItemVertical");
            this.m_ContextStripMenuItemVertical.Click += new System.EventHandler(this.OnContextMenuItemVertical_Click);
            // 
            // m_ContextStripMenuItemBotttom
            // 
            this.m_ContextStripMenuItemBotttom.Name = "m_ContextStripMenuItemBotttom";
            resources.ApplyResources(this.m_ContextStripMenuItemBotttom, "m_ContextStripMenuItemBotttom");
            this.m_ContextStripMenuItemBotttom.Click += new System.EventHandler(this.OnContextMenuItemBottom_Click);
            // 
            // ContextSeparator3
            // 
            this.ContextSeparator3.Name = "ContextSeparator3";
            resources.ApplyResources(this.ContextSeparator3, "ContextSeparator3");
            // 
            // m_ContextStripMenuItemCheck
            // 
            this.m_ContextStripMenuItemCheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ContextStripMenuItemSystem});
            this.m_ContextStripMenuItemCheck.Name = "m_ContextStripMenuItemCheck";
            resources.ApplyResources(this.m_ContextStripMenuItemCheck, "m_ContextStripMenuItemCheck");
            // 
            // m_ContextStripMenuItemSystem
            // 
            this.m_ContextStripMenuItemSystem.Name = "m_ContextStripMenuItemSystem";
            resources.ApplyResources(this.m_ContextStripMenuItemSystem, "m_ContextStripMenuItemSystem");
            this.m_ContextStripMenuItemSystem.Click += new System.EventHandler(this.OnSystemCheck_Click);
            // 
            // ContextSeparator5
            // 
            this.ContextSeparator5.Name = "ContextSeparator5";
            resources.ApplyResources(this.ContextSeparator5, "ContextSeparator5");
            // 
            // m_ContextStripMenuItemSystemForm
            // 
            this.m_ContextStripMenuItemSystemForm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ContextStripMenuItemModule});
            this.m_ContextStripMenuItemSystemForm.Name = "m_ContextStripMenuItemSystemForm";
            resources.ApplyResources(this.m_ContextStripMenuItemSystemForm, "m_ContextStripMenuItemSystemForm");
            // 
            // m_ContextStripMenuItemModule
            // 
            this.m_ContextStripMenuItemModule.Name = "m_ContextStripMenuItemModule";
            resources.ApplyResources(this.m_ContextStripMenuItemModule, "m_ContextStripMenuItemModule");
            this.m_ContextStripMenuItemModule.Click += new System.EventHandler(this.OnContextMenuItemModule_Click);
            // 
            // ContextSeparator6
            // 
            this.ContextSeparator6.Name = "ContextSeparator6";
            resources.ApplyResources(this.ContextSeparator6, "ContextSeparator6");
            // 
            // m_ContextStripMenuItemConnection
            // 
            this.m_ContextStripMenuItemConnection.Name = "m_ContextStripMenuItemConnection";
            resources.ApplyResources(this.m_ContextStripMenuItemConnection, "m_ContextStripMenuItemConnection");
            this.m_ContextStripMenuItemConnection.Click += new System.EventHandler(this.OnContextMenuItemConnect_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // m_cStationDataBindingSource
            // 
            this.m_cStationDataBindingSource.DataSource = typeof(Mileria.SOLNORIA.Protocol.EIP.IMNCEIPStationBindingAdapter);
            // 
            // m_FigureContextMenuStrip
            // 
            this.m_FigureContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FigureConTextDelete,
            this.FigureContextSeparator1,
            this.m_FigureConTextSystem,
            this.FigureContextSeparator2,
            this.m_FigureConTextConnection});
            this.m_FigureContextMenuStrip.Name = "m_FigureContextMenuStrip";
            resources.ApplyResources(this.m_FigureContextMenuStrip, "m_FigureContextMenuStrip");
            this.m_FigureContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.FigureContextMenuStrip_Opening);
            // 
            // m_FigureConTextDelete
            // 
            this.m_FigureConTextDelete.Name = "m_FigureConTextDelete";
            resources.ApplyResources(this.m_FigureConTextDelete, "m_FigureConTextDelete");
            this.m_FigureConTextDelete.Click += new System.EventHandler(this.OnContextMenuItemDelete_Click);
            // 
            // m_FigureConTextSystem
            // 
            this.m_FigureConTextSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FigureConTextModule});
            this.m_FigureConTextSystem.Name = "m_FigureConTextSystem";
            resources.ApplyResources(this.m_FigureConTextSystem, "m_FigureConTextSystem");
            // 
            // m_FigureConTextModule
            // 
            this.m_FigureConTextModule.Name = "m_FigureConTextModule";
            resources.ApplyResources(this.m_FigureConTextModule, "m_FigureConTextModule");
            this.m_FigureConTextModule.Click += new System.EventHandler(this.OnContextMenuItemModule_Click);
            // 
            // m_FigureConTextConnection
            // 
            this.m_FigureConTextConnection.Name = "m_FigureConTextConnection";
            resources.ApplyResources(this.m_FigureConTextConnection, "m_FigureConTextConnection");
            this.m_FigureConTextConnection.Click += new System.EventHandler(this.OnContextMenuItemConnect_Click);
            // 
            // FigureContextSeparator1
            // 
            this.FigureContextSeparator1.Name = "FigureContextSeparator1";
            resources.ApplyResources(this.FigureContextSeparator1, "FigureContextSeparator1");
            // 
            // FigureContextSeparator2
            // 
            this.FigureContextSeparator2.Name = "FigureContextSeparator2";
            resources.ApplyResources(this.FigureContextSeparator2, "FigureContextSeparator2");
            // 
            // MILALIABaseEdit
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_cOutputWindowSplitContainer);
            this.MinimizeBox = false;
            this.Name = "MILALIABaseEdit";
            this.Load += new System.EventHandler(this.MILALIABaseEdit_Load);
            this.m_cOutputWindowSplitContainer.Panel1.ResumeLayout(false);
            this.m_cOutputWindowSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cOutputWindowSplitContainer)).EndInit();
            this.m_cOutputWindowSplitContainer.ResumeLayout(false);
            this.m_cUnitCatalogSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitCatalogSplitContainer)).EndInit();
            this.m_cUnitCatalogSplitContainer.ResumeLayout(false);
            this.m_PanelList.ResumeLayout(false);
            this.m_PanelTop.ResumeLayout(false);
            this.m_PanelStation.ResumeLayout(false);
            this.m_PanelLeft.ResumeLayout(false);
            this.m_MenuStrip.ResumeLayout(false);
            this.m_MenuStrip.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cStationDataBindingSource)).EndInit();
            this.m_FigureContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>入力ファイルフィルタ</summary>
        private static readonly string FILEFILTER_EDS = "EtherNet/IP(*.eds)|*.eds";
        /// <summary>CLIPBOARDにセットするStationListのFormat文字列</summary>
        private static readonly string CLIPBOARD_FORMAT_STATION_LIST = "MILALIA_StationList";
        /// <summary>CLIPBOARDにセットするConnectionListのFormat文字列</summary>
        private static readonly string CLIPBOARD_FORMAT_CONNECTION_LIST = "MILALIA_ConnectionList";
        /// <summary>IPボタンに表示する文字列のうち 有効範囲外であることを示す値</summary>
        private static readonly int ROW_OUT_RANGE = -1;
        /// <summary>IPボタンから見て相手が離れていることを示す値</summary>
        private static readonly int ROW_POSITION_AWAY = -2;

        /// <summary>文字列表示位置の余白</summary>
        private static readonly int HEADER_MARGIN = 2;
        /// <summary>ハイライト時にPaintする線幅</summary>
        private static readonly int PEN_THICK = 4;

        /// <summary>下線の色</summary>
        private static readonly Color UNDERLINE_COLOR = Color.Blue;
        /// <summary>背景色と指定した色を透明色にして表示</summary>
        public static readonly Color MAKE_TRANSPARENT_COLOR = Color.FromArgb(255, 0, 255);

        /// <summary>横線の基礎座標（中央線）</summary>
        private static readonly int MAIN_LINE = 35;
        /// <summary>縦線（マスターマークからスタート）</summary>
        private static readonly int MASTER_ICON_LINE = 30;
        /// <summary>縦線（モジュールの終端）</summary>
        private static readonly int MODULE_LINE = 105;
        /// <summary>縦線（IPアドレス）</summary>
        private static readonly int IPADDRESS_LINE = 10;
        /// <summary>「ユニット」の文字列表示の広さ（UNDERLINE_COLORで引かれる線）</summary>
        private static readonly int LOCAL_UNIT_LINE = 150;
        /// <summary>「ユニットを含む装置」の文字列表示の広さ（横方向UNDERLINE_COLORで引かれる線）</summary>
        private static readonly int LOCAL_MACHINE_LINE = 162;
        /// <summary>「マスター」の文字列表示の広さ（横方向UNDERLINE_COLORで引かれる線）</summary>
        private static readonly int MASTER_UNIT_LINE = 105;
        /// <summary>「M1」から「Mnnn」の文字列表示の広さ（横方向UNDERLINE_COLORで引かれる線）</summary>
        private static readonly int STATION_NUMBER_LINE = 117;

        /// <summary>マスター対スタフ゛の線の太さ</summary>
        private static readonly int CONNECTLINE_THICK = 4;
        /// <summary>[SELECT][DROP]矩形の厚み（SELECT:矩形の外側に出る / DROP:矩形の内部に入る）</summary>
        private static readonly int SELECT_FRAME_THICK = PEN_THICK + 1;
    }
}
