#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

#endregion

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	public partial class IOAssignmentEditorControl : EditorControl
	{
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			StringResource stringResource = StringResource.Instance;

			this.ParameterGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
			this.BaseParameterGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
			this.SlotParameterGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.IOAssignment_Guidance = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.PCReadButton = new System.Windows.Forms.Button();
			this.ViewSettingButton = new System.Windows.Forms.Button();
			this.UpButton = new System.Windows.Forms.Button();
			this.DownButton = new System.Windows.Forms.Button();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_labelUpDown = new System.Windows.Forms.Label();
			this.m_UpDownArea = new System.Windows.Forms.GroupBox();
			this.m_labelBaseMode = new System.Windows.Forms.Label();
			this.m_labelSystemConfig = new System.Windows.Forms.Label();
			this.m_comboSystemConfig = new System.Windows.Forms.ComboBox();
			this.m_labelBaseCaution = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ParameterGrid)).BeginInit();
			this.FlexGrid_PosCtrl.SuspendLayout();
			this.GuidanceView.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.m_UpDownArea.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// m_UpDownArea
			//
			this.m_UpDownArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_UpDownArea.Controls.Add(this.m_labelUpDown);
			this.m_UpDownArea.Location = new System.Drawing.Point(233, 0);
			this.m_UpDownArea.Name = "m_UpDownArea";
			this.m_UpDownArea.Size = new System.Drawing.Size(194, 54);
			this.m_UpDownArea.TabStop = false;
			//
			// m_labelUpDown
			//
			this.m_labelUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_labelUpDown.Location = new System.Drawing.Point(3, 15);
			this.m_labelUpDown.Name = "m_labelUpDown";
			this.m_labelUpDown.Size = new System.Drawing.Size(110, 29);
			this.m_labelUpDown.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_UpDownOperation);
			this.m_labelUpDown.Font = new Font(DefaultFont, FontStyle.Bold);
			this.m_labelUpDown.ForeColor = ColorDefine.ForeColor_Default;
			this.m_labelUpDown.TabStop = false;
			//
			// m_labelBaseMode
			//
			this.m_labelBaseMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_labelBaseMode.AutoSize = true;
			this.m_labelBaseMode.Location = new System.Drawing.Point(432, 45);
			this.m_labelBaseMode.Name = "m_labelBaseMode";
			this.m_labelBaseMode.Size = new System.Drawing.Size(0, 20);
			this.m_labelBaseMode.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_MainOperationSetting);	// 基本設定
			this.m_labelBaseMode.TabStop = false;
			//
			// m_labelBaseCaution
			//
			this.m_labelBaseCaution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_labelBaseCaution.AutoSize = true;
			this.m_labelBaseCaution.Location = new System.Drawing.Point(15, 45);
			this.m_labelBaseCaution.Name = "m_labelBaseCaution";
			this.m_labelBaseCaution.Size = new System.Drawing.Size(0, 20);
			this.m_labelBaseCaution.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_AttentionIoAssign);
			this.m_labelBaseCaution.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(672, 300);			
			this.OKButton.Visible = false;						// IOAssignment | (bt)OK// 表示なし
			// 
			// PCReadButton
			// 
			this.PCReadButton.Location = new System.Drawing.Point(3, 7);
			this.PCReadButton.Name = "PCReadButton";
			this.PCReadButton.Size = new System.Drawing.Size(120, 35);
			this.PCReadButton.TabIndex = 0;
			this.PCReadButton.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_SystemParameter_IOAssignment_Button_PCRead);// I/O割付PC読出し
			this.PCReadButton.UseVisualStyleBackColor = true;
			this.PCReadButton.Click += new System.EventHandler(PCReadButton_Click);
			// 
			// ViewSettingButton
			// 
			this.ViewSettingButton.Location = new System.Drawing.Point(130, 7);
			this.ViewSettingButton.Name = "ViewSettingButton";
			this.ViewSettingButton.Size = new System.Drawing.Size(100, 35);
			this.ViewSettingButton.TabIndex = 1;
			this.ViewSettingButton.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_SystemParameter_IOAssignment_Button_MonitorColorSetting);		// モニタ色設定
			this.ViewSettingButton.UseVisualStyleBackColor = true;
			this.ViewSettingButton.Click += new System.EventHandler(ViewSettingButton_Click);
			// 
			// UpButton
			// 
			this.UpButton.Location = new System.Drawing.Point(344, 9);
			this.UpButton.Name = "UpButton";
			this.UpButton.Size = new System.Drawing.Size(80, 20);
			this.UpButton.TabIndex = 2;
			this.UpButton.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_UpConfirmButton);
			this.UpButton.UseVisualStyleBackColor = true;
			this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
			// 
			// DownButton
			// 
			this.DownButton.Location = new System.Drawing.Point(344, 30);
			this.DownButton.Name = "DownButton";
			this.DownButton.Size = new System.Drawing.Size(80, 20);
			this.DownButton.TabIndex = 3;
			this.DownButton.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_DownConfirmButton);
			this.DownButton.UseVisualStyleBackColor = true;
			this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
			//
			// m_labelSystemConfig
			//
			this.m_labelSystemConfig.AutoSize = true;
			this.m_labelSystemConfig.Location = new System.Drawing.Point(335, 12);
			this.m_labelSystemConfig.Name = "m_labelSystemConfig";
			this.m_labelSystemConfig.Size = new System.Drawing.Size(0, 20);
			this.m_labelSystemConfig.Text = StringResource.Instance.GetString(GXW3StringID.Dialog_SystemConfiguration);	// システム構成
			this.m_labelSystemConfig.TabStop = false;
			//
			// m_comboSystemConfig
			//
			this.m_comboSystemConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboSystemConfig.FormattingEnabled = true;
			this.m_comboSystemConfig.Location = new System.Drawing.Point(425, 7);
			this.m_comboSystemConfig.Name = "m_comboSystemConfig";
			this.m_comboSystemConfig.Size = new System.Drawing.Size(100, 30);
			this.m_comboSystemConfig.TabIndex = 3;
			this.m_comboSystemConfig.SelectedValueChanged += new System.EventHandler(ComboSystemConfig_SelectedValueChanged);
			// 
			// TreeView_Parameter
			// 
			this.TreeView_Parameter.LineColor = System.Drawing.Color.Black;
			this.TreeView_Parameter.Size = new System.Drawing.Size(202, 466);
			// 
			// FlexGrid_PosCtrl
			// 
			this.FlexGrid_PosCtrl.Controls.Add(this.tableLayoutPanel1);
			this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(557, 323);
			this.FlexGrid_PosCtrl.TabIndex = 3;
			// 
			// GuidanceView
			// 
			this.GuidanceView.Controls.Add(this.tableLayoutPanel2);
			this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.GuidanceView.Size = new System.Drawing.Size(557, 110);
			this.GuidanceView.TabStop = false;
			// 
			// ParameterGrid
			// 
			this.ParameterGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.ParameterGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.ParameterGrid.AutoGenerateColumns = false;
			this.ParameterGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
			this.ParameterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ParameterGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.DelayedCommit));
			this.ParameterGrid.ExtendLastCol = true;
			this.ParameterGrid.Location = new System.Drawing.Point(4, 58);
			this.ParameterGrid.Name = "ParameterGrid";
			this.ParameterGrid.Rows.Count = 1;
			this.ParameterGrid.Rows.DefaultSize = 20;
			this.ParameterGrid.Size = new System.Drawing.Size(545, 252);
			this.ParameterGrid.TabIndex = 3;
			this.ParameterGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterResizeColumn);
			this.ParameterGrid.BeforeSelChange += new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
			this.ParameterGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChange);
			this.ParameterGrid.StartEdit += new RowColEventHandler(this.ParameterGrid_StartEdit);
			this.ParameterGrid.AfterEdit += new RowColEventHandler(this.AfterEditParameterGrid);
			this.ParameterGrid.LeaveEdit += new RowColEventHandler(this.ParameterGrid_LeaveEdit);
			this.ParameterGrid.ValidateEdit += new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
			this.ParameterGrid.KeyPressEdit += new KeyPressEditEventHandler(this.ParameterGrid_KeyPressEdit);
			this.ParameterGrid.KeyUp += new KeyEventHandler(this.ParameterGrid_KeyUp);
			this.ParameterGrid.MouseUp += new MouseEventHandler(this.ParameterGrid_MouseUp);
			this.ParameterGrid.Resize += new EventHandler(this.GridResize);
			this.ParameterGrid.SetupEditor += new RowColEventHandler(this.ParameterGrid_SetupInputEditor);
			this.ParameterGrid.BeforeEdit += new RowColEventHandler(this.ParameterGrid_BeforeEdit);
			this.ParameterGrid.CellButtonClick += new RowColEventHandler(this.ParameterGrid_CellButtonClick);
			this.ParameterGrid.ChangeEdit += new EventHandler(this.ParameterGrid_ChangeEdit);
			this.ParameterGrid.KeyDown += new KeyEventHandler(this.ParameterGrid_KeyDown);
			this.ParameterGrid.AfterEdit += new RowColEventHandler(this.ParameterGrid_AfterEdit);
			this.ParameterGrid.KeyDownEdit += new KeyEditEventHandler(this.ParameterGrid_KeyDownEdit);
			this.ParameterGrid.MouseDoubleClick += new MouseEventHandler(this.ParameterGrid_MouseDoubleClick);
			//
			// panel1
			//
			this.panel1.Controls.Add(this.PCReadButton);
			this.panel1.Controls.Add(this.ViewSettingButton);
			this.panel1.Controls.Add(this.UpButton);
			this.panel1.Controls.Add(this.DownButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(4, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(553, 100);
			this.panel1.TabIndex = 2;
			this.panel1.Controls.Add(this.m_UpDownArea);
			this.panel1.Controls.Add(this.m_labelBaseMode);
			this.panel1.Controls.Add(this.m_labelBaseCaution);
			this.panel1.Controls.Add(this.m_labelSystemConfig);
			this.panel1.Controls.Add(this.m_comboSystemConfig);
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.ParameterGrid, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(553, 313);
			this.tableLayoutPanel1.TabIndex = 14;
			this.tableLayoutPanel1.TabStop = true;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.IOAssignment_Guidance, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(553, 110);
			this.tableLayoutPanel2.TabIndex = 15;
			// 
			// IOAssignment_Guidance
			// 
			this.IOAssignment_Guidance.Cursor = System.Windows.Forms.Cursors.Default;
			this.IOAssignment_Guidance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IOAssignment_Guidance.Location = new System.Drawing.Point(3, 3);
			this.IOAssignment_Guidance.Multiline = true;
			this.IOAssignment_Guidance.Name = "IOAssignment_Guidance";
			this.IOAssignment_Guidance.ReadOnly = true;
			this.IOAssignment_Guidance.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.IOAssignment_Guidance.Size = new System.Drawing.Size(547, 49);
			this.IOAssignment_Guidance.TabIndex = 13;
			this.IOAssignment_Guidance.TabStop = true;
			this.IOAssignment_Guidance.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.IOAssignment_Guidance_PreviewKeyDown);
			this.IOAssignment_Guidance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IOAssignment_Guidance_KeyDown);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(153, 142);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Image = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Undo.bmp"));
			this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.undoToolStripMenuItem.Text = stringResource.GetString(GXW3StringID.Dialog_Parameter_Default_Undo);
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Redo.bmp"));
			this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.redoToolStripMenuItem.Text = stringResource.GetString(GXW3StringID.Dialog_Parameter_Default_Redo);
			this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Cut.bmp"));
			this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.cutToolStripMenuItem.Text = stringResource.GetString(GXW3StringID.Dialog_Parameter_Default_Cut);
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Copy.bmp"));
			this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.copyToolStripMenuItem.Text = stringResource.GetString(GXW3StringID.Dialog_Parameter_Default_Copy);
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Paste.bmp"));
			this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.pasteToolStripMenuItem.Text = stringResource.GetString(GXW3StringID.Dialog_Parameter_Default_Paste);
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// IOAssignmentEditorControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
			this.Name = "IOAssignmentEditorControl";
			this.FlexGrid_PosCtrl.ResumeLayout(false);
			this.GuidanceView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ParameterGrid)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.m_UpDownArea.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		///冗長設定画面用IOEditorControl初期化処理
		/// </summary>
		private void IOAssignmentEditorControlForRedundantGroupSetting()
		{
		}

		/// <summary>
		///  冗長設定画面用IOEditorControl初期化処理
		/// </summary>
		/// <param name="llDataElementID">I/Oを参照するアイテムのデータエレメントID</param>
		public bool InitializeForRedundantGroupSetting(ulong llDataElementID)
		{
			// IO、XY No 項目のセルスタイルは灰色固定とする
			CellStyle RedundantGroup_IONumStyle = ParameterGrid.Styles.Add("RedundantGroup_IONumCol");
			RedundantGroup_IONumStyle.BackColor = ColorDefine.BackColor_Mask;
			RedundantGroup_IONumStyle.ForeColor = Color.Black;
			RedundantGroup_IONumStyle.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.IONum);

			CellStyle RedundantGroup_XYNoStyle = ParameterGrid.Styles.Add("RedundantGroup_XYNoCol");
			RedundantGroup_XYNoStyle.BackColor = ColorDefine.BackColor_Mask;
			RedundantGroup_XYNoStyle.ForeColor = Color.Black;
			RedundantGroup_XYNoStyle.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.XYNo);

			CellStyle RedundantGroup_UnitNameStyle = ParameterGrid.Styles.Add("RedundantGroup_UnitNameCol");
			RedundantGroup_UnitNameStyle.BackColor = ColorDefine.BackColor_Mask;
			RedundantGroup_UnitNameStyle.ForeColor = Color.Black;
			RedundantGroup_UnitNameStyle.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.UnitName);

            CellStyle RedundantGroup_GroupSettingStyle = ParameterGrid.Styles.Add("RedundantGroup_GroupSettingCell_Default");
			RedundantGroup_GroupSettingStyle.BackColor = ColorDefine.BackColor_Default;
			RedundantGroup_GroupSettingStyle.ForeColor = ColorDefine.ForeColor_Default;
			RedundantGroup_GroupSettingStyle.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.GroupSetting);

			// 有効なセルスタイルを登録しておく
			CellStyle RedundantGroup_GroupSettingStyle_Enable = ParameterGrid.Styles.Add("RedundantGroup_GroupSettingCell_Enable");
			RedundantGroup_GroupSettingStyle_Enable.BackColor = ColorDefine.BackColor_Default;
			RedundantGroup_GroupSettingStyle_Enable.ForeColor = Color.Black;
			RedundantGroup_GroupSettingStyle_Enable.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.GroupSetting);

			// 無効なセルスタイルを登録しておく
			CellStyle RedundantGroup_GroupSettingStyle_Disable = ParameterGrid.Styles.Add("RedundantGroup_GroupSettingCell_Disable");
			RedundantGroup_GroupSettingStyle_Disable.BackColor = ColorDefine.BackColor_Mask;
			RedundantGroup_GroupSettingStyle_Disable.ForeColor = Color.Black;
			RedundantGroup_GroupSettingStyle_Disable.TextAlign = GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols.GroupSetting);

			return true;
		}

		/// <summary>
		/// IOEditorControl事前イベント処理(冗長設定用)
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">行列番号</param>
		/// <remarks>移行したセルのスタイルの変更</remarks>
		private void ParameterGrid_BeforeEditForRedundantGroupSetting(object sender, RowColEventArgs e)
		{
			if (e.Cancel)
			{
				return;
			}

			uint xyNo;

			switch ((RedundantGroupSettingCols)e.Col)
			{
				case RedundantGroupSettingCols.IONum:
				case RedundantGroupSettingCols.XYNo:
				case RedundantGroupSettingCols.UnitName:
				{
					e.Cancel = true;
					return;
				}

				case RedundantGroupSettingCols.GroupSetting:
				{
					if (GetXYNoForRedundantGroupSetting(e.Row, out xyNo))
					{
						e.Cancel = !(m_ItemController.CanEditGroupSetting(xyNo));
					}
					else
					{
						e.Cancel = true;
					}

					return;
				}

				default:
				{
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		///  IOEditorControl直後イベント処理(冗長設定用)
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">行列番号</param>
		private void ParameterGrid_AfterEditForRedundantGroupSetting(object sender, RowColEventArgs e)
		{
			if (e.Cancel)
			{
				return;
			}

			if (e.Col == (int)RedundantGroupSettingCols.GroupSetting)
			{
				if (!(SetParameterData_GroupSetting(e.Row)))
				{
					e.Cancel = true;
					return;
				}

				RedrawRedundantGroupSetting_GroupSettingCol(e.Row);

				UpdateAfterCellChange();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// パラメータ XYNo取得処理(冗長設定用)
		/// </summary>
		/// <param name="row">行 (zero based counting)</param>
		/// <param name="xyNo">XYNo</param>
		/// <returns>取得結果 true=成功</returns>
		private bool GetXYNoForRedundantGroupSetting(int row, out uint xyNo)
		{
			xyNo = SETTING_NONE;

			if (row < 1 || row >= ParameterGrid.Rows.Count)
			{
				return false;
			}

			object dataObject = ParameterGrid.GetData(row, (int)RedundantGroupSettingCols.XYNo);
			if (dataObject == null)
			{
				return false;
			}

			return (UInt32.TryParse(dataObject.ToString(), NumberStyles.HexNumber, null, out xyNo));
		}

		/// <summary>
		/// パラメータ GroupSetting取得処理(冗長設定用)
		/// </summary>
		/// <param name="row">行 (zero based counting)</param>
		/// <param name="groupSetting">グループ設定区分</param>
		/// <returns>取得結果 true=成功</returns>
		private bool GetGroupSettingForRedundantGroupSetting(int row, out uint groupSetting)
		{
			groupSetting = SETTING_NONE;

			if (row < 1 || row >= ParameterGrid.Rows.Count)
			{
				return false;
			}

			string cellText = ParameterGrid.GetCellText(row, (int)RedundantGroupSettingCols.GroupSetting);
			if (string.IsNullOrEmpty(cellText))
			{
				return false;
			}

			SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_RedundantGroup, cellText, ref groupSetting);

			return !(SETTING_NONE == groupSetting);
		}

		/// <summary>
		/// パラメータGroup設定個別保存処理
		/// </summary>
		/// <param name="row">行 (zero based counting)</param>
		/// <returns>処理結果 true=保存成功</returns>
		private bool SetParameterData_GroupSetting(int row)
		{
			UInt32 xyNo;
			if (!(GetXYNoForRedundantGroupSetting(row, out xyNo)))
			{
				return false;
			}

			UInt32 groupSetting;
			if (!(GetGroupSettingForRedundantGroupSetting(row, out groupSetting)))
			{
				return false;
			}

			EdittingData edittingData;

			return m_RedundantGroupData.SetParameterData_GroupSetting(xyNo, groupSetting, out edittingData);
		}

		/// <summary>
		/// 冗長設定画面用パラメータカテゴリステータス取得処理
		/// </summary>
		/// <param name="wCategoryID">カテゴリID</param>
		/// <remarks>
		/// エディター上で内容を変更した結果次第でパラメータカテゴリツリーに描画する以下を含むアイコンを決める必要がある
		/// - Normal
		/// - Exist
		/// - None
		/// </remarks>
        /// <returns>enum IconIndexのどれか(Normal.Exist.None)</returns>
		private IconIndex CheckParameterCategoryStatusForRedundantGroupSetting(ushort wCategoryID)
		{
			ST_PARAMETER_GROUP stParameterGroup = default(ST_PARAMETER_GROUP);
			GetCategoryInfo(wCategoryID, ref stParameterGroup);

			IconIndex iconType = IconIndex.Normal;
			UInt32 datatype = 0;
			if (!(CheckDisplayParameterDataEx(stParameterGroup.wGroupID, ref datatype, false)))
			{
				// 未設定
				iconType = IconIndex.None;
			}
			else
			{
				if (!(m_RedundantGroupData.IsDefaultValue(SETTING_NONE)))
				{
					// 正常
					iconType = IconIndex.Exist;
				}
			}

			return iconType;
		}

		#endregion
	}
}
