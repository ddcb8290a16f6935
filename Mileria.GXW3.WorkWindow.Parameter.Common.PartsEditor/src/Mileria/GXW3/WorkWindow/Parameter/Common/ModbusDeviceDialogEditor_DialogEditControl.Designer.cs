namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class ModbusDeviceDialogEditor_DialogEditControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false 。</param>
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
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mileria.GXW3.WorkWindow.Parameter.Common.ModbusDeviceDialogEditor_DialogEditControl));
            this.Title_ParameterTree = new System.Windows.Forms.Label();
            this.Title_SettingItem = new System.Windows.Forms.Label();
            this.Title_Guidance = new System.Windows.Forms.Label();
            this.DefaultButton = new System.Windows.Forms.Button();
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider = null;
			new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out provider);
			int iSupportInfo = provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_MODULE.FX3U, (ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_ITEM.COMMON_INTEGRITYOPTSET);
			this.m_iPattern = iSupportInfo;
			if ( iSupportInfo == (int)(Mileria.GXW3.HardwareInfo.Managed.HWINFO_RETURN.HW_RET_TRUE))
			{
				this.FX3USetButton = new System.Windows.Forms.Button();
			}
			else
			{
				this.ClearButton = new System.Windows.Forms.Button();
			}
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.button_SearchStart = new System.Windows.Forms.Button();
            this.Edit_SearchSetting = new System.Windows.Forms.TextBox();
            this.TreeView_Parameter = new System.Windows.Forms.TreeView();
            this.ParameterTree_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
            this.GuidanceView = new System.Windows.Forms.TextBox();
            this.CheckButton = new System.Windows.Forms.Button();
            this.TabControl_List = new System.Windows.Forms.TabControl();
            this.TabPage_Patameter = new System.Windows.Forms.TabPage();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripExpand = new System.Windows.Forms.ToolStripButton();
            this.toolStripCollapse = new System.Windows.Forms.ToolStripButton();
            this.TabPage_Search = new System.Windows.Forms.TabPage();
            this.ListBox_Search = new System.Windows.Forms.ListBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.Separator1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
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
            this.Title_ParameterTree.Text = "これ";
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
            this.Title_SettingItem.Text = "です";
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
            this.Title_Guidance.Text = "ガイダンス";
            this.Title_Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_SearchStart
            // 
            this.button_SearchStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SearchStart.Image = ((System.Drawing.Image)(resources.GetObject("button_SearchStart.Image")));
            this.button_SearchStart.Location = new System.Drawing.Point(199, 30);
            this.button_SearchStart.Name = "button_SearchStart";
            this.button_SearchStart.Size = new System.Drawing.Size(27, 23);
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
            this.Edit_SearchSetting.Text = "入出力オプション型名を検索";
            this.Edit_SearchSetting.Enter += new System.EventHandler(this.Edit_SearchSetting_GotFocus);
            this.Edit_SearchSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Edit_SearchSetting_KeyDown);
            // 
            // TreeView_Parameter
            // 
            this.TreeView_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView_Parameter.ImageIndex = 0;
            this.TreeView_Parameter.ImageList = this.ParameterTree_ImageList;
            this.TreeView_Parameter.LineColor = System.Drawing.Color.Empty;
            this.TreeView_Parameter.Location = new System.Drawing.Point(3, 28);
            this.TreeView_Parameter.Name = "TreeView_Parameter";
            this.TreeView_Parameter.SelectedImageIndex = 0;
            this.TreeView_Parameter.Size = new System.Drawing.Size(216, 376);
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
            this.splitContainer1.Panel2.Controls.Add(this.OKButton);
            this.splitContainer1.Panel2.Controls.Add(this.CancelButton);
			if (iSupportInfo == (int)(Mileria.GXW3.HardwareInfo.Managed.HWINFO_RETURN.HW_RET_TRUE))
			{
				this.splitContainer1.Panel2.Controls.Add(this.FX3USetButton);
			}
			else
			{
				this.splitContainer1.Panel2.Controls.Add(this.ClearButton);
			}
            this.splitContainer1.Panel2.Controls.Add(this.DefaultButton);
            this.splitContainer1.Panel2.Controls.Add(this.CheckButton);
            this.splitContainer1.Size = new System.Drawing.Size(793, 650);
            this.splitContainer1.SplitterDistance = 600;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(793, 600);
            this.splitContainer2.SplitterDistance = 41;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            this.FlexGrid_PosCtrl.TabStop = false;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.FlexGrid_PosCtrl);
            this.splitContainer3.Panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.GuidanceView);
            this.splitContainer3.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.splitContainer3.Size = new System.Drawing.Size(793, 558);
            this.splitContainer3.SplitterDistance = 476;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // FlexGrid_PosCtrl
            // 
            this.FlexGrid_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid_PosCtrl.Location = new System.Drawing.Point(10, 0);
            this.FlexGrid_PosCtrl.Multiline = true;
            this.FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
            this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(773, 476);
            this.FlexGrid_PosCtrl.TabIndex = 1;
            this.FlexGrid_PosCtrl.TabStop = false;
            // 
            // GuidanceView
            // 
            this.GuidanceView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
            this.GuidanceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GuidanceView.Location = new System.Drawing.Point(10, 0);
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GuidanceView.Size = new System.Drawing.Size(773, 67);
            this.GuidanceView.TabIndex = 2;
            // 
            // CheckButton
            // 
            this.CheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CheckButton.Location = new System.Drawing.Point(10, 8);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.Size = new System.Drawing.Size(130, 32);
            this.CheckButton.TabIndex = 3;
            this.CheckButton.Text = "整合 チェック";
            this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DefaultButton.Location = new System.Drawing.Point(146, 8);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(197, 32);
            this.DefaultButton.TabIndex = 4;
            this.DefaultButton.Text = "初期値復帰";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
			if (iSupportInfo == (int)(Mileria.GXW3.HardwareInfo.Managed.HWINFO_RETURN.HW_RET_TRUE))
			{
				// 
				// FX3USetButton
				// 
				this.FX3USetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.FX3USetButton.Location = new System.Drawing.Point(349, 8);
				this.FX3USetButton.Name = "FX3USetButton";
				this.FX3USetButton.Size = new System.Drawing.Size(197, 32);
				this.FX3USetButton.TabIndex = 5;
				this.FX3USetButton.Text = "FX3U〜以前」";
				this.FX3USetButton.Click += new System.EventHandler(this.FX3USetButton_Click);
			}
			else
			{
				// 
				// ClearButton
				// 
				this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.ClearButton.Location = new System.Drawing.Point(349, 8);
				this.ClearButton.Name = "ClearButton";
				this.ClearButton.Size = new System.Drawing.Size(130, 32);
				this.ClearButton.TabIndex = 5;
				this.ClearButton.Text = "削除";
				this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			}
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OKButton.Location = new System.Drawing.Point(589, 8);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(90, 32);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(685, 8);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(90, 32);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // TabControl_List
            // 
            this.TabControl_List.Location = new System.Drawing.Point(0, 0);
            this.TabControl_List.Name = "TabControl_List";
            this.TabControl_List.SelectedIndex = 0;
            this.TabControl_List.Size = new System.Drawing.Size(200, 100);
            // 
            // TabPage_Patameter
            // 
            this.TabPage_Patameter.Location = new System.Drawing.Point(0, 0);
            this.TabPage_Patameter.Name = "TabPage_Patameter";
            this.TabPage_Patameter.Size = new System.Drawing.Size(200, 100);
            // 
            // toolStrip
            // 
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripExpand
            // 
            this.toolStripExpand.Name = "toolStripExpand";
            this.toolStripExpand.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripCollapse
            // 
            this.toolStripCollapse.Name = "toolStripCollapse";
            this.toolStripCollapse.Size = new System.Drawing.Size(23, 23);
            // 
            // TabPage_Search
            // 
            this.TabPage_Search.Location = new System.Drawing.Point(0, 0);
            this.TabPage_Search.Name = "TabPage_Search";
            this.TabPage_Search.Size = new System.Drawing.Size(200, 100);
            // 
            // ListBox_Search
            // 
            this.ListBox_Search.Location = new System.Drawing.Point(0, 0);
            this.ListBox_Search.Name = "ListBox_Search";
            this.ListBox_Search.Size = new System.Drawing.Size(120, 96);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(150, 100);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(150, 100);
            // 
            // Separator1
            // 
            this.Separator1.Location = new System.Drawing.Point(0, 0);
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(200, 100);
            this.Separator1.TabStop = false;
            // 
            // ModbusDeviceDialogEditor_DialogEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ModbusDeviceDialogEditor_DialogEditControl";
            this.Size = new System.Drawing.Size(793, 650);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
