using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	partial class HighSpeedIODialogEditor_DialogEditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl TabControl_List;
		private System.Windows.Forms.TabPage TabPage_Patameter;
		private System.Windows.Forms.TabPage TabPage_Search;
		protected System.Windows.Forms.ListBox ListBox_Search;

		protected Dictionary<int, Object> m_SearchInfo = new Dictionary<int, Object>();

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighSpeedIODialogEditor_DialogEditControl));
			this.Title_ParameterTree = new System.Windows.Forms.Label();
			this.Title_SettingItem = new System.Windows.Forms.Label();
			this.Title_Guidance = new System.Windows.Forms.Label();
			this.DefaultButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.button_SearchStart = new System.Windows.Forms.Button();
			this.Edit_SearchSetting = new System.Windows.Forms.TextBox();
			this.TreeView_Parameter = new System.Windows.Forms.TreeView();
			this.ParameterTree_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.TabControl_List = new System.Windows.Forms.TabControl();
			this.TabPage_Patameter = new System.Windows.Forms.TabPage();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripExpand = new System.Windows.Forms.ToolStripButton();
			this.toolStripCollapse = new System.Windows.Forms.ToolStripButton();
			this.TabPage_Search = new System.Windows.Forms.TabPage();
			this.ListBox_Search = new System.Windows.Forms.ListBox();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
			this.GuidanceView = new System.Windows.Forms.TextBox();
			this.CheckButton = new System.Windows.Forms.Button();
			this.SubDialogButton1 = new System.Windows.Forms.Button();
			this.SubDialogButton2 = new System.Windows.Forms.Button();
			this.Separator1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.TabControl_List.SuspendLayout();
			this.TabPage_Patameter.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.TabPage_Search.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title_ParameterTree
			// 
			this.Title_ParameterTree.AutoEllipsis = true;
			this.Title_ParameterTree.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_ParameterTree.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_ParameterTree.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_ParameterTree.Location = new System.Drawing.Point(0, 0);
			this.Title_ParameterTree.Name = "Title_ParameterTree";
			this.Title_ParameterTree.Size = new System.Drawing.Size(230, 19);
			this.Title_ParameterTree.TabIndex = 8;
			this.Title_ParameterTree.Text = "";
			this.Title_ParameterTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Title_SettingItem
			// 
			this.Title_SettingItem.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_SettingItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_SettingItem.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_SettingItem.Location = new System.Drawing.Point(0, 0);
			this.Title_SettingItem.Name = "Title_SettingItem";
			this.Title_SettingItem.Size = new System.Drawing.Size(559, 19);
			this.Title_SettingItem.TabIndex = 12;
			this.Title_SettingItem.Text = "";
			this.Title_SettingItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Title_Guidance
			// 
			this.Title_Guidance.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_Guidance.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_Guidance.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_Guidance.Location = new System.Drawing.Point(0, 0);
			this.Title_Guidance.Name = "Title_Guidance";
			this.Title_Guidance.Size = new System.Drawing.Size(559, 20);
			this.Title_Guidance.TabIndex = 13;
			this.Title_Guidance.Text = "";
			this.Title_Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DefaultButton
			// 
			this.DefaultButton.Location = new System.Drawing.Point(150, 3);
			this.DefaultButton.Name = "DefaultButton";
			this.DefaultButton.Size = new System.Drawing.Size(197, 32);
			this.DefaultButton.TabIndex = 5;
			this.DefaultButton.Text = "";
			this.DefaultButton.UseVisualStyleBackColor = true;
			this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom| System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(744, 17);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(112, 25);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom| System.Windows.Forms.AnchorStyles.Right)));
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(868, 17);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(112, 25);
			this.CancelButton.TabIndex = 6;
			this.CancelButton.Text = "";
			this.CancelButton.UseVisualStyleBackColor = true;
			// 
			// button_SearchStart
			// 
			this.button_SearchStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_SearchStart.Image = ((System.Drawing.Image)(resources.GetObject("button_SearchStart.Image")));
			this.button_SearchStart.Location = new System.Drawing.Point(199, 30);
			this.button_SearchStart.Name = "button_SearchStart";
			this.button_SearchStart.Size = new System.Drawing.Size(27, 23);
			this.button_SearchStart.TabIndex = 11;
			this.button_SearchStart.UseVisualStyleBackColor = true;
			this.button_SearchStart.Click += new System.EventHandler(this.button_SearchStart_Click);
			// 
			// Edit_SearchSetting
			// 
			this.Edit_SearchSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.Edit_SearchSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Edit_SearchSetting.ForeColor = System.Drawing.SystemColors.GrayText;
			this.Edit_SearchSetting.Location = new System.Drawing.Point(5, 33);
			this.Edit_SearchSetting.Name = "Edit_SearchSetting";
			this.Edit_SearchSetting.Size = new System.Drawing.Size(188, 19);
			this.Edit_SearchSetting.TabIndex = 10;
			this.Edit_SearchSetting.Text = "";
			this.Edit_SearchSetting.Enter += new System.EventHandler(this.Edit_SearchSetting_GotFocus);
			this.Edit_SearchSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Edit_SearchSetting_KeyDown);
			// 
			// TreeView_Parameter
			// 
			this.TreeView_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeView_Parameter.ImageIndex = 0;
			this.TreeView_Parameter.ImageList = this.ParameterTree_ImageList;
			this.TreeView_Parameter.Location = new System.Drawing.Point(3, 28);
			this.TreeView_Parameter.Name = "TreeView_Parameter";
			this.TreeView_Parameter.SelectedImageIndex = 0;
			this.TreeView_Parameter.Size = new System.Drawing.Size(216, 377);
			this.TreeView_Parameter.TabIndex = 1;
			this.TreeView_Parameter.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ParameterTreeView_BeforeSelect);
			this.TreeView_Parameter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ParameterTreeView_AfterSelect);
			// 
			// ParameterTree_ImageList
			// 
			this.ParameterTree_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ParameterTree_ImageList.ImageStream")));
			this.ParameterTree_ImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.ParameterTree_ImageList.Images.SetKeyName(0, "Status_Default.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(1, "Status_Changed.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(2, "Status_Error.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(3, "CPU_Name.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(4, "CPU_Behavior.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(5, "CPU_Interrupt.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(6, "CPU_ScanTime.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(7, "CPU_File.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(8, "CPU_DeviceLabel.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(9, "CPU_Ras.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(10, "CPU_Program.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(11, "Network_Essential.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(12, "Network_Base.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(13, "Network_Apply.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(14, "IntelliParameter.ico");
			this.ParameterTree_ImageList.Images.SetKeyName(15, "RoutingParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(16, "IOParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(17, "MultiCpuParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(18, "SystemParameter_Base.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(19, "SystemParameter_IO.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(20, "SystemParameter_EmptySlotNum.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(21, "SystemParameter_MultiCPU.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(22, "SystemParameter_Synchro.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(23, "boot.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(24, "file_data.bmp");
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.Separator1);
			this.splitContainer1.Panel2.Controls.Add(this.OKButton);
			this.splitContainer1.Panel2.Controls.Add(this.CancelButton);
			this.splitContainer1.Panel2MinSize = 50;
			this.splitContainer1.Size = new System.Drawing.Size(993, 553);
			this.splitContainer1.SplitterDistance = 502;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
			this.splitContainer2.Size = new System.Drawing.Size(993, 502);
			this.splitContainer2.SplitterDistance = 230;
			this.splitContainer2.TabIndex = 0;
			this.splitContainer2.TabStop = false;
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.Title_ParameterTree);
			this.splitContainer3.Panel1.Controls.Add(this.Edit_SearchSetting);
			this.splitContainer3.Panel1.Controls.Add(this.button_SearchStart);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.TabControl_List);
			this.splitContainer3.Size = new System.Drawing.Size(230, 502);
			this.splitContainer3.SplitterDistance = 65;
			this.splitContainer3.TabIndex = 0;
			this.splitContainer3.TabStop = false;
			// 
			// TabControl_List
			// 
			this.TabControl_List.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.TabControl_List.Controls.Add(this.TabPage_Patameter);
			this.TabControl_List.Controls.Add(this.TabPage_Search);
			this.TabControl_List.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl_List.Location = new System.Drawing.Point(0, 0);
			this.TabControl_List.Name = "TabControl_List";
			this.TabControl_List.SelectedIndex = 0;
			this.TabControl_List.Size = new System.Drawing.Size(230, 433);
			this.TabControl_List.TabIndex = 18;
			// 
			// TabPage_Patameter
			// 
			this.TabPage_Patameter.Controls.Add(this.TreeView_Parameter);
			this.TabPage_Patameter.Controls.Add(this.toolStrip);
			this.TabPage_Patameter.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Patameter.Name = "TabPage_Patameter";
			this.TabPage_Patameter.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Patameter.Size = new System.Drawing.Size(222, 408);
			this.TabPage_Patameter.TabIndex = 0;
			this.TabPage_Patameter.Text = "";
			this.TabPage_Patameter.UseVisualStyleBackColor = true;
			// 
			// toolStrip
			// 
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.toolStripExpand,
					this.toolStripCollapse});
			this.toolStrip.Location = new System.Drawing.Point(3, 3);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(216, 25);
			this.toolStrip.TabIndex = 12;
			// 
			// toolStripExpand
			// 
			this.toolStripExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripExpand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExpand.Image")));
			this.toolStripExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripExpand.Name = "toolStripExpand";
			this.toolStripExpand.Size = new System.Drawing.Size(23, 22);
			this.toolStripExpand.Text = "";
			this.toolStripExpand.Click += new System.EventHandler(this.toolStripExpand_Click);
			// 
			// toolStripCollapse
			// 
			this.toolStripCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripCollapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCollapse.Image")));
			this.toolStripCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripCollapse.Name = "toolStripCollapse";
			this.toolStripCollapse.Size = new System.Drawing.Size(23, 22);
			this.toolStripCollapse.Text = "";
			this.toolStripCollapse.Click += new System.EventHandler(this.toolStripCollapse_Click);
			// 
			// TabPage_Search
			// 
			this.TabPage_Search.Controls.Add(this.ListBox_Search);
			this.TabPage_Search.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Search.Name = "TabPage_Search";
			this.TabPage_Search.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Search.Size = new System.Drawing.Size(222, 408);
			this.TabPage_Search.TabIndex = 1;
			this.TabPage_Search.Text = "";
			this.TabPage_Search.UseVisualStyleBackColor = true;
			// 
			// ListBox_Search
			// 
			this.ListBox_Search.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListBox_Search.FormattingEnabled = true;
			this.ListBox_Search.HorizontalScrollbar = true;
			this.ListBox_Search.ItemHeight = 12;
			this.ListBox_Search.Location = new System.Drawing.Point(3, 3);
			this.ListBox_Search.Name = "ListBox_Search";
			this.ListBox_Search.Size = new System.Drawing.Size(216, 402);
			this.ListBox_Search.TabIndex = 0;
			this.ListBox_Search.DoubleClick += new System.EventHandler(this.ListBox_Search_DoubleClick);
			this.ListBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBox_Search_KeyDown);
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.CheckButton);
			this.splitContainer4.Panel2.Controls.Add(this.DefaultButton);
			this.splitContainer4.Panel2.Controls.Add(this.SubDialogButton1);
			this.splitContainer4.Panel2.Controls.Add(this.SubDialogButton2);
			this.splitContainer4.Panel2MinSize = 36;
			this.splitContainer4.Size = new System.Drawing.Size(559, 502);
			this.splitContainer4.SplitterDistance = 462;
			this.splitContainer4.TabIndex = 0;
			this.splitContainer4.TabStop = false;
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.FlexGrid_PosCtrl);
			this.splitContainer5.Panel1.Controls.Add(this.Title_SettingItem);
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add(this.GuidanceView);
			this.splitContainer5.Panel2.Controls.Add(this.Title_Guidance);
			this.splitContainer5.Size = new System.Drawing.Size(559, 462);
			this.splitContainer5.SplitterDistance = 309;
			this.splitContainer5.TabIndex = 0;
			this.splitContainer5.TabStop = false;
			// 
			// FlexGrid_PosCtrl
			// 
			this.FlexGrid_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
			this.FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlexGrid_PosCtrl.Location = new System.Drawing.Point(0, 19);
			this.FlexGrid_PosCtrl.Multiline = true;
			this.FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
			this.FlexGrid_PosCtrl.ReadOnly = true;
			this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(559, 290);
			this.FlexGrid_PosCtrl.TabIndex = 2;
			this.FlexGrid_PosCtrl.TabStop = false;
			// 
			// GuidanceView
			// 
			this.GuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
			this.GuidanceView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GuidanceView.Location = new System.Drawing.Point(0, 20);
			this.GuidanceView.Multiline = true;
			this.GuidanceView.Name = "GuidanceView";
			this.GuidanceView.ReadOnly = true;
			this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.GuidanceView.Size = new System.Drawing.Size(559, 129);
			this.GuidanceView.TabIndex = 3;
			// 
			// CheckButton
			// 
			this.CheckButton.Location = new System.Drawing.Point(3, 3);
			this.CheckButton.Name = "CheckButton";
			this.CheckButton.Size = new System.Drawing.Size(130, 32);
			this.CheckButton.TabIndex = 4;
			this.CheckButton.Text = "";
			this.CheckButton.UseVisualStyleBackColor = true;
			this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
			// 
			// Separator1
			// 
			this.Separator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.Separator1.Location = new System.Drawing.Point(2, 8);
			this.Separator1.Name = "Separator1";
			this.Separator1.Size = new System.Drawing.Size(990, 2);
			this.Separator1.TabIndex = 14;
			this.Separator1.TabStop = false;
			this.Separator1.Text = "groupBox1";
			// 
			// SubDialogButton1
			// 
			this.SubDialogButton1.Location = new System.Drawing.Point(364, 3);
			this.SubDialogButton1.Name = "SubDialogButton1";
			this.SubDialogButton1.Size = new System.Drawing.Size(130, 32);
			this.SubDialogButton1.TabIndex = 6;
			this.SubDialogButton1.Text = "";
			this.SubDialogButton1.UseVisualStyleBackColor = true;
			this.SubDialogButton1.Click += new System.EventHandler(this.SubDialogButton_Click);
			// 
			// SubDialogButton2
			// 
			this.SubDialogButton2.Location = new System.Drawing.Point(511, 3);
			this.SubDialogButton2.Name = "SubDialogButton2";
			this.SubDialogButton2.Size = new System.Drawing.Size(200, 32);
			this.SubDialogButton2.TabIndex = 6;
			this.SubDialogButton2.Text = "";
			this.SubDialogButton2.UseVisualStyleBackColor = true;
			this.SubDialogButton2.Click += new System.EventHandler(this.SubDialogButton_Click);
			// 
			// HighSpeedIODialogEditor_DialogEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.splitContainer1);
			this.Name = "HighSpeedIODialogEditor_DialogEditControl";
			this.Size = new System.Drawing.Size(993, 553);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.TabControl_List.ResumeLayout(false);
			this.TabPage_Patameter.ResumeLayout(false);
			this.TabPage_Patameter.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.TabPage_Search.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
			this.splitContainer5.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
